/*
 * Covers customer, contact, agency record, link group, map, activity and vehicle location screens.
 * Each test opens the real form or control, sets values, calls its handlers, and reads the results
 * back through the Thin data service property. Seeded records come from fixed GUIDs at the top and
 * literal IDs inside a few tests. AnswerYes and DialogCloser scopes answer the dialogs the
 * handlers raise, and WaitFor polls for work that finishes later. LocalLookup sends the carrier
 * look-up to a local listener, which answers it in the text-message test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;
using Entities.Activities;
using IMSHtml.Controls;
using Proxies;
using SoldeLin.Activities.Controls;
using SoldeLin.AgencyRecords.Controls;
using SoldeLin.AgencyRecords.Forms;
using SoldeLin.Contacts.Controls;
using SoldeLin.Contacts.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Customers.Controls;
using SoldeLin.Customers.Forms;
using SoldeLin.Entity.Forms;
using SoldeLin.Mapping.Classes;
using SoldeLin.Notes.Forms;
using SoldeLin.Policies.Forms;
using SoldeLin.Risks.Forms;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    public class CustomersTests
    {
        /// <summary>
        /// Fixed IDs of seeded records that the tests read, edit and search for.
        /// </summary>
        private static readonly Guid Robert = Guid.Parse("c1000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertContact = Guid.Parse("c2000000-0000-4000-8000-000000000001");
        private static readonly Guid Lakeside = Guid.Parse("c1000000-0000-4000-8000-000000000003");
        private static readonly Guid Daniel = Guid.Parse("c1000000-0000-4000-8000-000000000004");
        private static readonly Guid Bank = Guid.Parse("a1000000-0000-4000-8000-000000000001");

        public CustomersTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// Shorthand for the data service proxy used throughout.
        /// </summary>
        private static Proxies.ThinDataServiceProxy.IThinDataService Thin
        {
            get { return ProxyManager.ThinDataServiceProxy; }
        }

        /// <summary>Answers the next message box with its Yes button.</summary>
        private static DialogCloser AnswerYes()
        {
            // Matches any form whose type name contains MessageBox and clicks the button reading
            // Yes once ampersands are stripped; First throws if no such button exists.
            return new DialogCloser(f => f.GetType().Name.Contains("MessageBox"),
                f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Up to 50 checks 100 ms apart, about five seconds; it returns either way, so callers
            // assert afterwards.
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void A_new_customer_takes_the_users_defaults_and_its_save_fires_the_trigger_lists_it_sends_CUST_and_logs_it()
        {
            // Collects CUST messages and customer-updated events raised by the save.
            var sent = new List<Entities.Messaging.Message>();
            var updates = new List<object>();
            Globals.MessageSwitchboard.RegisterClient(Guid.NewGuid(), "CUST", m => sent.Add(m));
            UpdateManager.CustomerUpdated += updates.Add;
            using (var form = new RevisedCustomerEditForm(false))
            {
                // New returns the UID the customer will be stored under, before any save.
                Guid uid = form.New();
                var customer = (Customer)form.Entity;
                Assert.Equal(SystemGlobals.User.DefaultAgencyUID, customer.AgencyUID);
                Assert.Equal(SystemGlobals.User.DefaultCSRUID, customer.CSRUID);
                // CustomerSince defaults to today's date.
                Assert.Equal(DateTime.Today, customer.CustomerSince);

                customer.DisplayName = "Helen Park";
                customer.PrimaryContact.FirstName = "Helen";
                customer.PrimaryContact.LastName = "Park";
                form.Presenter.Save();

                Assert.Equal("Helen Park", Thin.GetCustomer(uid).DisplayName);
                Assert.Equal(SystemGlobals.User.DisplayName, ProxyManager.ReportingServiceProxy.GetCreatedCustomersView(uid).CreatedBy);
                // The update event carries a created-customers view for the new customer.
                Assert.Contains(updates, u => (u as ReportEntities.ReportViews.CreatedCustomersView)?.EntityUID == uid);
                // Unsubscribed here so later saves do not keep adding to this test's list.
                UpdateManager.CustomerUpdated -= updates.Add;
                // Saving a new customer logs an ADD activity.
                Assert.Contains(Thin.GetEntityActivities(uid), a => a.ActivityCode == "ADD");
                // The trigger's task and the CUST message, whose Detail is the customer UID,
                // arrive later, so both are waited for before the asserts.
                WaitFor(() => Thin.GetEntitySummary(uid).TaskCount == 1 && sent.Any(m => Equals(m.Detail, uid)));
                Assert.Equal(1, Thin.GetEntitySummary(uid).TaskCount);
                Assert.Contains(sent, m => Equals(m.Detail, uid));
            }
        }

        [Fact]
        public void An_edited_customer_is_saved_with_its_change_and_its_tags()
        {
            // The seeded Multi-policy tag; Single throws if it is missing or repeated.
            Tag vip = Thin.GetCustomerTags().Single(t => t.DisplayName == "Multi-policy");
            using (var form = new RevisedCustomerEditForm(false))
            {
                form.Edit(Lakeside);
                var customer = (Customer)form.Entity;
                customer.Comments = "Three locations.";
                customer.Tags.Add(vip);
                form.Presenter.Save();
            }

            Customer saved = Thin.GetCustomer(Lakeside);
            Assert.Equal("Three locations.", saved.Comments);
            Assert.Contains(saved.Tags, t => t.UID == vip.UID);
            // An edit logs an EDIT activity.
            Assert.Contains(Thin.GetEntityActivities(Lakeside), a => a.ActivityCode == "EDIT");
        }

        [Fact]
        public void A_customer_without_a_name_is_refused()
        {
            using (var form = new RevisedCustomerEditForm(false))
            {
                Guid uid = form.New();
                // ValidateData fails without a name, and the Save that follows must not store the
                // customer, so GetCustomer returns null.
                Assert.False(form.ValidateData());
                form.Presenter.Save();
                Assert.Null(Thin.GetCustomer(uid));
            }
        }

        [Fact]
        public void A_new_customer_like_one_on_file_is_reported_as_similar()
        {
            using (var form = new RevisedCustomerEditForm(false))
            {
                form.New();
                var contact = ((Customer)form.Entity).PrimaryContact;
                contact.FirstName = "Robert";
                contact.LastName = "Miller";
                // The presenter's check returns display strings of similar customers; one must
                // start with the seeded full name.
                var similar = (List<string>)Reach.Call(form.Presenter, "CheckIfSimilarCustomerExists");
                Assert.Contains(similar, s => s.StartsWith("Robert Miller"));

                // Names that only begin with the seeded ones must give an empty list.
                contact.FirstName = "Roberta";
                contact.LastName = "Millerson";
                Assert.Empty((List<string>)Reach.Call(form.Presenter, "CheckIfSimilarCustomerExists"));
            }
        }

        [Fact]
        public void A_link_group_is_made_for_a_customer_gets_a_link_loses_it_and_is_deleted()
        {
            // The group is made and saved in its editor first; the link form then finds it in its
            // tree by name.
            using (var editor = new LinkGroupEditControl())
            {
                editor.NewLinkGroup(Daniel);
                Reach.Field<TextEdit>(editor, "nameTextEdit").EditValue = "Ortiz family";
                Assert.True(editor.Save());
            }

            using (var form = new LinkCustomerForm(Daniel))
            {
                var tree = Reach.Field<GroupTreeListControl>(form, "groupTreeListControl1");
                var group = ((List<LinkGroupDisplay>)tree.DataSource).Single(d => d.Displayname == "Ortiz family");
                // With the group focused and the customer chosen, OK adds a link that is found as
                // the group's child.
                tree.SetFocusedNode(group.UID);
                Reach.Field<CustomerSearchControl>(form, "customerSearchControl1").SetByUID(Lakeside);
                Reach.Call(form, "okButton_Click", null, EventArgs.Empty);
                var link = ((List<LinkGroupDisplay>)tree.DataSource).Single(d => d.ParentUID == group.UID && d.ItemUID == Lakeside);

                tree.SetFocusedNode(link.UID);
                // Deleting the focused link node asks for confirmation, answered Yes, and removes
                // only the link.
                using (AnswerYes())
                {
                    Reach.Call(form, "deleteBarButtonItem_ItemClick", null, null);
                }
                Assert.DoesNotContain((List<LinkGroupDisplay>)tree.DataSource, d => d.ItemUID == Lakeside);

                tree.SetFocusedNode(group.UID);
                // Deleting the focused group node then leaves the customer with no link groups.
                using (AnswerYes())
                {
                    Reach.Call(form, "deleteBarButtonItem_ItemClick", null, null);
                }
                Assert.Empty(Thin.GetLinkGroupDisplays(Daniel));
            }
        }

        [Fact]
        public void The_side_bar_searches_find_customers_and_agency_records()
        {
            using (var customers = new CustomerSearchControl())
            using (var agencyRecords = new AgencyRecordSearchControl())
            {
                customers.Search("Miller");
                // The two seeded matches are compared in this exact order.
                Assert.Equal(new[] { "Robert Miller", "Susan Miller" }, ((List<CustomerSearchView>)customers.DataSource).Select(c => c.DisplayName));
                // SetByUID selects a record directly, without a search.
                customers.SetByUID(Lakeside);
                Assert.Equal("Lakeside Bakery LLC", customers.Selected().DisplayName);

                agencyRecords.Search("Bank");
                // After searching, Selected returns the seeded bank record.
                Assert.Equal(Bank, agencyRecords.Selected().UID);
            }
        }

        [Fact]
        public void A_new_agency_record_takes_the_users_agency_and_is_saved_then_edited()
        {
            Guid uid;
            using (var form = new AgencyRecordEditForm())
            {
                // The new record takes the user's default agency.
                uid = form.New();
                var record = (AgencyRecord)form.Entity;
                Assert.Equal(SystemGlobals.User.DefaultAgencyUID, record.AgencyUID);
                record.DisplayName = "Prairie Auto Body";
                form.Presenter.Save();
            }

            using (var form = new AgencyRecordEditForm())
            {
                // A second form reloads the record by UID, so the edit goes through a fresh load.
                form.Edit(uid);
                ((AgencyRecord)form.Entity).ShortName = "PAB";
                form.Presenter.Save();
            }

            Assert.Equal("PAB", Thin.GetAgencyRecord(uid).ShortName);
        }

        [Fact]
        public void The_agency_record_pane_shows_a_record_of_the_users_agency_and_refuses_one_of_another()
        {
            AgencyRecord other = Thin.NewAgencyRecord();
            other.DisplayName = "Other agency's record";
            // A random agency UID guarantees the record is not the user's agency's.
            other.AgencyUID = Guid.NewGuid();
            Thin.SaveAgencyRecord(other, SystemGlobals.User.UID, false);

            using (var pane = new AgencyRecordPaneControl())
            {
                var mainPanel = Reach.Field<Control>(pane, "mainPanel");
                pane.Display(Bank);
                Assert.Equal("First Prairie Bank - Loss Payee Dept.", pane.AgencyRecordSummary.DisplayName);
                // Child index 0 is the front of the z-order, so the main panel is shown; for the
                // other agency's record it is moved back.
                Assert.Equal(0, pane.Controls.GetChildIndex(mainPanel));

                pane.Display(other.UID);
                Assert.NotEqual(0, pane.Controls.GetChildIndex(mainPanel));
            }
        }

        [Fact]
        public void The_agency_record_info_tab_summarizes_the_record_and_maps_its_contact()
        {
            using (var desktop = new AgencyRecordDesktopControl())
            {
                var summary = Thin.GetEntitySummary(Bank);
                // The bar list is reset to a single bar bound to the record's summary before
                // Display, and that bar is removed afterwards.
                UpdateManager.SummaryBars.Clear();
                var bar = new SoldeLin.Entity.Controls.SummaryBarUserControl { DataSource = summary };
                UpdateManager.SummaryBars.Add(bar);
                desktop.Display(summary);

                var display = Reach.Field<AgencyRecordDisplayControl>(desktop, "agencyRecordDisplayControl1");
                string html = Reach.Field<HtmlControl>(display, "htmlDisplayControl1").DocumentText;
                Assert.Contains("First Prairie Bank", html);
                Assert.Contains("email:losspayee@firstprairie.example", html);
                Assert.Contains("<td><div class=\"tag\">Mortgagee</div></td>", html);
                // The map menu is expected to hold eight items.
                Assert.Equal(8, Reach.Field<DevExpress.XtraBars.PopupMenu>(desktop, "mapMenu").ItemLinks.Count);
                UpdateManager.SummaryBars.Remove(bar);
            }
        }

        [Fact]
        public void A_map_address_goes_to_the_contact_and_directions_start_at_the_agency()
        {
            // Google receives the address percent-encoded as its query: spaces become %20 and the
            // comma %2C.
            Assert.Equal("https://www.google.com/maps/search/?api=1&query=1%20Bank%20Plaza%2C%20Springfield",
                MapMethods.BuildMapUrl(MapConstants.MappingDestination.Google, "1 Bank Plaza, Springfield", null));
            // Bing receives a route after rtp=: the third argument, the starting point, comes
            // first as adr., then ~adr. and the destination.
            Assert.Equal("https://www.bing.com/maps?rtp=adr.120%20Main%20Street~adr.1%20Bank%20Plaza",
                MapMethods.BuildMapUrl(MapConstants.MappingDestination.Bing, "1 Bank Plaza", "120 Main Street"));
            // The agency address is joined as street, city, then state and ZIP.
            Assert.Equal("120 Main Street, Springfield, IL 62701", Thin.GetAgencyAddress(SystemGlobals.User.DefaultAgencyUID.Value));
        }

        [Fact]
        public void The_contact_summary_shows_the_contact_and_its_customer_link_pops_the_customer_out()
        {
            using (var display = new ContactDisplayControl())
            {
                display.Display(RobertContact);
                // Closes the wait form before the HTML is read.
                UpdateManager.CloseWaitForm();
                string html = Reach.Field<HtmlControl>(display, "htmlDisplayControl1").DocumentText;
                // Entity links carry the record UID after an entity: scheme.
                Assert.Contains("entity:" + Robert + "\">Robert Miller</a>", html);

                var opened = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>();
                // HyperlinkActions takes the scheme and the value as separate arguments, as a
                // followed link supplies them.
                Reach.Call(display, "HyperlinkActions", "entity", Robert.ToString());
                var popOut = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>().Except(opened).Single();
                Assert.StartsWith("Robert Miller", popOut.Text);
                popOut.Close();
            }
        }

        [Fact]
        public void The_contact_summarys_phone_link_dials_through_the_phone_system_and_its_mobile_has_a_text_link()
        {
            using (var display = new ContactDisplayControl())
            {
                display.Display(RobertContact);
                UpdateManager.CloseWaitForm();
                string html = Reach.Field<HtmlControl>(display, "htmlDisplayControl1").DocumentText;
                // The mobile number is offered as an sms: link.
                Assert.Contains("href=\"sms:(217) 555-0112\"", html);

                // The display's browser splits a followed link's address at its colons: code, then number.
                string[] link = new Uri(Regex.Match(html, "href=\"(ringout:[^\"]+)\"").Groups[1].Value).AbsoluteUri.Split(':');
                NoteEditForm note = NotesTests.OpenNote(() => { Reach.Call(display, "HyperlinkActions", link.First(), link.Last()); return true; });
                // The note opened by dialing carries the contact's customer as its call entity.
                Assert.Equal(Robert, ((NoteHeader)note.Entity).CallData.EntityUID);
                using (DialogCloser.MessageBoxes())
                {
                    note.Close();
                }
            }
        }

        [Fact]
        public void The_contact_summarys_text_link_opens_a_text_message_to_the_gateway_address_of_the_mobile()
        {
            // Saved so the finally block can restore the allowance for other tests.
            int textMax = SystemGlobals.TextMax;
            using (var display = new ContactDisplayControl())
            using (var lookup = new HttpListener())
            {
                // The carrier look-up is a paid outside service: its address is sent to a listener here, which answers from the number.
                var tcp = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system choose a free port; the TCP listener is stopped again so
                // the HTTP listener can bind that port.
                tcp.Start();
                int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
                lookup.Prefixes.Add("http://localhost:" + port + "/");
                lookup.Start();
                // Requests for the look-up service's address are created by LocalLookup instead,
                // pointed at the local port.
                WebRequest.RegisterPrefix("https://api.data24-7.com/", new LocalLookup { Port = port });
                // BeginGetContext is started once, so only one look-up request is answered.
                lookup.BeginGetContext(result =>
                {
                    // Called too when the listener closes unasked (the link reached no look-up): the test's asserts tell that.
                    if (!lookup.IsListening)
                        return;
                    HttpListenerContext call = lookup.EndGetContext(result);
                    // The reply echoes the p1 query value, the number, as its gateway address.
                    byte[] answer = Encoding.UTF8.GetBytes("<response><results><result><sms_address>" + call.Request.QueryString["p1"] + "@txt.example.com</sms_address></result></results></response>");
                    call.Response.OutputStream.Write(answer, 0, answer.Length);
                    // Closing the response completes the request so the caller gets its answer.
                    call.Response.Close();
                }, null);
                // The plan's monthly text allowance; the program itself sets none, so only a test's own call gives one.
                SystemGlobals.TextMax = int.MaxValue;
                try
                {
                    display.Display(RobertContact);
                    UpdateManager.CloseWaitForm();
                    string html = Reach.Field<HtmlControl>(display, "htmlDisplayControl1").DocumentText;
                    string[] link = new Uri(Regex.Match(html, "href=\"(sms:[^\"]+)\"").Groups[1].Value).AbsoluteUri.Split(':');
                    NoteEditForm note = NotesTests.OpenNote(() => { Reach.Call(display, "HyperlinkActions", link.First(), link.Last()); return true; });
                    // Single: the opened note holds exactly one note, typed SMS.
                    Note text = ((NoteHeader)note.Entity).Notes.Single();
                    Assert.Equal("SMS", text.NoteType);
                    // The send-to address is the mobile number with the listener's gateway domain
                    // appended.
                    Assert.Equal("2175550112@txt.example.com", text.Email.SendTo);
                    using (DialogCloser.MessageBoxes())
                    {
                        note.Close();
                    }
                }
                finally
                {
                    // Restores the allowance even when an assert fails.
                    SystemGlobals.TextMax = textMax;
                }
            }
        }

        private class LocalLookup : IWebRequestCreate
        {
            public int Port { get; set; }

            /// <summary>
            /// Only the query string of the requested URI is kept; the host and path go to the
            /// local listener instead.
            /// </summary>
            public WebRequest Create(Uri uri) => WebRequest.CreateDefault(new Uri("http://localhost:" + Port + "/" + uri.Query));
        }

        [Fact]
        public void A_contact_is_made_in_the_contact_window_refused_without_a_last_name_and_edited_on_reopening()
        {
            var before = UpdateManager.FMC.GetFormsOfType<ContactEditForm>();
            // NewContact returns the UID the contact will have once saved; forms open before the
            // call are excluded to find its window.
            Guid uid = SoldeLin.Contacts.Classes.FormManager.NewContact(Bank, null);
            ContactEditForm form = UpdateManager.FMC.GetFormsOfType<ContactEditForm>().Except(before).Single();
            Reach.Field<TextEdit>(form, "firstNameTextEdit").EditValue = "Nora";
            // Without a last name the save is refused: the form stays open and nothing is stored.
            Reach.Call(form, "SaveClick", null, null);
            Assert.False(form.IsDisposed);
            Assert.Null(Thin.GetContact(uid));

            Reach.Field<TextEdit>(form, "lastNameTextEdit").EditValue = "Quill";
            Reach.Call(form, "SaveClick", null, null);
            // A successful save disposes the form.
            Assert.True(form.IsDisposed);

            // Reopening by UID loads the saved first name into the form.
            SoldeLin.Contacts.Classes.FormManager.EditContact(uid, null);
            form = UpdateManager.FMC.GetFormsOfType<ContactEditForm>().Except(before).Single();
            Assert.Equal("Nora", Reach.Field<TextEdit>(form, "firstNameTextEdit").EditValue);
            Reach.Field<TextEdit>(form, "mobilePhoneTextEdit").EditValue = "(217) 555-0177";
            Reach.Call(form, "SaveClick", null, null);
            Assert.True(form.IsDisposed);
            Assert.Equal("(217) 555-0177", Thin.GetContact(uid).MobilePhoneNumber);
        }

        [Fact]
        public void A_new_driver_or_contact_on_a_seeded_customer_leaves_its_primary_contact()
        {
            // Seeded customer IDs used only in this test.
            var castillo = Guid.Parse("9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e03");
            var dunn = Guid.Parse("9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e04");
            var before = UpdateManager.FMC.GetFormsOfType<ContactEditForm>();
            SoldeLin.Contacts.Classes.FormManager.NewDriver(castillo, null);
            SoldeLin.Contacts.Classes.FormManager.NewContact(dunn, null);
            // Copied with ToList before the loop, as each save closes its form.
            foreach (ContactEditForm form in UpdateManager.FMC.GetFormsOfType<ContactEditForm>().Except(before).ToList())
            {
                Reach.Field<TextEdit>(form, "firstNameTextEdit").EditValue = "Lucia";
                Reach.Field<TextEdit>(form, "lastNameTextEdit").EditValue = "Castillo";
                Reach.Call(form, "SaveClick", null, null);
            }

            // The new driver did not replace the customer's primary contact; its first name is
            // still the seeded one.
            Assert.Equal("Maria", Thin.GetCustomer(castillo).PrimaryContact.FirstName);
            // The new contact did not replace the second customer's seeded primary contact.
            Assert.Equal(Guid.Parse("c2000000-0000-4000-8000-000000000022"), Thin.GetEntitySummary(dunn).PrimaryContactUID);
        }

        [Fact]
        public void A_new_location_from_the_vehicle_window_is_saved_and_becomes_the_vehicles_location()
        {
            using (var policyForm = new PolicyEditForm())
            using (var form = new VehicleEditForm())
            {
                // Opens a seeded policy, whose term the new vehicle is created in.
                policyForm.Edit(Guid.Parse("d1000000-0000-4000-8000-000000000001"));
                form.New(policyForm.PolicyEditPresenter.Transaction.PolicyTerm, null, "5VEH");
                using (DialogCloser.MessageBoxes())
                using (new DialogCloser(f => f is AddressEditForm, f =>
                {
                    // Fills the address dialog: type GARG, then street, city, state and ZIP given
                    // as name=value pairs split at '='.
                    Reach.Field<LookUpEdit>(f, "typeLookUpEdit").EditValue = "GARG";
                    foreach (var field in new[] { "street1TextEdit=88 Oak Ave", "cityTextEdit=Springfield", "stateTextEdit=IL", "zipTextEdit=62704" })
                        Reach.Field<TextEdit>(f, field.Split('=')[0]).EditValue = field.Split('=')[1];
                    Reach.Call(f, "SaveClick", null, null);
                    // If the save handler left the dialog open, it is closed so NewLocation can
                    // return.
                    if (f.DialogResult == DialogResult.None)
                        f.Close();
                }))
                {
                    // NewLocation raises the address dialog that the closer above fills and saves.
                    Reach.Call(form, "NewLocation");
                }

                // The saved address becomes the vehicle risk's location and is shown in the
                // location editor as one line.
                Guid? location = ((Entities.Risks.Risk)form.Presenter.Entity).LocationUID;
                Assert.Equal("GARG", Thin.GetAddress(location.Value).AddressType);
                Assert.Equal("88 Oak Ave, Springfield, IL 62704", Reach.Field<LookUpEdit>(form, "locationLookUpEdit").Text);
            }
        }

        [Fact]
        public void The_activity_list_shows_the_records_activities_newest_first()
        {
            // Two activities 10 ms apart, so their times differ and the second sorts first.
            Thin.AddActivity(Daniel, SystemGlobals.User.UID, "CUST", "DETPR", Daniel);
            Thread.Sleep(10);
            Thin.AddActivity(Daniel, SystemGlobals.User.UID, "LTTR", "PRINT", Daniel, null, "Welcome letter");

            using (var desktop = new ActivityDesktopControl())
            {
                desktop.Display(Daniel);
                var rows = (List<ActivitiesView>)Reach.Field<ActivityGridControl>(desktop, "activityGridControl1").DataSource;
                // Newest first: PRINT ahead of DETPR.
                Assert.Equal(new[] { "PRINT", "DETPR" }, rows.Take(2).Select(a => a.ActivityCode));
                Assert.Equal("Daniel Ortiz", rows[0].EntityDisplayName);
            }
        }

        [Fact]
        public void Making_a_customer_inactive_dates_it_and_making_it_active_again_clears_the_date()
        {
            Customer customer = Thin.GetCustomer(Robert);
            // Change events are switched on before Active changes: setting it false stamps today's
            // date, and setting it true clears both the date and the reason, with no save.
            customer.EnableChangeEvents();
            customer.Active = false;
            Assert.Equal(DateTime.Today, customer.InactiveDate);
            customer.InactiveReason = "Moved away";
            customer.Active = true;
            Assert.Null(customer.InactiveDate);
            Assert.Null(customer.InactiveReason);
        }
    }
}
