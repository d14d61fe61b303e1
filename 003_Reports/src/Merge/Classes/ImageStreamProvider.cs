using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using DevExpress.Office.Services;
using Entities;
using Entities.Merge;
using ReportEntities;
using ReportEntities.Reports;
using SystemShared;

namespace Reports.Merge.Classes
{
    class ImageStreamProvider : IUriStreamProvider
    {
        #region Fields

        private static readonly string prefix = "dbimg://";
        private readonly List<ILetter> table;
        private readonly string columnName;

        #endregion

        #region Constructors

        public ImageStreamProvider(object sourceTable, string imageColumn)
        {
            // The source must be exactly a List<object> or the cast throws InvalidCastException,
            // and every element must implement ILetter or the Cast call throws when ToList
            // enumerates it.
            var tables = (List<object>)sourceTable;
            
            table = tables.Cast<ILetter>().ToList();
            columnName = imageColumn;
        }

        #endregion

        #region Interface Implemenation

        public Stream GetStream(string uri)
        {
            uri = uri.Trim();
            if (!uri.StartsWith(prefix))
                return null;

            var fieldCode = uri.Substring(prefix.Length).ToLower().Trim();
            if (string.IsNullOrWhiteSpace(fieldCode))
                return null;

            byte[] imageBytes = null;

            // Only the two exact lowercased field codes are recognised, and the logo code yields
            // no bytes. An unknown code, a logo, or a user with no signature all fall through to
            // the null check and return null.
            if (fieldCode == "{ mergefield usersignature }")
            {
                imageBytes = SystemGlobals.User.Signature;
            }
            else if(fieldCode == "{ mergefield logo }")
            {
                imageBytes = null;
            }

            if (imageBytes == null)
                return null;

            var stream = new MemoryStream();
            stream.Write(imageBytes, 0, imageBytes.Length);
            // The stream is rewound after writing so the reader starts at the first image byte,
            // not at the end.
            stream.Position = 0;
            return stream;
        }
    #endregion
    }


    #region Main Class


    /// <summary>
    /// Drives letter merges: constructors capture either record UIDs, a report with its filter and
    /// order controls, or a ready data source, and the run methods fill in whatever is still
    /// missing before merging.
    /// </summary>
    public class MergeLetterHandler
    {
        #region Properties

        public ReportDatasetCode ReportDatasetCode { get; private set; }
        public object DataSource { get; private set; }
        public MergeTemplateView TemplateView { get; set; }

        #endregion

        #region Fields

        private List<Guid> _uidList;
        private string _sectionCode;
        private Report _report;
        private Reports.Filters.Controls.FilterControl2 _filterControl2;
        private Shared.Forms.OrderByForm _orderByForm;
        private bool _getOrderBy;
        private bool _useWord;

        private MergeManager _manager;

        #endregion
        #region Constructors

        public MergeLetterHandler()
        {
            _uidList = new List<Guid>();
        }

        
        /// <summary>
        /// Single-record constructor: section code "AREC" uses dataset type "R", and any other
        /// section uses "C" when looking up the dataset code.
        /// </summary>
        public MergeLetterHandler(Guid recordUID, string sectionCode) : this()
        {
            _sectionCode = sectionCode;
            string type = sectionCode == "AREC" ? "R" : "C";

            ReportDatasetCode =
                Shared.Classes.UtilityMethods.GetDatasetCode(
                    Shared.Classes.UtilityMethods.GetDatasetFromSectionCode(sectionCode, type).ResultCode);
            
            _uidList.Add(recordUID);

            
        }

        /// <summary>
        /// The report's default letter template is loaded only when getDefaultLetter is true and
        /// the report has a LetterUID. Otherwise TemplateView stays null and the user is asked to
        /// pick one later.
        /// </summary>
        public MergeLetterHandler(Report report, Filters.Controls.FilterControl2 filterControl, Shared.Forms.OrderByForm orderByForm, bool getOrderBy, bool getDefaultLetter = false) : this()
        {
            if (getDefaultLetter)
            {
                if (report.LetterUID != null)
                    TemplateView = MergeMethods.GetMergeTemplateView(report.LetterUID.Value);
            }
            _report = report;
            _filterControl2 = filterControl;
            _orderByForm = orderByForm;
            _getOrderBy = getOrderBy;

           
        }

