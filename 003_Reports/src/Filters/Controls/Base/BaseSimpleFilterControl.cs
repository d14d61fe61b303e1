using Reports.Filters.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportEntities;
using ReportEntities.Reports;
using CustomControls;

namespace Reports.Filters.Controls.Base
{
    //this serves as a base object for all filters for the other Reporting Classes, such as ReportFilterDesignForm
    public class BaseSimpleFilterControl : BaseDataContainerControl
    {
        #region Variables and Properties

        //the list of parameters for this control
        private List<ParameterItem> _listParameters;
        public List<ParameterItem> ListParameters
        {
            get { return _listParameters; }
            set { _listParameters = value; }
        }

        private List<ReportRequiredField> _requiredFields;
        /// <summary>
        /// This is rebuilt from the child filter controls on every read, not taken from the stored
        /// list, so changes made to the returned list are lost.
        /// </summary>
        public List<ReportRequiredField> ListRequiredFields
        {
            //this needs to check children, too
            get { return GetRequiredFields(); }
        }

        private List<ReportExtraFilter> _extraFilters;
        /// <summary>
        /// Nothing here creates this list, so it is null until a caller assigns it.
        /// </summary>
        public List<ReportExtraFilter> ListExtraFilters
        {
            get { return _extraFilters; }
            set { _extraFilters = value; }
        }

        //the list of tables required to make this report operate
        private List<string> _linkTables;
        public List<string> LinkTables
        {
            get { return _linkTables; }
            set { _linkTables = value; }
        }

        //indicates whether any content has been entered in this filter or its children
        public virtual bool ContentExists
        {
            get { return DoesContentExist(); }
        }
        #endregion

        #region Events
        //this declares a delegate and event to tell the
        //containing object that the Enter key has been pressed
        public event EventHandler EnterKeyPress;

        //this allows the control to communicate to interested parties that
        //the content in the filter has changed
        public event EventHandler ContentChanged;
        #endregion

        #region Constructors and Form Events
        public BaseSimpleFilterControl()
        {
            InitializeComponent();

            // In the designer these lists are not created, so ListParameters and LinkTables stay
            // null there and callers must not assume they exist.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                //initialize the collection of parameters
                _listParameters = new List<ParameterItem>();

                _linkTables = new List<string>();
            }
        }
        #endregion

        #region Methods
        //this method builds up the control from what is known, with the possiblity of
        //indicating that just the active filters should be shown here
        public virtual void SetupControl(bool activeFiltersOnly, ReportPiece reportPiece = null, bool isSearch = false)
        {
            // Every derived filter must override this and the methods below; calling the base
            // version always throws.
            throw new NotImplementedException("This method has not been set up properly");
        }

        //checks the selections on the report filter form to ensure that it is valid and ready to build SQL
        //this will be implemented in each child control
        public virtual bool ValidateFilters()
        {
            throw new NotImplementedException("This method has not been set up properly");
        }

        //generates the actual SQL code for the selected filter
        //this will be implemented in each child control
        public virtual string GenerateSQL(int parameterStartNumber, bool negative)
        {
            throw new NotImplementedException("This method has not been set up properly");
        }

        //generates the natural language for the selected conditions in each filter
        //this will be implemented in each child control
        public virtual string GenerateEnglish(bool negative)
        {
            throw new NotImplementedException("This method has not been set up properly");
        }

        //this resets all of the values in the filter on the form
        public virtual void ResetValues()
        {
            throw new NotImplementedException("This method has not been set up properly");
        }

        /// <summary>
        /// This is public so child controls can hook it up as their handler; it passes on the
        /// child's sender, not this control.
        /// </summary>
        public void BaseFilterContentChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
                ContentChanged(sender, e);
        }

        protected void ThrowEnterKeyEvent()
        {
            // Unlike BaseFilterContentChanged, the sender here is always this control.
            if (EnterKeyPress != null)
                EnterKeyPress(this, new EventArgs());
        }

        public virtual void SetRequiredFields(List<ReportRequiredField> requiredFields)
        {
            // make list of wanted field name, call function to find the matching one and set if found
            _requiredFields = requiredFields;

            // The list is stored even when null or empty, but is only handed to the children when
            // it has entries; passing null makes DoesContentExist rely on the children alone.
            if (_requiredFields != null && _requiredFields.Any())
                FilterMethods.AssignRequiredFields(this, _requiredFields);
        }

        public virtual List<ReportRequiredField> GetRequiredFields()
        {
            // Children that report no required field are skipped, so with no children this returns
            // an empty list rather than null.
            List<ReportRequiredField> retVal = new List<ReportRequiredField>();

            foreach (IBaseFilterControl control in FilterMethods.GetBaseFilterControls(this))
            {
                ReportRequiredField value = control.GetRequiredField();

                if (value != null)
                    retVal.Add(value);
            }
            return retVal;
        }

        /// <summary>
        /// A filter counts as having content when any child has content, or when a non-empty list
        /// of required fields was set, even if every child is empty.
        /// </summary>
        protected virtual bool DoesContentExist()
        {
            foreach (IBaseFilterControl control in FilterMethods.GetBaseFilterControls(this))
            {
                if (control.ContentExists)
                    return true;
            }

            if (_requiredFields != null)
            {
                return _requiredFields.Any();
            }

            return false;
        }
        #endregion

        #region Clean Up
        //clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
