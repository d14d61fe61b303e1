/*
 * Shows either the vehicle schedules or the driver schedules of one parent record, chosen through
 * the Options combo box. Display stores ParentUID and calls RefreshDesktop, which reads the combo
 * value, shows and docks the matching grid, reloads it through the data proxy, and rechecks
 * whether any contact is not yet a driver. Toolbar, popup-menu and context-menu handlers act on
 * whichever grid is visible. Add and edit paths hand RefreshAfterSave or
 * RefreshAndUpdateCustomerSearch to the editors as callbacks so the grid reloads after a save. Row
 * changes copy the selected row's key into the inherited UID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Constants;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Entities;
using Entities.Risks;
using Entities.Risks.Views;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Schedules.Forms;
using CustomControls.Constants;
using SoldeLin.AcordForms.Forms;
using IMSGlyphs;
using SystemShared;

namespace SoldeLin.Schedules.Controls
{
    public partial class ScheduleDesktopControl : BaseDesktopControl
    {
        /// <summary>
        /// Read by the New Vehicle handler: the value "C" picks one risk type code, and any other
        /// value, null included, picks the other.
        /// </summary>
        public string CustomerLine { get; set; }
        /// <summary>
        /// ToggleVisibleGrid reads this before RefreshDesktop recomputes it, so the "Convert
        /// Contact to Driver" item follows the contacts as they were at the previous refresh.
        /// </summary>
        private bool _hasNonDriverContact = false;
        /// <summary>
        /// True while the vehicle grid is the active one. The constructor, RefreshDesktop and the
        /// Options EditValueChanged handler set it.
        /// </summary>
        private bool _isVehicle;

        public ScheduleDesktopControl()
        {
            InitializeComponent();
            
            // Setting the value to "Vehicles" before the first toggle makes the vehicle grid the
            // starting view and makes the first RefreshDesktop take its vehicle branch.
            optionsBarEditItem.EditValue = "Vehicles";
            _isVehicle = true;
            ToggleVisibleGrid();
            SetupGlyphs();

            // The designer leaves exportMenu empty, so its items are built here. ExportClickEvent
            // casts each item's Tag to ExportOption, so every item the helper builds must carry
            // one.
            CustomControlMethods.BuildExportItems(exportMenu, ExportClickEvent);
        }

        /// <summary>
        /// Sets the images for the six large toolbar buttons from the shared glyph set.
        /// </summary>
        private void SetupGlyphs()
        {
            editBarLargeButtonItem.ImageOptions.Image = GlyphManager.Edit;
            newBarLargeButtonItem.ImageOptions.Image = GlyphManager.New;
            exportBarLargeButtonItem.ImageOptions.Image = GlyphManager.Export;
            printBarLargeButtonItem.ImageOptions.Image = GlyphManager.Print;
            deleteBarLargeButtonItem.ImageOptions.Image = GlyphManager.Delete;
            sendToBarLargeButtonItem.ImageOptions.Image = GlyphManager.SendTo;
        }

        /// <summary>
        /// The designer docks both grids Left. The hidden grid is set to Dock None and the shown
        /// grid to Fill, so the active grid takes the whole area.
        /// </summary>
        private void ToggleVisibleGrid()
        {
            if (_isVehicle)
            {
                driverScheduleGridControl1.Visible = false;
                driverScheduleGridControl1.Dock = DockStyle.None;
                vehicleScheduleGridControl1.Visible = true;
                vehicleScheduleGridControl1.Dock = DockStyle.Fill;
                vehicleScheduleGridControl1.Focus();

                // In vehicle mode only the Vehicle entry of the New menu shows, and Print Schedule
                // by Policy is offered.
                newVehicleBarButtonItem.Visibility = BarItemVisibility.Always;
                newDriverFromContactBarButtonItem.Visibility = BarItemVisibility.Never;
                newDriverBarButtonItem.Visibility = BarItemVisibility.Never;
                printSchedulePolicyBarButtonItem.Visibility = BarItemVisibility.Always;

                deleteBarLargeButtonItem.Visibility = BarItemVisibility.Always;

                // Items[1] is the context menu's Delete entry, which deletes checked drivers, so
                // it is hidden while vehicles are shown.
                contextMenuStrip1.Items[1].Visible = false;
            }
            else
            {
                driverScheduleGridControl1.Visible = true;
                driverScheduleGridControl1.Dock = DockStyle.Fill;
                driverScheduleGridControl1.Focus();
                vehicleScheduleGridControl1.Visible = false;
                vehicleScheduleGridControl1.Dock = DockStyle.None;

                newVehicleBarButtonItem.Visibility = BarItemVisibility.Never;
                // Converting a contact is offered only when the last contact scan found someone
                // who is not a driver.
                newDriverFromContactBarButtonItem.Visibility = _hasNonDriverContact ? BarItemVisibility.Always : BarItemVisibility.Never;
                newDriverBarButtonItem.Visibility = BarItemVisibility.Always;
                printSchedulePolicyBarButtonItem.Visibility = BarItemVisibility.Never;

                deleteBarLargeButtonItem.Visibility = BarItemVisibility.Always;

                contextMenuStrip1.Items[1].Visible = true;
            }
        }

        /// <summary>
        /// Enables the five data-dependent toolbar buttons only when the active grid has rows. For
        /// example, an empty driver grid disables Edit, Delete, Print, Export and Send To.
        /// </summary>
        private void ToggleButtonVisibility()
        {
            if (_isVehicle)
            {
                editBarLargeButtonItem.Enabled = !vehicleScheduleGridControl1.IsEmpty();
                deleteBarLargeButtonItem.Enabled = !vehicleScheduleGridControl1.IsEmpty();
                printBarLargeButtonItem.Enabled = !vehicleScheduleGridControl1.IsEmpty();
                exportBarLargeButtonItem.Enabled = !vehicleScheduleGridControl1.IsEmpty();
                sendToBarLargeButtonItem.Enabled = !vehicleScheduleGridControl1.IsEmpty();
            }
            else
            {
                editBarLargeButtonItem.Enabled = !driverScheduleGridControl1.IsEmpty();
                deleteBarLargeButtonItem.Enabled = !driverScheduleGridControl1.IsEmpty();
                printBarLargeButtonItem.Enabled = !driverScheduleGridControl1.IsEmpty();
                exportBarLargeButtonItem.Enabled = !driverScheduleGridControl1.IsEmpty();
                sendToBarLargeButtonItem.Enabled = !driverScheduleGridControl1.IsEmpty();
            }
        } 

        /// <summary>
        /// Reloads the view that the Options value selects and brackets the work in a wait form.
        /// The comparison is with the exact string "Vehicles", so any other value, "Drivers"
        /// included, takes the driver branch.
        /// </summary>
        private void RefreshDesktop()
        {
            UpdateManager.ShowWaitForm("Updating Schedules Desktop", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);

            if (optionsBarEditItem.EditValue.ToString() == "Vehicles")
            {
                _isVehicle = true;
                ToggleVisibleGrid();
                vehicleScheduleGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetVehicleSchedules(ParentUID);
                // Send To entries follow the mode: the vehicle schedule and insurance card items
                // for vehicles, the driver schedule item for drivers.
                barButtonItem5.Visibility = BarItemVisibility.Always;
                barButtonItem7.Visibility = BarItemVisibility.Always;
                barButtonItem6.Visibility = BarItemVisibility.Never;

            }
            else
            {
                _isVehicle = false;
                ToggleVisibleGrid();
                driverScheduleGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetDriverSchedules(ParentUID);
                barButtonItem5.Visibility = BarItemVisibility.Never;
                barButtonItem7.Visibility = BarItemVisibility.Never;
                barButtonItem6.Visibility = BarItemVisibility.Always;

            }

            // check to see if any contacts exist
            // that are not drivers already
            _hasNonDriverContact = false;
            // A null IsDriver counts as not a driver through GetValueOrDefault. The loop stops at
            // the first such contact, because one is enough to set the flag.
            foreach (ContactSummaryView contact in ProxyManager.ThinDataServiceProxy.GetContacts(ParentUID, false))
            {
                if (!contact.IsDriver.GetValueOrDefault())
                {
                    _hasNonDriverContact = true;
                    break;
                }
            }

            UpdateManager.CloseWaitForm();
        } 

        /// <summary>
        /// Has the one-argument shape the editors take as a save callback. The argument is ignored
        /// and the whole desktop reloads.
        /// </summary>
        private void RefreshAfterSave(object value)
        {
            RefreshDesktop();
        }

        /// <summary>
        /// Clears UID so no key from the previous parent stays selected. DoEvents lets pending UI
        /// messages run before the blocking reload.
        /// </summary>
        public void Display(Guid parentUID)
        {
            UID = Guid.Empty;

            ParentUID = parentUID;
            Application.DoEvents();

            RefreshDesktop(); 
        } 

        /// <summary>
        /// Picks the grid by its Visible state and passes the clicked item's Tag as the export
        /// format.
        /// </summary>
        private void ExportClickEvent(object sender, ItemClickEventArgs e)
        {
            if (vehicleScheduleGridControl1.Visible)
                vehicleScheduleGridControl1.Export((ExportOption)e.Item.Tag);
            else
                driverScheduleGridControl1.Export((ExportOption)e.Item.Tag);
        } 

        #region Button Click Methods
        private void newVehicleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CustomerLine "C" sends "5VEH", and any other value sends "5CAR". The desktop reloads
            // after the save.
            SoldeLin.Risks.Classes.FormManager.NewVehicle(ParentUID, CustomerLine == "C" ? "5VEH" : "5CAR", RefreshAfterSave);
        }

        private void newDriverFromContactBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The user picks a contact of this parent, and that contact then opens in the contact
            // editor. A cancelled dialog does nothing, and the using block disposes the form
            // either way.
            using (ContactSelectionForm form = new ContactSelectionForm(ParentUID))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Contacts.Classes.FormManager.EditContact(form.ReturnValue, RefreshAndUpdateCustomerSearch, true);
                }
            }
        }

        /// <summary>
        /// The default null lets this run as a callback or be called directly. It only reloads the
        /// desktop.
        /// </summary>
        private void RefreshAndUpdateCustomerSearch(object value = null)
        {
            RefreshDesktop();
        }

        private void newDriverBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Contacts.Classes.FormManager.NewDriver(ParentUID, RefreshAndUpdateCustomerSearch);
        }

        private void editBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit();
        }

        private void deleteBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delete acts on the single selected row of the visible grid, not on the checked rows.
            // Vehicles are deleted by RiskUID, and drivers by ContactUID together with the current
            // user's UID.
            if (vehicleScheduleGridControl1.Visible)
            {
                VehicleSchedule vehicle = vehicleScheduleGridControl1.Selected();
                if (vehicle != null && MessageBox.Show("Are you sure you want to delete this vehicle (This will remove it from the policy)?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    ProxyManager.ThinDataServiceProxy.DeleteVehicle(vehicle.RiskUID);
                }
            }
            else
            {
                DriverSchedule contact = driverScheduleGridControl1.Selected();
                if (contact != null)
                {
                    if (MessageBox.Show("Are you sure you want to delete this driver?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        ProxyManager.ThinDataServiceProxy.DeleteDriver(contact.ContactUID, SystemGlobals.User.UID);
                    }
                }
            }

            // Runs whether or not a row was selected or the deletion was confirmed.
            RefreshDesktop();
        }

        private void printBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Compares case-insensitively: "drivers" sets driver mode, and any other value sets
        /// vehicle mode. It does not reload; RefreshDesktop reads the value again itself.
        /// </summary>
        private void optionsBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            _isVehicle = true;
            if (optionsBarEditItem.EditValue.ToString().ToLower() == "drivers")
                _isVehicle = false;

        }

        private void repositoryItemComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writing the combo text into EditValue raises EditValueChanged first, so _isVehicle
            // is already updated when RefreshDesktop runs.
            optionsBarEditItem.EditValue = (sender as ComboBoxEdit).Text;
            RefreshDesktop();
        }
        
        /// <summary>
        /// Fixed Excel export of the visible grid, bypassing the Tag-driven export menu.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (vehicleScheduleGridControl1.Visible)
                vehicleScheduleGridControl1.Export(ExportOption.Excel);
            else
                driverScheduleGridControl1.Export(ExportOption.Excel);
        }

        /// <summary>
        /// Fixed PDF export of the visible grid.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (vehicleScheduleGridControl1.Visible)
                vehicleScheduleGridControl1.Export(ExportOption.PDF);
            else
                driverScheduleGridControl1.Export(ExportOption.PDF);
        }

        /// <summary>
        /// When the grid is empty, UID keeps its last value rather than being cleared.
        /// </summary>
        private void driverScheduleGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            if (!driverScheduleGridControl1.IsEmpty())
            {
                UID = driverScheduleGridControl1.Selected().ContactUID;
            }
        }

        /// <summary>
        /// Same as the driver handler, but uses the vehicle row's RiskUID as the key.
        /// </summary>
        private void vehicleScheduleGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            if (!vehicleScheduleGridControl1.IsEmpty())
            {
                UID = vehicleScheduleGridControl1.Selected().RiskUID;
            }
        }

        private void printGridBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (vehicleScheduleGridControl1.Visible)
                vehicleScheduleGridControl1.Print();
            else
                driverScheduleGridControl1.Print();
        }

        /// <summary>
        /// Builds the schedule report from the rows checked in the visible grid, not from the
        /// selected row, and opens a print preview.
        /// </summary>
        private void printScheduleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (vehicleScheduleGridControl1.Visible)
            {
                Classes.VehicleSchedule vehicleSchedule = new Classes.VehicleSchedule();
                vehicleSchedule.DataSource = vehicleScheduleGridControl1.GetCheckedItems();
                vehicleSchedule.ShowPreview();
            }
            else
            {
                Classes.DriverSchedule driverSchedule = new Classes.DriverSchedule();
                driverSchedule.DataSource = driverScheduleGridControl1.GetCheckedItems();
                driverSchedule.ShowPreview();
            }
        }

        /// <summary>
        /// Always reads the vehicle grid. ToggleVisibleGrid shows this item only in vehicle mode.
        /// </summary>
        private void printSchedulePolicyBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Classes.VehicleScheduleByPolicy vehicleSchedulePolicy = new Classes.VehicleScheduleByPolicy();
            vehicleSchedulePolicy.DataSource = vehicleScheduleGridControl1.GetCheckedItems(); 

            vehicleSchedulePolicy.ShowPreview(); 
        }

        /// <summary>
        /// Works only when at least one vehicle is checked. It passes the checked risk UIDs with a
        /// fixed form number, edition date and state value, and reloads after the save.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Guid> uids = vehicleScheduleGridControl1.GetCheckedItemUIDs();
            if (uids.Count > 0)
            {
                AcordForms.Classes.FormManager.NewAcordForm(ParentUID, uids, "129", DateTime.Parse("2009-11-01"), "*", RefreshAfterSave);
            }
        }

        /// <summary>
        /// Driver version of the vehicle Send To handler: it passes checked driver UIDs with a
        /// different fixed form number and edition date.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Guid> uids = driverScheduleGridControl1.GetCheckedItemUIDs();
            if (uids.Count > 0)
            {
                AcordForms.Classes.FormManager.NewAcordForm(ParentUID, uids, "163", DateTime.Parse("2012-6-01"), "*", RefreshAfterSave);
            }
        }

        /// <summary>
        /// The user picks an edition from a form listing number 50. If no edition is selected, it
        /// returns without creating anything. Otherwise the chosen name, edition and state build
        /// the new form.
        /// </summary>
        private void barButtonItem7_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Guid> uids = vehicleScheduleGridControl1.GetCheckedItemUIDs();
            if (uids.Count > 0)
            {
                AcordEditionsForm form = new AcordEditionsForm();
                form.ShowFormsByFormNumber(50);
                if (form.Selected == null) return;
                AcordForms.Classes.FormManager.NewAcordForm(ParentUID, uids, form.Selected.Name, form.Selected.Edition, form.Selected.State, RefreshAfterSave);
                form.Dispose();
            }
        }

        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised by the vehicle grid's RunClick. Edit (Items[0]) acts on one selected row, so it
        /// is disabled when more than one row is checked: two checked rows disable it, and zero or
        /// one enable it. The menu opens at the mouse point in grid coordinates.
        /// </summary>
        private void RunVehicleClick(object sender, MouseEventArgs e)
        {
            if (vehicleScheduleGridControl1.GetCheckedItemUIDs().Count > 1)
            {
                contextMenuStrip1.Items[0].Enabled = false;
            }
            else
            {
                contextMenuStrip1.Items[0].Enabled = true;
            }
            this.contextMenuStrip1.Show(this.vehicleScheduleGridControl1, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Same logic as RunVehicleClick, but for the driver grid.
        /// </summary>
        private void RunDriverClick(object sender, MouseEventArgs e)
        {
            if (driverScheduleGridControl1.GetCheckedItemUIDs().Count > 1)
            {
                contextMenuStrip1.Items[0].Enabled = false;
            }
            else
            {
                contextMenuStrip1.Items[0].Enabled = true;
            }
            this.contextMenuStrip1.Show(this.driverScheduleGridControl1, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Shared by the toolbar Edit button and the context-menu Edit entry. The vehicle path
        /// first fetches the full VehicleRisk by RiskUID, because the editor takes the risk object
        /// rather than the schedule row. The driver path opens the contact by ContactUID.
        /// </summary>
        private void Edit()
        {
            if (vehicleScheduleGridControl1.Visible)
            {
                VehicleSchedule schedule = vehicleScheduleGridControl1.Selected();
                if (schedule == null) return;
                VehicleRisk vehicle = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(schedule.RiskUID);
                Risks.Classes.FormManager.EditVehicle(vehicle, ParentUID, RefreshAfterSave);
            }
            else
            {
                DriverSchedule contact = driverScheduleGridControl1.Selected();
                if (contact != null)
                {
                    Contacts.Classes.FormManager.EditContact(contact.ContactUID, RefreshAfterSave);
                }
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Edit();
            // Reloads right after Edit returns, separately from the RefreshAfterSave callback the
            // editor receives.
            RefreshDesktop();
        }

        /// <summary>
        /// Deletes every checked driver after a single confirmation and reloads only if the user
        /// answers Yes. This entry is visible only in driver mode.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<DriverSchedule> drivers = driverScheduleGridControl1.GetCheckedItems();
            if (drivers != null)
            {
                if (MessageBox.Show("Are you sure you want to delete these drivers?", "Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    foreach (DriverSchedule driver in drivers)
                    {
                        ProxyManager.ThinDataServiceProxy.DeleteDriver(driver.ContactUID, SystemGlobals.User.UID);
                    }

                    RefreshDesktop();
                }
            }
        }
        #endregion
    }
}
