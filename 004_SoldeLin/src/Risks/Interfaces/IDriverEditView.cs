/*
 * Exposes the drivers grid control; IVehicleEditView inherits this contract.
 */
using SoldeLin.Risks.Controls;

namespace SoldeLin.Risks.Interfaces
{
    public interface IDriverEditView
    {
        DriversGridControl DriversGridControl { get; }
    }
}
