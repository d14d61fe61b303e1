using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraRichEdit;
using Microsoft.Win32;
using Common;
using Entities;
using ReportEntities;
using ReportEntities.Reports;
using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Letters.Forms;
using Reports.Shared.Classes;
using Reports.Shared.Forms;
using SystemShared;

namespace Reports.Letters.Classes
{    
    public class LetterProcessor
    {
        #region Delegate
        public delegate void SavedLetter(Guid letterUID);
        #endregion

        #region private variables        
        private List<Guid> _uidList = new List<Guid>();
        private Letter _mergedLetter;
        private string _wordDocumentPath;
        private Report _report;
        private FilterControl2 _filterControl2;
        private OrderByForm _orderByForm;
        private bool _getOrderBy;
        #endregion

        #region public properties
        public ReportDatasetCode ReportDatasetCode { get; set; }
        public object DataSource { get; set; }
        public Letter Letter { get; set; }
        public bool UseWord { get; set; }
        public SavedLetter LetterSaved { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="letterUID">Can be Guid.Empty if no letter is currently selected</param>
        /// <param name="objectUID">This can be a customer, case, policy, or vehicle UID depending upon the section</param>
        /// <param name="section">This is used to determine whether its a customer, case, policy, or vehicle letter</param>     
        public LetterProcessor(Guid letterUID, Guid objectUID, string section, string entityType)
        {
            if(letterUID != Guid.Empty)
            {
                Letter = LetterMethods.GetLetter(letterUID);            
            }

            // The section and entity type are mapped to a dataset first, and that dataset's result
            // code picks the dataset code used for the merge source.
            ReportDatasetCode = UtilityMethods.GetDatasetCode(UtilityMethods.GetDatasetFromSectionCode(section, entityType).ResultCode);
            // A single record is still kept as a list so GenerateDatasSource can hand it to
            // CreateLetterSource the same way as a multi-record run.
            _uidList.Add(objectUID);            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="letterUID">Can be Guid.Empty if no letter is currently selected</param>
        /// <param name="objectUIDList">List of uid's that you want to have merged against the selected letter</param>
        public LetterProcessor(Guid letterUID, List<Guid> objectUIDList, string datasetCode)
        {
            if (letterUID != Guid.Empty)
            {
                Letter = LetterMethods.GetLetter(letterUID);
            }

            ReportDatasetCode = UtilityMethods.GetDatasetCode(datasetCode);
            // The caller's list is stored directly, not copied, so later changes to it by the
            // caller are seen here.
            _uidList = objectUIDList;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="letterUID">Can be Guid.Empty if no letter is currently selected</param>
        /// <param name="datasource">Datasource that the letter will be merged with</param>
        public LetterProcessor(Guid letterUID, object datasource, string datasetCode)
        {            
            if (letterUID != Guid.Empty)
            {
                Letter = LetterMethods.GetLetter(letterUID);
            }

            if(!string.IsNullOrEmpty(datasetCode))
            {
                ReportDatasetCode = UtilityMethods.GetDatasetCode(datasetCode);
            }
            else
            {
                // With no dataset code given, the letter supplies it, so letterUID must not be
                // Guid.Empty in that case or Letter is null here.
                ReportDatasetCode = UtilityMethods.GetDatasetCode(Letter.DatasetCode);
            }

            DataSource = datasource;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="report"></param>
        /// <param name="filterControl"></param>
        /// <param name="orderByForm"></param>
        /// <param name="getOrderBy"></param>
        public LetterProcessor(Report report, FilterControl2 filterControl, OrderByForm orderByForm, bool getOrderBy, bool getDefaultLetter = false)
        {
            //If the flag is set then we get the default letter
            //This is used for letter filters that are run to determine which records to export
            if (getDefaultLetter)
            {
                //If the report has a letter selected then use it as the default.
                if (report.LetterUID.HasValue)
                {
                    // Without getDefaultLetter the letter stays null even when the report has one,
                    // so OpenLetter or GenerateDatasSource ask the user to choose.
                    Letter = LetterMethods.GetLetter(report.LetterUID.Value);
                }                
            }

            _report = report;            
            _filterControl2 = filterControl;            
            _orderByForm = orderByForm;
            _getOrderBy = getOrderBy;
        }
        #endregion
        #region word methods
        public static bool IsWordInstalled()
        {
            try
            {
                using (var registry = Registry.ClassesRoot.OpenSubKey("Word.Application"))
                {
                    if (registry != null)
                    {
                        // CurVer holds a versioned ProgID; every non-digit is stripped and the
                        // rest parsed, so "Word.Application.16" gives 16. Any missing key or
                        // unparsable value falls to the catch and reports Word as not installed.
                        var version = Convert.ToInt32(
                                    System.Text.RegularExpressions.Regex.Replace(
                                        registry.OpenSubKey("CurVer").GetValue(null).ToString(), "[^0-9]", ""));

                        // Only version 12 and above count, since the merge writes .docx files.
                        return version >= 12;
                    }
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Method that uploads a word document as a new letter
        /// </summary>
        /// <returns></returns>
        public static bool UploadLetter(Guid categoryUID)
        {
            //Setup the dialog
            var openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = @"(*.docx)|*.docx";

            var dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                using (var stream = openFileDialog.OpenFile())
                {
                    //Create the new report item and its parameters
                    var item = Proxies.ProxyManager.ReportingServiceProxy.CreateNewLetter();
                    item.WordDoc = true;
                    item.Hidden = false;
                    item.DisplayName = openFileDialog.SafeFileName;
                    item.CategoryUID = categoryUID;
                    
                    //Read the document for the document and wordData fields
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);
                        item.DocumentData = memoryStream.ToArray();
                    }
                    
                    //Create the form                
                    var form = new SaveLetterForm(item, true, categoryUID);

                    //Show the form
                    if (form.ShowDialog(false) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The letter is saved only when the save form returns OK; cancelling drops
                        // the uploaded bytes.
                        LetterMethods.SaveLetter(item, true, SystemGlobals.User.UID);

                        form.Dispose();
                        openFileDialog.Dispose();

                        return true;
                    }
                }
            }

            openFileDialog.Dispose();

            return false;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Overloaded method that does not require the list of UID's
        /// </summary>
        public void OpenLetter(bool isComplete = false, LetterSelectionForm selectionForm = null, bool skipShowForm = false)
        {
            //If the datasource is currently null then process it based on the sectionCode and uidlist
            if(DataSource == null)
            {
                // Building the source may itself set Letter and UseWord when a report is used, so
                // this must run before the selection check below.
                GenerateDatasSource(isComplete, skipShowForm);
            }
                        
            // The selection form is shown only when a source exists but no letter has been chosen
            // yet.
            if (Letter == null && DataSource != null)
            {
                //Create a new instance of the form if no selectionForm has been provided                
                if(selectionForm == null)
                {
                    selectionForm = new LetterSelectionForm();                    
                }              

                Guid? letterUID = null;
                
                if(_report != null)
                {
                    letterUID = _report.LetterUID;
                }

                //Open the form
                var dialogResult = selectionForm.Open(letterUID, new List<string>() { ReportDatasetCode.Code }, IsWordInstalled(), false);

                //Open the form. If OK is selected make sure to store the letter and flag
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Letter = LetterMethods.GetLetter(selectionForm.SelectedLetter.UID);
                    // UseWord is forced off when Word is missing, even if the user ticked it.
                    UseWord = selectionForm.UseWord && IsWordInstalled();                    
                }
            }

            //If the letter if null or the DataSource is null then there is a problem. Exit out cuz good chance the user does not have access to the letters
            if (Letter == null || DataSource == null)
            {
                // Both may still be null after a cancelled selection or an empty query; everything
                // below needs them.
                return;
            }
            
            //Convert the RTF to File. This method will only execute if the DocumentData is null
            this.ConvertRtfToFile();

            //Replace fields 
            this.ReplaceFields();
            
            // The wait form is closed only after the editor or Word has been started; an exception
            // in between leaves it open.
            CustomControls.WaitFormManager.ShowWaitForm("Opening letter...", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            
            if(UseWord)
            {                
                this.OpenWord();
            }
            else
            {
                this.OpenImsLetter();
            }            

            CustomControls.WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// Method that opens the Letter in word document
        /// </summary>
        private void OpenWord()
        {                        
            //Create the document
            _wordDocumentPath = this.ExportLetterToWordDocument();

            //Create the new instance. Even if the letter is null we still want to pass the letter along because this will be used in the RecordSelectedMethod            
            var wordMerge = new WordMerge(_wordDocumentPath, this.ExportDataSourceToExcel(), Letter.UID);
            
            //Associate the RecordMerged method with the form
            wordMerge.RecordMerged += RecordMergedMethod;           
            // The path is kept in a field because DocumentSavedMethod reads the saved file back
            // from it later.
            wordMerge.LetterSaved += DocumentSavedMethod;
           
            //Open the word document
            wordMerge.OpenWordDocument();                        
        }

        private void OpenImsLetter()
        {         
            //create form            
            var letterProcessingForm = Letter == null 
                ? new LetterProcessingForm(DataSource, ReportDatasetCode.Code) 
                : new LetterProcessingForm(Letter, DataSource, ReportDatasetCode.Code);

            // Both handlers stay subscribed for the life of the form, which holds a reference back
            // to this processor.
            letterProcessingForm.LetterSaved += LetterSavedMethod;
            letterProcessingForm.RecordHasBeenMerged += RecordMergedMethod;

            letterProcessingForm.Show();
        }
        #endregion

        #region private methods        
        /// <summary>
        /// Method that generates the DataSource based on the SectionCode and UIDList
        /// </summary>
        private void GenerateDatasSource(bool isComplete = false, bool skipShowForm = false)
        {
            if(DataSource == null)
            {
                if(_report == null)
                {
                    DataSource = LetterMethods.CreateLetterSource(ReportDatasetCode.Code, _uidList);
                }
                else
                {
                    //competed letters
                    if(isComplete)
                    {
                        //Set the datasetCode to the letter->datasetCode. This will facilitate the legal provider reports.
                        ReportDatasetCode = UtilityMethods.GetDatasetCode(Letter.DatasetCode);

                        //Parameters will always be the same for the _report
                        var parameters = (List<ParameterItem>)Common.Methods.DeserializeByteArrayToObject(_report.Parameters);

                        if(_report.ReportDisplayFields == null || _report.ReportDisplayFields.Count == 0)
                        {
                            // Display fields are loaded lazily and stored on the report so later
                            // runs skip the fetch.
                            _report.ReportDisplayFields = DatasourceMethods.GetDisplayFields(_report.UID, _report.CategoryUID);
                        }

                        // The first display field decides the dataset used for the query; an empty
                        // list here throws.
                        var displayField = UtilityMethods.GetDatasetCode(_report.ReportDisplayFields.FirstOrDefault().DatasetCode);
                        var section = UtilityMethods.GetCategory(_report.CategoryUID.Value);

                        //Only execute if the ReportDatasetCode is null
                        if (ReportDatasetCode == null)
                        {
                            // The letter's dataset wins; the display field is only a fallback when
                            // the letter gave none.
                            ReportDatasetCode = displayField;
                        }

                        //Get the datasource
                        DataSource = DatasourceMethods.ReturnDataSource(FilterMethods.InsertUserAgencyRightsQuerySection(_report.SqlQueryText, displayField.Code, SystemGlobals.User), displayField, parameters, true);
                    }
                    else
                    {
                        string sqlQuery;
                        string orderBySql;

                        //If the letter is not null the passed in Run Letter
                        if (Letter != null)
                        {
                            ReportDatasetCode = UtilityMethods.GetDatasetCode(Letter.DatasetCode);
                            // A letter passed in decides Word use by its own flag, not by a user
                            // choice.
                            UseWord = Letter.WordDoc.GetValueOrDefault(false) && IsWordInstalled();
                        }
                        //Otherwise letter is null so we set the variable
                        else
                        {
                            using (var letterSelectionForm = new LetterSelectionForm())
                            {
                                var dialogResult = letterSelectionForm.Open(_report.LetterUID, _filterControl2.GetSectionsWithContent(), IsWordInstalled(), skipShowForm);

                                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    DisplayMethods.ShowWaitForm("Executing Report");

                                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                    // DoEvents lets the wait form and cursor paint before the
                                    // query blocks the UI thread.
                                    System.Windows.Forms.Application.DoEvents();

                                    // With skipShowForm the report's own letter is used instead of
                                    // whatever the form selected.
                                    if (skipShowForm && _report.LetterUID.HasValue)
                                    {
                                        letterSelectionForm.RunSet();
                                       
                                        Letter = LetterMethods.GetLetter(_report.LetterUID.Value);
                                    }
                                    else
                                    {
                                      
                                        Letter = LetterMethods.GetLetter(letterSelectionForm.SelectedLetter.UID);
                                    }
                                    

                                    UseWord = letterSelectionForm.UseWord && IsWordInstalled();
                                    ReportDatasetCode = letterSelectionForm.DatasetCode;

                                    // When the form gives no dataset, only these four result codes
                                    // are accepted from the category; any other falls back to
                                    // CUSRR.
                                    if(ReportDatasetCode == null)
                                    {
                                        var resultDatasetCode = UtilityMethods.GetResultDatasetCodeFromCategory(UtilityMethods.GetCategory(_report.CategoryUID.GetValueOrDefault()));
                                        
                                        if(resultDatasetCode.Code =="ARRR" || resultDatasetCode.Code == "CUSRR" || resultDatasetCode.Code == "CONRR" || resultDatasetCode.Code == "POLRR")
                                        {
                                            ReportDatasetCode = resultDatasetCode;

                                        }
                                        else
                                        {
                                            ReportDatasetCode = UtilityMethods.GetDatasetCode("CUSRR");
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancelling the selection leaves DataSource null, which makes
                                    // OpenLetter return without opening anything.
                                    return;
                                }
                            }                            
                        }
                        
                        sqlQuery = _filterControl2.GetSqlQuery(ReportDatasetCode.Code, false, true);

                        var parameters = _filterControl2.GetParameterItems();

                        // The order-by form is only consulted when requested; otherwise the
                        // dataset's default ordering is used.
                        orderBySql = _getOrderBy ? UtilityMethods.GetOrderBySQL(_orderByForm, _report, ReportDatasetCode.Code) : FilterMethods.ReturnDefaultOrderBy(ReportDatasetCode.Code);

                       //Load the datasource
                        DataSource = DatasourceMethods.ReturnDataSource(ReportDatasetCode, sqlQuery, parameters, orderBySql, true, null);
                    }
                }
            }
            //Lets check for polices or vehicles here
            if (ReportDatasetCode.Code == "POLRR" || ReportDatasetCode.Code == "VEHRR")
            {
                LetterMethods.AppendExtendedLetterInformation(DataSource);
            }
        }

        /// <summary>
        /// Method that exports the DataSource to Excel
        /// </summary>
        /// <returns></returns>
        private string ExportDataSourceToExcel()
        {            
            //Setup the path
            var directory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\temp\" + Guid.NewGuid() + ".xlsx";
            // The temp folder under the executable's directory is created on demand; each export
            // gets a new GUID name so runs never collide.
            Path.GetDirectoryName(directory).CheckForAndCreateFolder();

            //Create new instance
            var grid = new GridControl { BindingContext = new System.Windows.Forms.BindingContext(), DataSource = DataSource };

            //Bind the grid control
            grid.ForceInitialize();
            
            //Get the Gridview
            var gridView = grid.Views[0] as GridView;

            if (gridView != null)
            {
                foreach (var column in gridView.Columns)
                {
                    var gridColumn = column as GridColumn;

                    if (gridColumn != null)
                    {
                        //Set the captions to the fieldnames
                        gridColumn.Caption = gridColumn.FieldName;

                        switch (this.ReturnColumnType(gridColumn))
                        {
                            case "System.Decimal":

                                gridColumn.DisplayFormat.FormatString = "C";
                                gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                                // Decimals are exported as currency display text so the merged
                                // letter shows formatted amounts.
                                gridColumn.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;

                                break;

                            case "System.Guid":

                                // GUIDs are exported as raw values so record identifiers survive
                                // the round trip back through RecordMerged.
                                gridColumn.RealColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;

                                break;
                        }
                    }
                }

                var index = 0;

                foreach (var column in gridView.Columns.OrderBy(o => o.Caption))
                {
                    // Columns are laid out in caption order, i.e. alphabetically by field name,
                    // giving a stable sheet layout.
                    column.VisibleIndex = index++;
                }
            }            

            //Create a new instance of the printable link
            var link = new PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem()){ Component = grid };

            //Setup the default properties
            link.PrintingSystem.PageSettings.Landscape = false;
            link.PrintingSystem.PageSettings.PaperKind = PaperKind.Letter;
            
            //Create the document
            link.CreateDocument();


            //Export to excel
            link.PrintingSystem.ExportToXlsx(directory);

            // Detaching the source and binding context before Dispose releases the grid's hold on
            // the merge data.
            grid.DataSource = null;
            grid.BindingContext = null;

            grid.Dispose();

            return directory;
        }
        
        /// <summary>
        /// Method that returns the given columntype
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string ReturnColumnType(GridColumn column)
        {    
            /*Since the type could be "System.Nullable`1[[System.Decimal, mscorlib, Version=4.0.0.0, Culture=nuetral, PublicKeyToken=b77a5c561934e089]]" over 
            * just "System.Decimal" we need a way to parse the value and check to see if it is a valid value type and then extract the underlying type*/

            //Check to see if its a null value type
            if (column.ColumnType.IsGenericType && column.ColumnType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                // Nullable columns report their underlying type, so "decimal?" still matches
                // "System.Decimal" in the switch.
                return Nullable.GetUnderlyingType(column.ColumnType).ToString();
            }

            //Default to just returning the ColumnType
            return column.ColumnType.ToString();
        }

        /// <summary>
        /// Method that exports the Letter to a word document
        /// </summary>
        /// <returns></returns>
        private string ExportLetterToWordDocument()
        {
            //Check to see if the letter is null
            if(Letter == null)
            {
                return string.Empty;
            }

            //Setup the path
            var directory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\temp\" + Guid.NewGuid() + ".docx";
            Path.GetDirectoryName(directory).CheckForAndCreateFolder();

           //Create new instance of RichEdit
            var richEditControl = new RichEditDocumentServer();

            //If the letter body is not empty set the RTF Text
            if (!string.IsNullOrEmpty(Letter.Body))
            {
                // The RTF body is loaded first but is then replaced by DocumentData, so the saved
                // file reflects DocumentData.
                richEditControl.RtfText = Letter.Body;
                
                using (var stream = new MemoryStream(Letter.DocumentData))
                {
                    richEditControl.LoadDocument(stream, DocumentFormat.OpenXml);
                }

                richEditControl.SaveDocument(directory, DocumentFormat.OpenXml);
            }
            //Otherwise save the already created document
            else
            {
                // With no body, DocumentData is written as-is; this assumes it is already a .docx.
                File.WriteAllBytes(directory, Letter.DocumentData);
            }

            return directory;
        }
        #endregion

        #region delegates
        private void LetterSavedMethod(Guid letterUID)
        {
            //Trigger the delegate so our subscribers will know
            if (this.LetterSaved != null)
            {
                LetterSaved(letterUID);
            }
        }

        private void RecordMergedMethod(Guid entityUID, Guid letterUID, bool printed)
        {
            //Check to see if the _MergedLetter is null, if it is set it to the briefLetterItem
            if (_mergedLetter == null)
            {
                // The first merge defaults to the current letter so the activity carries its UID
                // and name.
                _mergedLetter = this.Letter;
            }

            //If the letterUID doesnt match the current mergedLetter then fetch and set the new letter
            if (letterUID != Guid.Empty && letterUID != _mergedLetter.UID)
            {
                // A different letter UID from the merge source is fetched once and cached until
                // another UID arrives.
                _mergedLetter = Proxies.ProxyManager.ReportingServiceProxy.ReturnLetter(letterUID);
            }
                                    
            //Send off the noteEntryItem of record
            Proxies.ProxyManager.ThinDataServiceProxy.AddActivity(entityUID, SystemGlobals.User.UID, "LTTR", printed ? "PRINT" : "EXPRT", _mergedLetter.UID, displayName:_mergedLetter.DisplayName);
        }

        private void DocumentSavedMethod(bool save)
        {
            // Nothing is stored unless Word reported a save and a document path exists.
            if (String.IsNullOrEmpty(_wordDocumentPath) || !save) return;

            using (FileStream fs = new FileStream(_wordDocumentPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    fs.CopyTo(memoryStream);

                    // Body is cleared so the letter is stored only as the document bytes read back
                    // from Word.
                    this.Letter.Body = null;
                    this.Letter.DocumentData = memoryStream.ToArray();
                }
            }
            
            //Save the letter
            LetterMethods.SaveLetter(this.Letter, false, SystemGlobals.User.UID);
        }
        #endregion

        #region rtf to word doc

        /// <summary>
        /// Method that converts the RTF Text to a word document if the document data is null
        /// </summary>
        private void ConvertRtfToFile()
        {
            //If the Document data is not null then return
            if(Letter.DocumentData != null)
            {
                // Letters that already have document bytes are left alone and not saved again.
                return;
            }            

            //Create new instance of RichEdit
            var richEditControl = new RichEditDocumentServer();

            //Set the RTF Text
            richEditControl.RtfText = Letter.Body;

            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream())
            {
                richEditControl.SaveDocument(memoryStream, DocumentFormat.OpenXml);

                //Set the body to null since we are no longer going to use it
                this.Letter.Body = null;
                this.Letter.DocumentData = memoryStream.ToArray();
            }

            //Save it back to the database
            Proxies.ProxyManager.ReportingServiceProxy.SaveLetter(this.Letter, false, SystemGlobals.User.UID);
        }

        /// <summary>
        /// Static variant for callers without a processor; the letter is changed in place, saved,
        /// and returned.
        /// </summary>
        public static Letter ConvertRtfToFile(Letter letter)
        {
            if (letter.DocumentData != null)
            {
                return letter;
            }

            //Create new instance of RichEdit
            var richEditControl = new RichEditDocumentServer();

            //Set the RTF Text
            richEditControl.RtfText = letter.Body;

            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream())
            {
                richEditControl.SaveDocument(memoryStream, DocumentFormat.OpenXml);

                //Set the body to null since we are no longer going to use it
                letter.Body = null;
                letter.DocumentData = memoryStream.ToArray();
            }

            //Save it back to the database
            Proxies.ProxyManager.ReportingServiceProxy.SaveLetter(letter, false, SystemGlobals.User.UID);

            return letter;
        }


        #endregion

        #region replace merge fields

        /// <summary>
        /// Method that replaces fields that cant be directly mapped
        /// </summary>
        private void ReplaceFields()
        {
            //If the letter is null or the word doc is true then exit
            if (this.Letter == null || this.Letter.WordDoc.GetValueOrDefault(false))
            {
                // Word letters are skipped; only editor letters get the field renames.
                return;
            }

            //Create new instance of RichEdit
            var richEditControl = new RichEditDocumentServer();
            
            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream(Letter.DocumentData))
            {
                richEditControl.LoadDocument(memoryStream, DocumentFormat.OpenXml);
            }

            //Use this for SQL Translation
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseFirstName", "SecondaryFirstName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseLastName", "SecondaryLastName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseSalutationName", "SecondarySalutationName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingCity", "MailingCity");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingState", "MailingState");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreet1", "MailingStreet1");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreet2", "MailingStreet2");
            // BillingStreet1 and BillingStreet2 are replaced before BillingStreetFormatted, which
            // they don't overlap, so order among these is harmless.
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreetFormatted", "MailingStreetFormatted");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingZip", "MailingZip");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationCity", "PhysicalCity");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationState", "PhysicalState");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreet1", "PhysicalStreet1");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreet2", "PhysicalStreet2");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreetFormatted", "PhysicalStreetFormatted");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationZip", "PhysicalZip");
            richEditControl.RtfText = richEditControl.RtfText.Replace("CustomerNameFormatted", "NameFormatted");
            

            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream())
            {
                richEditControl.SaveDocument(memoryStream, DocumentFormat.OpenXml);
                    
                //Set the body to null since we are no longer going to use it
                this.Letter.Body = null;
                this.Letter.DocumentData = memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Static variant of the field renaming, applied in place to the given letter and not
        /// saved.
        /// </summary>
        public static void ReplaceFields(Letter letter)
        {
            //If the letter is null or the word doc is true then exit
            if (letter == null || letter.WordDoc.GetValueOrDefault(false))
            {
                return;
            }

            //Create new instance of RichEdit
            var richEditControl = new RichEditDocumentServer();

            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream(letter.DocumentData))
            {
                richEditControl.LoadDocument(memoryStream, DocumentFormat.OpenXml);
            }

            //Use this for SQL Translation
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseFirstName", "SecondaryFirstName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseLastName", "SecondaryLastName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("SpouseSalutationName", "SecondarySalutationName");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingCity", "MailingCity");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingState", "MailingState");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreet1", "MailingStreet1");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreet2", "MailingStreet2");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingStreetFormatted", "MailingStreetFormatted");
            richEditControl.RtfText = richEditControl.RtfText.Replace("BillingZip", "MailingZip");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationCity", "PhysicalCity");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationState", "PhysicalState");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreet1", "PhysicalStreet1");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreet2", "PhysicalStreet2");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationStreetFormatted", "PhysicalStreetFormatted");
            richEditControl.RtfText = richEditControl.RtfText.Replace("LocationZip", "PhysicalZip");
            richEditControl.RtfText = richEditControl.RtfText.Replace("CustomerNameFormatted", "NameFormatted");


            //Convert it to a document
            using (MemoryStream memoryStream = new MemoryStream())
            {
                richEditControl.SaveDocument(memoryStream, DocumentFormat.OpenXml);

                //Set the body to null since we are no longer going to use it
                letter.Body = null;
                letter.DocumentData = memoryStream.ToArray();
            }
        }
        #endregion
    }
}
