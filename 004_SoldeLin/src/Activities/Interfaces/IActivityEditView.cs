/*
 * Activity editor view contract that adds a ToggleTask call to IBaseEditView.
 */
using CustomControls;

namespace SoldeLin.Activities.Interfaces
{
    interface IActivityEditView: IBaseEditView
    {
        void ToggleTask();
    }
}
