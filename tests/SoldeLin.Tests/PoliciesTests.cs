/*
 * Drives the program's policy, quote, driver-violation, driver-responsibility and rating-results
 * windows against a seeded data store, then reads the results back through
 * ProxyManager.ThinDataServiceProxy to check that they were saved. Most tests first call
 * TestSession.Start, open a form or edit one through its presenter, save, and compare the stored
 * record. OpenFromCustomerMenu reaches a window the way a user would: it picks a customer in the
 * main window, clicks a Customer menu item and answers the list dialog that appears with a
 * WinForms timer. Find<T> is shared with the other test classes for locating nested controls. The
 * only test that skips TestSession.Start is the TransactionRights test, which checks static rules
 * on in-memory PoliciesView objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.Quotes;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Drivers.Forms;
using SoldeLin.Policies.Classes;
using SoldeLin.Quotes.Controls;
using SoldeLin.Quotes.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Policies, quotes, risks, drivers and schedules, on the seeded customers: Robert Miller
    /// (a driver, with policy GLM-PA-50001) and Daniel Ortiz (a prospect with a comparative-rater quote).
    /// </summary>
    [Collection("Program")]
    public class PoliciesTests
    {
        /// <summary>
        /// UIDs of seeded records that the tests read and edit: the driver's contact and customer,
        /// the prospect customer, the driver's policy, the prospect's rated quote and one speeding
        /// violation.
        /// </summary>
        private static readonly Guid RobertContact = new Guid("c2000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertCustomer = new Guid("c1000000-0000-4000-8000-000000000001");
        private static readonly Guid DanielCustomer = new Guid("c1000000-0000-4000-8000-000000000004");
        private static readonly Guid RobertPolicy = new Guid("d1000000-0000-4000-8000-000000000001");
        private static readonly Guid RatedQuote = new Guid("d6000000-0000-4000-8000-000000000001");
        private static readonly Guid SpeedingViolation = new Guid("d8000000-0000-4000-8000-000000000001");

        /// <summary>
        /// Searches the control tree under parent and returns null when nothing matches.
        /// </summary>
        internal static T Find<T>(Control parent) where T : Control
        {
            // Direct children are checked first, so a T at the top level wins over a deeper one.
            // Otherwise each child's subtree is searched in Controls order and the first hit is
            // returned, so with two nested matches the one under the earlier child is found.
            return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Picks the customer in the main window's side bar, clicks the Customer menu's item and, in the list it shows, the first
        /// item whose text has the given part; returns the window that opens.
        /// </summary>
        internal static T OpenFromCustomerMenu<T>(Guid customerUID, string menuItem, string listed) where T : Form
        {
            // Selecting the customer in the side bar's search control sets the context that the
            // Customer menu items act on.
            Reach.Field<SoldeLin.Customers.Controls.CustomerSearchControl>(TestSession.MainForm, "customerSearchControl").SetByUID(customerUID);
            // A snapshot of the T windows already open, so the Except at the end can isolate the
            // one this click opens.
            var before = Application.OpenForms.OfType<T>().ToList();
            // The click below opens a dialog and blocks until it closes. A
            // System.Windows.Forms.Timer ticks on the UI thread while that dialog's message loop
            // runs, which lets the handler answer the dialog from inside the same thread.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Looks only at ListBoxes that are direct children of an open form. Until the
                // dialog is up there is none, and the tick returns so the next one tries again.
                ListBox list = Application.OpenForms.Cast<Form>().Select(f => f.Controls.OfType<ListBox>().FirstOrDefault()).FirstOrDefault(l => l != null);
                if (list == null)
                    return;
                // Stopped before answering so that a later tick cannot act on the list a second
                // time.
                timer.Stop();
                // Selects the first item whose displayed text contains `listed` (ordinal,
                // case-sensitive). If nothing matches, DefaultIfEmpty gives -1, which leaves the
                // list with no selection.
                list.SelectedIndex = Enumerable.Range(0, list.Items.Count).Where(i => list.GetItemText(list.Items[i]).Contains(listed)).DefaultIfEmpty(-1).First();
                // Setting DialogResult on a modal form closes it with OK, so the menu action goes
                // on to open the picked record.
                list.FindForm().DialogResult = DialogResult.OK;
            };
            // Single throws unless there is exactly one "&Customer" top-level item and one
            // sub-item with exactly the given text; the & is the menu's mnemonic marker.
            ToolStripItem item = Reach.Field<MenuStrip>(TestSession.MainForm, "mainMenuStrip").Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "&Customer")
                .DropDownItems.OfType<ToolStripItem>().Single(i => i.Text == menuItem);
            timer.Start();
            item.PerformClick();
            // Disposed only after PerformClick returns, meaning the dialog has already been
            // answered and closed.
            timer.Dispose();
            // Single throws if the click opened no new T window or more than one.
            return Application.OpenForms.OfType<T>().Except(before).Single();
        }

        [Fact]
        public void SavedQuotesAreReopenedFromTheCustomerMenuAndSavedAgain()
        {
            TestSession.Start();
            // Opens the prospect's saved comparative-rater quote in its rater window by picking
            // the list entry that contains the given text.
            var rater = OpenFromCustomerMenu<Raters.Forms.XanaRateForm>(DanielCustomer, "Open Quote...", "XanaR");
            Reach.Field<DevExpress.XtraEditors.TextEdit>(rater, "termTextEdit").EditValue = "6";
            // Reach.Call invokes the rater's SaveAndClose by name. The stored quote's Term, a
            // string, must then hold the typed value.
            Reach.Call(rater, "SaveAndClose");
            Assert.Equal("6", ProxyManager.ThinDataServiceProxy.GetQuote(RatedQuote).Term);

            // A third-party quote is created and saved through the proxy alone, so that the Open
            // Quote list offers an entry with its rater code. Opening that entry must bring up a
            // QuoteEditForm for this exact quote.
            Quote thirdParty = ProxyManager.ThinDataServiceProxy.NewQuote(DanielCustomer);
            thirdParty.RaterCode = "EZLynx";
            ProxyManager.ThinDataServiceProxy.SaveQuote(thirdParty, SystemShared.SystemGlobals.User.UID, false);
            using (var form = OpenFromCustomerMenu<QuoteEditForm>(DanielCustomer, "Open Quote...", "EZLynx"))
            {
                Assert.Equal(thirdParty.UID, form.QuoteEditPresenter.Quote.UID);
                form.QuoteEditPresenter.Quote.LeadSource = "Walk-in";
                form.QuoteEditPresenter.Save();
            }
            Assert.Equal("Walk-in", ProxyManager.ThinDataServiceProxy.GetQuote(thirdParty.UID).LeadSource);
        }

        [Fact]
        public void SavedViolationAndResponsibilityAreReopenedFromTheCustomerMenuAndSavedAgain()
        {
            TestSession.Start();
            // Opens the seeded violation through the list by its description, changes its points
            // and saves through the presenter.
            using (var form = OpenFromCustomerMenu<DriverViolationEditForm>(RobertCustomer, "Open Driver Violation...", "Speeding 15 over"))
            {
                ((DriverViolation)form.Presenter.Entity).Points = 3;
                form.Presenter.Save();
            }
            Assert.Equal(3, ProxyManager.ThinDataServiceProxy.GetDriverViolation(SpeedingViolation).Points);

            var responsibility = ProxyManager.ThinDataServiceProxy.NewCommercialDriverFinancialResponsibility(RobertContact);
            // Appending the new UID makes the description unique, so the Contains match in the
            // list dialog picks this record and not one left by an earlier run.
            responsibility.Description = "Loading dock " + responsibility.UID;
            ProxyManager.ThinDataServiceProxy.SaveCommercialDriverFinancialResponsibility(responsibility, SystemShared.SystemGlobals.User.UID, false);
            using (var form = OpenFromCustomerMenu<CommercialDriverResponsibilityEditForm>(RobertCustomer, "Open Driver Responsibility...", responsibility.Description))
            {
                ((CommercialDriverFinancialResponsibility)form.Presenter.Entity).Amount = 1350m;
                form.Presenter.Save();
            }
            Assert.Equal(1350m, ProxyManager.ThinDataServiceProxy.GetCommercialDriverFinancialResponsibility(responsibility.UID).Amount);
        }

        /// <summary>
        /// Needs no session: the PoliciesView objects exist only in memory. Together the asserts
        /// fix these rules: an active policy can be renewed but a binder cannot; an inactive one
        /// with status "XLN" can be reinstated and its cancellation confirmed, but a cancellation
        /// cannot be requested; a binder can lose its binder status; with no policy (null), new
        /// business is allowed but an endorsement is not.
        /// </summary>
        [Fact]
        public void TransactionRightsFollowTheActiveBinderAndCancelledStates()
        {
            var active = new PoliciesView { Active = true };
            var binder = new PoliciesView { Active = true, IsBinder = true };
            var cancelled = new PoliciesView { Active = false, Status = "XLN" };

            Assert.True(TransactionRights.AllowRenewal(active));
            Assert.False(TransactionRights.AllowRenewal(binder));
            Assert.True(TransactionRights.AllowReinstate(cancelled));
            Assert.False(TransactionRights.AllowReinstate(active));
            Assert.True(TransactionRights.AllowCancelConfirmation(cancelled));
            Assert.False(TransactionRights.AllowCancelRequest(cancelled));
            Assert.True(TransactionRights.AllowRemoveBinderStatus(binder));
            Assert.False(TransactionRights.AllowEndorse(null));
            Assert.True(TransactionRights.AllowNewBusiness(null));
        }

        [Fact]
        public void NewViolationIsSavedForTheDriverAndCaptionedWithTheDriversName()
        {
            TestSession.Start();
            using (var form = new DriverViolationEditForm())
            {
                // New returns the UID of the violation it creates for the driver contact, and the
                // saved record is later fetched by that UID.
                Guid uid = form.New(RobertContact);
                var violation = (DriverViolation)form.Presenter.Entity;
                violation.Description = "Failure to yield";
                violation.ViolationType = "RRL";
                // The caption already carries the driver's display name before anything is saved.
                Assert.Contains("Robert Miller", form.Text);

                form.Presenter.Save();

                DriverViolation saved = ProxyManager.ThinDataServiceProxy.GetDriverViolation(uid);
                Assert.Equal("Failure to yield", saved.Description);
                // The saved violation is tied to the contact passed to New, which is not the
                // customer UID.
                Assert.Equal(RobertContact, saved.DriverUID);
            }
        }

        [Fact]
        public void EditViolationOpensTheSavedViolation()
        {
            TestSession.Start();
            using (var form = new DriverViolationEditForm())
            {
                // Edit loads the stored violation by UID; both the entity and the window caption
                // show its description.
                form.Edit(SpeedingViolation);
                Assert.Equal("Speeding 15 over", ((DriverViolation)form.Presenter.Entity).Description);
                Assert.Contains("Speeding 15 over", form.Text);
            }
        }

        [Fact]
        public void NewCommercialDriverResponsibilityIsSavedWithItsAmount()
        {
            TestSession.Start();
            using (var form = new CommercialDriverResponsibilityEditForm())
            {
                // Sets the amount on the presenter's entity, then checks that the stored record,
                // looked up by the UID New returned, holds the same decimal.
                Guid uid = form.New(RobertContact);
                ((CommercialDriverFinancialResponsibility)form.Presenter.Entity).Amount = 2500m;

                form.Presenter.Save();

                Assert.Equal(2500m, ProxyManager.ThinDataServiceProxy.GetCommercialDriverFinancialResponsibility(uid).Amount);
            }
        }

        [Fact]
        public void ThirdPartyQuoteForACustomerIsSavedWithWhatWasEntered()
        {
            TestSession.Start();
            using (var form = new QuoteEditForm())
            {
                // DefaultNew starts a quote for the customer, and only LeadSource is filled in
                // before saving.
                form.DefaultNew(DanielCustomer);
                Quote quote = form.QuoteEditPresenter.Quote;
                quote.LeadSource = "Referral";

                form.QuoteEditPresenter.Save();

                Quote saved = ProxyManager.ThinDataServiceProxy.GetQuote(quote.UID);
                Assert.Equal("Referral", saved.LeadSource);
                Assert.Equal(DanielCustomer, saved.CustomerUID);
            }
        }

        [Fact]
        public void QuoteFromAPolicyIsForItsCustomerAndStartsWhenTheTermEnds()
        {
            TestSession.Start();
            using (var form = new QuoteEditForm())
            {
                // Builds a quote from the driver's policy. It must belong to the policy's customer
                // and start on the date the seeded term ends.
                form.NewQuoteFromPolicy(RobertPolicy);

                Quote quote = form.QuoteEditPresenter.Quote;
                Assert.Equal(RobertCustomer, quote.CustomerUID);
                Assert.Equal(new DateTime(2027, 2, 1), quote.EffectiveDate);
            }
        }

        [Fact]
        public void SaveAndRateHandsTheQuoteToTheRaterAsXml()
        {
            TestSession.Start();
            using (var form = new QuoteEditForm())
            {
                form.DefaultNew(DanielCustomer);
                // Setting UserRater chooses the rater that SaveAndRate hands off to. Its code also
                // prefixes the file name that is checked.
                form.UserRater = new UserRater { RaterCode = "ITC", Rater = new Rater { Code = "ITC" } };
                Guid quoteUID = form.QuoteEditPresenter.Quote.UID;
                form.QuoteEditPresenter.Quote.LeadSource = "Referral";

                form.QuoteEditPresenter.SaveAndRate();

                // SaveAndRate must write Globals.XMLPath/<rater code>_<quote UID>.xml containing
                // the quote's UID and also save the quote; the ?. makes a missing quote fail the
                // Equal instead of throwing.
                Assert.Contains(quoteUID.ToString(), File.ReadAllText(Path.Combine(Globals.XMLPath, "ITC_" + quoteUID + ".xml")));
                Assert.Equal("Referral", ProxyManager.ThinDataServiceProxy.GetQuote(quoteUID)?.LeadSource);
            }
        }

        [Fact]
        public void EditQuoteOpensAComparativeRaterQuoteInTheRater()
        {
            TestSession.Start();
            // A comparative-rater quote opens in the rater window, not the quote editor. DoEvents
            // lets that window finish opening before it is looked up.
            Quotes.Classes.FormManager.EditQuote(RatedQuote, null);
            Application.DoEvents();

            var raterForm = UpdateManager.FMC.GetFormsOfType<Raters.Forms.XanaRateForm>().Single();
            // Closed so that the later Single lookups in other tests find only the rater window
            // they open.
            raterForm.Close();
        }

        [Fact]
        public void RatingResultsListTheCarriersCheapestFirst()
        {
            TestSession.Start();
            using (var form = new QuoteLineTransactionResultsForm())
            {
                // Loads the stored rating results of the rated quote.
                form.SetUp(ProxyManager.ThinDataServiceProxy.GetQuoteLineTransactionResults(RatedQuote));

                var grid = Find<QuoteLineTransactionResultsGridControl>(form);
                // There are two carrier results, and the row selected first, the cheapest going by
                // the test's name, belongs to the carrier named in the assert.
                Assert.Equal(2, grid.RecordCount);
                Assert.Equal("Prairie State Casualty", grid.Selected().ITCCompanyName);
            }
        }
    }
}