        /// <summary>
        /// Unlike the other constructors, this one does not chain to this(), so _uidList is the
        /// caller's list itself, and a Guid.Empty template leaves TemplateView null.
        /// </summary>
        public MergeLetterHandler(Guid templateUID, List<Guid> objectUIDList, string datasetCode)
        {
            if(templateUID != Guid.Empty)
            TemplateView = MergeMethods.GetMergeTemplateView(templateUID);
            ReportDatasetCode = Shared.Classes.UtilityMethods.GetDatasetCode(datasetCode);

           
            _uidList = objectUIDList;
        }

        public MergeLetterHandler(Guid templateUID, object datasource, string datasetCode)
        {
            if(templateUID != Guid.Empty)
            TemplateView = MergeMethods.GetMergeTemplateView(templateUID);

            // When datasetCode is empty, the code is derived from the template's data category, so
            // templateUID must be non-empty and its view must have a DataCategoryUID.
            ReportDatasetCode = !String.IsNullOrEmpty(datasetCode) ? Shared.Classes.UtilityMethods.GetDatasetCode(datasetCode) :
                Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(Shared.Classes.UtilityMethods.GetCategory(TemplateView.DataCategoryUID.Value));

            DataSource = datasource;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Merges one record into one template and returns the merged RTF. It resets the UID list
        /// and DataSource so that GenerateDataSource builds a fresh letter source, which takes the
        /// _report == null branch when no report was given.
        /// </summary>
        public string GetRtfFromRecord(Guid templateUID, Guid recordUID, string datasetCode)
        {
            ReportDatasetCode =
                ReportDatasetCode = Shared.Classes.UtilityMethods.GetDatasetCode(datasetCode);


            // Replaces any existing UIDs with this record. DataSource is cleared so that
            // GenerateDataSource builds a fresh source for it.
            _uidList = new List<Guid> { recordUID };
            DataSource = null;

            TemplateView = Proxies.ProxyManager.ReportingServiceProxy.GetMergeTemplateView(templateUID);

            GenerateDataSource();
             _manager = new MergeManager(TemplateView, DataSource);

             return GetBlindMergeRtf();
           
        }

        /// <summary>
        /// Interactive merge: builds the data source if needed, asks for a template if none is set
        /// (cancelling leaves TemplateView null and nothing runs), then runs the merge in Word or
        /// in IMS according to _useWord.
        /// </summary>
        public void RunBlindMerge()
        {
            if (DataSource == null)
            {
                GenerateDataSource();

            }
            if (TemplateView == null && DataSource != null)
            {
                using (var f = new Forms.MergeTemplateSelectionForm())
                {
                    f.SetupForm(_sectionCode, "LTTR");

                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        TemplateView = f.MergeTemplateView;

                        _useWord = f.UseWord;

                        if(DataSource == null)
                        GenerateDataSource();
                    }

                }
            }

            if (DataSource != null && TemplateView != null)
            {
                // The data source is copied into a List<object>, so it must be IEnumerable.
                // MergeManager receives the list and the current dataset code.
                _manager = new MergeManager(TemplateView, ((IEnumerable)DataSource).Cast<object>().ToList()) ;
                _manager.DatasetCode = ReportDatasetCode;

                 if (_useWord)
                {
                    _manager.RunMergeInWord();
                }
                 else
                 {
                     _manager.RunMergeInIMS(false);

                 }

            }

        }

        /// <summary>
        /// Same flow as RunBlindMerge, except that a data source supplied to the constructor is
        /// first passed through LetterMethods.SetUpLetters. A source built by GenerateDataSource
        /// skips that call.
        /// </summary>
        public void OpenLetter()
        {

            if (DataSource == null)
            {
                GenerateDataSource();
            }
            else
            {
                Letters.Classes.LetterMethods.SetUpLetters(DataSource);
            }

            if (TemplateView == null && DataSource != null)
            {
                using (var f = new Forms.MergeTemplateSelectionForm())
                {
                    f.SetupForm(_sectionCode, "LTTR");

                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        TemplateView = f.MergeTemplateView;

                        _useWord = f.UseWord;

                        if (DataSource == null)
                            GenerateDataSource();
                        else
                            Letters.Classes.LetterMethods.SetUpLetters(DataSource);
                    }

                }
            }

