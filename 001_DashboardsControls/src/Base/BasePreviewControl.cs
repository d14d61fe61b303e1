using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dashboards.Classes;
using SystemShared;

namespace Dashboards.Controls.Base
{
    /// <summary>
    /// A dashboard tile: the tile's icon, its title and the count its manager last reported.
    /// Double-clicking it asks for the full view; making it visible asks its manager to refresh.
    /// </summary>
    public class BasePreviewControl : UserControl
    {
        private readonly PictureBox _picture;
        private readonly Label _captionLabel;
        private readonly Label _countLabel;
        private bool _visibility = true;

        public event EventHandler DoubleClicked;
        public event EventHandler MadeVisible;

        public BasePreviewControl()
        {
            UserHasRights = true;
            Size = new Size(180, 110);
            Margin = new Padding(6);
            BackColor = Color.SteelBlue;
            ForeColor = Color.White;
            _picture = new PictureBox { Location = new Point(8, 8), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Transparent };
            _countLabel = new Label { Location = new Point(60, 8), Size = new Size(112, 48), TextAlign = ContentAlignment.MiddleRight, Font = new Font(Font.FontFamily, 20f, FontStyle.Bold), BackColor = Color.Transparent };
            _captionLabel = new Label { Location = new Point(8, 64), Size = new Size(164, 38), TextAlign = ContentAlignment.BottomLeft, Font = new Font(Font.FontFamily, 10f), BackColor = Color.Transparent };
            Controls.Add(_picture);
            Controls.Add(_countLabel);
            Controls.Add(_captionLabel);
            foreach (Control control in Controls)
                control.DoubleClick += (s, e) => OnTileDoubleClick();
            DoubleClick += (s, e) => OnTileDoubleClick();
        }

        public string Code { get; set; }

        /// <summary>The tile's title: the description of its code.</summary>
        public string Caption { get { return _captionLabel.Text; } }

        /// <summary>The count or text the tile shows.</summary>
        public string CountText { get { return _countLabel.Text; } }

        /// <summary>Whether the user chose to see this tile. Turning it on asks for a refresh.</summary>
        public bool Visibility
        {
            get { return _visibility; }
            set
            {
                bool becameVisible = value && !_visibility;
                _visibility = value;
                if (becameVisible && MadeVisible != null)
                    MadeVisible(this, EventArgs.Empty);
            }
        }

        /// <summary>The tile that opens first for the user.</summary>
        public bool Default { get; set; }

        public bool UserHasRights { get; set; }

        /// <summary>Sets the title, icon and colour of the tile from its code.</summary>
        public void SetupControl(bool active)
        {
            var dashboardCode = SystemTypes.DashboardCodes == null ? null : SystemTypes.DashboardCodes.FirstOrDefault(c => c.Code == Code);
            _captionLabel.Text = dashboardCode != null ? dashboardCode.Description : Code;
            _picture.Image = DashboardMethods.GetImageForControl(Code, true);
            var match = Regex.Match(DashboardMethods.GetPreviewControlColorString(Code) ?? string.Empty, "#[0-9a-fA-F]{6}");
            if (match.Success)
                BackColor = ColorTranslator.FromHtml(match.Value);
        }

        /// <summary>Shows a count (a number or a list's length) or a text on the tile.</summary>
        public virtual void UpdateControl(object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<object>(UpdateControl), value);
                return;
            }
            var list = value as System.Collections.ICollection;
            _countLabel.Text = list != null ? list.Count.ToString() : Convert.ToString(value);
        }

        private void OnTileDoubleClick()
        {
            if (DoubleClicked != null)
                DoubleClicked(this, EventArgs.Empty);
        }
    }
}
