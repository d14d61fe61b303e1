/*
 * Presenter behind the note edit form. It binds the base edit presenter's new, select, save and
 * append hooks to thin data service calls, keeps the loaded NoteHeader as its entity, and pushes
 * display changes to the INoteEditView. The setup methods create or load the header first and only
 * then switch on email, task or call-center mode, so the first note must exist before those
 * toggles run. Saving sends any email first, then stores the header, then completes or broadcasts
 * the task and logs a removed task as an activity. HasTaskOnLoad, recorded when a stored header is
 * edited or appended, is what lets the save detect a removed task.
 */
using Entities;
using Entities.CallCenter.Classes;
using SoldeLin.CallCenter.Classes;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Classes;
using SoldeLin.Notes.Interfaces;
using SoldeLin.Tasks.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Common.Constants;
using static SystemShared.SystemGlobals;

namespace SoldeLin.Notes.Classes
{
    public class NoteEditPresenter : CustomControls.BaseEditPresenter
    {
        # region Fields

            /// <summary>
            /// Set at the start of NewTextMessage and cleared only when that setup succeeds; while
            /// it is set, UpdateView puts it in front of the caption's display name.
            /// </summary>
            private string _phoneNumber;

        #endregion

        # region Properties

            /// <summary>
            /// Whether the header had a task when it was loaded; SaveNote compares it with HasTask
            /// to spot a task removed during editing.
            /// </summary>
            private bool HasTaskOnLoad { get; set; }
           
            /// <summary>
            /// Set true only at the end of the instance SaveNote, after every step before it has
            /// finished without throwing.
            /// </summary>
            public bool Saved { get; set; }

            /// <summary>
            /// While true, Dispose returns without disposing the base presenter.
            /// </summary>
            public bool InUse { get; set; }

            public Guid EntityUID => NoteHeader.EntityUID;
            
            /// <summary>
            /// UID of the first linked policy, or Guid.Empty when the header has no policies.
            /// </summary>
            public Guid PolicyUID
            {
                get
                {
                    if (!NoteHeader.Policies.Any())
                    {
                        return Guid.Empty;
                    }
                    return NoteHeader.Policies.FirstOrDefault().UID;
                }
            }

            /// <summary>
            /// Null when the view does not implement INoteEditView, which is why some methods check
            /// it before use.
            /// </summary>
            private INoteEditView NoteEditView => _view as INoteEditView;

            /// <summary>
            /// The signed-in user (the name User alone would also mean the entity type).
            /// </summary>
            private static User User => SystemShared.SystemGlobals.User;
                
            /// <summary>
            /// Null when the current entity is not a NoteHeader.
            /// </summary>
            public NoteHeader NoteHeader => _entity as NoteHeader;

            /// <summary>
            /// The first note, which the email, SMS and call-center paths here treat as the note
            /// being written; null when the header has no notes.
            /// </summary>
            public Note Note => NoteHeader.Notes.FirstOrDefault();

        #endregion

        #region Constructors

            /// <summary>
            /// Wires the base presenter's hooks to this class's data calls, and AppendMethod to
            /// AppendNote for the Append path below.
            /// </summary>
            public NoteEditPresenter(INoteEditView view)
            {
                _view = view;
                SplashScreenManager = UpdateManager.SplashScreenManager;
                NewMethod = NewNote;
                SelectMethod = GetNoteHeader;
                SaveMethod = SaveNote;
                AppendMethod = AppendNote;
            }

        #endregion

        #region Call Backs

