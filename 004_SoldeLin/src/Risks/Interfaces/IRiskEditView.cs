/*
 * Base risk view contract: an IBaseEditView that also exposes a coverages grid.
 */
using CustomControls;
using SoldeLin.Policies.Controls;

namespace SoldeLin.Risks.Interfaces
{
    public interface IRiskEditView : IBaseEditView
    {
        CoveragesGridControl CoveragesGridControl { get; }
    }
}
