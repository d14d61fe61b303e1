// Stand-in for DevExpress: display format of an editor or grid column.
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null)
                return string.Empty;
            // FormatType is ignored in this stub, unlike DevExpress.
            if (!string.IsNullOrEmpty(FormatString) && value is System.IFormattable)
            {
                string format = FormatString;
                if (format.Contains("{0"))
                    return string.Format(format, value);
                return ((System.IFormattable)value).ToString(format, null);
            }
            return value.ToString();
        }
    }
}
