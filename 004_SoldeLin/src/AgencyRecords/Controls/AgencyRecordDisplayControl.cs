/*
 * Shows an agency record's summary through the base report display, using the HTML from
 * ResourceAccessor.AgencyRecordHTML. It then points the base's entity, link and section filter
 * identifiers at the record and sets the section code to AREC.
 */
using System.ComponentModel;
using System.Drawing;
using Entities;
using IMSHtml;
using SoldeLin.Core.Controls;

namespace SoldeLin.AgencyRecords.Controls
{
    /// <summary>
    /// The info summary of an agency record, with its links (e-mail, ...) handled by the base.
    /// </summary>
    public class AgencyRecordDisplayControl : ReportToRTFDisplayControl
    {
        private IContainer components;

        public AgencyRecordDisplayControl()
        {
            InitializeComponent();
        }

        public void Display(EntitySummaryView agencyRecord)
        {
            // E-mail links are allowed only when the record has a contact summary whose AllowEmail
            // is true; a record without a contact summary gets false.
            Display(agencyRecord, ResourceAccessor.AgencyRecordHTML(), agencyRecord.ContactSummaryView != null && agencyRecord.ContactSummaryView.AllowEmail);

            // All three identifiers are the record's own UID, and they are set only after the base
            // Display call has run.
            EntityUID = agencyRecord.UID;
            LinkedToUID = agencyRecord.UID;
            SectionFilterUID = agencyRecord.UID;
            SectionCode = "AREC";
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
            SuspendLayout();
            // 
            // AgencyRecordDisplayControl
            // 
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Name = "AgencyRecordDisplayControl";
            ResumeLayout(false);
        }
    }
}
