/*
 * Shows template selection as a drop-down editor. A MergeTemplateSelectionControl sits inside a
 * DevExpress popup container, and this control keeps the chosen template UID. SetUpControl must
 * run first: it stores the initial UID, configures the inner list and sizes the popup. Each time
 * the popup opens, the list is filtered by the current UID. Double-clicking a template records its
 * UID, shows its display name in the editor, raises TemplateSelect and closes the popup.
 */
using System;
using System.Windows.Forms;
using Entities.Merge;

namespace Reports.Merge.Controls
{
    public partial class MergeTemplateSelectionPopupControl : UserControl
    {
        #region Events

        /// <summary>
        /// The only call site raises TemplateSelect with an empty string, so subscribers should
        /// read SelectedUID rather than the argument.
        /// </summary>
        public delegate void TemplateSelected(string rtf);

        public event TemplateSelected TemplateSelect;
        #endregion

        #region Fields

        private Guid? _selectedUID;

        #endregion


        #region Properties

        public Guid? SelectedUID
        {
            get { return _selectedUID; }
        }



        #endregion

        #region Constructors


        public MergeTemplateSelectionPopupControl()
        {
            InitializeComponent();
            mergeTemplateSelectionControl1.DoubleClicked += new EventHandler(TemplateControlDoubleClicked);
          
          
        }

        #endregion

        #region Setup

        public void SetUpControl(Guid? templateUID, string sectionCode = "", string dataSectionCode = "",
                                bool imsOnlyTemplates = true)
        {
            _selectedUID = templateUID;
            mergeTemplateSelectionControl1.SetUpControl(false,templateUID, sectionCode, dataSectionCode,imsOnlyTemplates);
            // The popup width follows this control when it is wider than 315 pixels. For example,
            // a width of 400 gives a 400-pixel popup, while a width of 200 keeps the container's
            // own width.
            popupContainerControl1.PopupContainerProperties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            //arbitrarily selected this number, but makes it look nicer.
            popupContainerControl1.PopupContainerProperties.PopupFormWidth = this.Width > 315 ? this.Width : popupContainerControl1.Width;
        }

        #endregion

        #region Events

        #region EventHandlers

        private void TemplateControlDoubleClicked(object sender, EventArgs e)
        {
            // A double-click with no selected template does nothing and leaves the popup open.
            if (mergeTemplateSelectionControl1.Selected != null)
            {
                _selectedUID = mergeTemplateSelectionControl1.Selected.UID;
                popupContainerEdit1.EditValue = mergeTemplateSelectionControl1.Selected.UID;
                popupContainerEdit1.Text = mergeTemplateSelectionControl1.Selected.DisplayName;
              
                    if (TemplateSelect != null)
                    {
                        TemplateSelect("");
                    }

                popupContainerEdit1.ClosePopup();
            }
        }

        #endregion

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }

        private void popupContainerEdit1_Popup(object sender, EventArgs e)
        {
            // The list is refiltered with the stored UID on every opening, so it reflects the
            // latest selection.
            mergeTemplateSelectionControl1.FilterTemplates(_selectedUID);
        }

        private void MergeTemplateSelectionPopupControl_Load(object sender, EventArgs e)
        {
          
        }

        #endregion

     

    }
}
