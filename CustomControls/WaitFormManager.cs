using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace CustomControls
{
    /// <summary>
    /// The program's one wait form. The main window hands over its SplashScreenManager with
    /// SetUpManager; without one, a manager of its own is made on first use. Closing when no wait
    /// form is open does nothing.
    /// </summary>
    public static class WaitFormManager
    {
        private static SplashScreenManager _manager;

        public static void SetUpManager(SplashScreenManager manager)
        {
            _manager = manager;
        }

        public static bool IsOpen
        {
            get { return _manager != null && _manager.IsSplashFormVisible; }
        }

        /// <summary>
        /// Shows the wait form with this description; when one is already open, only the
        /// description changes.
        /// </summary>
        public static void ShowWaitForm(string description, ShowFormOnTopMode mode = ShowFormOnTopMode.AboveParent)
        {
            if (_manager == null)
            {
                _manager = new SplashScreenManager();
            }

            // Set first, so a new wait form is drawn with it.
            _manager.SetWaitFormDescription(description);

            if (!_manager.IsSplashFormVisible)
            {
                _manager.ShowWaitForm(mode);
            }
        }

        public static void CloseWaitForm()
        {
            if (_manager != null && _manager.IsSplashFormVisible)
            {
                _manager.CloseWaitForm();
            }
        }
    }
}
