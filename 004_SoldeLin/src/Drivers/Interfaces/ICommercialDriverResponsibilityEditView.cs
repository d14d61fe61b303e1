using CustomControls;

namespace SoldeLin.Drivers.Interfaces
{
    /// <summary>
    /// The view of the CommercialDriverFinancialResponsibility edit presenter.
    /// </summary>
    public interface ICommercialDriverResponsibilityEditView : IBaseEditView
    {
    }
}
