using System;
using System.Windows.Forms;
using CustomControls.Constants;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace CustomControls
{
    /// <summary>
    /// Base of the edit presenters: holds the view and the record, and runs New, Edit, Save and
    /// Cancel through the delegates a presenter wires (NewMethod, SelectMethod, SaveMethod).
    /// </summary>
    public class BaseEditPresenter : IDisposable
    {
        public delegate object NewDelegate(Guid masterUID);
        public delegate object SelectDelegate(Guid uid);
        public delegate void SaveDelegate(object entity);

        protected IBaseEditView _view;
        protected object _entity;

        public NewDelegate NewMethod { get; set; }
        public SelectDelegate SelectMethod { get; set; }
        public SaveDelegate SaveMethod { get; set; }

        /// <summary>Shows the wait form while records load and save; the shared one when null.</summary>
        public SplashScreenManager SplashScreenManager { get; set; }

        public DataState DataState { get; set; }

        /// <summary>The copy taken by SetRestorePoint, put back by Cancel.</summary>
        public object OriginalEntity { get; set; }

        public object Entity
        {
            get { return _entity; }
        }

        public IBaseEditView View
        {
            get { return _view; }
            set { _view = value; }
        }

        public bool HasView
        {
            get { return _view != null; }
        }

        /// <summary>
        /// Creates a record under the given master record (a customer, an entity...) through
        /// NewMethod.
        /// </summary>
        public virtual void New(Guid masterUID)
        {
            if (NewMethod == null)
                return;

            ShowWaitForm("Creating new record");
            try
            {
                _entity = NewMethod(masterUID);
                DataState = DataState.New;
                SetRestorePoint();
                UpdateView("New");
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Loads a record through SelectMethod and shows it for editing.
        /// </summary>
        public virtual void Edit(Guid uid)
        {
            if (SelectMethod == null)
                return;

            ShowWaitForm("Retrieving record");
            try
            {
                Select(uid);
                DataState = DataState.Edit;
                SetRestorePoint();
                UpdateView(uid.ToString());
            }
            finally
            {
                CloseWaitForm();
            }
        }

        /// <summary>
        /// Loads a record through SelectMethod, without changing the state or the view.
        /// </summary>
        public virtual void Select(Guid uid)
        {
            if (SelectMethod == null)
                return;

            _entity = SelectMethod(uid);
        }

        /// <summary>
        /// Checks the view, saves the record through SaveMethod and tells the view it was saved.
        /// A failed save is shown to the user and leaves the view open.
        /// </summary>
        public virtual void Save()
        {
            if (SaveMethod == null || _entity == null)
                return;

            if (HasView && !_view.ValidateData())
                return;

            ShowWaitForm("Saving record");
            try
            {
                SaveMethod(_entity);
            }
            catch (Exception ex)
            {
                CloseWaitForm();
                MessageBox.Show("Error saving record.\n\r\n\rMessage: " + ex.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CloseWaitForm();
            DataState = DataState.Existing;

            if (HasView)
            {
                _view.PresenterSaved();
            }
        }

        /// <summary>
        /// Drops the changes: the restore point (if one was taken) becomes the record again, and
        /// the view closes.
        /// </summary>
        public virtual void Cancel()
        {
            if (OriginalEntity != null)
            {
                _entity = OriginalEntity;
            }

            if (HasView)
            {
                _view.PresenterCancelled();
            }
        }

        /// <summary>
        /// Keeps a copy of the record for Cancel; presenters whose records can be cloned override
        /// it.
        /// </summary>
        public virtual void SetRestorePoint()
        {
        }

        /// <summary>
        /// Shows the record's state and UID in the view and binds the view to the record.
        /// </summary>
        protected virtual void UpdateView(string uidText)
        {
            if (!HasView)
                return;

            _view.DataState = DataState;
            _view.UIDText = uidText;
            _view.SetBindings();
        }

        public void ShowWaitForm(string description)
        {
            if (SplashScreenManager == null)
            {
                WaitFormManager.ShowWaitForm(description, ShowFormOnTopMode.AboveParent);
                return;
            }

            if (!SplashScreenManager.IsSplashFormVisible)
            {
                SplashScreenManager.ShowWaitForm(ShowFormOnTopMode.AboveParent);
            }

            SplashScreenManager.SetWaitFormDescription(description);
        }

        public void CloseWaitForm()
        {
            if (SplashScreenManager == null)
            {
                WaitFormManager.CloseWaitForm();
                return;
            }

            if (SplashScreenManager.IsSplashFormVisible)
            {
                SplashScreenManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// Lets go of the delegates, so the presenter no longer holds its owner alive.
        /// </summary>
        public virtual void CleanUp()
        {
            NewMethod = null;
            SelectMethod = null;
            SaveMethod = null;
        }

        public virtual void Dispose()
        {
            CleanUp();
            _view = null;
            _entity = null;
            OriginalEntity = null;
        }
    }
}
