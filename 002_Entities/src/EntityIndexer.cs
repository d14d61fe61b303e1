using System;
using System.ComponentModel;
using System.Reflection;

namespace Entities
{
    /// <summary>
    /// Sets an entity's property by its name, as an import maps a file's column to it.
    /// </summary>
    public static class EntityIndexer
    {
        /// <summary>
        /// Unknown names, nulls, DBNull and empty text leave the entity as it is; text is converted to
        /// the property's type (a date, a number, true/false), and a value that does not convert throws.
        /// </summary>
        public static void SetByIndexer(this IObjectWithChangeTracker entity, string name, object value)
        {
            PropertyInfo property = entity.GetType().GetProperty(name);
            if (property == null || !property.CanWrite || value == null || value == DBNull.Value)
            {
                return;
            }

            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (type == typeof(string))
            {
                property.SetValue(entity, value.ToString(), null);
            }
            else if (value is string text)
            {
                if (text.Trim().Length > 0)
                {
                    property.SetValue(entity, TypeDescriptor.GetConverter(type).ConvertFromString(text.Trim()), null);
                }
            }
            else
            {
                property.SetValue(entity, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
            }
        }
    }
}
