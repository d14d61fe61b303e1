/*
 * Exercises the policy edit window, PolicyEditForm, and its presenter across new business,
 * renewals, policy changes, term edits, installments, producers, risks and downloaded (AL3)
 * transactions, then reads the stored results back through ProxyManager.ThinDataServiceProxy. Each
 * test opens the form with New, Edit, EditTerm or NewFromAL3, changes the presenter's
 * PolicyTransaction, saves through form.Presenter, and compares a PoliciesView or PolicyTerm
 * fetched afterwards. Several tests change shared seed data and put it back or delete what they
 * add, because the other tests read the same records. Modal dialogs raised by a save or a link are
 * answered by WinForms timers that tick while the dialog's message loop runs.
 */
using System;
using System.Linq;
using Entities;
using Entities.Constants;
using Entities.Risks;
using Proxies;
using SoldeLin.Policies.Classes;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Policies.Controls;
using SoldeLin.Policies.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Policy transactions on the seeded customers: Robert Miller's policy GLM-PA-50001 (one
    /// term, its producer and a vehicle), Lakeside Bakery's renewal and a download (AL3) for Lakeside.
    /// </summary>
    [Collection("Program")]
    public class PolicyTransactionsTests
    {
        /// <summary>
        /// UIDs of seeded records: two customers, the driver's policy, a term of the second
        /// customer, one download, and the policy line used for new business.
        /// </summary>
        private static readonly Guid SusanCustomer = new Guid("c1000000-0000-4000-8000-000000000002");
        private static readonly Guid LakesideCustomer = new Guid("c1000000-0000-4000-8000-000000000003");
        private static readonly Guid RobertPolicy = new Guid("d1000000-0000-4000-8000-000000000001");
        private static readonly Guid LakesideTerm = new Guid("d2000000-0000-4000-8000-000000000002");
        private static readonly Guid Download = new Guid("d9000000-0000-4000-8000-000000000001");
        private static readonly Guid PersonalAuto = new Guid("4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01");

        [Fact]
        public void NewTransactionSavesANewPolicyForTheCustomer()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                // NewBusiness takes a customer UID. With Renewal and PolicyChange, the second
                // argument is a term UID instead.
                form.New(PolicyTransactionType.NewBusiness, SusanCustomer);
                PolicyTransaction transaction = form.PolicyEditPresenter.Transaction;
                transaction.PolicyTerm.Policy.PolicyNumber = "PSC-PA-60001";
                transaction.PolicyTerm.Policy.PolicyLineUID = PersonalAuto;
                transaction.PolicyTerm.FullTermPremium = 900m;
                // Captured before saving because the stored view is fetched by this UID.
                Guid policyUID = transaction.PolicyTerm.Policy.UID;

                form.Presenter.Save();

                PoliciesView saved = ProxyManager.ThinDataServiceProxy.GetPolicyView(policyUID, false);
                Assert.Equal("PSC-PA-60001", saved.PolicyNumber);
                Assert.Equal(SusanCustomer, saved.CustomerUID);
                Assert.Equal(900m, saved.Premium);
                // After a new-business save the stored view carries the customer, the full-term
                // premium and status "NBS".
                Assert.Equal("NBS", saved.Status);
            }
        }

        [Fact]
        public void EditLatestTransactionOpensThePolicyWithItsProducersAndRisks()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                // Edit opens the policy's latest transaction, with the policy's customer,
                // producers and risks loaded.
                form.Edit(RobertPolicy);

                PolicyTransaction transaction = form.PolicyEditPresenter.Transaction;
                Assert.Equal(RobertPolicy, transaction.PolicyTerm.Policy.UID);
                Assert.Equal("Robert Miller", transaction.PolicyTerm.Policy.Customer.DisplayName);
                Assert.Single(form.PolicyEditPresenter.Producers);
                Assert.Contains(transaction.PolicyTerm.Risks, r => r.Vehicle.Make == "Honda");
                Assert.Contains("GLM-PA-50001", form.Text);
            }
        }

        [Fact]
        public void SeededPoliciesWithACarrierButNoWritingCompanyKeepTheirCarrierWhenSaved()
        {
            TestSession.Start();
            // Each entry is "policy UID=expected carrier name". Split('=') gives the UID at index
            // 0 and the name at index 1.
            foreach (string policy in new[] { "7e6f5a4b-3c2d-4e1f-8a0b-9c8d7e6f5a01=Great Lakes Mutual", "7e6f5a4b-3c2d-4e1f-8a0b-9c8d7e6f5a02=Prairie State Casualty" })
            {
                Guid policyUID = new Guid(policy.Split('=')[0]);
                using (var form = new PolicyEditForm())
                {
                    form.Edit(policyUID);
                    // Saved with no edits, so any change in the stored carrier name comes from the
                    // save itself.
                    form.Presenter.Save();
                }
                Assert.Equal(policy.Split('=')[1], ProxyManager.ThinDataServiceProxy.GetPolicyView(policyUID, false).CarrierName);
            }
        }

        [Fact]
        public void PolicyWindowGridsShowCaptionedColumns()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.Edit(RobertPolicy);
                // Fetches a named GridControl from the form and casts its MainView to GridView;
                // the cast throws if the main view is of another type.
                Func<string, DevExpress.XtraGrid.Views.Grid.GridView> grid = name => (DevExpress.XtraGrid.Views.Grid.GridView)Reach.Field<DevExpress.XtraGrid.GridControl>(form, name).MainView;

                // Captions are compared in order as one comma-joined string, so a change in the
                // visible columns' order also fails the test.
                Assert.Equal("Producer,Split %,Rate,Rate Type,Override Rate", string.Join(",", grid("producersGridControl").VisibleColumns.Select(c => c.GetCaption())));
                // The producer column shows a name rather than the stored UID.
                Assert.Equal("Sam Whitfield", grid("producersGridControl").GetRowCellDisplayText(0, "ProducerUID"));
                Assert.Equal("Effective,Billing,Due,Down Payment,Amount", string.Join(",", grid("installmentsGridControl").VisibleColumns.Select(c => c.GetCaption())));
                // Each risk row reads as "<type> <description>", and one of them must be the
                // seeded vehicle.
                Assert.Contains("Vehicle 2019 Honda Accord", Enumerable.Range(0, grid("risksGridControl").RowCount)
                    .Select(i => grid("risksGridControl").GetRowCellDisplayText(i, "RiskType") + " " + grid("risksGridControl").GetRowCellDisplayText(i, "Description")));
                // The risks grid shows only the type and description columns.
                Assert.Equal(2, grid("risksGridControl").VisibleColumns.Count());
            }
        }

        /// <summary>
        /// The shown window's risks grid edits the Type cell it enters: left as it was, the vehicle keeps its code; a type typed in gives its code.
        /// </summary>
        [Fact]
        public void RisksGridKeepsTheCodeOfTheVehiclesType()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.Edit(RobertPolicy);
                form.Show();
                // The risks grid's Table is a DataGridView, so cell edits can be driven the way a
                // user would.
                System.Windows.Forms.DataGridView table = Reach.Field<DevExpress.XtraGrid.GridControl>(form, "risksGridControl").Table;
                Risk risk = form.PolicyEditPresenter.Transaction.PolicyTerm.Risks.Single(r => r.Description == "2019 Honda Accord");
                // Column 0 is the type cell. The row is taken at the risk's index in the term's
                // Risks list, so the rows are expected in that order.
                table.CurrentCell = table[0, form.PolicyEditPresenter.Transaction.PolicyTerm.Risks.IndexOf(risk)];
                // Ending an edit without typing must leave the risk's stored code as it was.
                table.EndEdit();
                Assert.Equal("5CAR", risk.RiskType);

                // Typing a type's text into the editor and ending the edit must store that type's
                // code on the risk.
                table.BeginEdit(true);
                table.EditingControl.Text = "Commercial vehicle";
                table.EndEdit();
                Assert.Equal("5VEH", risk.RiskType);
            }
        }

        [Fact]
        public void GeneratedInstallmentsAreSavedWithTheTerm()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.EditTerm(LakesideTerm);
                // Installments are generated after the count is set and before saving. The stored
                // term must then hold exactly that many.
                form.PolicyEditPresenter.Transaction.PolicyTerm.NumberOfInstallments = 4;
                form.PolicyEditPresenter.GenerateInstallments();
                form.Presenter.Save();
            }

            PolicyTerm term = ProxyManager.ThinDataServiceProxy.GetPolicyTermTransaction(LakesideTerm).PolicyTerm;
            Assert.Equal(4, term.PolicyTermInstallments.Count);
        }

        [Fact]
        public void PremiumOfANewPolicyIsItsChangeInPremiumAndIsSplitOverTheInstallments()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.New(PolicyTransactionType.NewBusiness, SusanCustomer);
                PolicyTerm term = form.PolicyEditPresenter.Transaction.PolicyTerm;
                term.FullTermPremium = 1200m;
                term.NumberOfInstallments = 4;
                term.DownPayment = 300m;
                // Worked numbers: the premium is 1200 with a down payment of 300 over four
                // installments. The expected amounts fit a first installment equal to the down
                // payment and the rest split evenly: (1200 − 300) / 3 = 300 each.
                form.PolicyEditPresenter.GenerateInstallments();

                // For new business, the change in premium equals the full-term premium.
                Assert.Equal(1200m, form.PolicyEditPresenter.Transaction.ChangeInPremium);
                Assert.Equal(new[] { 300m, 300m, 300m, 300m }, term.PolicyTermInstallments.Select(i => i.Amount));
            }
        }

        [Fact]
        public void ExpirationBoxAndNewBusinessFollowTheEffectiveDateTyped()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.New(PolicyTransactionType.NewBusiness, SusanCustomer);
                form.Show();
                // Setting the effective-date editor must move the expiration editor to one year
                // later and write the same date into the transaction.
                Reach.Field<DevExpress.XtraEditors.DateEdit>(form, "effectiveDateEdit").EditValue = new DateTime(2027, 2, 1);

                Assert.Equal(new DateTime(2028, 2, 1), Reach.Field<DevExpress.XtraEditors.DateEdit>(form, "expirationDateEdit").EditValue);
                Assert.Equal(new DateTime(2027, 2, 1), form.PolicyEditPresenter.Transaction.EffectiveDate);
            }
        }

        /// <summary>
        /// Moves Lakeside's renewal term into the term before it and answers No to the overlap warning.
        /// </summary>
        [Fact]
        public void AnOverlappingTermIsRefused()
        {
            TestSession.Start();
            Guid renewalTerm = new Guid("d2000000-0000-4000-8000-000000000003");
            var answered = new System.Collections.Generic.List<string>();
            // The save shows an overlap warning and then a save error, one after the other. Every
            // tick answers whichever of them is open: the warning with No, to refuse the overlap,
            // and the error with OK. Each title is recorded in the order seen.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a copy first, because answering a box closes it and changes
                // Application.OpenForms during the loop.
                foreach (var box in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Text == "Policy Term Overlap Warning" || f.Text == "Save Error").ToList())
                {
                    answered.Add(box.Text);
                    box.DialogResult = box.Text == "Save Error" ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.No;
                }
            };
            using (var form = new PolicyEditForm())
            {
                form.EditTerm(renewalTerm);
                // Sets the renewal term's start inside the term before it.
                form.PolicyEditPresenter.Transaction.PolicyTerm.EffectiveDate = new DateTime(2026, 6, 1);
                timer.Start();
                form.Presenter.Save();
                // Disposing the timer stops it once Save has returned.
                timer.Dispose();
            }

            // The warning must come before the error. After refusing, the stored term keeps the
            // effective date it was seeded with.
            Assert.Equal(new[] { "Policy Term Overlap Warning", "Save Error" }, answered);
            Assert.Equal(new DateTime(2026, 7, 1), ProxyManager.ThinDataServiceProxy.GetPolicyTermTransaction(renewalTerm).PolicyTerm.EffectiveDate);
        }

        [Fact]
        public void EditTermOpensTheTermsLatestTransaction()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.EditTerm(LakesideTerm);

                // EditTerm opens the term's latest transaction, which for this term is a renewal
                // ("RWL").
                Assert.Equal("RWL", form.PolicyEditPresenter.Transaction.TransactionType);
                Assert.Equal(LakesideCustomer, form.PolicyEditPresenter.Transaction.PolicyTerm.Policy.CustomerUID);
            }
        }

        [Fact]
        public void DownloadMakesANewPolicyOrATransactionOfTheLinkedPolicy()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                // Given a customer and no policy, the download becomes a new policy for that
                // customer with the policy number from the download.
                Assert.True(form.NewFromAL3(Download, null, LakesideCustomer));
                Policy policy = form.PolicyEditPresenter.Transaction.PolicyTerm.Policy;
                Assert.Equal("HFM-CP-80001", policy.PolicyNumber);
                Assert.Equal(LakesideCustomer, policy.CustomerUID);
            }
            using (var form = new PolicyEditForm())
            {
                // Given a linked policy and no customer, the download becomes a transaction of
                // that policy, with the term dates taken from the download.
                Assert.True(form.NewFromAL3(Download, RobertPolicy, null));
                Assert.Equal(RobertPolicy, form.PolicyEditPresenter.Transaction.PolicyTerm.Policy.UID);
                Assert.Equal(new DateTime(2026, 8, 1), form.PolicyEditPresenter.Transaction.PolicyTerm.EffectiveDate);
            }
        }

        [Fact]
        public void DownloadedPolicyTakesTheCustomerPickedForIt()
        {
            TestSession.Start();
            // Builds the downloaded policy through the proxy, without a form, so that only the
            // customer-picker control is exercised.
            Policy policy = ProxyManager.ThinDataServiceProxy.NewPolicyFromAL3Transaction(Download).PolicyTerm.Policy;
            using (var control = new SelectPolicyCustomerControl())
            {
                control.DataSource = policy;
                bool changed = false;
                // Subscribed after DataSource is set, so only the pick made below can set the
                // flag.
                control.CustomerChanged += (s, e) => changed = true;

                // Picking a customer in the control's first LookUpEdit must raise CustomerChanged
                // and load that customer onto the policy.
                PoliciesTests.Find<DevExpress.XtraEditors.LookUpEdit>(control).EditValue = LakesideCustomer;

                Assert.True(changed);
                Assert.Equal("Lakeside Bakery LLC", policy.Customer.DisplayName);
            }
        }

        /// <summary>
        /// The customer made with New for a download is saved, picked in the list and put on the policy.
        /// </summary>
        [Fact]
        public void CustomerMadeForADownloadGoesOnThePolicy()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                // With neither a policy nor a customer, the download's new policy starts without a
                // customer.
                form.NewFromAL3(Download, null, null);
                // Runs the picker's New-customer button handler by name with a null sender. That
                // handler opens a customer edit window, and the newest one is the last of its type
                // in OpenForms.
                Reach.Call(PoliciesTests.Find<SelectPolicyCustomerControl>(form), "customSimpleButton1_Click", null, EventArgs.Empty);
                var customerForm = System.Windows.Forms.Application.OpenForms.OfType<SoldeLin.Customers.Forms.RevisedCustomerEditForm>().Last();
                ((Customer)customerForm.Entity).DisplayName = "Lakeside Bakery East";
                // Saving the new customer must set it on the policy and keep CustomerUID equal to
                // the customer's UID.
                customerForm.Presenter.Save();

                Policy policy = form.PolicyEditPresenter.Transaction.PolicyTerm.Policy;
                Assert.Equal("Lakeside Bakery East", policy.Customer.DisplayName);
                Assert.Equal(policy.Customer.UID, policy.CustomerUID);
            }
        }

        [Fact]
        public void InstallmentsOfADownloadedPolicySplitItsPremium()
        {
            TestSession.Start();
            using (var form = new PolicyEditForm())
            {
                form.NewFromAL3(Download, null, LakesideCustomer);
                PolicyTerm term = form.PolicyEditPresenter.Transaction.PolicyTerm;
                term.NumberOfInstallments = 2;
                term.DownPayment = 1000m;
                form.PolicyEditPresenter.GenerateInstallments();

                // Worked numbers: a down payment of 1000 over two installments gives 1000 and then
                // 1750. This fits the download's premium, 2750, less the down payment, left as the
                // one remaining installment.
                Assert.Equal(new[] { 1000m, 1750m }, term.PolicyTermInstallments.Select(i => i.Amount));
            }
        }

        /// <summary>
        /// Lakeside's latest term is renewed, then the renewal term gets a policy change; the policy shows both.
        /// </summary>
        [Fact]
        public void NewTransactionOfAPolicyIsItsNextTermOrATransactionOfItsTerm()
        {
            TestSession.Start();
            Guid lakesidePolicy = new Guid("d1000000-0000-4000-8000-000000000002");
            // The policy's latest term, whose expiration date becomes the renewal's start.
            PolicyTerm latest = ProxyManager.ThinDataServiceProxy.GetLatestPolicyTransaction(lakesidePolicy).PolicyTerm;
            Guid renewalTerm;
            using (var form = new PolicyEditForm())
            {
                // New with Renewal and a term UID starts the next term, beginning on the date the
                // given term expires.
                form.New(PolicyTransactionType.Renewal, latest.UID);
                PolicyTerm term = form.PolicyEditPresenter.Transaction.PolicyTerm;
                Assert.Equal(latest.ExpirationDate, term.EffectiveDate);
                term.FullTermPremium = 3400m;
                renewalTerm = term.UID;
                form.Presenter.Save();
            }
            using (var form = new PolicyEditForm())
            {
                // New with PolicyChange and the renewal term's UID adds a transaction to that term
                // rather than starting another one.
                form.New(PolicyTransactionType.PolicyChange, renewalTerm);
                form.PolicyEditPresenter.Transaction.PolicyTerm.FullTermPremium = 3500m;
                form.Presenter.Save();
            }

            PoliciesView policy = ProxyManager.ThinDataServiceProxy.GetPolicyView(lakesidePolicy, false);
            // The policy view now reflects the renewal's twelve-month term and the change's later
            // premium (3500, not 3400), with status "PCH".
            Assert.Equal(latest.ExpirationDate.AddMonths(12), policy.ExpirationDate);
            Assert.Equal(3500m, policy.Premium);
            Assert.Equal("PCH", policy.Status);
        }

        /// <summary>
        /// Robert's term is renewed and saved; the renewal term is deleted after, so the seed stays as the other tests read it.
        /// </summary>
        [Fact]
        public void RenewalStartsFromTheTermsProducersAndVehicles()
        {
            TestSession.Start();
            Guid robertTerm = new Guid("d2000000-0000-4000-8000-000000000001");
            Guid renewalTerm;
            using (var form = new PolicyEditForm())
            {
                form.New(PolicyTransactionType.Renewal, robertTerm);
                // The renewal's one producer keeps the rate of 10 from the term it renews.
                Assert.Equal(10d, form.PolicyEditPresenter.Producers.Single().Rate);
                renewalTerm = form.PolicyEditPresenter.Transaction.PolicyTerm.UID;
                form.Presenter.Save();
            }

            // The renewal is read back before it is deleted, so the asserts below can still look
            // at it.
            PolicyTerm renewal = ProxyManager.ThinDataServiceProxy.GetPolicyTermTransaction(renewalTerm).PolicyTerm;
            ProxyManager.ThinDataServiceProxy.DeletePolicyTerm(renewalTerm, Guid.Empty);
            Risk renewed = renewal.Risks.Single(r => r.Description == "2019 Honda Accord");
            Assert.Equal("P", renewed.Vehicle.VehicleDrivers.Single().UseCode);
            // The original vehicle risk must still belong to the original term, so the renewal
            // carries its own copies of the risks rather than moving them.
            Assert.Equal(robertTerm, ProxyManager.ThinDataServiceProxy.GetVehicleRisk(new Guid("d4000000-0000-4000-8000-000000000001")).PolicyTermUID);
        }

        /// <summary>
        /// A saved producer row's edits are saved and shown again: Robert's policy (set back after), and Lakeside's term
        /// through Edit Term, given the producer first and rid of it last.
        /// </summary>
        [Fact]
        public void EditsOfASavedProducerRowAreSaved()
        {
            TestSession.Start();
            Guid sam = new Guid("8b7c6d5e-4f3a-4b2c-9d1e-0f1a2b3c4d01");
            // Opens a fresh form, edits its producers and saves. It then reopens in a second form
            // and returns each producer as split/rate/type/override, joined with ';'; an empty
            // string means there are no producers.
            Func<Action<PolicyEditForm>, Action<System.Collections.Generic.List<PolicyTermProducer>>, string> saveAndReopen = (open, edit) =>
            {
                using (var form = new PolicyEditForm()) { open(form); edit(form.PolicyEditPresenter.Producers); form.Presenter.Save(); }
                using (var form = new PolicyEditForm()) { open(form); return string.Join(";", form.PolicyEditPresenter.Producers.Select(p => p.SplitPercent + "/" + p.Rate + "/" + p.RateType + "/" + p.OverrideRate)); }
            };
            Action<PolicyTermProducer, decimal, double, string, bool> set = (p, split, rate, type, overrideRate) => { p.SplitPercent = split; p.Rate = rate; p.RateType = type; p.OverrideRate = overrideRate; };

            Assert.Equal("90/12.5/FLT/True", saveAndReopen(form => form.Edit(RobertPolicy), producers => set(producers.Single(), 90, 12.5, "FLT", true)));
            // Puts the driver's producer back to the values the other tests read, for example the
            // rate of 10 in the renewal test.
            Assert.Equal("100/10/PCT/False", saveAndReopen(form => form.Edit(RobertPolicy), producers => set(producers.Single(), 100, 10, "PCT", false)));

            // The second customer's term gets its producer in one save, is edited in the next and
            // has it removed in the last, so it ends with none, shown as "".
            Assert.Equal("100/5/PCT/False", saveAndReopen(form => form.EditTerm(LakesideTerm), producers => producers.Add(new PolicyTermProducer { ProducerUID = sam, SplitPercent = 100, Rate = 5, RateType = "PCT" })));
            Assert.Equal("50/7.5/FLT/True", saveAndReopen(form => form.EditTerm(LakesideTerm), producers => set(producers.Single(), 50, 7.5, "FLT", true)));
            Assert.Equal("", saveAndReopen(form => form.EditTerm(LakesideTerm), producers => producers.Clear()));
        }

        [Fact]
        public void AL3DetailsShowTheDownload()
        {
            TestSession.Start();
            // DoEvents lets the detail window open before it is looked up; the newest
            // HtmlDisplayForm is the last of its type.
            FormManager.ShowAL3Details(Download);
            System.Windows.Forms.Application.DoEvents();

            HtmlDisplayForm form = UpdateManager.FMC.GetFormsOfType<HtmlDisplayForm>().Last();
            Assert.Contains("HFM-CP-80001", form.Html);
            // Closed so that later lookups of HtmlDisplayForm do not find it.
            form.Close();
        }

        /// <summary>
        /// Links the seeded download alert of GLM-PA-50001 to Lakeside's policy and back, picking the
        /// policy in the dialog as a user would.
        /// </summary>
        [Fact]
        public void LinkAlertToPolicyLinksTheAlertToThePickedPolicy()
        {
            TestSession.Start();
            Guid alertUID = new Guid("a8000000-0000-4000-8000-000000000001");
            int refreshes = 0;

            // Each link opens the policy picker. The helper types a fragment of the policy number,
            // and the alert's stored PolicyUID must become the picked policy's.
            PickPolicyInDialog("70002", () => FormManager.LinkAlertToPolicy(alertUID, "ACTNT", value => refreshes++));
            Assert.Equal(new Guid("d1000000-0000-4000-8000-000000000002"), ProxyManager.ThinDataServiceProxy.GetAlert(alertUID, "ACTNT").PolicyUID);

            // Linking back to the driver's policy returns the seeded alert to its first state.
            PickPolicyInDialog("50001", () => FormManager.LinkAlertToPolicy(alertUID, "ACTNT", value => refreshes++));
            Assert.Equal(RobertPolicy, ProxyManager.ThinDataServiceProxy.GetAlert(alertUID, "ACTNT").PolicyUID);
            // The refresh callback ran once for each of the two links.
            Assert.Equal(2, refreshes);
        }

        /// <summary>
        /// Answers the SelectPolicyForm that `open` shows modally. A timer waits for the dialog,
        /// types the number into its first TextEdit and closes it with OK; the timer ticks while
        /// the dialog's message loop runs.
        /// </summary>
        private static void PickPolicyInDialog(string policyNumber, Action open)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                SelectPolicyForm dialog = System.Windows.Forms.Application.OpenForms.OfType<SelectPolicyForm>().FirstOrDefault();
                if (dialog == null)
                    return;
                // Stopped before answering so that a later tick cannot act on the dialog again.
                timer.Stop();
                PoliciesTests.Find<DevExpress.XtraEditors.TextEdit>(dialog).EditValue = policyNumber;
                dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        [Fact]
        public void SelectPolicyFindsAPolicyByItsNumber()
        {
            TestSession.Start();
            using (var form = new SelectPolicyForm())
            {
                // Typing a fragment of the number is enough to select the policy and its customer,
                // with no need to confirm the dialog.
                PoliciesTests.Find<DevExpress.XtraEditors.TextEdit>(form).EditValue = "50001";

                Assert.Equal(RobertPolicy, form.SelectedPolicyUID);
                Assert.Equal(new Guid("c1000000-0000-4000-8000-000000000001"), form.SelectedCustomerUID);
            }
        }
    }
}
