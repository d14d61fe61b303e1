/*
 * Builds mail-merge templates and turns merged data into notes, tasks or queued emails. The
 * template helpers create categories and views with new GUIDs. They copy a view into a
 * MergeTemplate that holds either Word bytes or RTF, and they convert uploaded .docx bytes to RTF
 * through the DevExpress RichEditDocumentServer. Both SendToNote overloads first build a header
 * template through the CreateNoteTemplate delegate, which the host must assign beforehand. They
 * then link the policy or contact found in the data and either save the result as a note or store
 * it as a pending email MergeAction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraGrid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Entities;
using Entities.Merge;
using Proxies;
using Reports.Letters.Classes;
using Reports.Shared.Classes;
using ReportEntities;
using ReportEntities.Classes;
using ReportEntities.ReportViews;
using SystemShared;
using DevExpress.XtraExport;


namespace Reports.Merge.Classes
{
	/// <summary>
	/// Signature the host supplies to build a NoteHeader template for a section. Both SendToNote
	/// overloads stop without doing anything when it returns null.
	/// </summary>
	public delegate NoteHeader CreateNoteTemplateDelegate(String section, string dataSectionCode, bool isEmail,
	                                                      Guid? toTemplate, Guid? uidForPolicyContact, string rtf = "");

	/// <summary>
	/// Signature for saving a note header on behalf of a user. The single-record SendToNote passes
	/// isNew as true.
	/// </summary>
	public delegate void SaveNoteFromTemplateDelegate(NoteHeader noteHeader, Guid userUID, bool isNew);

	public static class MergeMethods
	{
		/// <summary>
		/// Both SendToNote overloads invoke this without a null check, so it must be assigned
		/// before either is called.
		/// </summary>
		public static CreateNoteTemplateDelegate CreateNoteTemplate { get; set; }
		/// <summary>
		/// Invoked with a null-conditional call, so when it is unset, single-record NOTE and TASK
		/// sends are silently not saved.
		/// </summary>
		public static SaveNoteFromTemplateDelegate SaveNoteFromTemplate { get; set; }

		public static MergeTemplateCategory CreateCategory()
		{
			// Only the UID is set; every other property keeps its default.
			return new MergeTemplateCategory {UID = Guid.NewGuid()};
		}

		public static MergeTemplateView CreateMergeTemplateView(Guid categoryUID)
		{
			// A new view starts visible and in RTF mode, because IsWordDoc is false.
			return new MergeTemplateView
			{
				UID = Guid.NewGuid(),
				MergeTemplateCategoryUID = categoryUID,
				Hidden = false,
				IsWordDoc = false
			};
		}

		/// <summary>
		/// Copies the view's identity, display and section fields, then keeps exactly one content
		/// format.
		/// </summary>
		public static MergeTemplate ProduceMergeTemplateFromView(MergeTemplateView mergeTemplateView, byte[] document)
		{
			var template = new MergeTemplate();
			template.UID = mergeTemplateView.UID;
			template.DataCategoryUID = mergeTemplateView.DataCategoryUID;
			template.Description = mergeTemplateView.Description;
			template.DisplayName = mergeTemplateView.DisplayName;
			template.Hidden = mergeTemplateView.Hidden;
			template.MergeTemplateCategoryUID = mergeTemplateView.MergeTemplateCategoryUID;
			template.Sections = mergeTemplateView.Sections;

			// A non-empty document wins and the RTF is cleared. A null or zero-length array, such
			// as the empty array from a cancelled upload, keeps the view's RTF and clears
			// WordDocument.
			if (document != null && document.Length > 0)
			{
				template.WordDocument = document;
				template.RTF = null;
			}
			else
			{
				template.RTF = mergeTemplateView.RtfContent;
				template.WordDocument = null;
			}

			return template;
		}

		/// <summary>
		/// Lets the user pick a .docx file and returns its bytes. Cancelling returns an empty
		/// array, which ProduceMergeTemplateFromView treats as having no Word document.
		/// </summary>
		public static byte[] UploadNewWordDocument()
		{
			var diag = new OpenFileDialog();
			diag.Filter = "(*.docx)|*.docx";
			if (diag.ShowDialog() == DialogResult.OK)
			{
				var s = diag.OpenFile();
				using (var ms = new MemoryStream())
				{
					s.CopyTo(ms);
					return ms.ToArray();
				}
			}
			return new byte[0];
		}

		/// <summary>
		/// Loads the bytes as OpenXml (.docx) and returns the document's RTF text. Bytes in any
		/// other format fail in LoadDocument.
		/// </summary>
		public static String GetRtfFromUploadedDocument(byte[] document)
		{
			using (var s = new MemoryStream(document))
			{
				var server = new RichEditDocumentServer();
				server.LoadDocument(s, DocumentFormat.OpenXml);
				return server.RtfText;
			}
		}

		public static Object GetDataSourceObjectForTemplate(Guid categoryUID)
		{
			// Resolves the category, then its result dataset code, then creates the matching
			// report class to act as the merge data source.
			return UtilityMethods.CreateReportClass(UtilityMethods.GetResultDatasetCodeFromCategory(UtilityMethods.GetCategory(categoryUID)));
		}

		public static MergeTemplateView GetMergeTemplateView(Guid templateUID)
		{
			return ProxyManager.ReportingServiceProxy.GetMergeTemplateView(templateUID);
		}

		public static MergedLetter GetMergeLetter(Guid letterUID)
		{
			return ProxyManager.ReportingServiceProxy.GetMergedLetter(letterUID);
		}

		/// <summary>
		/// Single-record send. The datasource must implement ILetterExtended, or the cast throws
		/// InvalidCastException. Its EntityUID is passed to the template builder as the policy
		/// contact.
		/// </summary>
		public static void SendToNote(string section, string dataSectionCode, object datasource, Guid? templateUID, string rtf = "")
		{
			var uidForPolicyContact = ((ILetterExtended)datasource).EntityUID;
			var headerTemplate = CreateNoteTemplate(section, dataSectionCode, false, templateUID, uidForPolicyContact , rtf);
			if (headerTemplate != null)
			{
				// Policies data links the note to the policy UID, and ContactResultReport data
				// links it to the ContactUID. Other types get no link.
				var policyDatasource = datasource as Policies;
				if (policyDatasource != null)
				{
					headerTemplate.LinkPolicy(policyDatasource.UID);
				}

				var contactDatasource = datasource as ContactResultReport;
				if (contactDatasource != null)
				{
					headerTemplate.LinkContact(contactDatasource.ContactUID);
				}

				// NOTE and TASK are saved as new notes through the delegate, and EMAIL is queued
				// as a MergeAction. Any other section builds the header but stores nothing.
				switch (section)
				{
					case "TASK":
					case "NOTE":
						SaveNoteFromTemplate?.Invoke(headerTemplate, SystemGlobals.User.UID, true);
						break;

					case "EMAIL":
						CreateMergeAction(headerTemplate, section);
						break;
				}
			}
		}

		/// <summary>
		/// Batch send. One template header is built up front, then one note is created per record
		/// in the list.
		/// </summary>
		public static void SendToNote(string section, string dataSectionCode, List<object> datasource)
		{
			var isEmail = section == "EMAIL";
			// Guid.Empty is passed as the template and null as the contact, because no single
			// record applies here.
			var headerTemplate = CreateNoteTemplate(section, dataSectionCode, isEmail, Guid.Empty, null);
			if (headerTemplate == null)
			{
				return;
			}

			// The wait form stays open for the whole loop and is closed after the last record.
			WaitFormManager.ShowWaitForm(section == "EMAIL" ? "Creating Emails" : "Creating Notes");

			//If were using a template,
			//      Retrieve the "View" version of the template - to get the type
			//      Then use appropriete information to merge with datasource
			Object templateContent;
			if (headerTemplate.MergeTemplateUID.HasValue)
			{
				var templateView = GetMergeTemplateView(headerTemplate.MergeTemplateUID.Value);
				// A view without RTF gets it from the reporting service before the content type is
				// chosen.
				if (String.IsNullOrEmpty(templateView.RtfContent))
				{
					templateView.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(templateView.UID);
				}

				// A Word template that still has no RTF passes the raw .docx bytes on as the
				// content object.
				if (templateView.IsWordDoc && String.IsNullOrEmpty(templateView.RtfContent))
				{
					templateContent = ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(templateView.UID);
				}
				else if (templateView.RtfContent.Length == 3 && templateView.RtfContent.ToLower().Contains("not"))
				{
					templateContent = GetRtfFromWordDocField(templateView.UID);
				}
				else
				{
					templateContent = templateView.RtfContent;
				}
			}
			else
			{
				// Without a merge template, the RTF of the header template's first note is used as
				// is.
				templateContent = headerTemplate.Notes.FirstOrDefault().RTF;
			}

			foreach (var data in datasource)
			{
				// Every record gets a fresh note for its own EntityUID, so each item must
				// implement ILetterExtended.
				var noteHeader = ProxyManager.ThinDataServiceProxy.NewNote(((ILetterExtended) data).EntityUID);
				// Header fields are copied first. The RTF and Text set just below then replace the
				// note content copied there.
				FillNoteHeaderFromTemplate(headerTemplate, noteHeader);

				if (headerTemplate.MergeTemplateUID.HasValue)
				{
					// Merging a one-item list gives each note RTF filled with only its own record.
					// Text is then derived from that RTF.
					noteHeader.Notes.FirstOrDefault().RTF = MergeLetterHandler.GetBlindMergeRtf(templateContent, new List<object> {data});
					noteHeader.Notes.FirstOrDefault().Text = MergeLetterHandler.GetTextFromRtf(noteHeader.Notes.FirstOrDefault().RTF);
				}
				else
				{
					// Without a template, every note gets the same RTF. templateContent holds that
					// same RTF here, so Text matches it.
					noteHeader.Notes.FirstOrDefault().RTF = headerTemplate.Notes.FirstOrDefault().RTF;
					noteHeader.Notes.FirstOrDefault().Text = MergeLetterHandler.GetTextFromRtf(templateContent.ToString());
				}

				var cResult = data as ContactResultReport;
				if (cResult != null)
				{
					noteHeader.LinkContact(cResult.ContactUID);
				}

				var pReport = data as Policies;
				if (pReport != null)
				{
					noteHeader.LinkPolicy(pReport.UID);
				}

				// In this overload NOTE and TASK are saved directly through ThinDataServiceProxy,
				// not through the SaveNoteFromTemplate delegate.
				switch (section)
				{
					case "TASK":
					case "NOTE":
						ProxyManager.ThinDataServiceProxy.SaveNote(noteHeader, SystemGlobals.User.UID);
						break;

					case "EMAIL":
						CreateMergeAction(noteHeader, section);
						break;
				}
			}

			WaitFormManager.CloseWaitForm();
		}

		/// <summary>
		/// Stores the note as an unsent queued record. The whole NoteHeader is serialized into
		/// RecordData, RecordType takes the section passed in, and MergeActionSection is always
		/// "EMAIL". The action is saved under the note's EntryUserUID.
		/// </summary>
		private static void CreateMergeAction(NoteHeader noteHeader, string section)
		{
			var mergeAction = new Entities.Merge.MergeAction();
			mergeAction.UID = Guid.NewGuid();
			mergeAction.EntityUID = noteHeader.EntityUID;
			mergeAction.RecordUID = noteHeader.UID;
			mergeAction.RecordData = Common.Methods.SerializeDataContractObjectToByteArray(noteHeader) ;
			mergeAction.RecordType = section;
			mergeAction.RunDate = DateTime.Now;
			mergeAction.Description = noteHeader.Description;
			mergeAction.Sent = false;
			mergeAction.MergeActionSection = "EMAIL";

			ProxyManager.ReportingServiceProxy.SaveMergeAction(mergeAction, noteHeader.EntryUserUID, false);
		}

		/// <summary>
		/// Copies category, description, visibility, task settings and email settings from the
		/// template onto a new note. It assumes both headers have at least one note, because
		/// FirstOrDefault results are used without checks.
		/// </summary>
		private static void FillNoteHeaderFromTemplate(NoteHeader template, NoteHeader noteHeader)
		{
			//NoteHeader properties
			noteHeader.CategoryUID = template.CategoryUID;
			noteHeader.Description = template.Description;
			noteHeader.Hidden = template.Hidden;

			//Satisfy conditions for tasks
			if (template.HasTask)
			{
				// AssignTask must run before the Task properties are set. The start date, due date
				// and assigned users are copied from the template, while CreatedByUID becomes the
				// current user.
				noteHeader.AssignTask();
				noteHeader.Task.CreatedByUID = SystemGlobals.User.UID;
				noteHeader.Task.DueDate = template.Task.DueDate;
				noteHeader.Task.PrimaryUserUID = template.Task.PrimaryUserUID;
				noteHeader.Task.IsPrivate = template.Task.IsPrivate;
				noteHeader.Task.PercentComplete = template.Task.PercentComplete;
				noteHeader.Task.Priority = template.Task.Priority;
				noteHeader.Task.StartDate = template.Task.StartDate;
				noteHeader.Task.Status = template.Task.Status;
				
				foreach(var resource in template.Task.TaskResources)
				{
					// Each resource is cloned rather than shared, and its TaskUID is pointed at
					// the new note's UID.
					var newResource = new TaskResource();
					newResource.TaskUID = noteHeader.UID;
					newResource.UserUID = resource.UserUID;
					newResource.AssignedBy = resource.AssignedBy;
					newResource.AssignedDateTime = resource.AssignedDateTime;
					noteHeader.Task.TaskResources.Add(newResource);
				}
			}

			noteHeader.Notes.FirstOrDefault().NoteType = template.Notes.FirstOrDefault().NoteType;
			noteHeader.Notes.FirstOrDefault().RTF = template.Notes.FirstOrDefault().RTF;
			noteHeader.Notes.FirstOrDefault().Text = template.Notes.FirstOrDefault().Text;

			if (template.Notes.FirstOrDefault().HasEmail)
			{
				// AssignEmail is called on both the template and the new note before the address
				// fields, flags and subject are copied across.
				template.Notes.FirstOrDefault().AssignEmail();
				noteHeader.Notes.FirstOrDefault().AssignEmail();

				var templateEmail = template.Notes.FirstOrDefault().Email;
				var newEmail = noteHeader.Notes.FirstOrDefault().Email;
				newEmail.BCCTo = templateEmail.BCCTo;
				newEmail.CCTo = templateEmail.CCTo;
				newEmail.IsHighPriority = templateEmail.IsHighPriority;
				newEmail.RequestDeliveryReceipt = templateEmail.RequestDeliveryReceipt;
				newEmail.RequestReadReceipt = templateEmail.RequestReadReceipt;
				newEmail.SendTo = templateEmail.SendTo;
				newEmail.Subject = templateEmail.Subject;
			}

		}

		/// <summary>
		/// Converts the template's stored Word document to RTF. Returns an empty string when the
		/// service has no document, and disposes the document server after reading.
		/// </summary>
		public static String GetRtfFromWordDocField(Guid templateUID)
		{
			var wordDoc = ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(templateUID);
			if (wordDoc == null)
			{
				return string.Empty;
			}
			using (var s = new MemoryStream(wordDoc))
			{
				using (var server = new RichEditDocumentServer())
				{
					server.LoadDocument(s, DocumentFormat.OpenXml);
					return server.RtfText;
				}
			}
		}

	}
}
