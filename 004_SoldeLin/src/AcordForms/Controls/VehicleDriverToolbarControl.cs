/*
 * Lists a set of vehicle schedules in a drop-down and raises VehicleSelected when the user clicks
 * the fill button with a vehicle chosen. The owner assigns DataSource to replace the list, then
 * reads SelectedRiskUID in its handler to learn which risk to fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities.Risks.Views;

namespace SoldeLin.AcordForms.Controls
{
    /// <summary>
    /// The vehicles of the form's first linked policy (ID cards): picking one fills the cards.
    /// </summary>
    public class VehicleDriverToolbarControl : XtraUserControl
    {
        private readonly ComboBox _vehicles = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 360, Left = 60, Top = 4 };

        public VehicleDriverToolbarControl()
        {
            Height = 30;
            Controls.Add(new Label { Text = "Vehicle", AutoSize = true, Left = 6, Top = 8 });
            Controls.Add(_vehicles);
            Button fill = new Button { Text = "Fill Cards", Left = 430, Top = 3, Width = 90 };
            fill.Click += (s, e) =>
            {
                // Nothing is raised when no entry is selected or when the selected vehicle's
                // RiskUID is empty.
                if (SelectedRiskUID != Guid.Empty)
                {
                    VehicleSelected?.Invoke(this, EventArgs.Empty);
                }
            };
            Controls.Add(fill);
        }

        public event EventHandler VehicleSelected;

        public Guid SelectedRiskUID
        {
            // Gives Guid.Empty when nothing is selected, so an empty list reads as no vehicle
            // rather than throwing.
            get { return (_vehicles.SelectedItem as VehicleItem)?.Vehicle.RiskUID ?? Guid.Empty; }
        }

        public object DataSource
        {
            set
            {
                _vehicles.Items.Clear();
                // A null value just clears the list. Any other value must be an
                // IEnumerable<VehicleSchedule>, or the cast throws InvalidCastException.
                _vehicles.Items.AddRange(((IEnumerable<VehicleSchedule>)value ?? new List<VehicleSchedule>()).Select(v => (object)new VehicleItem(v)).ToArray());
                if (_vehicles.Items.Count > 0)
                {
                    // The first vehicle is preselected, so a single click on the button fills with
                    // it.
                    _vehicles.SelectedIndex = 0;
                }
            }
        }

        private class VehicleItem
        {
            public VehicleItem(VehicleSchedule vehicle)
            {
                Vehicle = vehicle;
            }

            public VehicleSchedule Vehicle { get; }

            public override string ToString()
            {
                // Null parts are skipped, so a vehicle with no model shows only its year, make and
                // VIN, separated by single spaces.
                return string.Join(" ", new object[] { Vehicle.Year, Vehicle.Make, Vehicle.Model, Vehicle.VIN }.Where(v => v != null));
            }
        }
    }
}
