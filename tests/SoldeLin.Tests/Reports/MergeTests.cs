using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using Entities.Merge;
using Proxies;
using ReportEntities.ReportViews;
using Reports.Merge.Classes;
using Reports.Merge.Controls;
using Reports.Merge.Forms;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Letters merged from templates: blind merges to RTF and text, the merge editor and the
    /// merged letters it saves, sending merged text to notes and e-mails, and templates.
    /// </summary>
    public class MergeTests
    {
        internal static readonly Guid CustomerTemplateUID = Guid.Parse("9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d11");
        internal static readonly Guid AgencyRecordTemplateUID = Guid.Parse("9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d12");
        internal static readonly Guid RobertUID = Guid.Parse("c1000000-0000-4000-8000-000000000001");
        internal static readonly Guid SusanUID = Guid.Parse("c1000000-0000-4000-8000-000000000002");
        internal static readonly Guid BankUID = Guid.Parse("a1000000-0000-4000-8000-000000000001");

        internal static Server.Db Db
        {
            get { return (Server.Db)typeof(Server.ReportingService).GetField("Db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProxyManager.ReportingServiceProxy); }
        }

        /// <summary>Saves the editor's letters (as its Save button, naming them as the template) and gives the letters there were before.</summary>
        internal static List<Guid> SaveLetters(MergeIMS form)
        {
            // The main window is up, as in the program: the merge works on its thread.
            IntPtr mainWindow = SystemGlobals.MainForm.Handle;
            List<Guid> before = Db.Query<MergedLetter>("SELECT UID FROM MergedLetter").Select(l => l.UID).ToList();
            using (new DialogCloser(f => f is MergeSaveAs, f => Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty)))
                Reach.Field<DevExpress.XtraBars.BarItem>(form, "fileSaveItem1").PerformClick();
            return before;
        }

        public MergeTests()
        {
            TestSession.Start();
            SystemTypes.GetReportSystemTypes();
        }

        [Fact]
        public void BlindMergeFillsTheTemplatesFieldsFromTheRecord()
        {
            string template = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(CustomerTemplateUID);
            var record = new CustomerResultReport { EntityUID = RobertUID, EntityName = "Robert Miller" };

            string rtf = MergeLetterHandler.GetBlindMergeRtf(template, new List<object> { record });

            Assert.Contains("Dear Robert Miller,", MergeLetterHandler.GetTextFromRtf(rtf));
            Assert.DoesNotContain("MERGEFIELD", rtf);
        }

        [Fact]
        public void TextFromTemplateMergesTheRecordsReadFromTheServer()
        {
            var handler = new MergeLetterHandler(Guid.Empty, new List<Guid> { BankUID }, "ARRR");

            string text = handler.GetTextFromTemplate(MergeMethods.GetMergeTemplateView(AgencyRecordTemplateUID));

            Assert.Contains("First Prairie Bank - Loss Payee Dept.", text);
            Assert.Contains("Dear ", text);
            Assert.Contains(SystemGlobals.User.DisplayName, text);
        }
    
        [Fact]
        public void AgencyRecordLetterOpensTheMergeEditorAndSaveStoresALetterPerRecord()
        {
            var handler = new MergeLetterHandler(BankUID, "AREC");
            using (new DialogCloser(f => f is MergeTemplateSelectionForm, f => Reach.Call(f, "Accept")))
                handler.OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                Assert.Contains("«EntityName»", form.REC.Text);
                Reach.Field<DevExpress.XtraBars.BarItem>(form, "toggleViewMergedDataItem1").PerformClick();
                Assert.Contains("First Prairie Bank - Loss Payee Dept.", form.REC.Text);

                List<Guid> before = SaveLetters(form);

                MergedLetter saved = Db.Query<MergedLetter>("SELECT * FROM MergedLetter WHERE EntityUID = @p0 AND TemplateUID = @p1", BankUID, AgencyRecordTemplateUID).Single(l => !before.Contains(l.UID));
                Assert.Equal("Agency Record Notice", saved.DisplayName);
                Assert.Contains("First Prairie Bank - Loss Payee Dept.", MergeLetterHandler.GetTextFromRtf(saved.RTF));
            }
            finally
            {
                form.Dispose();
            }
        }
    
        [Fact]
        public void SavingAMergeOfSeveralRecordsStoresEachRecordsLetter()
        {
            var handler = new MergeLetterHandler(CustomerTemplateUID, new List<Guid> { RobertUID, SusanUID }, "CUSRR");
            handler.OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                List<Guid> before = SaveLetters(form);

                List<MergedLetter> saved = Db.Query<MergedLetter>("SELECT * FROM MergedLetter WHERE TemplateUID = @p0", CustomerTemplateUID).Where(l => !before.Contains(l.UID)).ToList();
                Assert.Equal(new[] { RobertUID, SusanUID }, saved.Select(l => l.EntityUID.Value).OrderBy(u => u));
                Assert.Contains("Dear Susan Miller,", MergeLetterHandler.GetTextFromRtf(saved.Single(l => l.EntityUID == SusanUID).RTF));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