            /// <summary>
            /// Order matters here: the email is sent before the header is stored, and a failed send
            /// throws, so this method saves nothing in that case. An email note that is not SMS is
            /// retyped EML first. A call assigned to an entity moves the header to that entity
            /// before saving.
            /// </summary>
            public void SaveNote(object noteHeader)
            {
                if (NoteHeader.Notes.Count > 0 && Note.HasEmail)
                {
                    if (Note.NoteType != "SMS")
                    {
                        Note.NoteType = "EML";
                    }

                    if (!SendEmail())
                    {
                        throw new Exception("Error sending email.");
                    }
                }

                if (NoteHeader.HasCallData && NoteHeader.CallData.EntityAssigned)
                {
                    NoteHeader.EntityUID = NoteHeader.CallData.EntityUID.Value;
                }

                Proxies.ProxyManager.ThinDataServiceProxy.SaveNote(NoteHeader, SystemShared.SystemGlobals.User.UID);

                // A task gets here either by still being on the header or by having been present
                // at load. A completion date at or before now, or 100 percent or more complete,
                // completes the task; otherwise the resource UIDs and the header UID are broadcast
                // and the task controls refreshed. For example, PercentComplete 100 with a future
                // CompletionDate still completes.
                if (HasTaskOnLoad || NoteHeader.HasTask)
                {
                    if (NoteHeader.Task.CompletionDate <= DateTime.Now || NoteHeader.Task.PercentComplete >= 100)
                    {
                        TaskManager.CompleteTask(NoteHeader.UID);
                    }
                    else
                    {
                        //This is necessary because the NoteHeader.Task object gets replaced after the SaveNote -
                        //Therefore objects that previously had the reference to the old NoteHeader.Task have been orphaned.                        

                        Globals.MessageSwitchboard.SendMessage("TASK", TaskManager.GetTaskResourceUIDs(NoteHeader.Task), ApplicationUID, false);
                        Globals.MessageSwitchboard.SendMessage("TASK", NoteHeader.UID, ApplicationUID, false);

                        Core.Shared.UpdateManager.UpdateTaskControls(NoteHeader.UID);
                    }
                }

                //It had a task, but it has now been removed.
                if (HasTaskOnLoad && !NoteHeader.HasTask)
                {
                    // Records the removal as a TASK activity with action code D against the
                    // header's entity and UID.
                    Proxies.ProxyManager.ThinDataServiceProxy.AddActivity(NoteHeader.EntityUID, User.UID, "TASK",
                        "D", NoteHeader.UID, NoteHeader.UID, null);
                }

                Saved = true;
            }

            /// <summary>
            /// Static save for callers without a presenter: it stores the header for the given user
            /// and, when the header has a task, sends the same TASK messages and control refresh as
            /// the instance save. It does not complete the task, send email or log a removed task.
            /// </summary>
            public static void SaveNote(NoteHeader noteHeader, Guid userUID, bool addActivity)
            {
                Proxies.ProxyManager.ThinDataServiceProxy.SaveNote(noteHeader, userUID);

                if (noteHeader.HasTask)
                {
                    //This is necessary because the NoteHeader.Task object gets replaced after the SaveNote -
                    //Therefore objects that previously had the reference to the old NoteHeader.Task have been orphaned.                        
                    Globals.MessageSwitchboard.SendMessage("TASK", TaskManager.GetTaskResourceUIDs(noteHeader.Task), ApplicationUID, false);
                    Globals.MessageSwitchboard.SendMessage("TASK", noteHeader.UID, ApplicationUID, false);
                    Core.Shared.UpdateManager.UpdateTaskControls(noteHeader.UID);
                }
            }
            
            /// <summary>
            /// Signature for AppendMethod: takes a stored header UID and returns the entity to
            /// edit.
            /// </summary>
            public delegate IObjectWithChangeTracker AppendDelegate(Guid uid);

            public AppendDelegate AppendMethod { get; set; }

            private NoteHeader GetNoteHeader(Guid uid)
            {
                return Proxies.ProxyManager.ThinDataServiceProxy.GetNoteHeader(uid);
            }

            private NoteHeader NewNote(Guid masterUID)
            {
                return Proxies.ProxyManager.ThinDataServiceProxy.NewNote(masterUID);
            }

            /// <summary>
            /// The stored thread with a new, empty note in front of its notes.
            /// </summary>
            private NoteHeader AppendNote(Guid uid)
            {
                NoteHeader noteHeader = GetNoteHeader(uid);
                // Inserting at index 0 makes the new note the one that Note and Notes[0] refer to;
                // MarkAsAdded flags it as added for change tracking.
                noteHeader.Notes.Insert(0, new Note { UID = Guid.NewGuid(), NoteHeaderUID = noteHeader.UID, NoteHeader = noteHeader }.MarkAsAdded());
                return noteHeader;
            }

