/*
 * Static entry points that open the note, task, email, call-center and display windows. Each
 * method builds a NoteEditForm or NoteDisplayForm, gives it the FormManagerControl from
 * UpdateManager and an optional refresh callback, calls one setup method on the form, then shows
 * it modelessly. The setup call comes before Show, so the window opens already bound to the new or
 * loaded note. The edit and append paths first ask the shared control whether a form for the same
 * note header is open, and refuse to open a second one. Template creation is the one modal path;
 * it copies email or task details from the dialog's controls into the NoteHeader it returns.
 */
using Entities;
using Entities.CallCenter.Classes;
using SoldeLin.Core.Shared;
using SoldeLin.Notes.Forms;
using SoldeLin.Tags.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActionsShared.Classes;
using Common = Common;
using Common.Constants;

namespace SoldeLin.Notes.Classes
{
    public static class FormManager
    {
        /// <summary>
        /// Read through on each access, so every form opened here gets whatever control
        /// UpdateManager holds at that moment.
        /// </summary>
        public static CustomControls.FormManagerControl FMC => UpdateManager.FMC;

        /// <summary>
        /// Opens a bare FMCForm with no note bound to it and always returns true.
        /// </summary>
        public static bool NewTest()
        {
            CustomControls.FMCForm noteEditForm = new CustomControls.FMCForm();

            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// Starts a note from an Outlook mail item. When the attachment is a FileHeader, its tags
        /// are copied onto the form after New, so the new note starts with the file's tags; any
        /// other attachment object is only passed to New.
        /// </summary>
        public static bool NewNote(Guid entityUID, Microsoft.Office.Interop.Outlook.MailItem mailItem, RefreshCallbackDelegate refreshMethod, object attachment = null)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            noteEditForm.New(entityUID, mailItem, attachment);
            if (attachment is FileHeader)
            {
                noteEditForm.SetTags((attachment as FileHeader).Tags);
            }
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// Mail-item overload with no entity: New gets Guid.Empty and a null attachment. FMC and
        /// the refresh callback are not assigned here, so they keep whatever NoteEditForm's
        /// constructor gives them.
        /// </summary>
        public static bool NewNote(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true);

            noteEditForm.New(Guid.Empty, mailItem, null);
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// isTask and isEmail are forwarded to the form's New; FileHeader tags are copied the same
        /// way as in the mail-item overload.
        /// </summary>
        public static bool NewNote(Guid entityUID, RefreshCallbackDelegate refreshMethod, bool isTask = false, bool isEmail = false, object attachment = null)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            noteEditForm.New(entityUID, isTask, isEmail, attachment);
            if (attachment is FileHeader)
            {
                noteEditForm.SetTags((attachment as FileHeader).Tags);
            }
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// Opens an existing Note object instead of loading one by UID; among the methods here,
        /// only this overload sets RefreshOnClose.
        /// </summary>
        public static bool NewNote(Note note, RefreshCallbackDelegate refreshMethod)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod,
                RefreshOnClose = true
            };

            noteEditForm.New(note, false);
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// Like the Note overload, but passes true to New, has no refresh callback and returns
        /// nothing.
        /// </summary>
        public static void NewNoteForPrompt(Note note)
        {
            NoteEditForm form = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = null
            };

            form.New(note, true);
            form.Show();
        }

