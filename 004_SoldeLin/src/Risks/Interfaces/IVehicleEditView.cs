/*
 * Vehicle risk view that combines the risk and driver contracts and adds vehicle and personal
 * vehicle edit controls.
 */
using CustomControls;
using SoldeLin.Risks.Controls;

namespace SoldeLin.Risks.Interfaces
{
    public interface IVehicleEditView : IRiskEditView, IDriverEditView
    {
        VehicleEditControl VehicleEditControl { get; }
        PersonalVehicleEditControl PersonalVehicleEditControl { get; }
    }
}
