/*
 * Drives the call center from a simulated incoming call to the note it opens. Ring sends a
 * CallData on the CC channel and polls until the message service lists it. TakeCall then opens the
 * lines window, finds the row for that line, and takes the call through NotesTests.OpenNote, which
 * yields the note form. Each test uses its own line number so entries in the shared current-call
 * list stay apart. The tests check the note header, the call history, the pop-out from the main
 * window's history, and a transfer to another user.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Entities;
using Entities.CallCenter.Classes;
using SoldeLin.CallCenter.Controls;
using SoldeLin.CallCenter.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.Notes.Forms;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    public class CallCenterTests
    {
        public CallCenterTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// A call comes in on a line, as the phone system reports it on the message service.
        /// </summary>
        private static CallData Ring(int lineNumber)
        {
            // The caller is tied to the seeded entity from NotesTests, which the later asserts
            // compare against.
            var call = new CallData { UID = Guid.NewGuid(), LineNumber = lineNumber, PhoneNumber = "2175550111", CallerName = "Robert Miller", EntityUID = NotesTests.Robert,
                CallPoint = CallPoint.Inbound, CallDirection = CallDirection.Inbound };
            // Sent on the CC channel with a fresh sender ID, as the phone system's report would
            // be.
            Globals.MessageSwitchboard.SendMessage("CC", call, Guid.NewGuid());
            var wait = Stopwatch.StartNew();
            // Polls every 50 ms for up to 5000 ms, pumping UI events meanwhile; on timeout the
            // call is still returned and the row lookup in TakeCall fails.
            while (!Globals.MessageSwitchboard.GetCurrentCalls().Any(c => c.UID == call.UID) && wait.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return call;
        }

        private static NoteEditForm TakeCall(int lineNumber, out CallCenterLineDataRepeaterItem line)
        {
            Ring(lineNumber);
            var lines = new CallCenterLinesForm();
            lines.Show();
            // Assigned to a local as well as the out parameter, because a lambda cannot capture an
            // out parameter.
            CallCenterLineDataRepeaterItem item = line = Reach.Field<CustomControls.DataRepeaterContainer>(lines, "callCenterLinesDataRepeaterContainer").Items
                .Cast<CallCenterLineDataRepeaterItem>().Single(i => i.CallData.LineNumber == lineNumber);
            // The action takes the call and returns true; OpenNote hands back the note form that
            // results.
            return NotesTests.OpenNote(() =>
            {
                item.TakeCall();
                return true;
            });
        }

        [Fact]
        public void The_lines_window_lists_an_incoming_call_and_taking_it_opens_a_call_center_note()
        {
            // The discard drops the line row, which this test does not need.
            NoteEditForm form = TakeCall(31, out _);

            var header = (NoteHeader)form.Entity;
            // A call center note is typed CC, and its description is built from the caller's name.
            Assert.Equal("CC", header.Notes[0].NoteType);
            Assert.Equal(31, header.CallData.LineNumber);
            Assert.Equal(SystemGlobals.User.UID, header.CallData.UserUID);
            Assert.Equal(NotesTests.Robert, header.EntityUID);
            Assert.Equal("Call from Robert Miller", header.Description);
            // Message boxes raised while the note closes are handled inside this DialogCloser
            // scope.
            using (DialogCloser.MessageBoxes())
            {
                form.Close();
            }
        }

        [Fact]
        public void A_saved_call_note_is_in_the_entitys_call_history()
        {
            NoteEditForm form = TakeCall(32, out _);
            var header = (NoteHeader)form.Entity;
            form.RTFControl.Text = "Wants to add a driver.";
            // Saved before the history form is built so the history can list it.
            form.Presenter.Save();

            var history = new CallHistoryForm();
            history.Initialize(NotesTests.Robert, true);
            // The history grid's DataSource is read as a list of note header views; the saved call
            // is matched by UID and caller name.
            var calls = (System.Collections.Generic.List<NoteHeadersView>)Reach.Field<CallHistoryViewControl>(history, "callHistoryViewControl1").DataSource;
            Assert.Contains(calls, c => c.UID == header.UID && c.Text.Contains("Robert Miller"));
            history.Dispose();
        }

        [Fact]
        public void Ctrl_double_click_in_the_main_windows_call_history_pops_out_the_callers_record()
        {
            // Pop-outs already open are removed later with Except, leaving only the one this test
            // opens.
            var opened = UpdateManager.FMC.GetFormsOfType<SoldeLin.Entity.Forms.EntityPopoutForm>();
            var menu = (ToolStripMenuItem)Reach.Field<MenuStrip>(TestSession.MainForm, "mainMenuStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Call &Center");
            // When the history form appears, the closer invokes its pop-out handler with the
            // caller's entity, as a Ctrl double click would, and then closes it.
            using (DialogCloser.MessageBoxes())
            using (new DialogCloser(f => f is CallHistoryForm, f =>
            {
                // What a double click with the Ctrl key calls for the row's entity.
                Reach.Field<CallHistoryViewControl>(f, "callHistoryViewControl1").PopOutEntity?.Invoke(NotesTests.Robert);
                f.Close();
            }))
            {
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Call &History").PerformClick();
            }

            // Single: exactly one new pop-out, which must show the caller's entity.
            var popOut = UpdateManager.FMC.GetFormsOfType<SoldeLin.Entity.Forms.EntityPopoutForm>().Except(opened).Single();
            Assert.Equal(NotesTests.Robert, popOut.EntityUID);
            popOut.Close();
        }

        [Fact]
        public void Transferring_a_call_hands_it_to_the_chosen_user_and_the_line_shows_who_holds_it()
        {
            NoteEditForm form = TakeCall(33, out CallCenterLineDataRepeaterItem line);
            var header = (NoteHeader)form.Entity;
            // The row label naming who holds the call; before the transfer it shows the current
            // user.
            Control holder = Reach.Field<Control>(line, "customLabel2");
            Assert.Equal(SystemGlobals.User.DisplayName, holder.Text);

            // The transfer dialog is answered by selecting the target user in its list and running
            // its OK handler; the note's bar button opens it.
            using (DialogCloser.MessageBoxes())
            using (new DialogCloser(f => f is TransferCallForm, f =>
            {
                var users = Reach.Field<ListBox>(f, "usersListBox");
                users.SelectedItem = users.Items.Cast<UsersView>().Single(u => u.DisplayName == "Jane Carter");
                Reach.Call(f, "okCancelControl1_OkClick", null, null);
            }))
            {
                Reach.Call(form, "barButtonItem2_ItemClick", null, null);
            }

            // The note's call data is flagged as transferred at once, and the row label names the
            // new holder.
            Assert.True(header.CallData.Transferred);
            Assert.Equal("Jane Carter", holder.Text);
            var wait = Stopwatch.StartNew();
            while (!Globals.MessageSwitchboard.GetCurrentCalls().Any(c => c.LineNumber == 33 && c.Transferred) && wait.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
            Assert.Equal("Jane Carter", Globals.MessageSwitchboard.GetCurrentCalls().Single(c => c.LineNumber == 33).UserName);
            // The transferring user's note form is no longer visible.
            Assert.False(form.Visible);
        }
    }
}
