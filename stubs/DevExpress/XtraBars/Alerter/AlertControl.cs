// Stand-in for DevExpress: the alert (toast) window, a small borderless form at the bottom right of the screen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text, string hotTrackedText, Image image, object tag)
        {
            Caption = caption;
            Text = text;
            HotTrackedText = hotTrackedText;
            Image = image;
            Tag = tag;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertForm : Form
    {
        public AlertForm(AlertInfo info)
        {
            Info = info;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 110);
            Text = info.Caption;
            CaptionLabel = new Label { Dock = DockStyle.Top, Height = 22, Text = info.Caption };
            TextLabel = new Label { Dock = DockStyle.Fill, Text = info.Text + Environment.NewLine + info.HotTrackedText, Cursor = Cursors.Hand };
            Controls.Add(TextLabel);
            Controls.Add(CaptionLabel);
        }

        public AlertInfo Info { get; private set; }
        internal Label CaptionLabel { get; private set; }
        internal Label TextLabel { get; private set; }
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, AlertForm form)
        {
            Info = info;
            AlertForm = form;
        }

        public AlertInfo Info { get; private set; }
        public AlertForm AlertForm { get; private set; }
    }

    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(AlertForm form)
        {
            AlertForm = form;
        }

        public AlertForm AlertForm { get; private set; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container)
        {
            container?.Add(this);
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        /// <summary>
        /// Stored but unused: Show puts the form up at once, where DevExpress plays the chosen
        /// showing effect.
        /// </summary>
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        /// <summary>
        /// Stored but unused: the stub form has no pin button, where DevExpress shows one when this
        /// is true.
        /// </summary>
        public bool ShowPinButton { get; set; }
        public bool ShowToolTips { get; set; }

        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;

        /// <summary>
        /// Shows the alert; a click on its text raises AlertClick.
        /// </summary>
        public void Show(Form owner, AlertInfo info)
        {
            AlertForm form = new AlertForm(info);
            if (AppearanceCaption.Font != null) form.CaptionLabel.Font = AppearanceCaption.Font;
            if (AppearanceText.Font != null) form.TextLabel.Font = AppearanceText.Font;
            form.TextLabel.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, form));
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(form));
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            // The form stays until the user closes it, unlike DevExpress, which closes an alert by
            // itself after a delay.
            form.Show();
        }
    }
}
