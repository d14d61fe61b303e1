// Stand-in for DevExpress: the tile control's group, items, elements and frames.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Medium, Wide, Large }

    public enum TileControlImageToTextAlignment { Default, None, Left, Top, Right, Bottom }

    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item)
        {
            Item = item;
        }

        public TileItem Item { get; private set; }
    }

    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public partial class TileItemElement
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
    }

    public partial class TileItemFrame
    {
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
    }

    public partial class TileItem
    {
        public TileItemSize ItemSize { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public List<TileItemFrame> Frames { get; } = new List<TileItemFrame>();

        /// <summary>
        /// This stub gives Text no setter and reads it only from the first element, while
        /// DevExpress's TileItem.Text can also be set.
        /// </summary>
        public string Text
        {
            get { return Elements.Count > 0 ? Elements[0].Text : null; }
        }

        public event TileItemClickEventHandler ItemClick;

        /// <summary>
        /// Raises ItemClick, as a click on the tile does.
        /// </summary>
        public void PerformItemClick()
        {
            ItemClick?.Invoke(this, new TileItemEventArgs(this));
        }
    }

    public partial class TileGroup
    {
        public string Text { get; set; }
        public List<TileItem> Items { get; } = new List<TileItem>();
    }
}