        /// <summary>
        /// Shows the template editor modally and returns its edited NoteHeader on OK, or null for
        /// any other dialog result.
        /// </summary>
        public static NoteHeader NewNoteTemplate(string section, string dataSectionCode, bool fromReports, Guid? templateUID, Guid? entityUID = null, string rtf = "")
        {
            using (NoteTemplateEditForm noteEditForm = new NoteTemplateEditForm(section, dataSectionCode, fromReports, entityUID, templateUID, rtf))
            {
                if (noteEditForm.ShowDialog(false) == DialogResult.OK)
                {
                    // The first note decides the branch. An EML note takes the email control's
                    // addresses and flags; otherwise a header with a task takes the task control's
                    // users and dates; a header with neither is returned as the dialog left it.
                    if (noteEditForm.NoteHeader.Notes.FirstOrDefault().NoteType == "EML")
                    {
                        EmailDetails details = noteEditForm.EmailEditControl.GetDetails();
                        if (details != null)
                        {
                            // SendToPrimary and SendCCPrimary come from the CustomerEmail choice,
                            // and the specific address is written to SendTo or CCTo below only
                            // when they are false.
                            noteEditForm.NoteHeader.SendToPrimary = details.ToAddress.CustomerEmail;
                            noteEditForm.NoteHeader.SendCCPrimary = details.CcAddress.CustomerEmail;
                            noteEditForm.NoteHeader.UserDetails = details.UserDetails;

                            noteEditForm.NoteHeader.Notes.FirstOrDefault().Email.RequestDeliveryReceipt = details.DeliveryReceipt;
                            noteEditForm.NoteHeader.Notes.FirstOrDefault().Email.RequestReadReceipt = details.ReadReceipt;
                            noteEditForm.NoteHeader.Notes.FirstOrDefault().Email.IsHighPriority = details.HighPriority;

                            if (!noteEditForm.NoteHeader.SendToPrimary)
                            {
                                noteEditForm.NoteHeader.Notes.FirstOrDefault().Email.SendTo = details.ToAddress.SpecificEmail;
                            }
                            if (!noteEditForm.NoteHeader.SendCCPrimary)
                            {
                                noteEditForm.NoteHeader.Notes.FirstOrDefault().Email.CCTo = details.CcAddress.SpecificEmail;
                            }
                        }
                    }
                    else if (noteEditForm.NoteHeader.HasTask)
                    {
                        TaskDetails details = noteEditForm.TaskEditControl.GetDetails();
                        if (details != null)
                        {
                            // Each user the task control names becomes one TaskResource with
                            // VerificationStatus A, appended to the task's existing resource list;
                            // entityUID goes into the lookup that resolves the users.
                            foreach (Guid userUID in CommonMethods.GetUserUIDs(details.Users, entityUID))
                            {
                                TaskResource resource = new TaskResource
                                {
                                    UserUID = userUID,
                                    VerificationStatus = "A"
                                };
                                noteEditForm.NoteHeader.Task.TaskResources.Add(resource);
                            }
                            // The primary user is resolved the same way and only the first UID is
                            // kept; if none resolves, FirstOrDefault leaves Guid.Empty.
                            noteEditForm.NoteHeader.Task.PrimaryUserUID = CommonMethods.GetUserUIDs(details.PrimaryUser, entityUID).FirstOrDefault();
                            noteEditForm.NoteHeader.UserDetails = details.PrimaryUser;
                            // DateTime.MinValue is treated as unset, so the task keeps its
                            // existing due and start dates unless the control holds a later value.
                            if (noteEditForm.TaskEditControl.DueDate > DateTime.MinValue)
                            {
                                noteEditForm.NoteHeader.Task.DueDate = noteEditForm.TaskEditControl.DueDate;
                            }
                            if (noteEditForm.TaskEditControl.StartDate > DateTime.MinValue)
                            {
                                noteEditForm.NoteHeader.Task.StartDate = noteEditForm.TaskEditControl.StartDate;
                            }
                            noteEditForm.NoteHeader.Task.IsPrivate = noteEditForm.TaskEditControl.IsPrivate;
                            noteEditForm.NoteHeader.Task.Status = noteEditForm.TaskEditControl.Status;
                            noteEditForm.NoteHeader.Task.Priority = details.Priority;
                        }
                    }
                    return noteEditForm.NoteHeader;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens a blank note through the form's NewTask and forwards the attachment to it.
        /// </summary>
        public static bool NewTask(Guid entityUID, RefreshCallbackDelegate refreshMethod, object attachment = null)
        {
            NoteEditForm form = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            form.NewTask(entityUID, attachment);
            form.Show();

            return true;
        }

        /// <summary>
        /// Returns false without opening anything when FMC reports a form already open for this
        /// note header UID; otherwise it loads the note for editing.
        /// </summary>
        public static bool EditNote(Guid noteHeaderUID, RefreshCallbackDelegate refreshMethod)
        {
            if (FMC.AlreadyOpen(noteHeaderUID))
            {
                return false;
            }

            NoteEditForm form = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            form.Edit(noteHeaderUID);
            form.Show();

            return true;
        }

        /// <summary>
        /// Same open check as EditNote, then opens the stored thread for appending a new note.
        /// </summary>
        public static bool AppendNote(Guid noteHeaderUID, RefreshCallbackDelegate refreshMethod)
        {
            if (FMC.AlreadyOpen(noteHeaderUID))
            {
                return false;
            }

            NoteEditForm form = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            form.Append(noteHeaderUID);
            form.Show();

            return true;
        }

        /// <summary>
        /// Read-only display built from an existing view row and its HTML text.
        /// </summary>
        public static bool DisplayNote(NoteHeadersView noteHeader, string noteHtmlText)
        {
            NoteDisplayForm noteDisplayForm = new NoteDisplayForm
            {
                FMC = FMC
            };

            noteDisplayForm.Display(noteHeader, noteHtmlText);
            noteDisplayForm.Show();

            return true;
        }

        /// <summary>
        /// Display overload that hands only the UID to the form's Display.
        /// </summary>
        public static bool DisplayNote(Guid uid)
        {
            NoteDisplayForm noteDisplayForm = new NoteDisplayForm
            {
                FMC = FMC
            };

            noteDisplayForm.Display(uid);
            noteDisplayForm.Show();

            return true;
        }

        /// <summary>
        /// Delegates to the tags module's picker with the note tag list fetched from the thin data
        /// service, and returns whatever that picker returns.
        /// </summary>
        public static bool SelectTags(TrackableCollection<Tag> tags)
        {
            return Tags.Classes.FormManager.SelectTags(tags, Proxies.ProxyManager.ThinDataServiceProxy.GetNoteTags());
        }

        /// <summary>
        /// Opens an email note only when the signed-in user's email settings are complete;
        /// otherwise it shows a message box and returns false without creating a form.
        /// </summary>
        public static bool NewEmail(Guid entityUID, List<string> fileAttachments, List<EmailTo> additionalEmails, RefreshCallbackDelegate refreshMethod, object attachment = null)
        {
            if (SystemShared.SystemGlobals.User.EmailInfoComplete())
            {
                NoteEditForm noteEditForm = new NoteEditForm(true)
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                };

                noteEditForm.NewEmail(entityUID, fileAttachments, additionalEmails, attachment);
                noteEditForm.Show();

                return true;
            }
            else
            {
                MessageBox.Show("Please set up user email settings before proceeding.");
                return false;
            }
        }

        /// <summary>
        /// An e-mail with files attached, optionally linked to the stored file they come from.
        /// </summary>
        public static bool NewEmail(Guid entityUID, List<string> fileAttachments, RefreshCallbackDelegate refreshMethod = null, FileHeader fileHeaders = null)
        {
            // Passes null for the additional recipients and the file header as the attachment
            // object; unlike NewNote, the four-argument overload does not copy FileHeader tags.
            return NewEmail(entityUID, fileAttachments, null, refreshMethod, fileHeaders);
        }

        public static bool NewEmailFromLink(Guid entityUID, string emailAddress, RefreshCallbackDelegate refreshMethod, bool isSMS = false)
        {
            // Complete email settings are enough for either kind, and text settings count only
            // when isSMS is true. For example, with no email settings, isSMS false fails, while
            // isSMS true passes if the text settings are complete.
            if ((SystemShared.SystemGlobals.User.EmailInfoComplete() || (isSMS && SystemShared.SystemGlobals.User.TextInfoComplete())))
            {
                NoteEditForm noteEditForm = new NoteEditForm(true)
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                };

                // When the form's setup returns false, the form is disposed without being shown
                // and false is returned.
                if (noteEditForm.NewEmailFromLink(entityUID, emailAddress, isSMS))
                {
                    noteEditForm.Show();
                }
                else
                {
                    noteEditForm.Dispose();
                    return false;
                }

                return true;
            }
            else
            {
                MessageBox.Show("Please set up user e-mail settings before proceeding.");
                return false;
            }
        }

        public static bool NewCallCenterNote(CallData callData, RefreshCallbackDelegate refreshMethod)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            noteEditForm.New(callData);
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// TakeCall must succeed first; if it returns false, no note is opened. Otherwise the call
        /// is marked as a cloud phone call and stamped with the current local time before the
        /// call-center note opens with no refresh callback.
        /// </summary>
        public static void NewCloudPhoneNote(CallData callData)
        {
            if (!CallCenter.Classes.Shared.TakeCall(callData))
            {
                return;
            }
            callData.IsCloudPhone = true;
            callData.DateTime = DateTime.Now;
            FormManager.NewCallCenterNote(callData, null);
        }

        /// <summary>
        /// Unlike AppendNote, this makes no AlreadyOpen check before appending the call to an
        /// existing thread.
        /// </summary>
        public static bool AppendCallCenterNote(Guid noteHeaderUID, CallData callData, RefreshCallbackDelegate refreshMethod)
        {
            NoteEditForm noteEditForm = new NoteEditForm(true)
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

            noteEditForm.Append(noteHeaderUID, callData);
            noteEditForm.Show();

            return true;
        }

        /// <summary>
        /// Looks through the open NoteEditForms for one whose note header carries call data with
        /// the same formatted phone number, brings the first match to the front and returns true.
        /// The comparison is an exact string match, so phoneNumber must be formatted the same way
        /// as FormattedPhoneNumber. Any exception during the scan, such as a form whose entity is
        /// not a NoteHeader, returns false.
        /// </summary>
        public static bool AlreadyOpenCall(string phoneNumber)
        {
            try
            {
                foreach (Form form in FMC.GetFormsOfType<NoteEditForm>())
                {
                    CallData callData = ((form as CustomControls.BaseEditForm).Entity as NoteHeader).CallData;
                    if (callData != null)
                    {
                        if (callData.FormattedPhoneNumber == phoneNumber)
                        {
                            (form as CustomControls.BaseEditForm).BringToFront();
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return false;
        }
    }
}
