/*
 * A read-only grid of letters that returns the focused row as a LettersView and can focus a letter
 * by its UID.
 */
using ReportEntities.Reports;
using System;

using DevExpress.XtraEditors;

namespace Reports.Letters.Controls
{
    public partial class LetterGridControl : CustomControls.BaseGridControl
    {
        public LetterGridControl()
        {
            InitializeComponent();
        }

        public LettersView Selected()
        {
            return base.Selected<LettersView>();
        }

        public void SetSelectedLetter(Guid? letterID)
        {
            // A null id leaves the focused row unchanged.
            if(letterID.HasValue)
                this.gridView.FocusedRowHandle = this.gridView.LocateByValue("UID", letterID);
        }
    }
}
