// Stand-in for DevExpress: the scheduler's XML forms of resource ids and recurrence info, as the storage keeps them in text fields.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// The recurrence of a pattern; its Id is shared by the pattern and its exceptions.
    /// </summary>
    public class RecurrenceInfo
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int Periodicity { get; set; } = 1;
    }
}

namespace DevExpress.XtraScheduler.Xml
{
    /// <summary>
    /// &lt;ResourceIds&gt;&lt;ResourceId Type="System.Guid" Value="..." /&gt;...&lt;/ResourceIds&gt;
    /// </summary>
    public class AppointmentResourceIdCollectionXmlPersistenceHelper
    {
        private readonly ResourceIdCollection _collection;

        public AppointmentResourceIdCollectionXmlPersistenceHelper(ResourceIdCollection collection)
        {
            _collection = collection;
        }

        public string ToXml()
        {
            return new XElement("ResourceIds", _collection.Select(id => new XElement("ResourceId",
                new XAttribute("Type", id.GetType().FullName), new XAttribute("Value", id)))).ToString();
        }

        /// <summary>The collection read from the XML; null when there is none.</summary>
        public object FromXml(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }
            _collection.Clear();
            foreach (XElement element in XElement.Parse(xml).Elements("ResourceId"))
            {
                string value = (string)element.Attribute("Value");
                _collection.Add((string)element.Attribute("Type") == "System.Guid" ? (object)Guid.Parse(value) : value);
            }
            return _collection;
        }
    }

    /// <summary>
    /// &lt;RecurrenceInfo Id="..." Start="..." End="..." Periodicity="..." /&gt;
    /// </summary>
    public class RecurrenceInfoXmlPersistenceHelper
    {
        private readonly RecurrenceInfo _info;

        public RecurrenceInfoXmlPersistenceHelper(RecurrenceInfo info, DateTimeSavingMode savingMode)
        {
            _info = info;
        }

        public string ToXml()
        {
            return new XElement("RecurrenceInfo", new XAttribute("Id", _info.Id),
                new XAttribute("Start", _info.Start.ToString("s", CultureInfo.InvariantCulture)),
                new XAttribute("End", _info.End.ToString("s", CultureInfo.InvariantCulture)),
                new XAttribute("Periodicity", _info.Periodicity)).ToString();
        }

        /// <summary>The recurrence read from the XML; null when there is none.</summary>
        public object FromXml(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }
            XElement element = XElement.Parse(xml);
            _info.Id = Guid.Parse((string)element.Attribute("Id"));
            if (element.Attribute("Start") != null)
            {
                _info.Start = DateTime.Parse((string)element.Attribute("Start"), CultureInfo.InvariantCulture);
            }
            if (element.Attribute("End") != null)
            {
                _info.End = DateTime.Parse((string)element.Attribute("End"), CultureInfo.InvariantCulture);
            }
            return _info;
        }
    }
}