            /// <summary>
            /// Does nothing when AppendMethod is null. Otherwise the appended header becomes the
            /// entity in AddNew state, and its task flag is recorded for SaveNote before the view
            /// is refreshed with the UID text.
            /// </summary>
            public void Append(Guid uid)
            {
                if (AppendMethod != null)
                {
                    _entity = AppendMethod.Invoke(uid);
                    HasTaskOnLoad = NoteHeader.HasTask;
                    DataState = CustomControls.Constants.DataState.AddNew;
                    UpdateView(uid.ToString());
                }
            }

            /// <summary>
            /// HasTaskOnLoad is read after base.Edit so it reflects the header that call leaves as
            /// the entity; the view calls run only when a view exists.
            /// </summary>
            public override void Edit(Guid uid)
            {
                base.Edit(uid);
                HasTaskOnLoad = NoteHeader.HasTask;
                
                if (HasView)
                {
                    NoteEditView.DisableNote();
                    NoteEditView.HideEmailButton();
                }
            }

            /// <summary>
            /// Returns without disposing while InUse is true, so InUse must be cleared for Dispose
            /// to take effect.
            /// </summary>
            public override void Dispose()
            {
                if (InUse)
                {
                    return;
                }

                base.Dispose();
            }

            #endregion

            #region Methods

            #region Set Up

            /// <summary>
            /// Email mode is switched on before task mode, and the recipient is then overwritten
            /// with the entity's primary contact email even if ToggleEmailAssigned already filled
            /// it. The attachment is linked last.
            /// </summary>
            public void New(Guid masterUID, bool isTask = false, bool isEmail = false, object attachment = null)
            {
                base.New(masterUID);

                if (isEmail)
                {
                    ToggleEmailAssigned();
                    Note.Email.SendTo = Proxies.ProxyManager.ThinDataServiceProxy.GetPrimaryContactEmail(masterUID);
                }
                if (isTask)
                {
                    ToggleTaskAssigned();
                }
                AttachEntity(attachment);
            }

            /// <summary>
            /// Uses the note's own header as the entity without loading anything, in AddExisting
            /// state, which UpdateView uses to hide the history button.
            /// </summary>
            public void New(Note note)
            {
                _entity = note.NoteHeader;
                DataState = CustomControls.Constants.DataState.AddExisting;
                UpdateView("New");
            }

            /// <summary>
            /// Blank header for the master entity with a task switched on, then the attachment
            /// linked.
            /// </summary>
            public void NewTask(Guid masterUID, object attachment = null)
            {
                base.New(masterUID);
                ToggleTaskAssigned();

                AttachEntity(attachment);
            }

            /// <summary>
            /// The type is set to EML before email is toggled on; NoteEditView is used here without
            /// a null check, so a view with an email control is required.
            /// </summary>
            public void NewEmail(Guid masterUID, List<string> fileAttachments, List<EmailTo> additionalEmails, object attachment = null)
            {
                base.New(masterUID);
                NoteHeader.Notes.FirstOrDefault().NoteType = "EML";
                ToggleEmailAssigned();

                NoteEditView.EmailEditControl.AddFileAttachments(fileAttachments);
                NoteEditView.EmailEditControl.AddAdditionalEmails(additionalEmails);

                AttachEntity(attachment);
            }

            /// <summary>
            /// Strips formatting from the number, queries the lookup service over HTTP, and returns
            /// the value of the first sms_address element anywhere in the XML reply, or an empty
            /// string when there is none. Network and XML errors are not caught here.
            /// </summary>
            public string Data247(string phoneNumber)
            {
                string number = phoneNumber.RemovePhoneFormatting();
                string uri = $"https://api.data24-7.com/v/2.0?user={"YOUR_DATA247_USER"}&pass={"YOUR_DATA247_PASSWORD"}" +
                    $"&api=T" +
                    $"&p1={number}";

                var webRequest = WebRequest.Create(uri);
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                using (var stream = webResponse.GetResponseStream())
                {
                    var doc = XDocument.Load(stream);
                    XElement dataResult = doc.Descendants().FirstOrDefault(n => n.Name == "sms_address");

                    if (dataResult != null)
                    {
                        return dataResult.Value;
                    }
                }
                return string.Empty;
            }

