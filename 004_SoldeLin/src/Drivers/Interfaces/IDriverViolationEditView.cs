using CustomControls;

namespace SoldeLin.Drivers.Interfaces
{
    /// <summary>
    /// The view of the DriverViolation edit presenter.
    /// </summary>
    public interface IDriverViolationEditView : IBaseEditView
    {
    }
}
