/*
 * Contact editor view contract with calls for driver binding, driver display and sync display.
 */
using CustomControls;

namespace SoldeLin.Contacts.Interfaces
{
    interface IContactEditView : IBaseEditView
    {
        void SetDriverBinding();
        void SetDriverDisplay();
        void SetSyncDisplay();
    }
}
