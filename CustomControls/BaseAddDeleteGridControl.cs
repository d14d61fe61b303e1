using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace CustomControls
{
    /// <summary>
    /// A grid with a toolbar to add and delete rows and, when a sequence column is set, to move the
    /// current row up or down by swapping it with its neighbour and numbering the rows again.
    /// </summary>
    public class BaseAddDeleteGridControl : BaseGridControl
    {
        protected AddDeleteToolbarControl addDeleteToolbarControl;

        public BaseAddDeleteGridControl()
        {
            addDeleteToolbarControl = new AddDeleteToolbarControl { Dock = DockStyle.Right, Name = "addDeleteToolbarControl" };
            Controls.Add(addDeleteToolbarControl);
            addDeleteToolbarControl.AddClick += (s, e) => AddNew();
            addDeleteToolbarControl.DeleteClick += (s, e) => DeleteCurrent();
            addDeleteToolbarControl.UpClick += (s, e) => MoveCurrent(-1);
            addDeleteToolbarControl.DownClick += (s, e) => MoveCurrent(1);
        }

        public bool ShowDeleteButton
        {
            get { return addDeleteToolbarControl.ShowDeleteButton; }
            set { addDeleteToolbarControl.ShowDeleteButton = value; }
        }

        public bool AllowSequenceEdit { get; set; }

        /// <summary>
        /// The column whose integer field orders the rows.
        /// </summary>
        public GridColumn SequenceColumn { get; set; }

        /// <summary>
        /// Adds a new row, numbered after the last when the rows are sequenced, and makes it current.
        /// </summary>
        public virtual void AddNew()
        {
            object item = bindingSource.AddNew();
            if (AllowSequenceEdit && SequenceColumn != null && item != null)
            {
                ListHelper.SetValue(item, SequenceColumn.FieldName, bindingSource.Count - 1);
            }
            // Made current after the grid is refreshed, as the refresh puts back the row that was focused.
            gridControl.RefreshDataSource();
            bindingSource.Position = bindingSource.IndexOf(item);
        }

        public virtual void DeleteCurrent()
        {
            if (bindingSource.Current != null)
            {
                bindingSource.RemoveCurrent();
                gridControl.RefreshDataSource();
            }
        }

        private void MoveCurrent(int step)
        {
            if (!AllowSequenceEdit || SequenceColumn == null || bindingSource.Current == null)
                return;

            IList list = bindingSource.List;
            int index = bindingSource.Position, other = index + step;
            if (other < 0 || other >= list.Count)
                return;

            string field = SequenceColumn.FieldName;
            object current = list[index], neighbour = list[other];
            list[index] = neighbour;
            list[other] = current;
            for (int i = 0; i < list.Count; i++)
                ListHelper.SetValue(list[i], field, i);
            bindingSource.Position = other;
            gridControl.RefreshDataSource();
        }
    }
}
