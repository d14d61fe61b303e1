/*
 * Opens the prospect import context on the IMSEntities connection string, with every "IMSModel"
 * replaced by the prospect import model name.
 */
namespace Entities.ProspectImport
{
    public class ProspectImportContext : ProspectImportEntities
    {
        /// <summary>
        /// A missing IMSEntities entry makes the lookup return null, so this constructor throws.
        /// </summary>
        public ProspectImportContext()
            : base(System.Configuration.ConfigurationManager.ConnectionStrings["IMSEntities"].ConnectionString.Replace("IMSModel", "ProspectImport.ProspectImportModel"))
        {
        }
    }
}
