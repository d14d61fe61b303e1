/*
 * Acord editor view contract that exposes its PDF viewer plus holder and vehicle-driver toolbars.
 */
using SoldeLin.AcordForms.Controls;
using CustomControls;

namespace SoldeLin.AcordForms.Interface
{
    interface IAcordEditView : IBaseEditView
    {
        PDFViewer PDFViewer { get; }
        HolderToolbarControl HolderToolbar { get; }
        VehicleDriverToolbarControl VehicleDriverToolbar { get; }
    }
}
