/*
 * Shows a commercial vehicle's VIN, year, make, model, body type, plate, vehicle number and cost
 * new in label and editor rows, each editor bound to the Vehicle assigned as DataSource. The host
 * fills the body type list through BodyTypes, then assigns DataSource. Each assignment clears and
 * rebuilds the bindings in OnDataSourceAssigned, so the control can be pointed at another vehicle.
 */
using System.Collections;
using System.Windows.Forms;
using CustomControls;
using Entities.Risks;

namespace SoldeLin.Risks.Controls
{
    /// <summary>
    /// The fields of a commercial vehicle. DataSource is the vehicle.
    /// </summary>
    public partial class VehicleEditControl : BaseDataContainerControl
    {
        public VehicleEditControl()
        {
            InitializeComponent();
            // Items show AL3CodeDescription, and the AL3CodeValue of the chosen item is stored
            // into the vehicle's BodyType.
            bodyTypeLookUpEdit.Properties.DisplayMember = "AL3CodeDescription";
            bodyTypeLookUpEdit.Properties.ValueMember = "AL3CodeValue";
        }

        /// <summary>The body types offered for the vehicle's risk type.</summary>
        public IEnumerable BodyTypes
        {
            set { bodyTypeLookUpEdit.Properties.DataSource = value; }
        }

        protected override void OnDataSourceAssigned(object sender, System.EventArgs e)
        {
            // Without this clear, a second assignment would add a second EditValue binding per
            // editor, which WinForms rejects with an exception.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // Anything other than a Vehicle, null included, leaves the editors with no bindings.
            var vehicle = DataSource as Vehicle;
            if (vehicle != null)
            {
            // OnPropertyChanged writes each change to the vehicle at once rather than when the
            // editor loses focus.
            vinTextEdit.DataBindings.Add("EditValue", vehicle, "VIN", true, DataSourceUpdateMode.OnPropertyChanged);
            yearSpinEdit.DataBindings.Add("EditValue", vehicle, "Year", true, DataSourceUpdateMode.OnPropertyChanged);
            makeTextEdit.DataBindings.Add("EditValue", vehicle, "Make", true, DataSourceUpdateMode.OnPropertyChanged);
            modelTextEdit.DataBindings.Add("EditValue", vehicle, "Model", true, DataSourceUpdateMode.OnPropertyChanged);
            bodyTypeLookUpEdit.DataBindings.Add("EditValue", vehicle, "BodyType", true, DataSourceUpdateMode.OnPropertyChanged);
            plateTextEdit.DataBindings.Add("EditValue", vehicle, "PlateNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            // The field captioned Vehicle # is bound to CompanyVehicleNumber.
            vehicleNumberSpinEdit.DataBindings.Add("EditValue", vehicle, "CompanyVehicleNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            costNewSpinEdit.DataBindings.Add("EditValue", vehicle, "CostNew", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            base.OnDataSourceAssigned(sender, e);
        }
    }
}