            /// <summary>
            /// Both checks run before any header is created: an empty provider address or a refused
            /// texting-limit check shows an error and returns false with no new note. On success,
            /// the SMS note's subject names the user's default agency and SendTo is the provider
            /// address.
            /// </summary>
            public bool NewTextMessage(Guid masterUID, string phoneNumber)
            {
                _phoneNumber = phoneNumber;
                string emailAddress = Data247(phoneNumber);
                if (string.IsNullOrEmpty(emailAddress))
                {
                    MessageBox.Show("The mobile number's provider could not be located. A text message will not be sent.", "SMS Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                if (!Proxies.ProxyManager.ThinDataServiceProxy.CheckAndUpdateTextingLimit(SystemShared.SystemGlobals.TextMax))
                {
                    MessageBox.Show("You have exceeded the texting limit for this month. A text message will not be sent.", "SMS Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                base.New(masterUID);
                Note note = NoteHeader.Notes.FirstOrDefault();

                // The SMS type is set before ToggleEmailAssigned, and SendTo is written after it,
                // replacing any primary contact email the toggle filled in.
                note.NoteType = "SMS";
                ToggleEmailAssigned();
                note.Email.Subject = String.Format("Message from {0}", SystemShared.SystemGlobals.User.DefaultAgency.DisplayName);
                note.Email.SendTo = emailAddress;
                // Cleared only on success, so after either failure return the number is still set
                // for later captions.
                _phoneNumber = string.Empty;
                return true;
            }

            /// <summary>
            /// Same as NewEmail without attachments; the given address replaces any recipient the
            /// email toggle filled in.
            /// </summary>
            public void NewEmailFromLink(Guid masterUID, string emailAddress)
            {
                base.New(masterUID);
                NoteHeader.Notes.FirstOrDefault().NoteType = "EML";
                ToggleEmailAssigned();

                NoteHeader.Notes.FirstOrDefault().Email.SendTo = emailAddress;
            }

            /// <summary>
            /// An unassigned call gets Guid.Empty as the master UID; the call data is set on the
            /// header before the view binds to it.
            /// </summary>
            public void NewCallCenterNote(CallData callData)
            {
                base.New(callData.EntityAssigned ? callData.EntityUID.Value : Guid.Empty);
                NoteHeader.Notes.FirstOrDefault().NoteType = "CC";
                NoteHeader.CallData = callData;
                NoteEditView.SetCallCenterBinding();
            }

            /// <summary>
            /// Appends to an existing thread, then marks the new first note CC and attaches the
            /// call the same way as a new call-center note.
            /// </summary>
            public void AppendCallCenterNote(Guid noteHeaderUID, CallData callData)
            {
                Append(noteHeaderUID);
                NoteHeader.Notes.FirstOrDefault().NoteType = "CC";
                NoteHeader.CallData = callData;
                NoteEditView.SetCallCenterBinding();
            }

            /// <summary>
            /// Does nothing unless the transfer dialog returns OK. The call is then broadcast on
            /// the CC channel unless ToVoicemail is set, and the note is cancelled unless
            /// ContinueNote is set; both flags are read from the CallData object the dialog was
            /// given.
            /// </summary>
            public void TransferCall()
            {
                using (CallCenter.Forms.TransferCallForm transferCallForm = new CallCenter.Forms.TransferCallForm(NoteHeader.CallData))
                {
                    if (transferCallForm.ShowDialog(false) != DialogResult.OK)
                    {
                        return;
                    }
                }

                if (!NoteHeader.CallData.ToVoicemail)
                {
                    Globals.MessageSwitchboard.SendMessage("CC", NoteHeader.CallData, ApplicationUID, false);
                }

                if (!NoteHeader.CallData.ContinueNote)
                {
                    Cancel();
                }
            }

            #endregion

            #region Update

            /// <summary>
            /// The caption's display name is the entity name or Unassigned, with a pending text
            /// number, or for a lone SMS note the masked recipient, placed in front. For example,
            /// an unassigned lone SMS note shows the masked number, a dash, then Unassigned.
            /// </summary>
            protected override void UpdateView(string uidText)
            {

                if (HasView)
                {
                    string displayName = NoteHeader.Entity != null ? NoteHeader.Entity.DisplayName : "Unassigned";
                    if (!string.IsNullOrEmpty(_phoneNumber))
                    {
                        displayName = string.Format("{0} - {1}", _phoneNumber, displayName);
                    }
                    else if(NoteHeader.Notes.Count == 1 && NoteHeader.Notes[0].NoteType == "SMS")
                    {
                        string number = Common.Methods.MaskPhoneNumber(NoteHeader.Notes[0].Email.SendTo);
                        displayName = string.Format("{0} - {1}", number,displayName);
                    }

                    _view.DataState = DataState;
                    _view.BuildCaption(NoteHeader.Description, "Note", displayName);

                    //this is hacky, but I can't modify button visibility in Document Center from here,
                    //so this is how I get the desired button behavior for Document Center
                    if (DataState == CustomControls.Constants.DataState.AddExisting)
                    {
                        NoteEditView.HideHistoryButton();
                    }

                    // Only the first note drives the email and RTF display, and an email note with
                    // no recipient gets the entity's primary contact email here as well.
                    if (NoteHeader.Notes.Count > 0)
                    {
                        if (NoteHeader.Notes[0].HasEmail && NoteEditView != null)
                        {
                            NoteEditView.SetEmailBinding();

                            NoteEditView.SetEmailDisplay();

                            if (string.IsNullOrEmpty(NoteHeader.Notes.FirstOrDefault().Email.SendTo))
                            {
                                NoteHeader.Notes.FirstOrDefault().Email.SendTo = Proxies.ProxyManager.ThinDataServiceProxy.GetPrimaryContactEmail(NoteHeader.EntityUID);
                            }
                        }

                        // The RTF editor is bound and loaded only when the first note has stored
                        // RTF text.
                        if (!string.IsNullOrEmpty(NoteHeader.Notes[0].RTF))
                        {
                            NoteEditView.RTFControl.DataSource = NoteHeader.Notes[0];
                            NoteEditView.RTFControl.LoadRtfFromDataSource();
                        }
                    }

                    NoteEditView.SetTaskDisplay();
                }

                base.UpdateView(uidText);
            }

            #endregion

            /// <summary>
            /// ValidateControls runs before the header's task flag is toggled, and the bindings and
            /// display are redone after it; with no view, only the header toggles.
            /// </summary>
            public void ToggleTaskAssigned()
            {
                if (NoteEditView != null)
                {
                    NoteEditView.ValidateControls();
                }

                NoteHeader.ToggleTaskAssigned();

                if (NoteEditView != null)
                {
                    NoteEditView.SetTaskBinding();
                    NoteEditView.SetTaskDisplay();
                }
            }

            /// <summary>
            /// Same order as the task toggle, applied to the first note's email. With a view, an
            /// empty recipient is filled with the entity's primary contact email; without one,
            /// SendTo is left as the toggle leaves it.
            /// </summary>
            public void ToggleEmailAssigned()
            {

                if (NoteEditView != null)
                {
                    NoteEditView.ValidateControls();
                }

                NoteHeader.Notes.FirstOrDefault().ToggleEmailAssigned();

                if (NoteEditView != null)
                {
                    NoteEditView.SetEmailBinding();
                    NoteEditView.SetEmailDisplay();

                    if (string.IsNullOrEmpty(NoteHeader.Notes.FirstOrDefault().Email.SendTo))
                    {
                        NoteHeader.Notes.FirstOrDefault().Email.SendTo = Proxies.ProxyManager.ThinDataServiceProxy.GetPrimaryContactEmail(NoteHeader.EntityUID);
                    }
                }
            }
        #endregion

        #region Attaches and Detaches
        
        /// <summary>
        /// Links the record the note is started from (a file, a policy, an ACORD form or a
        /// contact); anything else is left off.
        /// </summary>
        public void AttachEntity(object attachment)
        {
            if (attachment is FileHeader)
            {
                AttachFile(attachment as FileHeader);
            }
            else if (attachment is Policy)
            {
                AttachPolicy(attachment as Policy);
            }
            else if (attachment is Entities.AcordForm)
            {
                AttachAcordForm(attachment as Entities.AcordForm);
            }
            else if (attachment is Contact)
            {
                AttachContact(attachment as Contact);
            }
        }

        #region Policy

        /// <summary>
        /// Adds to the header's policy collection with no duplicate check; the other Attach methods
        /// below do the same for their collections.
        /// </summary>
        public void AttachPolicy(Policy policy)
        {
        NoteHeader.Policies.Add(policy);
        }
        #endregion

        #region FileHeader

        public void AttachFile(FileHeader fileHeader)
        {
            NoteHeader.FileHeaders.Add(fileHeader);
        }

        #endregion

        #region AcordForm

        public void AttachAcordForm(Entities.AcordForm acordForm)
        {
        NoteHeader.AcordForms.Add(acordForm);
        }

        #endregion

        #region Contact

        public void AttachContact(Contact contact)
            {
                NoteHeader.Contacts.Add(contact);
            }
        #endregion

            #endregion

        #region Email

        /// <summary>
        /// Sends the first note's email with the signed-in user's settings. Only a successful send
        /// records an activity, typed SMS for text notes and EMAIL otherwise, with action SENT;
        /// SaveNote turns a false result into an exception.
        /// </summary>
        public bool SendEmail()
        {
            SoldeLin.Email.Classes.Email email = new SoldeLin.Email.Classes.Email(NoteHeader.Notes.FirstOrDefault().Email, User);
            bool sent = email.Send();
            if (sent)
            {
                Proxies.ProxyManager.ThinDataServiceProxy.AddActivity(NoteHeader.EntityUID, User.UID, this.Note.NoteType == "SMS" ? "SMS" : "EMAIL",
                    "SENT", NoteHeader.Notes.FirstOrDefault().UID, NoteHeader.UID, null);
            }
            return sent;
        }

        /// <summary>
        /// Drops the append delegate before the base cleanup.
        /// </summary>
        public override void CleanUp()
        {
            AppendMethod = null;
            base.CleanUp();
        }

        #endregion

        #region File Center Attachment

        /// <summary>
        /// Does nothing without File Center rights that allow new attachments. Each Outlook
        /// attachment is converted to a FileHeader for the note's entity, and the
        /// unlocked-attachments right is passed to that conversion. Attachments that come back null
        /// are named together in one warning after the loop, while the ones that converted are
        /// still added.
        /// </summary>
        public void AddMailItemAttachmentsToNote(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            List<string> noneAttached = new List<string>();

            if (!User.Profile.HasFileCenterRights || !User.Profile.FileCenterRights.AllowNewAttachment)
            {
                return;
            }

            foreach (Microsoft.Office.Interop.Outlook.Attachment attachment in mailItem.Attachments)
            {
                FileHeader fileHeader = FileCenter.Classes.Methods.FileHeaderFromOutlookAttachment(NoteHeader.EntityUID, User.Profile.FileCenterRights.AllowUnlockedAttachments, attachment);

                if (fileHeader != null)
                {
                    NoteHeader.FileHeaders.Add(fileHeader);
                }
                else
                {
                    noneAttached.Add(attachment.FileName);
                }
            }

            if (noneAttached.Any())
            {
                var msg = "These files were not attached due to size or rights restriction(s):\n\n";
                foreach (string s in noneAttached)
                {
                    msg += String.Format("{0}\n", s);
                }

                MessageBox.Show(msg, "File Attachment Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Empty string when the header has no entity.
        /// </summary>
        public string GetEntityType()
        {
            if (NoteHeader.Entity != null)
            {
                return NoteHeader.Entity.EntityType;
            }
            return string.Empty;
        }
    }
}
