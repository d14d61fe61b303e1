using CustomControls;

namespace SoldeLin.AgencyRecords.Interfaces
{
    /// <summary>
    /// Agency record edit view contract; the agency record edit form is its only view.
    /// </summary>
    interface IAgencyRecordEditView : IBaseEditView
    {
    }
}