            if (DataSource != null && TemplateView != null)
            {
                _manager = new MergeManager(TemplateView, ((IEnumerable)DataSource).Cast<object>().ToList());
                _manager.DatasetCode = ReportDatasetCode;

                if (_useWord)
                {
                    _manager.RunMergeInWord();
                }
                else
                {
                    _manager.RunMergeInIMS(false);
                }

            }

        }

        /// <summary>
        /// Sets the template and returns merged RTF. GenerateDataSource only builds a source when
        /// DataSource is null, so an existing source is reused as it is.
        /// </summary>
        public string GetRtfFromTemplate(MergeTemplateView view)
        {
            string returnValue = string.Empty;

            TemplateView = view;
            GenerateDataSource();
            _manager = new MergeManager(TemplateView, DataSource);

            return GetBlindMergeRtf();
        }

        /// <summary>
        /// Same as GetRtfFromTemplate but returns the merged document as plain text.
        /// </summary>
        public string GetTextFromTemplate(MergeTemplateView view)
        {
            string returnValue = string.Empty;

            TemplateView = view;
            GenerateDataSource();
            _manager = new MergeManager(TemplateView, DataSource);

            return GetBlindMergeRtfToText();
        }

        /// <summary>
        /// Detaches itself from the manager's close event and clears DataSource, so the next run
        /// method regenerates the data.
        /// </summary>
        private void OnCloseMerge(object sender, EventArgs e)
        {
            _manager.OnClose -= OnCloseMerge; 
            DataSource = null;
        }


        /// <summary>
        /// Builds DataSource only when it is null, choosing by state. Without a report, it uses a
        /// letter source from the dataset code and UIDs. With isComplete, it runs the report's
        /// stored query. Otherwise it runs the filter control's query for the template's dataset,
        /// first prompting for a template if none is set.
        /// </summary>
        private void GenerateDataSource(bool isComplete = false)
        {
            if (DataSource == null)
            {
                if (_report == null)
                {
                    // Requires ReportDatasetCode to be set already, as the record-based
                    // constructors do.
                    DataSource = Letters.Classes.LetterMethods.CreateLetterSource(ReportDatasetCode.Code, _uidList);
                }
                else if (isComplete)
                {
                    ReportDatasetCode =
                        Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(
                            Shared.Classes.UtilityMethods.GetCategory(TemplateView.DataCategoryUID.Value));

                    // Uses the report's saved SQL and deserialized parameter list, and takes the
                    // display dataset from the first display field, so the report needs at least
                    // one display field.
                    var reportParameters = (List<ParameterItem>)Common.Methods.DeserializeByteArrayToObject(_report.Parameters);

                    var displayDatasetCode =
                        Shared.Classes.UtilityMethods.GetDatasetCode(_report.ReportDisplayFields.FirstOrDefault().DatasetCode);

                    DataSource = Shared.Classes.DatasourceMethods.ReturnDataSource(_report.SqlQueryText,
                                                                                   displayDatasetCode,
                                                                                   reportParameters, true, false);
                }
                else
                {

                    if (TemplateView != null)
                    {
                        ReportDatasetCode =
                            Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(
                                Shared.Classes.UtilityMethods.GetCategory(TemplateView.DataCategoryUID.Value));

                        // The template's RTF is loaded from the reporting service only when it is
                        // not already cached on the view, and _useWord follows the template's Word
                        // flag.
                        if (string.IsNullOrEmpty(TemplateView.RtfContent))
                            TemplateView.RtfContent =
                                Proxies.ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(
                                    TemplateView.UID);

                        _useWord = TemplateView.IsWordDoc;

                    }
                    else
                    {
                        using (var f = new Forms.MergeTemplateSelectionForm())
                        {
                            // Cancelling the selection form returns with DataSource still null,
                            // which the callers treat as nothing to merge.
                            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                TemplateView = f.MergeTemplateView;

                                _useWord = f.UseWord;

                                ReportDatasetCode =
                                    Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(
                                        Shared.Classes.UtilityMethods.GetCategory(TemplateView.DataCategoryUID.Value));

                                // When the template's category gives no dataset, the report's
                                // category is used instead. Any result other than ARRR, CUSRR,
                                // CONRR or POLRR is replaced by CUSRR.
                                if (ReportDatasetCode == null)
                                {
                                    ReportDatasetCode =
                                        Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(
                                            Shared.Classes.UtilityMethods.GetCategory(
                                                _report.CategoryUID.GetValueOrDefault()));

                                    if (ReportDatasetCode.Code != "ARRR" && ReportDatasetCode.Code != "CUSRR" &&
                                        ReportDatasetCode.Code != "CONRR" && ReportDatasetCode.Code != "POLRR")
                                    {
                                        ReportDatasetCode = Shared.Classes.UtilityMethods.GetDatasetCode("CUSRR");
                                    }


                                }
                            }
                            else
                            {
                                return;
                            }

                        }
                    }


                    var sqlQuery = _filterControl2.GetSqlQuery(ReportDatasetCode.Code, false, true);

                    var parameterItems = _filterControl2.GetParameterItems();


                    // Ordering comes from the order-by form when _getOrderBy is set. Otherwise the
                    // dataset's default order is used.
                    var orderBy = _getOrderBy
                                      ? Shared.Classes.UtilityMethods.GetOrderBySQL(
                                          _orderByForm, _report, ReportDatasetCode.Code)
                                      : Filters.Classes.FilterMethods.ReturnDefaultOrderBy(ReportDatasetCode.Code);

                    DataSource = Shared.Classes.DatasourceMethods.ReturnDataSource(
                                                                        ReportDatasetCode,
                                                                         sqlQuery, parameterItems,
                                                                         orderBy, true, null, false);

                }

            }

