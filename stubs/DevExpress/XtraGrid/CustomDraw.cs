// Stand-in for DevExpress: the arguments of the grid's custom-draw events.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowObjectCustomDrawEventArgs : System.EventArgs
    {
        public RowObjectCustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}

namespace DevExpress.Utils.Drawing
{
    internal static class UtilsDrawingNamespace { }
}
