// Stand-in for DevExpress: SplashScreenManager and WaitForm; the wait form is a small top-most window with a caption and description.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    public enum ShowFormOnTopMode { Default, ObsoleteAboveParent, AboveParent, AboveAll }

    /// <summary>The wait form: a caption, a description and a moving progress bar.</summary>
    public partial class WaitForm : DevExpress.XtraSplashScreen.SplashFormBase
    {
        private readonly Label _caption;
        private readonly Label _description;

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 80);
            _caption = new Label { Text = "Please Wait", Font = new Font(Font, FontStyle.Bold), Location = new Point(12, 10), AutoSize = true };
            _description = new Label { Text = "Loading ...", Location = new Point(12, 32), AutoSize = true };
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 54), Size = new Size(236, 14) };
            Controls.Add(_caption);
            Controls.Add(_description);
            Controls.Add(bar);
        }

        public virtual void SetCaption(string caption)
        {
            _caption.Text = caption;
            _caption.Refresh();
        }

        public virtual void SetDescription(string description)
        {
            _description.Text = description;
            _description.Refresh();
        }

        public string Caption => _caption.Text;
        public string Description => _description.Text;

        public ShowFormOnTopMode ShowOnTopMode { get; set; }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public partial class ProgressPanel : Panel
    {
        public string Caption { get; set; }
        public string Description { get; set; }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashFormBase : DevExpress.XtraEditors.XtraForm
    {
    }

    public partial class SplashScreen : SplashFormBase
    {
    }

    public enum SplashFormStartPosition { Default, Manual }

    /// <summary>Shows and closes one wait form (or splash screen) at a time.</summary>
    public partial class SplashScreenManager : Component
    {
        private static SplashScreenManager _default;
        private Form _form;
        private string _description;

        public SplashScreenManager() : this((IContainer)null) { }

        public SplashScreenManager(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// useFadeIn and useFadeOut are ignored, so the form appears and closes without the fade
        /// that DevExpress gives.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            ParentForm = parentForm;
            ActiveSplashFormType = splashFormType;
        }

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
            : this(parentForm, splashFormType, useFadeIn, useFadeOut) { }

        public static SplashScreenManager Default { get { return _default; } }

        public Form ParentForm { get; set; }
        public Type ActiveSplashFormType { get; set; }
        public SplashFormStartPosition SplashFormStartPosition { get; set; }
        public Point SplashFormLocation { get; set; }

        /// <summary>Whether a wait form or splash form is open.</summary>
        public bool IsSplashFormVisible { get { return _form != null && !_form.IsDisposed && _form.Visible; } }

        public void ShowWaitForm()
        {
            ShowWaitForm(ShowFormOnTopMode.Default);
        }

        public void ShowWaitForm(ShowFormOnTopMode mode)
        {
            // A second call while a form is open returns quietly here, and
            // throwExceptionIfAlreadyOpened is ignored. DevExpress throws an
            // InvalidOperationException in this case by default.
            if (IsSplashFormVisible)
                return;
            Type type = ActiveSplashFormType != null && typeof(Form).IsAssignableFrom(ActiveSplashFormType) ? ActiveSplashFormType : typeof(WaitForm);
            _form = (Form)Activator.CreateInstance(type);
            WaitForm wait = _form as WaitForm;
            if (wait != null)
                wait.ShowOnTopMode = mode;
            if (wait != null && _description != null)
                wait.SetDescription(_description);
            _form.TopMost = mode == ShowFormOnTopMode.AboveAll;
            Form parent = ParentForm != null && !ParentForm.IsDisposed && ParentForm.Visible ? ParentForm : Form.ActiveForm;
            if (parent != null && parent != _form)
            {
                _form.StartPosition = FormStartPosition.Manual;
                _form.Location = new Point(parent.Left + Math.Max(0, (parent.Width - _form.Width) / 2), parent.Top + Math.Max(0, (parent.Height - _form.Height) / 2));
                if (mode != ShowFormOnTopMode.AboveAll && !parent.InvokeRequired)
                    _form.Owner = parent;
            }
            else
            {
                _form.StartPosition = FormStartPosition.CenterScreen;
            }
            _default = this;
            // The form is shown on the calling thread in this stub, unlike DevExpress, which runs
            // splash and wait forms on a separate thread. The Refresh calls that follow paint the
            // form and its labels at once, while that thread goes on with other work.
            _form.Show();
            _form.Refresh();
            foreach (Control child in _form.Controls)
                child.Refresh();
        }

        public void CloseWaitForm()
        {
            _description = null;
            if (_form == null)
                return;
            Form form = _form;
            _form = null;
            if (!form.IsDisposed)
            {
                form.Owner = null;
                form.Close();
                form.Dispose();
            }
            if (_default == this)
                _default = null;
        }

        public void SetWaitFormCaption(string caption)
        {
            WaitForm wait = _form as WaitForm;
            if (wait != null) wait.SetCaption(caption);
        }

        /// <summary>Sets the open wait form's description, or the one the next wait form opens with.</summary>
        public void SetWaitFormDescription(string description)
        {
            _description = description;
            WaitForm wait = _form as WaitForm;
            if (wait != null) wait.SetDescription(description);
        }

        public void SendCommand(Enum cmd, object arg)
        {
            WaitForm wait = _form as WaitForm;
            if (wait != null) wait.ProcessCommand(cmd, arg);
        }

        /// <summary>The open form, for tests and callers that look at it.</summary>
        public Form ActiveForm { get { return _form; } }

        public static void ShowForm(Type type)
        {
            ShowForm(null, type, false, false);
        }

        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut)
        {
            SplashScreenManager manager = new SplashScreenManager(parentForm, type, useFadeIn, useFadeOut);
            manager.ShowWaitForm();
        }

        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            ShowForm(parentForm, type, useFadeIn, useFadeOut);
        }

        public static void CloseForm()
        {
            if (_default != null)
                _default.CloseWaitForm();
        }

        /// <summary>
        /// The argument is ignored: nothing is thrown when no form is open, unlike DevExpress when
        /// this is true.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            CloseForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
