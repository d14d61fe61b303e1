using System;
using System.Windows.Forms;

namespace ImageRotationToolStrip
{
    /// <summary>
    /// Tool strip of the page turns: rotate left, right and 180 degrees, flip across and down.
    /// Each button raises its event; the owner turns the selected pages.
    /// </summary>
    public class RotationToolStrip : ToolStrip
    {
        public event EventHandler RotateLeftClick;
        public event EventHandler RotateRightClick;
        public event EventHandler Rotate180Click;
        public event EventHandler FlipHorizontallyClick;
        public event EventHandler FlipVerticallyClick;

        public RotationToolStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Items.Add(new ToolStripButton("Rotate Left", null, (s, e) => RotateLeftClick?.Invoke(this, e)) { Name = "rotateLeftButton" });
            Items.Add(new ToolStripButton("Rotate Right", null, (s, e) => RotateRightClick?.Invoke(this, e)) { Name = "rotateRightButton" });
            Items.Add(new ToolStripButton("Rotate 180", null, (s, e) => Rotate180Click?.Invoke(this, e)) { Name = "rotate180Button" });
            Items.Add(new ToolStripButton("Flip Horizontally", null, (s, e) => FlipHorizontallyClick?.Invoke(this, e)) { Name = "flipHorizontallyButton" });
            Items.Add(new ToolStripButton("Flip Vertically", null, (s, e) => FlipVerticallyClick?.Invoke(this, e)) { Name = "flipVerticallyButton" });
        }
    }
}
