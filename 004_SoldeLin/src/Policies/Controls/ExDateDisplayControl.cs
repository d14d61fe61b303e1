/*
 * Loads an ex-date record by its identifier, fills an HTML template with it through the inherited
 * rendering, and then records which customer and section the shown content belongs to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Core.Controls;
using Entities.Customers;
using IMSHtml.Classes;
using IMSHtml;
using Proxies;
using Entities.Policies;
using DevExpress.XtraRichEdit.API.Native;

namespace SoldeLin.Policies.Controls
{
    public class ExDateDisplayControl : ReportToRTFDisplayControl
    {
        private IContainer components;

        public ExDateDisplayControl()
        {
            InitializeComponent();
        }

        public void Display(Guid uid)
        {
            UpdateManager.ShowWaitForm("Building Display");

            ExDatesView ed = ProxyManager.ThinDataServiceProxy.GetExDateView(uid);

            // When no record exists, the wait form is closed here because the rendering path is
            // skipped, and the control's identifiers keep their earlier values.
            if(ed == null)
            {
                UpdateManager.CloseWaitForm();
                return;
            }

            ProxyManager.ThinDataServiceProxy.GetLinkedTags("XDATE", ed.UID);

            string s = ResourceAccessor.ExDateHTML();

            // The entity header block is spliced into the template only when the inherited flag is
            // set; otherwise the insert tag is left in place.
            if (ShowEntityHeader)
            {
                s = s.Replace(Constants.EntityInsertTag, ResourceAccessor.EntityInfoHeaderHTML());
            }

            Display(ed, s);
            // These are assigned after rendering, so while Display(ed, s) runs they still hold the
            // previous record's values.
            EntityUID = ed.CustomerUID;
            LinkedToUID = ed.UID;
            SectionFilterUID = ed.UID;
            SectionCode = "XDATE";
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
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
