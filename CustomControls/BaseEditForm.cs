using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls.Constants;

namespace CustomControls
{
    /// <summary>
    /// Base of the edit windows: an FMCForm that is the view of a BaseEditPresenter, with a main
    /// tool bar (save and cancel) and a status bar showing the record's UID.
    /// </summary>
    public partial class BaseEditForm : FMCForm, IBaseEditView
    {
        private DataState _dataState;
        private string _uidText = string.Empty;

        public BaseEditForm()
        {
            InitializeComponent();
        }

        public BaseEditPresenter Presenter { get; set; }

        /// <summary>The record being edited.</summary>
        public object Entity
        {
            get { return Presenter == null ? null : Presenter.Entity; }
        }

        protected override object CallbackValue => Entity;

        /// <summary>The control that gets the focus when the form is shown.</summary>
        /// <summary>
        /// Shows each bar item's caption beside its glyph.
        /// </summary>
        public bool ShowMenuCaptions
        {
            get { return _showMenuCaptions; }
            set
            {
                _showMenuCaptions = value;
                foreach (DevExpress.XtraBars.BarItem item in barManager.Items)
                {
                    item.PaintStyle = value ? DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph : DevExpress.XtraBars.BarItemPaintStyle.Standard;
                }
            }
        }
        private bool _showMenuCaptions;

        public Control FirstToFocus { get; set; }

        public DataState DataState
        {
            get { return _dataState; }
            set
            {
                _dataState = value;
                saveButtonItem.Enabled = value != DataState.View && value != DataState.Null;
            }
        }

        public string UIDText
        {
            get { return _uidText; }
            set
            {
                _uidText = value ?? string.Empty;
                uidStaticItem.Caption = _uidText;
            }
        }

        /// <summary>
        /// Sets the window caption: the record type, then its title and subtitle when given.
        /// </summary>
        public virtual void BuildCaption(string title, string type, string subTitle)
        {
            List<string> parts = new List<string>();
            foreach (string part in new[] { type, title, subTitle })
            {
                if (!string.IsNullOrEmpty(part))
                {
                    parts.Add(part);
                }
            }

            Text = string.Join(" - ", parts);
        }

        public virtual void SetBindings()
        {
        }

        public virtual bool ValidateData()
        {
            return ValidateChildren();
        }

        /// <summary>
        /// Validates the controls, so that pending edits reach the record.
        /// </summary>
        public virtual void ValidateControls()
        {
            ValidateChildren();
        }

        /// <summary>
        /// Tells the opener which record was saved and closes the form with OK.
        /// </summary>
        public virtual void PresenterSaved()
        {
            if (RefreshCallbackMethod != null && !RefreshOnClose)
            {
                RefreshCallbackMethod(EntityUID());
            }

            _presenterClosed = true;
            DialogResult = DialogResult.OK;
            if (!Modal && !_resettingClose)
            {
                Close();
            }
        }

        public virtual void PresenterCancelled()
        {
            _presenterClosed = true;
            DialogResult = DialogResult.Cancel;
            if (!Modal && !_resettingClose)
            {
                Close();
            }
        }

        /// <summary>
        /// The UID of the record (its UID property), or null when it has none.
        /// </summary>
        private object EntityUID()
        {
            object entity = Entity;
            if (entity == null)
                return null;

            System.Reflection.PropertyInfo property = entity.GetType().GetProperty("UID");
            return property == null ? null : property.GetValue(entity, null);
        }

        public void DefaultNew(Guid masterUID)
        {
            if (Presenter != null)
            {
                Presenter.New(masterUID);
            }
        }

        public void DefaultEdit(Guid uid)
        {
            if (Presenter != null)
            {
                Presenter.Edit(uid);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (FirstToFocus != null)
            {
                FirstToFocus.Focus();
            }
        }
    }
}
