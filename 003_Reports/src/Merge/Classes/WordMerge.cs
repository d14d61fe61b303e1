/*
 * Drives Microsoft Word through Office interop to mail-merge a template with a list of records.
 * The constructor writes the template to a temporary .docx, converting stored RTF through
 * DevExpress when needed. It then exports the records to a temporary .xls that Word uses as the
 * merge source, both inside a temp folder beside the executable. Word event handlers record
 * whether the user printed or saved, capture the template's RTF before a merge and append each
 * merged result's RTF to the list the caller passed in. Save raises the print or save callback
 * from those flags, and CleanUpFiles deletes the temporary files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using Entities.Merge;
using Microsoft.Office.Interop.Word;
using Proxies;
using Application = Microsoft.Office.Interop.Word.Application;

namespace Reports.Merge.Classes
{
	public partial class WordMerge
	{
		private MergeTemplateView _templateData;
		private bool _saved;
		private bool _printed;
		private Application _wordDocument;
		private Document _template;
		/// <summary>
		/// Stays null until set up for a merge.
		/// </summary>
		private Document _results;
		/// <summary>
		/// RTF of the document as it was just before the merge. CurrentTemplate returns it as the
		/// template's content.
		/// </summary>
		private string tempRTF;
		/// <summary>
		/// Replaced by the caller's list in the constructor, so RTF added after a merge also
		/// appears in that list.
		/// </summary>
		private List<string> _rtfs = new List<string>();
		private bool _isRunning;
		private String _wordXML;
		public String FilePath;
		private string _dataSourcePath;
		/// <summary>
		/// Typed as object because it is passed by ref to the Word SaveAs and Open calls. Holds
		/// only the latest merged RTF path.
		/// </summary>
		private object _rtfTempPath;

		public EventHandler OnSave { get; set; }
		public EventHandler OnPrintDocument { get; set; }
		public EventHandler OnOpen { get; set; }
		public EventHandler OnClose { get; set; }
		public List<String> RTFList { get { return _rtfs; } }

		public bool Printed
		{ 
			get { return _printed; } 
		}

		public MergeTemplateView CurrentTemplate
		{
			get
			{
				// RtfContent is assigned on the stored template data object. It is null until the
				// before-merge handler has run.
				var clone = _templateData;
				clone.RtfContent = tempRTF;
				return clone;
			}
		}

		public bool IsRunning
		{
			get
			{
				// Any exception while reading Documents counts as not running, including an unset
				// Word instance or an instance that has closed.
				_isRunning = true;
				try
				{
					_isRunning = _wordDocument.Documents != null;
				}
				catch
				{
					_isRunning = false;
				}
				return _isRunning;
			}
		}

		public bool Editing { get; set; }

		public WordMerge(MergeTemplateView templateData, List<Object> dataSource, ref List<String> rtfs)
		{
			//Set the data and RTF list for the current merge
			_templateData = templateData;
			// The same list instance is kept, not copied.
			_rtfs = rtfs;

			//Get the content from the template and push it to a word document.
			if (!_templateData.IsWordDoc)
			{
				_templateData.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(_templateData.UID);
				// A stored RTF value of "not" in any case means the Word document bytes are used
				// instead of converting RTF.
				if (_templateData.RtfContent.ToLower() != "not")
				{
					using (var s = new RichEditDocumentServer())
					{
						s.RtfText = _templateData.RtfContent;
						// The RTF is converted to .docx bytes so Word always opens an OpenXml
						// file.
						FilePath = ExportLetterToWordDocument(s.OpenXmlBytes);
					}

				}
				else
				{
					// Bytes already held on the view are preferred, so the service is only called
					// when they are null.
					var data = templateData.WordDocumentData != null ? templateData.WordDocumentData : ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(templateData.UID);

					FilePath = ExportLetterToWordDocument(data);
				}
			}
			else
			{
				var data = templateData.WordDocumentData != null ? templateData.WordDocumentData : ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(templateData.UID);

				FilePath = ExportLetterToWordDocument(data);
			}
			// The data source is exported to a temporary xls file for Word to use as the
			// mail-merge source.
			ExportDataSourceToExcel(dataSource);
		}

		/// <summary>
		/// Unwraps Nullable types, so a decimal? column reports "System.Decimal" and gets the same
		/// export formatting as decimal.
		/// </summary>
		private string ReturnColumnType(GridColumn column)
		{
			if (column.ColumnType.IsGenericType && column.ColumnType.GetGenericTypeDefinition() == typeof (Nullable<>))
			{
				return Nullable.GetUnderlyingType(column.ColumnType).ToString();
			}
			return column.ColumnType.ToString();
		}

		/// <summary>
		/// Only switches Editing on. That blocks Save As and stops the after-merge handler from
		/// capturing RTF.
		/// </summary>
		public void UpdateSaved() {
			Editing = true;
		}

		/// <summary>
		/// Writes the bytes to a new GUID-named .docx in the temp folder, creating the folder if
		/// needed, and returns that path. Null data throws NullReferenceException.
		/// </summary>
		public static String ExportLetterToWordDocument(byte[] data)
		{
			if (data == null) {
				throw new NullReferenceException("There is no content to this Word Document");
			}
			var path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp\\";

			if (!Directory.Exists(path)) Directory.CreateDirectory(path);

			var tempPath = path + Guid.NewGuid() + ".docx";

			File.WriteAllBytes(tempPath, data);

			return tempPath;
		}

		private void ExportDataSourceToExcel(List<Object> DataSource)
		{
			_dataSourcePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp\\" + Guid.NewGuid() + ".xls";

			using (var grid = new GridControl())
			{
				grid.BindingContext = new System.Windows.Forms.BindingContext();
				grid.DataSource = DataSource;
				grid.ForceInitialize();

				if (grid.Views[0] is GridView)
				{
					//Set the column information to contain a caption - depending on information
					// 	Also sets the export format depending on what type of information is in the column
					foreach(var column in (grid.Views[0] as GridView).Columns)
					{
						var c = column as GridColumn;
						if (c != null)
						{
							// Captions are set to the field names so the exported column headers
							// match the data property names.
							c.Caption = c.FieldName;
							switch (ReturnColumnType(c))
							{
								// Decimals are exported as their display text in currency format
								// "C", and GUIDs are exported as raw values.
								case "System.Decimal" :
									c.DisplayFormat.FormatString = "C";
									c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
									c.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
									break;
								case "System.Guid":
									c.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
									break;
							}
						}
					}

					//Set visible index for each column
					var index = 0;
					// Columns are reordered alphabetically by caption, so the sheet's column order
					// does not follow the property order.
					foreach (var gridColumn in (grid.Views[0] as GridView).Columns.OrderBy(o => o.Caption))
					{
						gridColumn.VisibleIndex = index++;
					}
				}
				grid.ExportToXls(_dataSourcePath);
			}
		}

		public void Open()
		{
			OnOpen?.Invoke(null, null);
			SetupDocument(true);
		}

		/// <summary>
		/// Runs before Word merges. It records a printer destination as printed, saves the document
		/// as RTF in the temp folder, then reads the text from a ".Copy" duplicate into tempRTF.
		/// </summary>
		void _wordDocument_MailMergeBeforeMerge(Document Doc, int StartRecord, int EndRecord, ref bool Cancel)
		{
			if (Doc.MailMerge.Destination == WdMailMergeDestination.wdSendToPrinter)
			{
				_printed = true;
			}

			object filename = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp\\" + Guid.NewGuid() + ".rtf";
			object missing = System.Type.Missing;
			object format = WdSaveFormat.wdFormatRTF;
			Doc.SaveAs(ref filename, ref format, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

			File.Copy((string) filename, (string) filename + ".Copy");
			
			tempRTF = File.ReadAllText((string) filename + ".Copy");

		}

		void _wordDocument_DocumentBeforePrint(Document Doc, ref bool Cancel)
		{
		}

		/// <summary>
		/// Printing takes precedence over saving, so only one of the two callbacks fires. OnClose
		/// is raised in every case.
		/// </summary>
		public void Save()
		{
			//Fires the save event if the user prints or saves the document
			if (_printed)
			{
				OnPrintDocument.Invoke(null, null);
			}
			else if (_saved)
			{	
				OnSave.Invoke(null, null);
			}
			OnClose?.Invoke(null, null);
		}

		public void CleanUpFiles()
		{
			DeleteFile(_dataSourcePath);
			DeleteFile(FilePath);
			// _rtfTempPath is null when no merge result was saved. The resulting exception is
			// swallowed by DeleteFile, like any other delete failure.
			DeleteFile((string) _rtfTempPath);
		}

		private void DeleteFile(string file)
		{
			try
			{
				File.Delete(file);
			}
			catch
			{
				
			}
		}
		

		/// <summary>
		/// While editing, Save As is refused with a message and cancelled, and only a plain save
		/// marks the document as saved. When not editing, any save marks it.
		/// </summary>
		void _wordDocument_DocumentBeforeSave(Document Doc, ref bool SaveAsUI, ref bool Cancel)
		{
			if(Editing)
			{
				//Disables saving from the word document
				if (SaveAsUI)
				{
					System.Windows.Forms.MessageBox.Show("Save As has been disabled.");
					SaveAsUI = false;
					Cancel = true;
				}
				else
				{
					_saved = true;
				}
			}
			else
			{
				_saved = true;
			}
		}

		/// <summary>
		/// Merges every record to the printer or to a new document, then quits Word.
		/// </summary>
		public void RunBlindMerge(bool print)
		{
			SetupDocument(false);
			Object format = false;
			
			if (print)
				_template.MailMerge.Destination = WdMailMergeDestination.wdSendToPrinter;
			else
				_template.MailMerge.Destination = WdMailMergeDestination.wdSendToNewDocument;

			_template.MailMerge.SuppressBlankLines = true;
			_template.MailMerge.DataSource.FirstRecord = 1;
			_template.MailMerge.DataSource.LastRecord = -16;
			_template.MailMerge.Execute(ref format);

			Object doNotSaveChanges = WdSaveOptions.wdDoNotSaveChanges;
			Object missingOriginalWordFormat = WdOriginalFormat.wdOriginalDocumentFormat;
			Object missingRouteDocument = false;

			//Do not save document before closing - prevents the message box from displaying - Yes/No/Cancel
			_wordDocument.Quit(ref doNotSaveChanges, ref missingOriginalWordFormat, ref missingRouteDocument);
		}

		/// <summary>
		/// Runs after Word merges, and only when not editing. If no result document exists, the
		/// source document is used. The result is saved as RTF and closed, its text is added to the
		/// shared list, and the RTF file is reopened in Word for preview.
		/// </summary>
		private void WordDocument_MailMergeAfterMerge(Document Doc, Document DocResult)
		{
			if (!Editing)
			{
				//Save merged document in RTF format.
				if (DocResult == null) DocResult = Doc;
				_rtfTempPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp\\" + Guid.NewGuid() + ".rtf";
				object missing = Type.Missing;
				object format = WdSaveFormat.wdFormatRTF;
				DocResult.SaveAs(ref _rtfTempPath, ref format, ref missing, ref missing,
					ref missing, ref missing, ref missing, ref missing,
					ref missing, ref missing, ref missing, ref missing,
					ref missing, ref missing, ref missing, ref missing);

				//Save and Close the document.
				object doNotSaveChanges = WdSaveOptions.wdDoNotSaveChanges;
				DocResult.Close(ref doNotSaveChanges, ref missing, ref missing);

				_rtfs.Add(File.ReadAllText((string)_rtfTempPath));

				//Open the document again to preview - now it will open as RTF rather than docx.
				DocResult = _wordDocument.Documents.Open(ref _rtfTempPath, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing,
				ref missing, ref missing, ref missing, ref missing);
			}
		}

		void WordDocument_DocumentBeforeClose(Document Doc, ref bool Cancel)
		{
		}


	}
}
