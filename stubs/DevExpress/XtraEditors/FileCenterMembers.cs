// Stand-in for DevExpress: the bar and editor members the file center's folder tree calls.
namespace DevExpress.XtraBars
{
    public partial class Bar : System.IDisposable
    {
        /// <summary>The bar holds no resources of its own; its links go with the manager.</summary>
        public void Dispose()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit
    {
        public bool ValidateOnEnterKey { get; set; }
    }
}
