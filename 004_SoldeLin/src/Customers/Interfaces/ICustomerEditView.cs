using CustomControls;

namespace SoldeLin.Customers.Interfaces
{
    /// <summary>
    /// Customer edit view contract; the customer edit form is its only view.
    /// </summary>
    interface ICustomerEditView : IBaseEditView
    {
    }
}
