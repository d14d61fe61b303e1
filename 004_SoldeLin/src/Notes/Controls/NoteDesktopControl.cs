/*
 * Lists an entity's note threads in a grid and shows the selected thread's notes in a side panel,
 * with toolbar buttons that open forms to add a note, task or e-mail, or to append to or edit the
 * selected thread. Display has to be called first: it stores the entity and loads the grid, and
 * until then EntityUID is Guid.Empty. Every form opened here gets RefreshNotes as its callback,
 * and the same method is hooked to the UpdateManager task and note events, so either path reloads
 * the grid and re-shows the selection.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Constants;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Notes.Classes;

namespace SoldeLin.Notes.Controls
{
    /// <summary>
    /// The notes tab of an entity: its note threads, newest first, with the selected thread's
    /// notes beside them, and the buttons that start, append to or open a thread.
    /// </summary>
    public class NoteDesktopControl : BaseDesktopControl
    {
        private readonly NoteHeadersGridControl _grid;
        private readonly NoteDisplayControl _display;

        public NoteDesktopControl()
        {
            _grid = new NoteHeadersGridControl { Dock = DockStyle.Fill };
            // Docked right at a fixed 320 pixels, so the grid takes whatever width is left.
            _display = new NoteDisplayControl { Dock = DockStyle.Right, Width = 320 };
            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            AddButton(toolbar, "New Note", () => FormManager.NewNote(EntityUID, RefreshNotes));
            AddButton(toolbar, "New Task", () => FormManager.NewTask(EntityUID, RefreshNotes));
            AddButton(toolbar, "New E-mail", () => FormManager.NewEmail(EntityUID, null, null, RefreshNotes));
            // Append and Edit act only when a thread is selected, because SelectedDo ignores the
            // click otherwise.
            AddButton(toolbar, "Append", () => SelectedDo(uid => FormManager.AppendNote(uid, RefreshNotes)));
            AddButton(toolbar, "Edit", () => SelectedDo(uid => FormManager.EditNote(uid, RefreshNotes)));
            Controls.Add(_grid);
            Controls.Add(_display);
            Controls.Add(toolbar);
            // Filled last, below the base desktop's bars.
            _grid.BringToFront();
            // Moving the grid's selection re-renders the side panel, and a double-click does the
            // same as the Append button.
            _grid.CurrentChanged += (s, e) => ShowSelected();
            _grid.GridDoubleClicked += (s, e) => SelectedDo(uid => FormManager.AppendNote(uid, RefreshNotes));
            // Tasks and notes saved elsewhere (the main window's New Task, other users) list here too.
            UpdateManager.TaskUpdated += RefreshNotes;
            UpdateManager.NoteUpdated += RefreshNotes;
            // UpdateManager's events are static, so without this unhooking they would keep a
            // disposed control alive and keep refreshing it.
            Disposed += (s, e) =>
            {
                UpdateManager.TaskUpdated -= RefreshNotes;
                UpdateManager.NoteUpdated -= RefreshNotes;
            };
        }

        public Guid EntityUID { get; private set; }

        public string EntityType { get; private set; }

        public NoteSection Section { get; private set; }

        /// <summary>
        /// The entity is stored before loading because RefreshNotes reads EntityUID.
        /// </summary>
        public void Display(Guid entityUID, string entityType, NoteSection section)
        {
            EntityUID = entityUID;
            EntityType = entityType;
            Section = section;
            RefreshNotes();
        }

        /// <summary>
        /// The ignored optional argument gives this method the one-argument shape the update events
        /// and form callbacks need. It reloads the headers for EntityUID and then shows whichever
        /// row the grid now selects.
        /// </summary>
        public void RefreshNotes(object value = null)
        {
            _grid.DataSource = ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(EntityUID);
            ShowSelected();
        }

        /// <summary>
        /// With no selection (Guid.Empty) the panel is blanked. Otherwise the panel loads that
        /// thread by its UID, including its newest note.
        /// </summary>
        private void ShowSelected()
        {
            Guid uid = _grid.SelectedUID();
            if (uid == Guid.Empty)
            {
                _display.Display(string.Empty);
            }
            else
            {
                _display.Display(NoteLevel.Default, uid, true);
            }
        }

        /// <summary>
        /// The action's bool result is discarded, because refreshing is left to the RefreshNotes
        /// callback passed along with it.
        /// </summary>
        private void SelectedDo(Func<Guid, bool> action)
        {
            Guid uid = _grid.SelectedUID();
            if (uid != Guid.Empty)
            {
                action(uid);
            }
        }

        private static void AddButton(FlowLayoutPanel toolbar, string caption, Action click)
        {
            var button = new Button { Text = caption, AutoSize = true };
            button.Click += (s, e) => click();
            toolbar.Controls.Add(button);
        }

        /// <summary>
        /// The entity's note threads.
        /// </summary>
        private class NoteHeadersGridControl : BaseGridControl
        {
            public NoteHeadersGridControl()
            {
                // These five fields are added as visible columns in this order, and their names
                // have to match the properties of the header views bound to the grid.
                foreach (string field in new[] { "EntryStamp", "Description", "NoteType", "EnteredBy", "HasTask" })
                {
                    gridView.Columns.AddField(field).Visible = true;
                }
            }
        }
    }
}
