/*
 * Drives the accounting windows, presenters and importers end to end against the in-process data
 * service. Results are checked through the service and through direct SQL on its database. Each
 * test seeds a fresh customer with a policy and installments, works a form's presenter or a
 * control as a user would, then reads back invoices, receipts, credits or commission entries.
 * Private presenter methods and designer fields are reached by reflection through Call and Field.
 * The commission import tests write their own CSV or XLSX files to the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Accounting;
using Proxies;
using SoldeLin.Accounting.Controls;
using SoldeLin.Accounting.Forms;
using SoldeLin.Core.Shared;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The accounting jobs, each on a customer of its own (the data file outlives a run): the
    /// customer accounting tab, invoices from open installments, receipts, credits, commission
    /// sheets and the commission imports.
    /// </summary>
    [Collection("Program")]
    public class AccountingTests
    {
        /// <summary>
        /// Rows the server's data file is expected to hold. The first is the carrier a matched
        /// commission sheet resolves to, the second is the writing company most seeded policies
        /// belong to, and the third is the column mapping the custom import tests use or copy.
        /// </summary>
        private const string ErieCarrierUID = "2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c04";
        private const string ErieWritingCompanyUID = "3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d05";
        private const string PrairieMappingUID = "f1000000-0000-4000-8000-000000000001";

        public AccountingTests()
        {
            // xUnit builds a new instance for each test, so TestSession.Start runs before every
            // test.
            TestSession.Start();
        }

        #region Set-up through the server's data file

        private static Server.Db Db
        {
            // Pulls the private Db field off the proxy, which must therefore be a
            // Server.ThinDataService instance in this process. Seed rows are then written straight
            // into its database.
            get { return (Server.Db)typeof(Server.ThinDataService).GetField("Db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProxyManager.ThinDataServiceProxy); }
        }

        private static Guid NewCustomer()
        {
            Guid uid = Guid.NewGuid();
            // Uses positional @p0/@p1 parameters. The name takes the first 8 characters of the
            // UID, so each test's customer can be told apart.
            Db.Execute("INSERT INTO Entity (UID, EntityName, EntityType, CustomerType, Active) VALUES (@p0, @p1, 'Customer', 'C', 1)", uid, "Test " + uid.ToString().Substring(0, 8));
            return uid;
        }

        /// <summary>A policy of the customer (Erie's when carrierWritingCompanyUID says so) with one term and its installments.</summary>
        private static Guid NewPolicyTerm(Guid customerUID, string policyNumber, string writingCompanyUID, params decimal[] installments)
        {
            Guid policyUID = Guid.NewGuid(), termUID = Guid.NewGuid();
            // The policy hangs off the customer through EntityUID and belongs to the given writing
            // company.
            Db.Execute("INSERT INTO Policy (UID, EntityUID, PolicyNumber, WritingCompanyUID, Active) VALUES (@p0, @p1, @p2, @p3, 1)", policyUID, customerUID, policyNumber, writingCompanyUID);
            // The term runs from six months ago to six months ahead, so today falls inside it.
            Db.Execute("INSERT INTO PolicyTerm (UID, PolicyUID, EffectiveDate, ExpirationDate) VALUES (@p0, @p1, @p2, @p3)", termUID, policyUID, DateTime.Today.AddMonths(-6), DateTime.Today.AddMonths(6));
            // Each amount becomes one installment dated today; @p2 fills the effective, billing
            // and due dates alike.
            foreach (decimal amount in installments)
                Db.Execute("INSERT INTO PolicyTermInstallment (UID, PolicyTermUID, EffectiveDate, BillingDate, DueDate, Amount) VALUES (@p0, @p1, @p2, @p2, @p2, @p3)", Guid.NewGuid(), termUID, DateTime.Today, amount);
            // Returns the policy's UID, which the import tests use to find CommissionEntry rows.
            return policyUID;
        }

        private static object Call(object target, string method, params object[] arguments)
        {
            // Looks the method up by name only, public or not, and invokes it. Exceptions thrown
            // inside come back wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
        }

        private static T Field<T>(object target, string name)
        {
            // Reads a private instance field, such as a designer-generated menu item, by its exact
            // name.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static string Today
        {
            // Uses a fixed MM/dd/yyyy layout with the invariant culture to match the carrier CSV's
            // date layout, whatever the machine's culture.
            get { return DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture); }
        }

        private static LedgerTransactionsView Invoice(Guid customerUID)
        {
            // Single throws unless the customer has exactly one invoice. That holds because each
            // test uses a new customer.
            return ProxyManager.ThinDataServiceProxy.GetInvoices(customerUID).Single();
        }

        /// <summary>A saved invoice of the customer's open installments, through the invoice window.</summary>
        private static Guid SaveInvoiceOfOpenInstallments(Guid customerUID)
        {
            using (InvoiceEditForm form = new InvoiceEditForm())
            {
                // New sets the form up for a new invoice for this customer. The presenter is then
                // driven directly rather than through the grid.
                form.New(customerUID);
                // AddInstallments is called by name with the UID of every open installment.
                Call(form.Presenter, "AddInstallments", ProxyManager.ThinDataServiceProxy.GetOpenInstallments(customerUID).Select(i => i.UID).ToList());
                form.Presenter.Save();
                // After Save, the presenter's entity UID is the saved invoice's UID.
                return ((LedgerTransaction)form.Presenter.Entity).UID;
            }
        }

        #endregion

        [Fact]
        public void A_new_invoice_bills_the_chosen_open_installments_and_tells_the_open_windows()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "INV-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 120m, 80m);
            object updated = null;
            // Replaces the update hook so the test can see what Save announces to the open
            // windows.
            UpdateManager.InvoiceUpdated = value => updated = value;

            Guid invoiceUID = SaveInvoiceOfOpenInstallments(customerUID);

            // Save raises InvoiceUpdated with the new invoice's UID.
            Assert.Equal(invoiceUID, updated);
            // 120 + 80 = 200.
            Assert.Equal(200m, Invoice(customerUID).InvoiceTotal);
            // Both installments appear as line items that carry an InstallmentUID.
            Assert.Equal(2, ProxyManager.ThinDataServiceProxy.GetInvoice(invoiceUID).LineItems.Count(l => l.InstallmentUID.HasValue));
            // Billed installments are open no more.
            Assert.Empty(ProxyManager.ThinDataServiceProxy.GetOpenInstallments(customerUID));
        }

        [Fact]
        public void A_receipt_starts_with_one_payment_and_what_it_pays_comes_off_the_invoice_balance()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "RCT-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 300m);
            Guid invoiceUID = SaveInvoiceOfOpenInstallments(customerUID);

            using (ReceiptEditForm form = new ReceiptEditForm())
            {
                form.New(customerUID);
                LedgerTransaction receipt = (LedgerTransaction)form.Presenter.Entity;
                // A new receipt comes with exactly one payment line, which the test fills in.
                Payment payment = receipt.Payments.Single();
                payment.PaymentMethod = "CHK";
                payment.Amount = 120m;
                payment.InvoiceUID = invoiceUID;
                form.Presenter.Save();
            }

            LedgerTransactionsView invoice = Invoice(customerUID);
            // 300 billed − 120 paid = 180.
            Assert.Equal(180m, invoice.InvoiceBalance);
            Assert.True(invoice.HasAppliedPayment);
            // The receipt total is the single 120 payment.
            Assert.Equal(120m, ProxyManager.ThinDataServiceProxy.GetReceipts(customerUID).Single().ReceiptTotal);
        }

        [Fact]
        public void A_credit_memo_applied_to_an_invoice_lowers_its_balance_until_it_is_voided_and_a_disbursement_is_listed_with_the_credits()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "CRM-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 100m);
            Guid invoiceUID = SaveInvoiceOfOpenInstallments(customerUID);

            using (CreditMemoEditForm form = new CreditMemoEditForm())
            {
                form.New(customerUID);
                LedgerTransaction memo = (LedgerTransaction)form.Presenter.Entity;
                // The memo is applied to the invoice through AppliedToUID.
                memo.Amount = 40m;
                memo.AppliedToUID = invoiceUID;
                form.Presenter.Save();
            }
            // A disbursement of 15 is saved against the customer with no invoice attached.
            using (CreditDisbursementEditForm form = new CreditDisbursementEditForm())
            {
                form.New(customerUID);
                ((LedgerTransaction)form.Presenter.Entity).Amount = 15m;
                form.Presenter.Save();
            }

            // 100 − 40 for the memo = 60. The 15 disbursement is not applied to the invoice, so it
            // leaves the balance alone.
            Assert.Equal(60m, Invoice(customerUID).InvoiceBalance);
            List<LedgerTransactionsView> credits = ProxyManager.ThinDataServiceProxy.GetCreditTransactions(customerUID);
            // Both credits are listed. They are compared in sorted order, since the test does not
            // fix the service's order.
            Assert.Equal(new[] { "CRMEM", "CRPAY" }, credits.Select(c => c.TransactionType).OrderBy(t => t));
            // Voiding the memo gives its 40 back, so the invoice balance returns to 100.
            ProxyManager.ThinDataServiceProxy.VoidCredit(credits.Single(c => c.TransactionType == "CRMEM").UID, Guid.Empty, "CRMEM");
            Assert.Equal(100m, Invoice(customerUID).InvoiceBalance);
        }

        [Fact]
        public void The_accounting_tab_lists_the_customer_invoices_and_allows_only_voiding_an_invoice_that_was_paid()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "TAB-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 50m);
            Guid invoiceUID = SaveInvoiceOfOpenInstallments(customerUID);

            using (Form host = new Form())
            using (InvoiceDesktopControl control = new InvoiceDesktopControl { Dock = DockStyle.Fill })
            {
                host.Controls.Add(control);
                // The host form is shown so the control and its grid are created before Display
                // loads data.
                host.Show();
                control.Display(customerUID);
                // The only invoice is selected after Display, and Edit is available while it is
                // unpaid.
                Assert.Equal(invoiceUID, Field<InvoiceGridControl>(control, "invoiceGridControl1").SelectedUID());
                Assert.True(Field<ToolStripMenuItem>(control, "editToolStripMenuItem").Enabled);

                // The receipt is saved straight through the service, bypassing the window. Display
                // is then called again to reload.
                LedgerTransaction receipt = ProxyManager.ThinDataServiceProxy.NewReceipt(customerUID);
                receipt.Payments.Add(new Payment { UID = Guid.NewGuid(), Amount = 10m, InvoiceUID = invoiceUID });
                ProxyManager.ThinDataServiceProxy.SaveReceipt(receipt, Guid.Empty, false);
                control.Display(customerUID);

                Assert.False(Field<ToolStripMenuItem>(control, "editToolStripMenuItem").Enabled);
                Assert.False(Field<ToolStripMenuItem>(control, "deleteToolStripMenuItem").Enabled);
                // With a payment applied, the invoice can only be voided.
                Assert.True(Field<ToolStripMenuItem>(control, "voidToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void The_open_invoices_menu_offers_delete_for_an_unpaid_invoice_and_not_once_a_payment_is_applied()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "OPN-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 60m);
            Guid invoiceUID = SaveInvoiceOfOpenInstallments(customerUID);

            using (var grid = new Dashboards.Controls.Invoices.OpenInvoicesGridControl())
            {
                // Each call reloads the invoice view into the grid and runs the menu's Opening
                // handler directly, as a right-click would, before reading the Delete item.
                Func<bool> offersDelete = () =>
                {
                    grid.DataSource = new List<LedgerTransactionsView> { Invoice(customerUID) };
                    Call(grid, "toolMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                    return Field<ToolStripMenuItem>(grid, "deleteToolStripMenuItem").Enabled;
                };
                Assert.True(offersDelete());

                LedgerTransaction receipt = ProxyManager.ThinDataServiceProxy.NewReceipt(customerUID);
                receipt.Payments.Add(new Payment { UID = Guid.NewGuid(), Amount = 10m, InvoiceUID = invoiceUID });
                ProxyManager.ThinDataServiceProxy.SaveReceipt(receipt, Guid.Empty, false);
                // After a 10 payment, the same invoice no longer offers Delete.
                Assert.False(offersDelete());
            }
        }

        [Fact]
        public void The_statement_and_the_receipt_print_their_records_and_the_receipt_is_signed_by_the_user()
        {
            Guid customerUID = NewCustomer();
            NewPolicyTerm(customerUID, "STM-" + customerUID.ToString().Substring(0, 6), ErieWritingCompanyUID, 75m);
            SaveInvoiceOfOpenInstallments(customerUID);
            LedgerTransaction receipt = ProxyManager.ThinDataServiceProxy.NewReceipt(customerUID);
            // Pays 25 in cash against the 75 invoice.
            receipt.Payments.Add(new Payment { UID = Guid.NewGuid(), PaymentMethod = "CASH", Amount = 25m, InvoiceUID = Invoice(customerUID).UID });
            ProxyManager.ThinDataServiceProxy.SaveReceipt(receipt, Guid.Empty, false);

            using (Form host = new Form())
            using (InvoiceDesktopControl control = new InvoiceDesktopControl { Dock = DockStyle.Fill })
            {
                host.Controls.Add(control);
                host.Show();
                control.Display(customerUID);
                // GetStatementReport is called by name, and CreateDocument must run before the
                // report's text can be read.
                var statement = (DevExpress.XtraReports.UI.XtraReport)Call(control, "GetStatementReport");
                statement.CreateDocument();
                Assert.Contains("Balance due", statement.PrintingSystem.GetText());
                // 75 − 25 leaves 50 due. The expected text has a dollar sign and two decimals.
                Assert.Contains("$50.00", statement.PrintingSystem.GetText());

                // The receipt tab page is selected before GetReceiptReport is called.
                Field<DevExpress.XtraTab.XtraTabControl>(control, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(control, "receiptTabPage");
                var printed = (DevExpress.XtraReports.UI.XtraReport)Call(control, "GetReceiptReport");
                printed.CreateDocument();
                // The receipt names the signed-in user of the test session.
                Assert.Contains("Received by: Admin User", printed.PrintingSystem.GetText());
            }
        }

        [Fact]
        public void A_commission_sheet_keeps_its_rates_and_is_saved_unpaid_until_every_entry_is_matched()
        {
            Guid customerUID = NewCustomer();
            // Builds "Q", two upper-case hex characters of the customer UID, a hyphen and seven
            // digits from the clock. The policy number therefore differs between runs on the
            // shared data file.
            string policyNumber = "Q" + customerUID.ToString("N").Substring(0, 2).ToUpper() + "-" + (DateTime.Now.Ticks % 10000000).ToString("D7");
            NewPolicyTerm(customerUID, policyNumber, ErieWritingCompanyUID);

            using (CommissionEditForm form = new CommissionEditForm())
            {
                form.New();
                CommissionTransaction sheet = (CommissionTransaction)form.Presenter.Entity;
                // Uses the same machine address that the carrier import test expects on its
                // sheets.
                sheet.MachineAddress = "GEN814ERIEINS";
                // One unmatched entry with a 0.12 rate, identified only by its policy number and
                // import code.
                sheet.AddCommissionEntry(new CommissionEntry { UID = Guid.NewGuid(), SequenceNumber = 1, CustomImportCode = "ERIE", IsCustomImport = true, CustomImportPolicyNumber = policyNumber, TransactionDate = DateTime.Today, CommissionAmount = 12.5m, Rate = 0.12 });

                Call(form.Presenter, "SaveAndFinalize");
                // Finalizing before matching still stores the entry's 0.12 rate.
                Assert.Equal(0.12, ProxyManager.ThinDataServiceProxy.GetCommissionTransaction(sheet.UID).CommissionEntries.Single().Rate);

                Call(form.Presenter, "SaveInProgress");
                // Saving in progress leaves the sheet unpaid.
                Assert.False(ProxyManager.ThinDataServiceProxy.GetCommissionTransaction(sheet.UID).Paid);

                Call(form.Presenter, "MatchTransaction");
                // Matching is expected to fill in the sheet's carrier.
                Assert.Equal(new Guid(ErieCarrierUID), sheet.CarrierUID);
                Call(form.Presenter, "SaveAndFinalize");
                CommissionTransaction saved = ProxyManager.ThinDataServiceProxy.GetCommissionTransaction(sheet.UID);
                Assert.True(saved.Paid);
                // Once matched and finalized, the sheet is paid and its entry points at a policy
                // term.
                Assert.NotEqual(Guid.Empty, saved.CommissionEntries.Single().PolicyTermUID);
            }
        }

        [Fact]
        public void The_Erie_import_files_the_previous_month_reformats_each_policy_number_and_matches_it()
        {
            Guid customerUID = NewCustomer();
            // Ten characters: "D", one clock digit, "3", six clock digits and "N". Ticks ending in
            // 1234567, for example, give "D73234567N".
            string filed = "D" + (DateTime.Now.Ticks % 10) + "3" + (DateTime.Now.Ticks % 1000000).ToString("D6") + "N";
            // The stored number is a reformatted version of the file's: "D73234567N" is stored as
            // "QD7-3234567". The import must convert one into the other to find the policy.
            Guid policyUID = NewPolicyTerm(customerUID, "Q" + filed.Substring(0, 2) + "-" + filed.Substring(2, 7), ErieWritingCompanyUID);
            string file = Path.Combine(Path.GetTempPath(), "erie-" + Guid.NewGuid().ToString("N") + ".csv");
            // A header, one data row and a row of empty fields.
            File.WriteAllText(file, "POLICY,LINE OF BUSINESS,TRANS DATE,EFF DATE,EXP DATE,COMM PREM,COMM PERCENT,COMM AMT\r\n" +
                filed + ",HO," + Today + "," + Today + "," + DateTime.Today.AddYears(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ",980.00,15,147.00\r\n" +
                ",,,,,,,\r\n");

            SoldeLin.Accounting.Classes.Methods.ProcessErieCommissionSheets(new[] { file });

            // Single means exactly one entry exists for the policy, so the empty-field row added
            // none.
            CommissionEntry entry = Db.Query<CommissionEntry>("SELECT * FROM CommissionEntry WHERE PolicyUID = @p0", policyUID).Single();
            Assert.Equal("NBS", entry.CommissionType);
            Assert.Equal(147m, entry.CommissionAmount);
            // The COMM PERCENT of 15 is stored as 15, not 0.15.
            Assert.Equal(15d, entry.Rate);
            CommissionTransaction sheet = Db.QueryOne<CommissionTransaction>("SELECT * FROM CommissionTransaction WHERE UID = @p0", entry.CommissionTransactionUID);
            // The sheet is filed under the month before today's.
            Assert.Equal(DateTime.Today.AddMonths(-1).Month, sheet.MonthNumber);
            // The sheet carries the machine address expected for this carrier's sheets.
            Assert.Equal("GEN814ERIEINS", sheet.MachineAddress);
        }

        /// <summary>
        /// A sheet of one header row and one data row, the dates stored as Excel serial days in a date format.
        /// </summary>
        private static void WriteWorkbook(string file, string policyNumber, DateTime date)
        {
            // Excel stores dates as days since 1899-12-30: 2024-01-01 is 45292. A midnight date
            // gives a whole number.
            string serial = (date - new DateTime(1899, 12, 30)).TotalDays.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The minimal parts of an XLSX package: content types, relationships, workbook, styles
            // and one sheet. Style index 1 uses built-in number format 14, a date format, so the
            // three cells marked s="1" read as dates. Text cells are inline strings.
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<?xml version=\"1.0\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/><Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/></Types>",
                ["_rels/.rels"] = "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<?xml version=\"1.0\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                    "<Relationship Id=\"rId2\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/></Relationships>",
                ["xl/styles.xml"] = "<?xml version=\"1.0\"?><styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><cellXfs count=\"2\"><xf numFmtId=\"0\"/><xf numFmtId=\"14\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>",
                ["xl/worksheets/sheet1.xml"] = "<?xml version=\"1.0\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" +
                    "<row r=\"1\">" + string.Concat(new[] { "Policy No", "LOB", "Processed", "Eff Date", "Exp Date", "Premium", "Commission" }.Select(h => "<c t=\"inlineStr\"><is><t>" + h + "</t></is></c>")) + "</row>" +
                    "<row r=\"2\"><c t=\"inlineStr\"><is><t>" + policyNumber + "</t></is></c><c t=\"inlineStr\"><is><t>BOP</t></is></c><c s=\"1\"><v>" + serial + "</v></c><c s=\"1\"><v>" + serial + "</v></c><c s=\"1\"><v>" + serial + "</v></c><c><v>1000</v></c><c><v>95.5</v></c></row>" +
                    "</sheetData></worksheet>"
            };
            // Each part becomes one zip entry. Disposing the writer closes the entry, and
            // disposing the archive finishes the file.
            using (var zip = System.IO.Compression.ZipFile.Open(file, System.IO.Compression.ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
        }

        [Fact]
        public void The_mapped_import_reads_an_Excel_sheet_with_its_dates_as_dates()
        {
            Guid customerUID = NewCustomer();
            string policyNumber = "PSX-" + customerUID.ToString("N").Substring(0, 6);
            // A policy of a different writing company from the other tests' seeded policies.
            Guid policyUID = NewPolicyTerm(customerUID, policyNumber, "3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d03");
            Guid mappingUID = Guid.NewGuid();
            // Copies the existing mapping's columns into a new mapping that differs only in
            // FileType 'XLSX', so the same column names are read from the workbook.
            Db.Execute("INSERT INTO CommissionMapping (UID, CarrierUID, FileType, PolicyNumber, PolicyLine, TransactionDate, EffectiveDate, ExpirationDate, CommissionAmount, CommissionPremium)" +
                " SELECT @p0, CarrierUID, 'XLSX', PolicyNumber, PolicyLine, TransactionDate, EffectiveDate, ExpirationDate, CommissionAmount, CommissionPremium FROM CommissionMapping WHERE UID = @p1", mappingUID, PrairieMappingUID);
            string file = Path.Combine(Path.GetTempPath(), "prairie-" + Guid.NewGuid().ToString("N") + ".xlsx");
            WriteWorkbook(file, policyNumber, DateTime.Today);

            // The importer is looked up by name in the accounting assembly and created through its
            // (file, mapping UID) constructor.
            Type sheetType = typeof(SoldeLin.Accounting.Classes.FormManager).Assembly.GetType("CommissionMapping.Classes.CustomCommissionSheet", true);
            // ProcessWorksheet reads the file and writes the matched entries to the database.
            Call(Activator.CreateInstance(sheetType, file, mappingUID), "ProcessWorksheet");

            CommissionEntry entry = Db.Query<CommissionEntry>("SELECT * FROM CommissionEntry WHERE PolicyUID = @p0", policyUID).Single();
            Assert.Equal(95.5m, entry.CommissionAmount);
            // The serial-number date cell comes back as today's date.
            Assert.Equal(DateTime.Today, entry.CustomImportEffectiveDate);
        }

        [Fact]
        public void The_mapped_import_reads_the_carrier_columns_and_the_sheet_shows_as_html()
        {
            Guid customerUID = NewCustomer();
            string policyNumber = "PSC-" + customerUID.ToString("N").Substring(0, 6);
            Guid policyUID = NewPolicyTerm(customerUID, policyNumber, "3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d03");
            string file = Path.Combine(Path.GetTempPath(), "prairie-" + Guid.NewGuid().ToString("N") + ".csv");
            // Dates are written in the current culture's short format, unlike the fixed layout
            // used for the carrier CSV.
            string today = DateTime.Today.ToShortDateString();
            // The policy number and the commission are quoted fields; "120.00" must still parse as
            // 120.
            File.WriteAllText(file, "Policy No,LOB,Processed,Eff Date,Exp Date,Premium,Commission\r\n\"" + policyNumber + "\",BOP," + today + "," + today + "," + DateTime.Today.AddYears(1).ToShortDateString() + ",1000,\"120.00\"\r\n");

            Type sheetType = typeof(SoldeLin.Accounting.Classes.FormManager).Assembly.GetType("CommissionMapping.Classes.CustomCommissionSheet", true);
            // This time the stored mapping itself is used, with its own file type.
            object importer = Activator.CreateInstance(sheetType, file, new Guid(PrairieMappingUID));
            Call(importer, "ProcessWorksheet");

            CommissionEntry entry = Db.Query<CommissionEntry>("SELECT * FROM CommissionEntry WHERE PolicyUID = @p0", policyUID).Single();
            Assert.Equal(120m, entry.CommissionAmount);
            // Entries from a mapped import carry the CUST import code.
            Assert.Equal("CUST", entry.CustomImportCode);

            // ShowCommissionSheet opens the entry's sheet as HTML.
            SoldeLin.Accounting.Classes.FormManager.ShowCommissionSheet(entry.CommissionTransactionUID);
            // The most recently opened HtmlDisplayForm is taken and closed after the checks.
            SoldeLin.Core.Forms.HtmlDisplayForm shown = Application.OpenForms.OfType<SoldeLin.Core.Forms.HtmlDisplayForm>().Last();
            Assert.Contains(policyNumber, shown.Html);
            // The HTML also names the mapping's carrier.
            Assert.Contains("Prairie State Casualty", shown.Html);
            shown.Close();
        }
    }
}
