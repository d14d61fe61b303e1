using System.Drawing;
using System.Windows.Forms;

namespace SoldeLin.ProspectImporter.Classes
{
    /// <summary>
    /// A button cell that can be switched off (drawn flat and grey, clicks ignored by the form) and
    /// that keeps the value chosen through it (a name format); its text asks for the choice until one is made.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; }

        public string SelectedValue { get; set; }

        public DataGridViewDisableButtonCell()
        {
            Enabled = true;
            SelectedValue = string.Empty;
        }

        public void NeedsImput()
        {
            Value = "Select...";
        }

        public void InputComplete()
        {
            Value = SelectedValue;
        }

        public override object Clone()
        {
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = Enabled;
            cell.SelectedValue = SelectedValue;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            using (SolidBrush background = new SolidBrush(cellStyle.BackColor))
                graphics.FillRectangle(background, cellBounds);
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            TextRenderer.DrawText(graphics, formattedValue as string, DataGridView.Font, cellBounds, SystemColors.GrayText);
        }
    }
}
