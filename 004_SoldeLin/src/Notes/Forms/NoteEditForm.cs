/*
 * Edits one note header and its first note. Entry points such as New, NewTask, NewEmail, Edit and
 * Append each pass straight to a NoteEditPresenter built with this form, so the form works as the
 * presenter's INoteEditView. The Set*Binding and Set*Display members keep the tab pages, toolbar
 * glyphs, captions and the RTF editor's section list (TASK, EMAIL, TXT/SMS, CC) in step with
 * NotePresenter.NoteHeader and its first Note. Each display change ends in UpdateTabVisibility and
 * ResizeTab, which show or hide the tab group and set the form height. On closing, _edit,
 * _forcePrompt and NotePresenter.Saved decide whether the user is asked to confirm or the close is
 * blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using SoldeLin.Notes.Classes;
using SoldeLin.Notes.Interfaces;
using SoldeLin.Notes.Controls;
using Entities.Constants;
using Entities.CallCenter.Classes;
using SoldeLin.Core.Shared;
using Proxies;
using SoldeLin.DataManager;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit;
using DevExpress.XtraEditors;
using Common;
using ActionsShared;
using DevExpress.XtraBars;
using Outlook = Microsoft.Office.Interop.Outlook;
using SoldeLin.Email.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using MimeKit;
using SoldeLin.Tasks.Controls;
using AdminLib.System.Shared.Data;
using ReportEntities;
using IMSLib;
using SoldeLin.Links.Forms;
using SoldeLin.Shared;
using LinkToMyAgent.Classes;
using SoldeLin.CallCenter.Controls;
using SoldeLin.CallCenter.Forms;

namespace SoldeLin.Notes.Forms
{
    public partial class NoteEditForm : BaseEditForm, INoteEditView
    {
        #region Fields

        /// <summary>
        /// Only Edit sets this to true. While it is true, closing an unsaved note skips the "A note
        /// has been started" confirmation.
        /// </summary>
        private bool _edit;                                  // whether or not we are editing an existing note
        /// <summary>
        /// Only New(Note, bool) sets this. When true, the form cannot close until
        /// NotePresenter.Saved is true, and the ordinary cancel confirmation is skipped.
        /// </summary>
        private bool _forcePrompt;
        /// <summary>
        /// Every ItemLinkForm opened from the Attach Items button is kept here, so that Dispose in
        /// the designer part can dispose each one when the form is torn down.
        /// </summary>
        private List<ItemLinkForm> _linkForms;

        #endregion

        #region Properties

        /// <summary>
        /// Presenter is assigned only when the form is not designer hosted. Outside the designer,
        /// every member that reads NotePresenter expects this cast to give a non-null presenter.
        /// </summary>
        private NoteEditPresenter NotePresenter
        {
            get { return Presenter as NoteEditPresenter; }
        }

        public NoteRTFEditControl RTFControl
        {
            get { return noteRTFEditControl1;}
        }

        public EmailEditControl EmailEditControl
        {
            get { return emailEditControl1; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use the child controls it
        /// creates. A presenter is only created at run time, so a designer-hosted instance never
        /// has one.
        /// </summary>
        public NoteEditForm(bool allowEmail = true)
        {
            InitializeComponent();

            // Tabbing out of the task or email editor lands in the note body. SetEmailDisplay
            // later points the task editor at the email editor when the note is an email.
            taskEditControl1.TabToNext = noteRTFEditControl1;
            emailEditControl1.TabToNext = noteRTFEditControl1;

            // The list is created here so that the loop over _linkForms in Dispose always has a
            // list to walk.
            _linkForms = new List<ItemLinkForm>();

            if (!allowEmail)
            {
                HideEmailButton();
            }

            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new NoteEditPresenter(this);
                // InUse stays true until FMCForm_FormClosing lets a close go through and clears
                // it.
                NotePresenter.InUse = true;
                // This is only the starting size. ResizeTab overwrites Height whenever the tab
                // visibility or the selected page changes.
                Size = new System.Drawing.Size(600, 550);
                RTFControl.ParentPresenter = NotePresenter;

                SetupGlyphs();
            }

            this.noteHeaderEditControl1.ShowUseTemp(false);
        }

        #endregion

        #region INoteEditView Implementation

        public void SetTags(TrackableCollection<Tag> tags)
        {
            this.noteHeaderEditControl1.SetTags(tags);
        }

        /// <summary>
        /// This runs at run time only. SetTaskDisplay and SetEmailDisplay later swap the task and
        /// email images for the MarkedAsTask and MarkedAsEmail glyphs while those flags are set.
        /// </summary>
        private void SetupGlyphs()
        {
            this.historyButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.History;
            this.emailBarLargeButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Email;
            this.taskBarLargeButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Task;
            this.appendCallButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Add;
            this.transferCallButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.TransferCall;
            this.callHistoryButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.CallHistory;
            this.linkButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.LinkFile;
        }

        public override bool ValidateData()
        {
            // This is null when the header has no notes. The email check below tests Notes.Any()
            // first, so selectedNote is only read when a note exists.
            Note selectedNote = NotePresenter.NoteHeader.Notes.FirstOrDefault();

            // Header and body validation always run and are stored before the checks below, so
            // both controls show their own errors even when an earlier part fails.
            bool noteHeaderValid = noteHeaderEditControl1.ValidateData();
            bool noteValid = noteRTFEditControl1.ValidateData();

            // The task editor is only validated when the header carries a task. Otherwise the ||
            // returns true without calling it.
            bool taskValid = !NotePresenter.NoteHeader.HasTask || taskEditControl1.ValidateData();
            // For example, a note with HasEmail true and NoteType "SMS" skips the email editor
            // entirely, because text messages never show that page.
            bool emailValid = (!NotePresenter.NoteHeader.Notes.Any() || !selectedNote.HasEmail || selectedNote.NoteType == "SMS") || emailEditControl1.ValidateData();
            // Attachments are only checked when the header holds at least one FileHeader.
            bool attachmentValid = (!NotePresenter.NoteHeader.FileHeaders.Any() || emailAttachmentsGridControl1.ValidateData());

            // Call center validity counts toward the result, but the focus chain below never moves
            // to that page.
            bool callCenterValid = !NotePresenter.NoteHeader.HasCallData || callDataEditControl1.ValidateData();

            // Set focus for whichever tab is invalid
            if (!noteHeaderValid)
            {
                noteHeaderEditControl1.Focus();
            }
            else if (!attachmentValid)
            {
                tabbedControlGroup1.SelectedTabPage = emailAttachmentsControlGroup;
                emailAttachmentsGridControl1.Focus();
            }
            else if(!taskValid)
            {
                tabbedControlGroup1.SelectedTabPage = taskControlGroup;
                taskEditControl1.Focus();
            }
            else if (!emailValid)
            {
                tabbedControlGroup1.SelectedTabPage = emailControlGroup;
                emailEditControl1.Focus();
            }
            else if (!noteValid)
            {
                noteRTFEditControl1.Focus();
            }

            // Focus went to the first failing part in the order header, attachments, task, email,
            // body. The result is false if any part failed, including the call center data.
            return (noteHeaderValid && noteValid && taskValid && emailValid && attachmentValid && callCenterValid);
        }

        public override void SetBindings()
        {
            NoteHeader header = NotePresenter.NoteHeader;

            // The RTF editor is bound to the first note only. With no notes it receives null.
            noteHeaderEditControl1.DataSource = header;
            noteRTFEditControl1.DataSource = header.Notes.FirstOrDefault();

            SetTaskBinding();
        }

        /// <summary>
        /// Sets task edit control data source
        /// </summary>
        public void SetTaskBinding()
        {
            // This binds only once. Later calls keep the first Task object, even if
            // NoteHeader.Task has been replaced since.
            if (taskEditControl1.DataSource == null)
            {
                taskEditControl1.DataSource = NotePresenter.NoteHeader.Task;
            }
        }

        /// <summary>
        /// Sets email edit control data source
        /// </summary>
        public void SetEmailBinding()
        {
            if (emailEditControl1.DataSource == null)
            {
                // This binds only once, like SetTaskBinding. It needs at least one note, because
                // FirstOrDefault() is dereferenced directly.
                emailEditControl1.DataSource = NotePresenter.NoteHeader.Notes.FirstOrDefault().Email;
            }
        }

        /// <summary>
        /// Sets the call center edit control data source
        /// </summary>
        public void SetCallCenterBinding()
        {
            // Unlike the task and email bindings, this rebinds on every call. A null CallData
            // hides all call center UI through SetCallCenterDisplay(false).
            this.callDataEditControl1.DataSource = NotePresenter.NoteHeader.CallData;
            SetCallCenterDisplay(NotePresenter.NoteHeader.CallData != null);
        }

        /// <summary>
        /// Disables the note
        /// </summary>
        public void DisableNote()
        {
            // This disables only the group holding the RTF editor. The header, the tabs and the
            // toolbar stay usable.
            noteLayoutControlGroup.Enabled = false;
        }

        /// <summary>
        /// Hide the History button
        /// </summary>
        public void HideHistoryButton()
        {
            historyButtonItem.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Hide the Email button
        /// </summary>
        public void HideEmailButton()
        {
            emailBarLargeButtonItem.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Shows or hides the task controls/notes based on the task marker
        /// </summary>
        public void SetTaskDisplay()
        {
            // The task page is shown or hidden straight from HasTask. Turning the task off
            // therefore also removes its tab.
            this.taskControlGroup.Visibility = NotePresenter.NoteHeader.HasTask ? LayoutVisibility.Always : LayoutVisibility.Never;
            this.taskBarLargeButtonItem.ImageOptions.Image = NotePresenter.NoteHeader.HasTask ? IMSGlyphs.GlyphManager.MarkedAsTask : IMSGlyphs.GlyphManager.Task;

            // Set focused group
            if (NotePresenter.NoteHeader.HasTask)
            {
                // The task page is selected before UpdateTabVisibility, so ResizeTab sees it and
                // sets Height to 600 and the tab group height to 143.
                tabbedControlGroup1.SelectedTabPage = taskControlGroup;
            }

            // Update visibility of tabbed group
            UpdateTabVisibility();

            // Set checked state of taskBarLargeButtonItem
            this.taskBarLargeButtonItem.Down = NotePresenter.NoteHeader.HasTask;
            // Determine what sections to use for note RTF
            if(noteRTFEditControl1.Sections == null)
            {
                // Sections is null until the first display call. CreateSections is called here so
                // that the Contains checks below have a list to search.
                noteRTFEditControl1.CreateSections();
            }

            // Manage section for task
            if (NotePresenter.NoteHeader.HasTask && !noteRTFEditControl1.Sections.Contains("TASK"))
            {
                // TASK is added at most once and taken out again when the task flag is cleared, so
                // toggling the task twice leaves the list as it was.
                noteRTFEditControl1.Sections.Add("TASK");
            }
            else if (!NotePresenter.NoteHeader.HasTask && noteRTFEditControl1.Sections != null && noteRTFEditControl1.Sections.Contains("TASK"))
            {
                noteRTFEditControl1.Sections.Remove("TASK");
            }
        }

        /// <summary>
        /// Shows or hides the email controls/notes based on the email marker
        /// </summary>
        public void SetEmailDisplay()
        {
            // A first note is required; with an empty Notes list the HasEmail read on the next
            // line fails.
            Note note = NotePresenter.NoteHeader.Notes.FirstOrDefault();

            // A text message is an email-flagged note whose NoteType is "SMS". It gets Send as its
            // caption but no email editor page.
            bool smsDetected = note.HasEmail && note.NoteType == "SMS";

            // Set save caption
            this.saveButtonItem.Caption = note.HasEmail ? "Send" : "Save";

            // Show the email controls for email notes that are not text messages
            this.emailControlGroup.Visibility = !smsDetected && note.HasEmail ? LayoutVisibility.Always : LayoutVisibility.Never;
            // The toggle glyph follows HasEmail, including for SMS notes, where the button itself
            // is hidden.
            this.emailBarLargeButtonItem.ImageOptions.Image = note.HasEmail ? IMSGlyphs.GlyphManager.MarkedAsEmail : IMSGlyphs.GlyphManager.Email;

            // The email page is selected only when it is actually visible. SMS notes therefore
            // leave whatever page was selected before.
            if (this.emailControlGroup.Visibility == LayoutVisibility.Always)
            {
                this.tabbedControlGroup1.SelectedTabPage = emailControlGroup;
            }

            // Update visibility of tabbed group
            UpdateTabVisibility();

            // The checked state comes from the same first note. For an SMS note the hidden toggle
            // stays down.
            this.emailBarLargeButtonItem.Down = NotePresenter.NoteHeader.Notes.FirstOrDefault().HasEmail;

            // For text messages the email toggle is removed from the toolbar, so the note cannot
            // be switched back to a plain note from there.
            this.emailBarLargeButtonItem.Visibility = smsDetected ? BarItemVisibility.Never : BarItemVisibility.Always;

            // Set tab to next
            this.taskEditControl1.TabToNext = this.emailBarLargeButtonItem.Down ? this.emailEditControl1.FirstToFocus : this.noteRTFEditControl1;

            // Determine what sections to use for note RTF
            if (noteRTFEditControl1.Sections == null)
            {
                // This gives the section checks below a list, as SetTaskDisplay also does.
                noteRTFEditControl1.CreateSections();
            }

            // Text messages use their own section set. When "TXT" is missing, the list is cleared
            // so only "TXT" and "SMS" remain, dropping any task or email section.
            if (smsDetected)
            {
                if (!noteRTFEditControl1.Sections.Contains("TXT"))
                {
                    noteRTFEditControl1.Sections.Clear();
                    noteRTFEditControl1.Sections.Add("TXT");
                }

                // SMS is added whenever it is missing, even when TXT was already present and the
                // list was not cleared.
                if (!noteRTFEditControl1.Sections.Contains("SMS"))
                {
                    noteRTFEditControl1.Sections.Add("SMS");
                }
            }
            else
            {
                // Outside SMS mode, EMAIL simply tracks HasEmail. Any TXT or SMS entries added
                // earlier are left in place by this branch.
                if (note.HasEmail && !noteRTFEditControl1.Sections.Contains("EMAIL"))
                {
                    noteRTFEditControl1.Sections.Add("EMAIL");
                }
                else if (!note.HasEmail && noteRTFEditControl1.Sections.Contains("EMAIL"))
                {
                    noteRTFEditControl1.Sections.Remove("EMAIL");
                }
            }
        }

        /// <summary>
        /// Shows or hides the call center controls/notes for the call center marker
        /// </summary>
        public void SetCallCenterDisplay(bool show)
        {
            // The call center page follows show directly. UpdateTabVisibility then decides whether
            // the whole tab group appears.
            this.callCenterLayoutControlGroup.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;

            this.appendCallButtonItem.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Call history is hidden whatever the value of show.
            this.callHistoryButtonItem.Visibility = BarItemVisibility.Never;
            // When show is false, the && stops before CallData is read, so a null CallData is
            // fine. When show is true, CallData must be non-null, and transfer is offered only for
            // calls where IsCloudPhone is false.
            this.transferCallButtonItem.Visibility = show && !NotePresenter.NoteHeader.CallData.IsCloudPhone ? BarItemVisibility.Always : BarItemVisibility.Never;



            this.noteHeaderEditControl1.ShowCallCenter(show);

            // The flag tells the RTF editor that this note is a call center note.
            this.noteRTFEditControl1.CallCenter = show;

            // Update visibility of tabbed group
            UpdateTabVisibility();

            if (show)
            {
                // The title becomes, for example, "Call from: " followed by the number. Hiding the
                // call center does not reset the title.
                this.Text = "Call from: " + NotePresenter.NoteHeader.CallData.FormattedPhoneNumber;
            }

            // Manage section for call center
            if (show && !noteRTFEditControl1.Sections.Contains("CC"))
            {
                // Unlike the task and email display methods, this method does not call
                // CreateSections. Sections must therefore already exist when it runs.
                noteRTFEditControl1.Sections.Add("CC");
            }
            else if (!show && noteRTFEditControl1.Sections.Contains("CC"))
            {
                noteRTFEditControl1.Sections.Remove("CC");
            }
        }

        private void UpdateTabVisibility()
        {
            // The group is shown if any one of these holds: the call center page is visible, the
            // history page is visible, a task exists, the first note is an email, or any
            // FileHeader exists. An SMS note, whose HasEmail is true, therefore still shows the
            // group even though its email page is hidden.
            this.tabbedControlGroup1.Visibility = (this.callCenterLayoutControlGroup.Visibility == LayoutVisibility.Always ||
                this.historyLayoutControlGroup.Visibility == LayoutVisibility.Always || NotePresenter.NoteHeader.HasTask ||
                (NotePresenter.NoteHeader.Notes.Any() && NotePresenter.NoteHeader.Notes.FirstOrDefault().HasEmail) || NotePresenter.NoteHeader.FileHeaders.Any()) ? 
                LayoutVisibility.Always : 
                LayoutVisibility.Never;
            // The splitter follows the tab group, so the layout never shows a splitter with
            // nothing below it.
            splitterItem1.Visibility = tabbedControlGroup1.Visibility;
            // Every visibility update also resizes, which resets the form height for the selected
            // page.
            ResizeTab();
        }

        /// <summary>
        /// This looks up the customer for the entity. It hides the email toggle only when the
        /// customer is found and AllowEmail is false, and it never shows the toggle again.
        /// </summary>
        private void GetAllowEmail(Guid entityUID)
        {
            Entities.Customer mainEntity = ProxyManager.ThinDataServiceProxy.GetCustomer(entityUID);

            if (mainEntity != null && !mainEntity.AllowEmail)
            {
                HideEmailButton();
            }
        }
        /// <summary>
        /// Initialize a new note with attachment
        /// </summary>
        /// <param name="entityUID"></param>
        /// <param name="isTask"></param>
        public void New(Guid entityUID, bool isTask = false, bool isEmail = false, object attachment = null)
        {
            // The email toggle is hidden before the presenter builds the note, so the toolbar is
            // settled by the time display updates arrive.
            GetAllowEmail(entityUID);
            NotePresenter.New(entityUID, isTask, isEmail, attachment);
        }

        /// <summary>
        /// Initialize a new note
        /// </summary>
        /// <param name="note"></param>
        public void New(Note note, bool forcePrompt = false)
        {
            // This is the only entry point that sets _forcePrompt. It does not call GetAllowEmail.
            this._forcePrompt = forcePrompt;
            NotePresenter.New(note);
        }

        /// <summary>
        /// Initialize a new call center note
        /// </summary>
        /// <param name="callData"></param>
        public void New(CallData callData)
        {
            NotePresenter.NewCallCenterNote(callData);
        }

        /// <summary>
        /// Append to an existing call center note
        /// </summary>
        /// <param name="noteHeaderUID"></param>
        public void Append(Guid noteHeaderUID, CallData callData)
        {
            NotePresenter.AppendCallCenterNote(noteHeaderUID, callData);
        }

        public void UpdateEmailAttachments(Outlook.MailItem mailItem)
        {
            // The presenter adds the mail's attachments to NoteHeader.FileHeaders before the grid
            // is rebound to it.
            NotePresenter.AddMailItemAttachmentsToNote(mailItem);
            emailAttachmentsGridControl1.BindEmailAttachments(NotePresenter); 
            // The comparison uses the total FileHeaders count, including headers that existed
            // before. For example, 3 mail attachments against 2 headers shows the error panel,
            // while 3 against 4 does not.
            if (mailItem.Attachments.Count > NotePresenter.NoteHeader.FileHeaders.Count)
            {
                emailAttachmentsGridControl1.ShowErrorPanel();
            }

            // The attachments page appears only while at least one FileHeader has ChangeTracker
            // state Added.
            emailAttachmentsControlGroup.Visibility = NotePresenter.NoteHeader.FileHeaders.Any(h => h.ChangeTracker.State == ObjectState.Added) ? LayoutVisibility.Always : LayoutVisibility.Never;
            UpdateTabVisibility();
        }

        /// <summary>
        /// Create a new note based on the email to the customer
        /// </summary>
        /// <param name="entityUID"></param>
        public void New(Guid entityUID, Outlook.MailItem mailItem, object attachment = null)
        {
            GetAllowEmail(entityUID);

            // The presenter must create the note first, so that FillFromEmail and the attachment
            // update have a note and a header to write into.
            NotePresenter.New(entityUID, false, false, attachment);

            noteRTFEditControl1.FillFromEmail(mailItem);
            UpdateEmailAttachments(mailItem);
        }

        /// <summary>
        /// Initialize a new task note
        /// </summary>
        /// <param name="entityUID"></param>
        public void NewTask(Guid entityUID, object attachment = null)
        {
            GetAllowEmail(entityUID);

            NotePresenter.NewTask(entityUID, attachment);
        }

        public void NewEmail(Guid entityUID, List<string> fileAttachments, List<EmailTo> additionalEmails, object attachment = null)
        {
            NotePresenter.NewEmail(entityUID, fileAttachments, additionalEmails, attachment);
        }

        public bool NewEmailFromLink(Guid entityUID, string emailAddress, bool isSMS = false)
        {
            // For text messages the presenter's result is returned. The email path always reports
            // true.
            if (isSMS)
            {
                return NotePresenter.NewTextMessage(entityUID, emailAddress);
            }
            else
            {
                NotePresenter.NewEmailFromLink(entityUID, emailAddress);
                return true;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes an existing note
        /// </summary>
        /// <param name="noteHeaderUID"></param>
        public void Edit(Guid noteHeaderUID)
        {
            // The flag is set before the presenter loads the note, and it stays set for the life
            // of the form.
            _edit = true;
            NotePresenter.Edit(noteHeaderUID);
        }

        /// <summary>
        /// Appends to an existing call center note
        /// </summary>
        /// <param name="noteHeaderUID"></param>
        public void Append(Guid noteHeaderUID)
        {
            NotePresenter.Append(noteHeaderUID);
        }
        #endregion

        /// <summary>
        /// Save the note
        /// </summary>
        private void SaveClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NotePresenter.Save();
        }

        /// <summary>
        /// Cancel the note
        /// </summary>
        private void CancelClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saved is cleared before Cancel. For a new note with text in the body, the closing
            // handler will then ask the user to confirm.
            NotePresenter.Saved = false;

            NotePresenter.Cancel();
        }

        /// <summary>
        /// Show the note history
        /// </summary>
        private void HistoryClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each time the history page is shown, the history is loaded again from the header
            // UID. Hiding it only flips the visibility and the caption.
            if (!this.historyLayoutControlGroup.Visible)
            {
                noteDisplayControl1.Display(NoteLevel.Default, NotePresenter.NoteHeader.UID, false);
                this.historyLayoutControlGroup.Visibility = LayoutVisibility.Always;
                this.tabbedControlGroup1.SelectedTabPage = historyLayoutControlGroup;
                this.historyButtonItem.Caption = Properties.Resources.HideHistoryCaption;
            }
            else
            {
                this.historyLayoutControlGroup.Visibility = LayoutVisibility.Never;
                this.historyButtonItem.Caption = Properties.Resources.ShowHistoryCaption;
            }

            // Update visibility of tabbed group
            UpdateTabVisibility();
        }

        /// <summary>
        /// Toggles whether this note is assigned to tasks
        /// </summary>
        private void ToggleTaskClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NotePresenter.ToggleTaskAssigned();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            NotePresenter.ToggleEmailAssigned();
        }

        /// <summary>
        /// Heights per page: task gives 600 with a tab group height of 143, email 700 and 243,
        /// history 700 and 200, call center 600 and 125. Any other page, such as attachments, sets
        /// Height to 600 and leaves the tab group size as it was.
        /// </summary>
        private void ResizeTab()
        {
            if (this.tabbedControlGroup1.SelectedTabPage == taskControlGroup)
            {
                this.Height = 600;
                tabbedControlGroup1.Size = new System.Drawing.Size(0, 143);
            }
            else if (this.tabbedControlGroup1.SelectedTabPage == emailControlGroup)
            {
                this.Height = 700;
                tabbedControlGroup1.Size = new System.Drawing.Size(0, 243);
            }
            else if (this.tabbedControlGroup1.SelectedTabPage == historyLayoutControlGroup)
            {
                this.Height = 700;
                tabbedControlGroup1.Size = new System.Drawing.Size(0, 200);
            }
            else if (this.tabbedControlGroup1.SelectedTabPage == callCenterLayoutControlGroup)
            {
                this.Height = 600;
                tabbedControlGroup1.Size = new System.Drawing.Size(0, 125);
            }
            else
            {
                Height = 600;
            }
        }

        private void tabbedControlGroup1_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            ResizeTab();
        }

        private void taskEditControl1_FocusingTabToNext(object sender, EventArgs e)
        {
            // Show email tab if focus is moving there
            if (taskEditControl1.TabToNext == emailEditControl1.FirstToFocus)
            {
                // TabToNext equals the email editor's first control only when SetEmailDisplay set
                // it that way, which happens while the email toggle is down. Switching to the
                // email page makes the focus target visible.
                tabbedControlGroup1.SelectedTabPage = emailControlGroup;
            }
        }

        private void NoteEditForm_DragOver(object sender, DragEventArgs e)
        {
            e.Data.GetDataPresent("RenPrivateMessages");
            // Any dragged data over the RTF editor is given the All effect.
            e.Effect = DragDropEffects.All;
        }

        private void SelectionDelegate(Outlook.Selection selection)
        {
            // Each item in the Outlook selection is treated as a MailItem. Every mail fills the
            // body and updates the attachments in turn.
            foreach (Outlook.MailItem mailItem in selection)
            {
                noteRTFEditControl1.FillFromEmail(mailItem);
                UpdateEmailAttachments(mailItem);
            }
        }

        public void NoteEditForm_DragDrop(object sender, DragEventArgs e)
        {
            // SelectionDelegate is handed to Registrations.DisableOutlookSecurity before the drag
            // data is read.
            Registrations.DisableOutlookSecurity(SelectionDelegate);
            e.Data.GetData("RenPrivateMessages");
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ItemLinkForm itemLinkForm = new ItemLinkForm();
            // The form is kept for disposal in Dispose and is not disposed after the dialog
            // closes.
            _linkForms.Add(itemLinkForm);
            itemLinkForm.PopulateItems(NotePresenter.NoteHeader);
            itemLinkForm.ShowDialog(false);
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            NotePresenter.TransferCall();
        }

        protected override void FMCForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler starts from "allow close", so only the checks below can block it.
            e.Cancel = false;

            // Check to see if user is attempting to cancel. If so, check to see that note is saved
            if (!_forcePrompt && !_edit && !NotePresenter.Saved && 
                !string.IsNullOrEmpty(noteRTFEditControl1.Text))
            {
                if (MessageBox.Show("A note has been started. Are you sure you want to cancel?", "Confirmation",
                      MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

            // if force prompt, don't allow unless saved
            if (_forcePrompt)
            {
                if (!NotePresenter.Saved)
                {
                    MessageBox.Show("This note is mandatory. Please finish and save it.", "Mandatory Note", MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }

            // DoNotResetClose is set to the final e.Cancel.
            DoNotResetClose = e.Cancel;

            if (!e.Cancel)
            {
                // InUse is cleared and the base handler runs only when the close goes ahead.
                NotePresenter.InUse = false;
                base.FMCForm_FormClosing(sender, e);
            }
        }

        private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Appending needs call data with an assigned EntityUID. Otherwise the click does
            // nothing.
            if (NotePresenter.NoteHeader.CallData != null)
            {
                if (NotePresenter.NoteHeader.CallData.EntityUID.HasValue)
                {
                    // Validate runs first so the text typed in the editor reaches
                    // NotePresenter.Note before its RTF is copied.
                    Validate();
                    string rtf = NotePresenter.Note.RTF;
                    SelectNoteForm sn = new SelectNoteForm();
                    sn.GetNotes(NotePresenter.NoteHeader.CallData.EntityUID.Value);
                    if (sn.ShowDialog(false) == DialogResult.OK)
                    {
                        if (sn.SelectedUID.HasValue)
                        {
                            // Appending switches the presenter to the selected note. The RTF
                            // copied above is then put back, so the typed text carries over.
                            NotePresenter.AppendCallCenterNote(sn.SelectedUID.Value, NotePresenter.NoteHeader.CallData);
                            NotePresenter.Note.RTF = rtf;
                            this.cancelAppendButtonItem.Visibility = BarItemVisibility.Always;
                            // In append mode the call data is locked and Cancel Append is offered.
                            this.callDataEditControl1.Enabled = false;
                        }
                    }
                    // The selection dialog is disposed whatever the dialog result is.
                    sn.Dispose();
                }
            }
        }

        private void barButtonItem2_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallHistoryForm chf = new CallHistoryForm();
            // EntityUID is passed as it is, without checking HasValue.
            chf.Initialize(NotePresenter.NoteHeader.CallData.EntityUID, true);
            chf.ShowDialog(false);
            chf.Dispose();
        }

        private void callDataEditControl1_EntityChanged(object sender, EventArgs e)
        {
            // The main entity is reloaded only when the call data reports an assigned entity.
            // EntityUID.Value is read only in that case.
            if (NotePresenter.NoteHeader.CallData.EntityAssigned)
            {
                NotePresenter.NoteHeader.Entity = ProxyManager.ThinDataServiceProxy.GetMainEntity(NotePresenter.NoteHeader.CallData.EntityUID.Value);
            }
        }

        private void barButtonItem2_ItemClick_3(object sender, ItemClickEventArgs e)
        {
            // This undoes an append. A fresh call center note is built from the same CallData, the
            // typed RTF is kept, Cancel Append is hidden and the call data is unlocked.
            Validate();
            string rtf = NotePresenter.Note.RTF;
            NotePresenter.NewCallCenterNote(NotePresenter.NoteHeader.CallData);
            NotePresenter.Note.RTF = rtf;
            this.cancelAppendButtonItem.Visibility = BarItemVisibility.Never;
            this.callDataEditControl1.Enabled = true;
        }

        private void NoteEditForm_Shown(object sender, EventArgs e)
        {

        }
    }
}
