// Stand-in for DevExpress: the object data source a report designer binds to a type.
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource : Component
    {
        public ObjectDataSource()
        {
        }

        public ObjectDataSource(IContainer container)
        {
            container.Add(this);
        }

        public string Name { get; set; }

        /// <summary>The type whose fields the report binds to.</summary>
        public object DataSource { get; set; }
    }
}
