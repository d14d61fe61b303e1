/*
 * Shows a read-only contact summary. Display loads the contact by id, fetches the driver summary
 * only for drivers, and renders the model through the base display using the contact HTML
 * template. It then sets the link and section fields from the loaded model.
 */
using Entities;
using SoldeLin.Core.Controls;
using SoldeLin.Core.Shared;
using Proxies;
using System;
using System.ComponentModel;
using System.Drawing;
using SystemShared;
using IMSHtml;

namespace SoldeLin.Contacts.Controls
{
    public class ContactDisplayControl : ReportToRTFDisplayControl
    {
        private IContainer components;

        public ContactDisplayControl()
        {
            InitializeComponent();
        }

        public void Display(Guid uid)
        {
            UpdateManager.ShowWaitForm("Building Display", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);

            var model = ProxyManager.ThinDataServiceProxy.GetContactSummary(uid);
            // IsDriver is nullable, and null counts as not a driver, so no second service call is
            // made.
            if (model.IsDriver.GetValueOrDefault())
                model.DriverSummaryView = ProxyManager.ThinDataServiceProxy.GetDriverSummary(uid);

            model.UseCloudDialing = SystemGlobals.User.UseCloudPhone;
            Display((object)model, ResourceAccessor.ContactHTML(), model.AllowEmail);

            // The entity field takes the model's EntityUID, while both the link and section filter
            // take the contact's own UID.
            EntityUID = model.EntityUID;
            LinkedToUID = model.UID;
            SectionFilterUID = model.UID;
            SectionCode = "CON";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)customLayoutControl1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)styleController).BeginInit();
            SuspendLayout();
            // 
            // customLayoutControl1
            // 
            ((DevExpress.XtraLayout.LayoutControl)customLayoutControl1).OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(674, 71, 250, 350);
            // 
            // styleController
            // 
            styleController.Appearance.BackColor = Color.White;
            styleController.Appearance.ForeColor = Color.Black;
            styleController.Appearance.Options.UseBackColor = true;
            styleController.Appearance.Options.UseForeColor = true;
            styleController.AppearanceFocused.BackColor = Color.White;
            styleController.AppearanceFocused.ForeColor = Color.Blue;
            styleController.AppearanceFocused.Options.UseBackColor = true;
            styleController.AppearanceFocused.Options.UseForeColor = true;
            styleController.AppearanceReadOnly.BackColor = Color.White;
            styleController.AppearanceReadOnly.ForeColor = Color.DarkGray;
            styleController.AppearanceReadOnly.Options.UseBackColor = true;
            styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // ContactDisplayControl
            // 
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "ContactDisplayControl";
            ((ISupportInitialize)customLayoutControl1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)styleController).EndInit();
            ResumeLayout(false);
        }
    }
}
