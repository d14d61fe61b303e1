// Stands in for DevExpress' image combo box repository item: items pair a description, a value and an image index; a cell shows its value's description.
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object LargeImages { get; set; }

        public override string GetDisplayText(object editValue)
        {
            ImageComboBoxItem item = Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, editValue));
            return item != null ? item.Description : base.GetDisplayText(editValue);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() { return Description; }
    }
}
