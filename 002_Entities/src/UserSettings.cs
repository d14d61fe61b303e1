using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Entities
{
    /// <summary>
    /// A user's own settings (where outside programs are installed), stored on the user as XML.
    /// </summary>
    [DataContract]
    public class UserSettings
    {
        /// <summary>The folder of the NY insurance ID card program (InsuranceCardGen.exe).</summary>
        [DataMember]
        public string NYIDCardPath { get; set; } = string.Empty;

        public static UserSettings FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new UserSettings();
            }
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                return (UserSettings)new DataContractSerializer(typeof(UserSettings)).ReadObject(reader);
            }
        }

        public string ToXml()
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                new DataContractSerializer(typeof(UserSettings)).WriteObject(writer, this);
            }
            return xml.ToString();
        }
    }
}
