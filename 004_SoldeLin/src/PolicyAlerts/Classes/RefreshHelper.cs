using DevExpress.XtraGrid.Views.Grid;

namespace SoldeLin.PolicyAlerts.Classes
{
    /// <summary>
    /// Keeps a grid's place across a reload of its data: the key of the focused row is saved before
    /// and the row with that key is focused again after.
    /// </summary>
    public class RefreshHelper
    {
        private readonly GridView _view;
        private readonly string _keyFieldName;
        private object _focusedKey;

        public RefreshHelper(GridView view, string keyFieldName)
        {
            _view = view;
            _keyFieldName = keyFieldName;
        }

        public void SaveViewInfo()
        {
            _focusedKey = _view.GetFocusedRowCellValue(_keyFieldName);
        }

        public void LoadViewInfo()
        {
            if (_focusedKey == null)
            {
                return;
            }

            int rowHandle = _view.LocateByValue(_keyFieldName, _focusedKey);
            if (rowHandle >= 0)
            {
                _view.FocusedRowHandle = rowHandle;
            }
        }
    }
}
