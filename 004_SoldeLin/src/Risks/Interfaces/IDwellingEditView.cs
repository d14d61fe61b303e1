/*
 * Dwelling risk view that adds interest and loss history grids to IRiskEditView's coverages grid.
 */
using SoldeLin.Interests.Controls;
using SoldeLin.Risks.Controls;

namespace SoldeLin.Risks.Interfaces
{
    public interface IDwellingEditView : IRiskEditView
    {
        InterestGridControl InterestGridControl { get; }
        LossHistoryGridControl LossHistoryGridControl { get; }
    }
}
