/*
 * Read-only grid over ActivitiesView rows with fixed date, activity, section, user and customer
 * columns. Through the go-to interface, GoToEntity opens the selected activity's record in a
 * pop-out, and GoToRecord does nothing.
 */
using System;
using DevExpress.XtraGrid.Columns;
using Entities.Activities;

namespace SoldeLin.Activities.Controls
{
    /// <summary>
    /// Read-only grid of logged activities: when, what, by whom and for which record.
    /// </summary>
    public class ActivityGridControl : CustomControls.BaseGridControl, Core.Shared.IGoTo
    {
        private System.ComponentModel.IContainer components;
        private GridColumn colEntryStamp;
        private GridColumn colDescription;
        private GridColumn colSectionCode;
        private GridColumn colUserDisplayName;
        private GridColumn colEntityDisplayName;

        public ActivityGridControl()
        {
            InitializeComponent();
        }

        public ActivitiesView Selected()
        {
            return base.Selected<ActivitiesView>();
        }

        public void GoToEntity()
        {
            // With no row selected, nothing opens. Otherwise the selected row's EntityUID is
            // passed to the pop-out.
            if (Selected() != null)
                Entity.Classes.FormManager.DisplayEntityPopOut(Selected().EntityUID);
        }

        /// <summary>
        /// An activity has no record of its own to open.
        /// </summary>
        public void GoToRecord()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The binding source is typed to ActivitiesView so each column's FieldName binds to a
        /// property of that type. The "g" format shows the entry stamp as a short date plus short
        /// time.
        /// </summary>
        private void InitializeComponent()
        {
            colEntryStamp = new GridColumn();
            colDescription = new GridColumn();
            colSectionCode = new GridColumn();
            colUserDisplayName = new GridColumn();
            colEntityDisplayName = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
            SuspendLayout();
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(ActivitiesView);
            // 
            // gridView
            // 
            gridView.Columns.AddRange(new[] { colEntryStamp, colDescription, colSectionCode, colUserDisplayName, colEntityDisplayName });
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            // 
            // colEntryStamp
            // 
            colEntryStamp.Caption = "Date";
            colEntryStamp.FieldName = "EntryStamp";
            colEntryStamp.Name = "colEntryStamp";
            colEntryStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colEntryStamp.DisplayFormat.FormatString = "g";
            colEntryStamp.Visible = true;
            colEntryStamp.VisibleIndex = 0;
            // 
            // colDescription
            // 
            colDescription.Caption = "Activity";
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.Visible = true;
            colDescription.VisibleIndex = 1;
            // 
            // colSectionCode
            // 
            colSectionCode.Caption = "Section";
            colSectionCode.FieldName = "SectionCode";
            colSectionCode.Name = "colSectionCode";
            colSectionCode.Visible = true;
            colSectionCode.VisibleIndex = 2;
            // 
            // colUserDisplayName
            // 
            colUserDisplayName.Caption = "User";
            colUserDisplayName.FieldName = "UserDisplayName";
            colUserDisplayName.Name = "colUserDisplayName";
            colUserDisplayName.Visible = true;
            colUserDisplayName.VisibleIndex = 3;
            // 
            // colEntityDisplayName
            // 
            colEntityDisplayName.Caption = "Customer";
            colEntityDisplayName.FieldName = "EntityDisplayName";
            colEntityDisplayName.Name = "colEntityDisplayName";
            colEntityDisplayName.Visible = true;
            colEntityDisplayName.VisibleIndex = 4;
            // 
            // ActivityGridControl
            // 
            Name = "ActivityGridControl";
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
