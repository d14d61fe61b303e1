/*
 * Exercises the customer and agency pop-out windows, the entity merge and the entity picker
 * through the form manager. Dialogs these calls open are driven from inside with DialogCloser, and
 * results are read back through the service proxies. Each pop-out test records the pop-outs
 * already open and takes the difference afterwards, so forms left by other tests are not counted
 * as its own.
 */
using System;
using System.Linq;
using Entities;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Controls;
using SoldeLin.Entity.Forms;
using SystemShared;
using Xunit;
using EntityFormManager = SoldeLin.Entity.Classes.FormManager;

namespace SoldeLin.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// Seeded customer that the picker test expects to show as "Susan Miller"; it is the merge
        /// destination in both merge tests.
        /// </summary>
        private static readonly Guid Susan = Guid.Parse("c1000000-0000-4000-8000-000000000002");

        /// <summary>
        /// xUnit builds a new instance for every test, so the session is started once before each
        /// test.
        /// </summary>
        public EntityTests()
        {
            TestSession.Start();
        }

        [Fact]
        public void At_most_three_customer_pop_outs_open_and_closing_one_frees_a_place()
        {
            // Pop-outs open before the test; subtracting them below leaves this test's own, and
            // the test expects Robert's first pop-out to come first.
            var opened = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>();
            Assert.True(EntityFormManager.DisplayCustomerPopOut(NotesTests.Robert));
            Assert.True(EntityFormManager.DisplayCustomerPopOut(Susan));
            // Opening Robert a second time still succeeds and takes the third place, so the limit
            // counts windows, not distinct customers.
            Assert.True(EntityFormManager.DisplayCustomerPopOut(NotesTests.Robert));
            var popOuts = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>().Except(opened).ToList();
            Assert.Equal("Robert Miller - Pop Out", popOuts[0].Text);

            // The fourth request is refused; any message box raised by the refusal is closed while
            // this block runs.
            using (DialogCloser.MessageBoxes())
            {
                Assert.False(EntityFormManager.DisplayCustomerPopOut(Susan));
            }

            // After one of the three closes, the global count is expected to be 2. The remaining
            // pop-outs are closed so the test leaves none open.
            popOuts[0].Close();
            Assert.Equal(2, Globals.EntityPopoutFormsCount);
            foreach (EntityPopoutForm form in popOuts.Skip(1))
            {
                form.Close();
            }
        }

        [Fact]
        public void An_agency_record_pops_out_with_its_pane()
        {
            var opened = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>();
            // Seeded agency record; its pop-out is titled with the record's name and department
            // and holds exactly one agency record pane.
            Assert.True(EntityFormManager.DisplayAgencyRecordPopOut(Guid.Parse("a1000000-0000-4000-8000-000000000001")));

            EntityPopoutForm popOut = UpdateManager.FMC.GetFormsOfType<EntityPopoutForm>().Except(opened).Single();
            Assert.Equal("First Prairie Bank - Loss Payee Dept. - Pop Out", popOut.Text);
            Assert.Single(popOut.Controls.OfType<SoldeLin.AgencyRecords.Controls.AgencyRecordPaneControl>());
            popOut.Close();
        }

        [Fact]
        public void Merging_moves_the_sources_notes_to_the_picked_customer_and_removes_the_source()
        {
            // Creates a throwaway customer in the user's first agency, with a unique name. It then
            // attaches a note, a merged letter and a merge action to it, so the merge has one
            // record of each kind to move.
            Customer source = ProxyManager.ThinDataServiceProxy.NewCustomer();
            source.DisplayName = "Merge Source " + Guid.NewGuid().ToString("N");
            source.AgencyUID = SystemGlobals.User.Agencies[0].UID;
            ProxyManager.ThinDataServiceProxy.SaveCustomer(source, SystemGlobals.User.UID, false);
            NoteHeader note = ProxyManager.ThinDataServiceProxy.NewNote(source.UID);
            note.Description = "Before the merge";
            ProxyManager.ThinDataServiceProxy.SaveNote(note, SystemGlobals.User.UID);
            var letter = new Entities.Merge.MergedLetter { UID = Guid.NewGuid(), EntityUID = source.UID, DisplayName = "Welcome" };
            ProxyManager.ReportingServiceProxy.SaveMergedLetter(letter, false);
            var action = new Entities.Merge.MergeAction { UID = Guid.NewGuid(), EntityUID = source.UID, MergeActionSection = "EMAIL" };
            ProxyManager.ReportingServiceProxy.SaveMergeAction(action, SystemGlobals.User.UID, false);

            Guid destination;
            // While MergeEntities shows the merge form, this handler selects Susan in the form's
            // picker and invokes its OK handler to confirm the merge.
            using (new DialogCloser(f => f is EntityMergeForm, f =>
            {
                var picker = Reach.Field<EntityFilterSelectionControl>(f, "entityFilterSelectionControl1");
                picker.SetByUID(Susan);
                Reach.Call(f, "entityFilterSelectionControl1_OKClick", null, EventArgs.Empty);
            }))
            {
                destination = EntityFormManager.MergeEntities(EntityMergeForm.MergeMode.Customer, source.UID);
            }

            // The merge returns the picked customer, points the note, letter and action at it and
            // deletes the source entity; the merge action is read straight from its database
            // table.
            Assert.Equal(Susan, destination);
            Assert.Equal(Susan, ProxyManager.ThinDataServiceProxy.GetNoteHeader(note.UID).EntityUID);
            Assert.Null(ProxyManager.ThinDataServiceProxy.GetMainEntity(source.UID));
            Assert.Equal(Susan, ProxyManager.ReportingServiceProxy.GetMergedLetter(letter.UID).EntityUID);
            Assert.Equal(Susan, MergeTests.Db.QueryOne<Entities.Merge.MergeAction>("SELECT * FROM MergeAction WHERE UID = @p0", action.UID).EntityUID);
        }

        [Fact]
        public void Merge_into_with_no_customer_listed_merges_nothing()
        {
            Customer source = ProxyManager.ThinDataServiceProxy.NewCustomer();
            source.DisplayName = "Merge Source " + Guid.NewGuid().ToString("N");
            source.AgencyUID = SystemGlobals.User.Agencies[0].UID;
            ProxyManager.ThinDataServiceProxy.SaveCustomer(source, SystemGlobals.User.UID, false);
            Guid destination;
            // Message boxes are closed in case the empty pick raises one. The form handler closes
            // the merge form itself after OK, so the dialog ends even if OK leaves it open.
            using (DialogCloser.MessageBoxes())
            using (new DialogCloser(f => f is EntityMergeForm, f =>
            {
                var picker = Reach.Field<EntityFilterSelectionControl>(f, "entityFilterSelectionControl1");
                picker.SetByUID(Susan);
                // Searching for a name no customer has empties the list, so the earlier pick of
                // Susan is expected not to count when OK is pressed.
                picker.Seach("no such customer");
                Reach.Call(f, "entityFilterSelectionControl1_OKClick", null, EventArgs.Empty);
                f.Close();
            }))
            {
                destination = EntityFormManager.MergeEntities(EntityMergeForm.MergeMode.Customer, source.UID);
            }

            // With nothing merged, the manager returns Guid.Empty and the source customer still
            // exists.
            Assert.Equal(Guid.Empty, destination);
            Assert.NotNull(ProxyManager.ThinDataServiceProxy.GetMainEntity(source.UID));
        }

        [Fact]
        public void The_entity_picker_shows_customers_and_picks_one_by_its_UID()
        {
            using (var picker = new EntityFilterSelectionControl())
            {
                // An empty search string loads the customer search views, and AssignDataSource is
                // expected to answer "C", the same entity type code the file center tests use for
                // customers.
                Assert.Equal("C", picker.AssignDataSource(ProxyManager.ThinDataServiceProxy.GetCustomerSearchViews(string.Empty)));
                picker.SetByUID(Susan);

                Assert.Equal(Susan, picker.SelectedUID);
                Assert.Equal("Susan Miller", picker.SelectedDisplayName);
            }
        }
    }
}