            // Runs even when DataSource was supplied rather than generated, so POLRR and VEHRR
            // sources always get the extended letter information. ReportDatasetCode must be
            // non-null here.
            if (ReportDatasetCode.Code == "POLRR" || ReportDatasetCode.Code == "VEHRR")
            {
                Letters.Classes.LetterMethods.AppendExtendedLetterInformation(DataSource);
            }
        }

        /// <summary>
        /// Strips RTF formatting by loading it into a WinForms RichTextBox and reading back its
        /// Text.
        /// </summary>
        public static string GetTextFromRtf(string rtf)
        {
            using (var richTextBox = new System.Windows.Forms.RichTextBox())
            {
                richTextBox.Rtf = rtf;
                return richTextBox.Text;
            }
        }

        #region WordMerging

       /// <summary>
       /// rs1 holds the template bound to DataSource, and rs receives the merged output. Both
       /// servers are disposed when the method returns.
       /// </summary>
       private string GetBlindMergeRtf()
        {
            string returnValue = string.Empty;
           

            using (var rs1 = new DevExpress.XtraRichEdit.RichEditDocumentServer())
            using (var rs = new DevExpress.XtraRichEdit.RichEditDocumentServer())
            {
                rs1.Options.MailMerge.DataSource = DataSource;
                rs1.Options.MailMerge.ViewMergedData = true;

                if (string.IsNullOrEmpty(TemplateView.RtfContent))
                    TemplateView.RtfContent = Proxies.ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(
                        TemplateView.UID);

                // A Word template with no RTF content is fetched as bytes, written to a temporary
                // file, loaded as OpenXml and the file deleted. A three-character stored value
                // containing "not" (any case) makes the RTF come from the template's Word document
                // field. Any other content is used as RTF directly.
                if (TemplateView.IsWordDoc && string.IsNullOrEmpty(TemplateView.RtfContent))
                {
                    // Convert bytes to temp file
                    var location =
                        WordMerge.ExportLetterToWordDocument(
                            Proxies.ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(TemplateView.UID));
                    // Load document.
                    rs1.LoadDocument(location, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
                    // Delete temp file. Wont need it anymore.
                    File.Delete(location);
                }
                else if (TemplateView.RtfContent.Length == 3 && TemplateView.RtfContent.ToLower().Contains("not"))
                {
                    rs1.Document.RtfText = MergeMethods.GetRtfFromWordDocField(TemplateView.UID);
                }
                else
                {
                    rs1.Document.RtfText = TemplateView.RtfContent;
                }

                // MailMerge runs only for a non-empty IList source. Otherwise the template
                // document's own RTF is returned without merging.
                if (DataSource is IList && (DataSource as IList).Count > 0)
                {
                    rs1.Document.MailMerge(rs.Document);
                    return rs.Document.RtfText;

                }
                return rs1.Document.RtfText;
            }
        }

       /// <summary>
       /// Identical to GetBlindMergeRtf in how it loads the template and decides whether to merge,
       /// but returns the document's plain Text instead of RTF.
       /// </summary>
       private string GetBlindMergeRtfToText()
       {
           string returnValue = string.Empty;


           using (var rs1 = new DevExpress.XtraRichEdit.RichEditDocumentServer())
           using (var rs = new DevExpress.XtraRichEdit.RichEditDocumentServer())
           {
               rs1.Options.MailMerge.DataSource = DataSource;
               rs1.Options.MailMerge.ViewMergedData = true;

               if (string.IsNullOrEmpty(TemplateView.RtfContent))
                   TemplateView.RtfContent = Proxies.ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(
                       TemplateView.UID);

               if (TemplateView.IsWordDoc && string.IsNullOrEmpty(TemplateView.RtfContent))
               {
                   // Convert bytes to temp file
                   var location =
                       WordMerge.ExportLetterToWordDocument(
                           Proxies.ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(TemplateView.UID));
                   // Load document.
                   rs1.LoadDocument(location, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
                   // Delete temp file. Wont need it anymore.
                   File.Delete(location);
               }
               else if (TemplateView.RtfContent.Length == 3 && TemplateView.RtfContent.ToLower().Contains("not"))
               {
                   rs1.Document.RtfText = MergeMethods.GetRtfFromWordDocField(TemplateView.UID);
               }
               else
               {
                   rs1.Document.RtfText = TemplateView.RtfContent;
               }

               if (DataSource is IList && (DataSource as IList).Count > 0)
               {
                   rs1.Document.MailMerge(rs.Document);
                   return rs.Document.Text;

               }
               return rs1.Document.Text;
           }
       }

        /// <summary>
        /// A byte[] body is treated as a Word document and loaded through a temporary file, and any
        /// other body is used as RTF via ToString.
        /// </summary>
        public static string GetBlindMergeRtf(object body, object dataSource)
        {
            string returnValue = string.Empty;
            
            var rs1 = new DevExpress.XtraRichEdit.RichEditDocumentServer();
            var rs = new DevExpress.XtraRichEdit.RichEditDocumentServer();
            
            rs1.Options.MailMerge.DataSource = dataSource;
            rs1.Options.MailMerge.ViewMergedData = true;

            var bodyAsBytes = body as byte[];
                          
            if (bodyAsBytes != null)
            {
                // Convert bytes to temp file
                var location =
                    WordMerge.ExportLetterToWordDocument(
                        bodyAsBytes);
                // Load document.
                rs1.LoadDocument(location, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
                // Delete temp file. Wont need it anymore.
                File.Delete(location);
            }
            else
            {
                rs1.Document.RtfText = body.ToString();
            }

            DevExpress.XtraRichEdit.API.Native.MailMergeOptions mailMergeOptions = rs.Document.CreateMailMergeOptions();
            // FirstRecordIndex and LastRecordIndex are both 0, so only the first record of
            // dataSource is merged into a new section of the output document.
            mailMergeOptions.MergeMode = DevExpress.XtraRichEdit.API.Native.MergeMode.NewSection;
            mailMergeOptions.DataSource = dataSource;
            mailMergeOptions.FirstRecordIndex = 0;
            mailMergeOptions.LastRecordIndex = 0;
            
            rs1.Document.MailMerge(mailMergeOptions,rs.Document);
            
            return rs.Document.RtfText;
            

        }
        #endregion
        #endregion
    }


    #endregion
}
