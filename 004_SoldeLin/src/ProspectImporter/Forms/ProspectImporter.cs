/*
 * Drives a form that turns rows of a spreadsheet or CSV file into new prospect customers. Opening
 * a file (from disk or from a stored import) fills a grid where each file column is mapped to a
 * target field name, and a saved template can fill that mapping. Run validates the selections,
 * saves the import through Save, then builds customers row by row on a worker thread in
 * ProcessImport(data). After the verification dialog on the UI thread, the parameterless
 * ProcessImport saves them on a second worker thread and Complete reports the outcome.
 * DisableEnableForm toggles the controls and is called once at the start and once on every exit
 * path.
 */
using CommissionMapping.Classes;
using Common;
using DevExpress.Utils.Menu;
using Entities;
using SoldeLin.Agencies;
using SoldeLin.Core.Shared;
using SoldeLin.ProspectImporter.Classes;
using NetAddress;
using NetGender;
using Proxies;
using ReportEntities;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelneniaEventAPI;
using ImportKey = Entities.ProspectImport.ImportKey;
using ProspectImport = Entities.ProspectImport.ProspectImport;

namespace SoldeLin.ProspectImporter.Forms
{
    public partial class ProspectImporter : CustomControls.FMCForm
    {
        /// <summary>
        /// Built by ProcessImport(data) in step with _keysToSave, so index i of each list belongs
        /// to the same file row; the saving pass relies on that pairing.
        /// </summary>
        private List<Customer> _prospectsToSave;
        private List<ImportKey> _keysToSave;

        /// <summary>
        /// Log sink for every LogError overload; it is created in the constructor, so logging
        /// before that point would fail.
        /// </summary>
        private EventCollection EventTracking { get; set; }
        /// <summary>
        /// Tags chosen in the tag dialog; each new customer gets a reference to every tag in this
        /// collection.
        /// </summary>
        private TrackableCollection<Tag> _selectedTags = new TrackableCollection<Tag>(); 
        /// <summary>
        /// Templates last fetched by SetupTemplateDropdown; template lookups by UID in this form
        /// search only this list.
        /// </summary>
        private List<Entities.ProspectImport.ProspectImportTemplate> _templates;

        /// <summary>
        /// Target field names offered in the grid's mapping combo. The leading empty string lets a
        /// row be left unmapped. The constructor adds more names and sorts the list, and the Load
        /// handler appends the custom field names afterwards, unsorted, at the end.
        /// </summary>
        List<string> _imsTableColumns = new List<string>() { "", "FirstName", "MI", "LastName", "Prefix", "Suffix", "Salutation", "ShortName", "Active", "Comments", "InactiveDate",
            "InactiveReason", "CompanyName", "RelationToPrimaryDescription", "OccupationDescription", "DateOfBirth", "SSN", "Gender", "Employer", "HireDate",
            "YearsEmployed", "LicenseNumber", "LicenseIssuedDate", "LicenseFirstIssuedDate", "LicenseState", "Hobbies", "AnniversaryDate", "LicenseExpirationDate",
            "Street1", "Street2", "City", "State", "Zip", "County", "ReferredBy" };

        private AdditionalFieldNames _fieldNames;

        /// <summary>
        /// Target names whose assignment failures in ProcessImport(data) are neither logged nor
        /// added to _failedColumns.
        /// </summary>
        List<string> _imsIgnoreTableColumns = new List<string>() { "EmailAddress", "Website", "BusinessPhone", "FaxPhone", "MobilePhone", "ResidentialPhone" };

        /// <summary>
        /// Labels of the custom customer fields, filled in the Load handler when field names are
        /// returned; ProcessImport(data) uses it to route a mapping to CustomerAdditionalFields.
        /// </summary>
        List<string> _additionalFieldNames = new List<string>();

        /// <summary>
        /// Collects "source to target" descriptions of assignments that threw during
        /// ProcessImport(data); it is passed to the verification dialog.
        /// </summary>
        List<string> _failedColumns = new List<string>();

        ProspectImporterDocumentViewer _viewDocument;

        private const string NoDisplayName = "Missing Display Name";

        /// <summary>
        /// Name formats offered for a DisplayName mapping; Value is the style code handed to
        /// RunNetGender and Text shows an example of the layout. "None" skips name parsing, and
        /// "FM&amp;FML" also makes a second contact.
        /// </summary>
        List<ProspectComboBoxClass> _nameFormats = new List<ProspectComboBoxClass>()
        {
            new ProspectComboBoxClass{ Value = "None", Text = "None"},
            new ProspectComboBoxClass{ Value = "FML", Text = "John A Doe"},
            new ProspectComboBoxClass{ Value = "FML&FM", Text = "John A Doe & Jane A"},
            new ProspectComboBoxClass{ Value = "FML&FM(L)", Text = "John A Doe & Jane A(Jones)"},
            new ProspectComboBoxClass{ Value = "FML&FML", Text = "John A Doe & Jane A Jones"},
            new ProspectComboBoxClass{ Value = "FM(L)&FML", Text = "John A(Doe) & Jane A Jones"},
            new ProspectComboBoxClass{ Value = "FM(L)&FM(L)", Text = "John A(Doe) & Jane A(Jones)"},
            new ProspectComboBoxClass{ Value = "FM&FML", Text = "John A & Jane A Doe"},
            new ProspectComboBoxClass{ Value = "LFM", Text = "Doe, John A"},
            new ProspectComboBoxClass{ Value = "LFM&FM", Text = "Doe, John A & Jane A"},
            new ProspectComboBoxClass{ Value = "LFM&FM(L)", Text = "Doe, John A & Jane A(Jones)"},
            new ProspectComboBoxClass{ Value = "LFM&(L)FM", Text = "Doe, John A & (Jones) Jane A"},
            new ProspectComboBoxClass{ Value = "LFM&LFM", Text = "Doe, John A & Jones Jane A"}
        };

        private CommissionMapping.Classes.ExcelWorkbook _currentWorkbook;

        /// <summary>
        /// Gets the template UID when a template is picked; Save builds its own ProspectImportData
        /// instead of using this instance.
        /// </summary>
        private ProspectImportData _importData;
        private string _filePath;
        private DateTime _fileCreationDate = DateTime.Now;
        private string _fileName = "";
        /// <summary>
        /// UID of the import saved or opened from the database; once it is set, the run status is
        /// written back for it in Complete and in the catch block of ProcessImport(data).
        /// </summary>
        private Guid _currentProspectImportUID = Guid.Empty;

        /// <summary>
        /// Import keys for the current txtFile text; a row whose IMSUID already has a key under
        /// that text is skipped when prospects are built.
        /// </summary>
        private List<ImportKey> _importKeys;

        private NetGender.NetGender _netGender;
        private NetAddress.NetAddress _netAddress;
        private List<ProspectImport> _imports;
        /// <summary>
        /// Customer line code put on every new prospect; the Load handler selects "Personal", whose
        /// SelectedIndexChanged replaces this default with "P".
        /// </summary>
        private string _selectedCustomerLine = "C";
        /// <summary>
        /// Set by btnRun_Click when the mapping has no DisplayName target and the user lets the
        /// importer build one from the parsed name parts.
        /// </summary>
        private bool _generateDisplayName;

        public ProspectImporter()
        {
            // The wait form and wait cursor stay up while the designer controls, the key table
            // call and both dropdown menus are built, and they are cleared at the end of the
            // constructor.
            UpdateManager.ShowWaitForm("Opening Prospect Import", DevExpress.XtraWaitForm.ShowFormOnTopMode.Default);
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();

            //this should be a clean up for the key table.
            ProxyManager.ThinDataServiceProxy.ImportKeyTableUpdate();

            // These pseudo-targets are handled by ProcessImport(data) itself rather than set on an
            // entity; they are added before the sort so they appear in alphabetical order with the
            // rest.
            _imsTableColumns.Add("Full Address");
            _imsTableColumns.Add("DisplayName");
            _imsTableColumns.Add("Append to Note");

            _imsTableColumns.AddRange(_imsIgnoreTableColumns);

            _imsTableColumns.Sort();

            _importData = new ProspectImportData();

            // Events are written to a log named ProspectImporterLog in the working directory.
            EventTracking = new EventCollection(".\\", "ProspectImporterLog");

            BuildOpenDropdown();
            BuildTemplateDropdown();
            UpdateManager.CloseWaitForm();
            Cursor.Current = Cursors.Default;
        }

        private void ProspectImporter_Load(object sender, EventArgs e)
        {
            try
            {
                // At load time txtFile is still empty, so this fetches keys for an empty table
                // name; opening a file or a stored import fetches them again for the real name.
                _importKeys = ProxyManager.ThinDataServiceProxy.GetImportKeys(txtFile.Text);
                cmbCSR.DisplayMember = "Text";
                cmbCSR.ValueMember = "Value";
                // Each of the three lookup combos starts with a blank item, so index 0 means
                // "nothing chosen"; btnRun_Click rejects any index at or below 0.
                cmbCSR.Items.Add(new ProspectComboBoxClass { Text = "", Value = "" });
                foreach (var csr in ProxyManager.ThinDataServiceProxy.GetCSRs(true))
                {
                    ProspectComboBoxClass item = new ProspectComboBoxClass { Text = csr.DisplayName, Value = csr.UID.ToString()};
                    cmbCSR.Items.Add(item);
                    // The user's default CSR is compared as text against each item's UID string,
                    // and a match is preselected.
                    if ((SystemGlobals.User.DefaultCSRUID.HasValue ? SystemGlobals.User.DefaultCSRUID.GetValueOrDefault() : Guid.Empty).ToString() == item.Value) 
                    {
                        cmbCSR.SelectedItem = item;
                    }
                }

                cmbAgencyLocation.DisplayMember = "Text";
                cmbAgencyLocation.ValueMember = "Value";
                cmbAgencyLocation.Items.Add(new ProspectComboBoxClass { Text = "", Value = "" });
                foreach (var agency in ProxyManager.ThinDataServiceProxy.GetAgenciesViews(true))
                {
                    ProspectComboBoxClass item = new ProspectComboBoxClass{ Text = agency.DisplayName, Value = agency.UID.ToString()};
                    cmbAgencyLocation.Items.Add(item);
                    if ((SystemGlobals.User.DefaultAgencyUID.HasValue ? SystemGlobals.User.DefaultAgencyUID.GetValueOrDefault() : Guid.Empty).ToString() == item.Value)
                    {
                        cmbAgencyLocation.SelectedItem = item;
                    }
                }

                cmbProducer.DisplayMember = "Text";
                cmbProducer.ValueMember = "Value";
                cmbProducer.Items.Add(new ProspectComboBoxClass { Text = "", Value = "" });
                foreach (var producer in ProxyManager.ThinDataServiceProxy.GetProducers(true))
                {
                    ProspectComboBoxClass item = new ProspectComboBoxClass{ Text = producer.DisplayName, Value = producer.UID.ToString() };
                    cmbProducer.Items.Add(item);
                    // The producer default is compared as a nullable Guid directly instead of
                    // through strings as for CSR and agency.
                    if (SystemGlobals.User.DefaultProducerUID == producer.UID)
                    {
                        cmbProducer.SelectedItem = item;
                    }
                }

                cmbCustomerLine.DisplayMember = "Text";
                cmbCustomerLine.ValueMember = "Value";
                
                cmbCustomerLine.Items.Add(new ProspectComboBoxClass { Text = "Personal", Value = "P" });
                cmbCustomerLine.Items.Add(new ProspectComboBoxClass { Text = "Commercial", Value = "C" });

                // Selecting "Personal" raises cmbCustomerLine_SelectedIndexChanged, which sets
                // _selectedCustomerLine to "P".
                cmbCustomerLine.SelectedItem = cmbCustomerLine.Items[0];

                SetupTemplateDropdown();

                // Custom field labels are fetched for the "CUST" scope; all twelve labels are
                // added in order, so Field1Name through Field12Name map onto the names that
                // ProcessImport(data) later compares.
                _fieldNames = ProxyManager.ThinDataServiceProxy.GetAdditionalFieldNames("CUST");
                if(_fieldNames != null)
                {
                    _additionalFieldNames.Add(_fieldNames.Field1Name);
                    _additionalFieldNames.Add(_fieldNames.Field2Name);
                    _additionalFieldNames.Add(_fieldNames.Field3Name);
                    _additionalFieldNames.Add(_fieldNames.Field4Name);
                    _additionalFieldNames.Add(_fieldNames.Field5Name);
                    _additionalFieldNames.Add(_fieldNames.Field6Name);
                    _additionalFieldNames.Add(_fieldNames.Field7Name);
                    _additionalFieldNames.Add(_fieldNames.Field8Name);
                    _additionalFieldNames.Add(_fieldNames.Field9Name);
                    _additionalFieldNames.Add(_fieldNames.Field10Name);
                    _additionalFieldNames.Add(_fieldNames.Field11Name);
                    _additionalFieldNames.Add(_fieldNames.Field12Name);
                }
                // Runs even when no field names were returned, adding nothing in that case; these
                // names come after the sorted entries.
                _imsTableColumns.AddRange(_additionalFieldNames);
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Logs the full exception text, including its stack trace, through the MethodBase
        /// overload.
        /// </summary>
        private void LogError(MethodBase source, Exception ex)
        {
            LogError(source, ex.ToString());
        }

        /// <summary>
        /// Both overloads write an Error-level event in the Storage section with event type Update;
        /// extra carries detail such as a row's IMSUID or the exception text. The showInDebug
        /// argument is not passed on.
        /// </summary>
        private void LogError(MethodBase source, string description, string extra = "", bool showInDebug = true)
        {
            EventTracking.AddNewEvent(LevelEnum.Error, DateTime.Now, source, SectionEnum.Storage, EventTypeEnum.Update, description, extra, false); 
        }

        private void LogError(string source,string description, string extra = "", bool showInDebug = true)
        {
            EventTracking.AddNewEvent(LevelEnum.Error, DateTime.Now, source, SectionEnum.Storage, EventTypeEnum.Update, description, extra, false);
        }


        /// <summary>
        /// Rebuilds the template combo from the server each time, so it is called after a template
        /// is saved or imported. Clearing the items also drops any current selection.
        /// </summary>
        private void SetupTemplateDropdown()
        {
            try
            {
                cmbSelectTemplate.Items.Clear();
                cmbSelectTemplate.DisplayMember = "Text";
                cmbSelectTemplate.ValueMember = "Value";
                cmbSelectTemplate.Items.Add(new ProspectComboBoxClass { Text = "", Value = "" });
                _templates = ProxyManager.ThinDataServiceProxy.GetProspectImportTemplates();
                foreach (var template in _templates)
                {
                    ProspectComboBoxClass item = new ProspectComboBoxClass { Text = template.Description, Value = template.UID.ToString() };
                    cmbSelectTemplate.Items.Add(item);
                    if (SystemGlobals.User.DefaultProducerUID.ToString() == item.Value)
                    {
                        cmbSelectTemplate.SelectedItem = item;
                    }
                }
            }catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Opens the tag editor over _selectedTags and the full list of customer tags; after the
        /// dialog closes, whatever its result, the read-only text box is rebuilt from _selectedTags
        /// joined with "; ".
        /// </summary>
        private void customSimpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                using (Tags.Forms.TagEditForm form = new Tags.Forms.TagEditForm())
                {
                    form.SetTags(_selectedTags, ProxyManager.ThinDataServiceProxy.GetCustomerTags());

                    form.ShowDialog(false);
                    txtTags.Text = Entities.Tag.GetTagsAsDelimitedString(_selectedTags, "; ");
                }
            }
            catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Builds the mapping grid from the current workbook's column names. Callers clear the
        /// grid's columns first, because this method always adds the combo and button columns
        /// again. The grid ends with three columns: FileColumns at index 0 (read-only, from the
        /// DataTable), IMSTableColumns at index 1 and Button at index 2. The event handlers test
        /// those indexes.
        /// </summary>
        private void BuildGrid()
        {
            try
            {
                if (!_currentWorkbook.IsEmpty())
                {
                    // Each row gets a fresh Guid in a hidden IMSUID column, added both to the
                    // column list and to the table. ProcessImport(data) uses it as the old ID in
                    // import keys, so a row is recognised as already imported only while it keeps
                    // the same IMSUID.
                    if (!_currentWorkbook.Columns.Contains("IMSUID"))
                    {
                        _currentWorkbook.Columns.Add("IMSUID");
                        _currentWorkbook.ExcelTable.Columns.Add("IMSUID");
                        foreach (DataRow row in _currentWorkbook.ExcelTable.Rows)
                        {
                            row["IMSUID"] = Guid.NewGuid();
                        }
                    }

                    DataTable data = new DataTable();
                    data.Columns.Add("FileColumns", typeof(string));
                    data.Columns["FileColumns"].ReadOnly = true;
                    dataGridView1.DataSource = data;

                    DataGridViewComboBoxColumn cmb = new DataGridViewComboBoxColumn();
                    cmb.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cmb.DataSource = _imsTableColumns;
                    cmb.Width = 100;
                    cmb.DataPropertyName = "IMSTableColumns";
                    cmb.Name = "IMSTableColumns";
                    dataGridView1.Columns.Add(cmb);


                    DataGridViewDisableButtonColumn button = new DataGridViewDisableButtonColumn();
                    button.Width = 50;
                    button.Name = "Button";
                    dataGridView1.Columns.Add(button);
                    // Blank column names and IMSUID get no grid row, so neither can be mapped.
                    foreach (var item in _currentWorkbook.Columns.Where(i => i != "" && i != "IMSUID").ToList()) {
                        var row = data.NewRow();
                        row["FileColumns"] = item;
                        data.Rows.Add(row);
                    }

                    dataGridView1.Columns["FileColumns"].Width = 295;
                    dataGridView1.Columns["IMSTableColumns"].Width = 295;
                    dataGridView1.Columns["Button"].Width = 50;

                    // Button cells start read-only; LastColumnComboSelectionChanged enables one
                    // when its row is mapped to DisplayName.
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        row.Cells["Button"].ReadOnly = true;
                    }
                } else
                {
                    MessageBox.Show("Document is empty.");
                }
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The grid reuses one editing combo across cells, so the handler is removed before it is
        /// added; this keeps exactly one subscription no matter how many times a cell in column 1
        /// starts editing.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.CurrentCell.ColumnIndex == 1) //Desired Column
            {
                var cb = e.Control as ComboBox;
                if (cb != null)
                {
                    cb.SelectedIndexChanged -= new EventHandler(LastColumnComboSelectionChanged);
                    cb.SelectedIndexChanged += new EventHandler(LastColumnComboSelectionChanged);
                }
            }
        }

        /// <summary>
        /// Keeps each row's format button in step with its combo: choosing DisplayName enables the
        /// button and calls NeedsImput, and any other choice disables it and clears its text and
        /// stored format, so a stale format is never saved.
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var currentcell = (DataGridViewComboBoxEditingControl)sender;
                if (currentcell.SelectedItem != null && currentcell.SelectedItem.ToString() == "DisplayName")
                {
                    var cell = (DataGridViewDisableButtonCell)dataGridView1.CurrentRow.Cells["Button"];
                    cell.Enabled = true;
                    cell.NeedsImput();
                } else
                {
                    var cell = (DataGridViewDisableButtonCell)dataGridView1.CurrentRow.Cells["Button"];
                    cell.Enabled = false;
                    cell.Value = "";
                    cell.SelectedValue = "";
                }
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Parse of an empty combo value throws and is caught below; btnRun checks the selections
        /// first, but btnSave does not, so saving with blank selections logs an error and returns
        /// null.
        /// </summary>
        private ProspectImportData Save()
        {

            // The user, CSR, producer, agency location, file details, both header-row options and
            // the mapping are gathered here. The data is then saved as an import and may also be
            // saved as a template.
            ProspectImportData data = new ProspectImportData();
            try
            {
                ProspectImportTemplate template = null;
                data.UserUID = SystemGlobals.User.UID;
                data.CSR = Guid.Parse(((ProspectComboBoxClass)cmbCSR.SelectedItem).Value);
                data.Producer = Guid.Parse(((ProspectComboBoxClass)cmbProducer.SelectedItem).Value);
                data.AgnecyLocation = Guid.Parse(((ProspectComboBoxClass)cmbAgencyLocation.SelectedItem).Value);
                data.FileName = _fileName;
                data.FilePath = _filePath;
                data.FileCreateDate = _fileCreationDate;
                data.ReplaceColumns = chkMissingColumnNames.Checked;
                data.FirstRowColumns = chkFirstRow.Checked;

                ProspectImporterColumnMappingCollection maps = new ProspectImporterColumnMappingCollection();

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Only rows whose combo value is not null become mappings. A DisplayName row
                    // must carry a format; otherwise the user is told and null is returned before
                    // anything is saved.
                    var imsCell = (DataGridViewComboBoxCell)row.Cells["IMSTableColumns"];
                    if (imsCell.Value != null)
                    {
                        if(imsCell.Value.ToString() == "DisplayName")
                        {
                            var btnCell = (DataGridViewDisableButtonCell)row.Cells["Button"];
                            if (string.IsNullOrWhiteSpace(btnCell.SelectedValue))
                            {
                                MessageBox.Show("You must select a name format for the Display Name", "Missing Format");
                                return null;
                            }
                            maps.Add(row.Cells["FileColumns"].Value.ToString(), imsCell.Value.ToString(), btnCell.SelectedValue);
                        } else
                        {
                            maps.Add(row.Cells["FileColumns"].Value.ToString(), imsCell.Value.ToString());
                        }
                    }
                }

                // The file contents are stored with the import, so opening it later from the
                // database rebuilds the grid without the original file.
                data.FileData = _currentWorkbook.GetDataAsByteArray();

                data.ColumnMapping = maps;

                // A template is saved only if the user answers Yes and then confirms a name; it
                // holds this same mapping.
                if (MessageBox.Show("Would you like to save as a template?","Save Template", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    using (TempateName tempName = new TempateName())
                    {
                        if (tempName.ShowDialog() == DialogResult.OK){
                            template = new ProspectImportTemplate();
                            template.Description = tempName.TemplateName;
                            template.Mapping = data.ColumnMapping;
                        }
                    }
                }
                bool saveImport = true;
                // _imports is only filled when a file or stored import is opened. When it holds an
                // entry with the same file name and creation date, the user must confirm before a
                // second copy is saved.
                if (_imports != null)
                {
                    if (_imports.Any(i => i.FileName == data.FileName && i.FileCreateDate == data.FileCreateDate))
                    {
                        saveImport = MessageBox.Show("The file you are importing already exists in the database. Would you like to save it again?", "Save Import",
                            MessageBoxButtons.YesNo) == DialogResult.Yes;
                    }
                }
                if (saveImport)
                {
                    ProxyManager.ThinDataServiceProxy.SaveProspectImport(data.GetEntity());
                    // _currentProspectImportUID is set only when the import is saved, so a
                    // declined duplicate leaves the previous UID in place for the run status
                    // update.
                    _currentProspectImportUID = data.UID;
                }

                if (template != null)
                {
                    ProxyManager.ThinDataServiceProxy.SaveProspectImportTemplates(template.GetEntity());
                    // The combo is refreshed so the new template can be chosen at once.
                    SetupTemplateDropdown();
                }

            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
                return null;
            }
            return data;
        }

        /// <summary>
        /// Handles clicks in the Button column (index 2) only when its cell is enabled. The format
        /// picker opens on the cell's current format, and a format is stored only when the picker
        /// returns OK, after which InputComplete is called on the cell.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.CurrentCell.ColumnIndex == 2) //Desired Column
            {
                var cell = (DataGridViewDisableButtonCell)dataGridView1.CurrentRow.Cells["Button"];

                if (cell.Enabled)
                {
                    using (ProspectImportSelect select = new ProspectImportSelect(_nameFormats, cell.SelectedValue))
                    {
                        if (select.ShowDialog() == DialogResult.OK)
                        {
                            cell.SelectedValue = select.SelectedValue;
                            cell.InputComplete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the file, grid and selections before another file or stored import is loaded,
        /// then reselects the user's default agency, CSR and producer.
        /// </summary>
        private void Clear()
        {
            try
            {
                _filePath = "";
                _fileCreationDate = DateTime.Now;
                _fileName = "";
                txtFile.Text = "";
                txtTags.Text = "";
                _currentWorkbook = null;
                dataGridView1.DataSource = null;
                dataGridView1.Columns.Clear();
                // Index 0 is the blank item added in the Load handler, so the three lookup combos
                // and the template combo show no choice until the default loops below run.
                cmbCSR.SelectedIndex = 0;
                cmbProducer.SelectedIndex = 0;
                cmbAgencyLocation.SelectedIndex = 0;
                cmbSelectTemplate.SelectedIndex = 0;
                // Enabling the box before unchecking it means that, if it was checked, its handler
                // clears the grid; the workbook was already set to null above, so no file is read
                // again.
                chkMissingColumnNames.Enabled = true;
                chkMissingColumnNames.Checked = false;
                chkFirstRow.Enabled = true;
                chkFirstRow.Checked = false;

                foreach (ProspectComboBoxClass item in cmbAgencyLocation.Items) {
                    if (!string.IsNullOrWhiteSpace(item.Value)) { 
                        if((SystemGlobals.User.DefaultAgencyUID.HasValue ? SystemGlobals.User.DefaultAgencyUID.GetValueOrDefault() : Guid.Empty).ToString() == item.Value) {
                            cmbAgencyLocation.SelectedItem = item;
                            break;
                        }
                    }
                }

                foreach (ProspectComboBoxClass item in cmbCSR.Items)
                {
                    if (!string.IsNullOrWhiteSpace(item.Value))
                    {
                        if ((SystemGlobals.User.DefaultCSRUID.HasValue ? SystemGlobals.User.DefaultCSRUID.GetValueOrDefault() : Guid.Empty).ToString() == item.Value)
                        {
                            cmbCSR.SelectedItem = item;
                            break;
                        }
                    }
                }

                foreach (ProspectComboBoxClass item in cmbProducer.Items)
                {
                    if (!string.IsNullOrWhiteSpace(item.Value))
                    {
                        if ((SystemGlobals.User.DefaultProducerUID.HasValue ? SystemGlobals.User.DefaultProducerUID.GetValueOrDefault() : Guid.Empty).ToString() == item.Value)
                        {
                            cmbProducer.SelectedItem = item;
                            break;
                        }
                    }
                }

            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (_currentWorkbook != null)
            {
                _viewDocument = new ProspectImporterDocumentViewer(_currentWorkbook);
                _viewDocument.Show();
            }
        }

        /// <summary>
        /// Flips each listed control's Enabled state instead of setting it, so calls must come in
        /// pairs: btnRun_Click disables and each ending (early return, declined verification,
        /// Complete) enables again. An odd number of calls would leave the form locked or unlocked
        /// in the wrong state.
        /// </summary>
        public void DisableEnableForm()
        {
            btnCancel.Enabled = !btnCancel.Enabled;
            dropDownButton1.Enabled = !dropDownButton1.Enabled;
            btnTemplate.Enabled = !btnTemplate.Enabled;
            btnRun.Enabled = !btnRun.Enabled;
            btnView.Enabled = !btnView.Enabled;
            btnTags.Enabled = !btnTags.Enabled;
            cmbAgencyLocation.Enabled = !cmbAgencyLocation.Enabled;
            cmbCSR.Enabled = !cmbCSR.Enabled;
            cmbProducer.Enabled = !cmbProducer.Enabled;
            cmbSelectTemplate.Enabled = !cmbSelectTemplate.Enabled;
            dataGridView1.Enabled = !dataGridView1.Enabled;
            btnSave.Enabled = !btnSave.Enabled;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks that a file is loaded and that a CSR, producer and agency location are chosen,
        /// disables the form, saves the import, and then starts building prospects on a worker
        /// thread.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (_currentWorkbook == null)
            {
                MessageBox.Show("You must select a document to import.");
                return;
            }
            if (cmbCSR.SelectedIndex <= 0)
            {
                MessageBox.Show("You Must Select a CSR");
                return;
            }

            if (cmbProducer.SelectedIndex <= 0)
            {
                MessageBox.Show("You Must Select a Producer");
                return;
            }

            if (cmbAgencyLocation.SelectedIndex <= 0)
            {
                MessageBox.Show("You Must Select a Agency Location");
                return;
            }

            DisableEnableForm();

            // Save returns null when a DisplayName mapping has no name format or when saving
            // fails; failures are logged.
            var data = Save();
            if (data == null)
            {
                DisableEnableForm();
                return;
            }

            var noDisplayName = false;
            _generateDisplayName = false;
            // The loop stops at the first DisplayName mapping; if it finishes without one,
            // noDisplayName holds the value set on the last pass. With no mappings at all the loop
            // never runs and no prompt appears.
            foreach (var item in data.ColumnMapping.Mappings)
            {
                if (item.IMSColumn == "DisplayName")
                {
                    noDisplayName = false;
                    break;
                }
                noDisplayName = true;
            }
            if (noDisplayName)
            {
                if (MessageBox.Show("A Display Name has not been set. Would you like the Propsect Importer to generate one for you?", "Display Name Missing",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _generateDisplayName = true;
                } else
                {
                    DisableEnableForm();
                    return;
                }
            }

            if (data != null)
            {
                // Building prospects runs off the UI thread; ProcessImport(data) reaches controls
                // only through Invoke.
                Thread mainThread = new Thread(() =>
                {
                    ProcessImport(data);
                });
                mainThread.Start();
            }
            else
            {
                DisableEnableForm();
            }
        }

        /// <summary>
        /// Returns the new ID of the first key whose old table and old ID match, optionally
        /// removing that key from the cached list. Guid.Empty means "not imported yet" and is also
        /// returned when the lookup throws, for example while _importKeys is null.
        /// </summary>
        private Guid GetFromOldImportKeyRecord(string oldTable, object oldID, bool remove = false)
        {
            try
            {
                var key = _importKeys.Where(k => k.OldTable == oldTable && k.OldID == oldID.ToString()).FirstOrDefault();
                if (key != null)
                {
                    if (remove)
                    {
                        _importKeys.Remove(key);
                    }
                    return key.NewID;
                }
                return Guid.Empty;
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Creates an active customer whose only contact is also its primary contact; both get
        /// fresh UIDs and allow email and mail.
        /// </summary>
        protected Customer NewCustomer()
        {
            Contact contact = new Contact() { UID = Guid.NewGuid(), Active = true, AllowEmail = true, AllowMail = true };

            Customer customer = new Customer() { UID = Guid.NewGuid(), Active = true, EntityType = "C", AllowEmail = true, AllowMail = true, Contacts = new TrackableCollection<Contact>() { contact }, PrimaryContact = contact };
            return customer;
        }

        /// <summary>
        /// The name parser is created on first use and then reused for each later row, with only
        /// the input name and style changed per call. The result copies both the first and the
        /// second parsed person, with gender percentages cut to whole numbers by the int cast.
        /// </summary>
        private NetGenderResult RunNetGender(string originalName, string originalFormat)
        {
            if (_netGender == null)
            {
                _netGender = new NetGender.NetGender()
                {
                    Static_Key_Name = "NETGENDER_LICENSE_NAME",
                    Static_Key = "NETGENDER_LICENSE_KEY",
                    Variable_Default = "FML",
                    Variable_Default2 = "FML",
                    Company_Check = true,
                    Capitalization = "Mixed",
                    Reference_File_Path = ".\\NetGender.ref",
                    Gender_File_Path = ".\\NetGender.gnd"
                };
            }

            _netGender.Name_In = originalName;
            _netGender.Name_Style = originalFormat;
            _netGender.Parse();
            return new NetGenderResult()
            {
                FullName = _netGender.Name_Out
                    , First = _netGender.First
                    , Middle = _netGender.Middle
                    , Last = _netGender.Last
                    , Prefix = _netGender.Prefix
                    , Suffix = _netGender.Suffix
                    , CompanyName = _netGender.Company
                    , Gender = _netGender.Gender
                    , GenderCertaintyPercentage = (int)_netGender.Gender_Percentage
                    , Quality = _netGender.Name_Quality
                    , FullName2 = _netGender.Name2_Out
                    , First2 = _netGender.First2
                    , Middle2 = _netGender.Middle2
                    , Last2 = _netGender.Last2
                    , Prefix2 = _netGender.Prefix2
                    , Suffix2 = _netGender.Suffix2
                    , CompanyName2 = _netGender.Company2
                    , Gender2 = _netGender.Gender2
                    , GenderCertaintyPercentage2 = (int)_netGender.Gender2_Percentage
                    , Quality2 = _netGender.Name2_Quality
            };
        }

        /// <summary>
        /// Keeps a given short name but cuts it to 10 characters; without one, the display name cut
        /// to 10 characters is used.
        /// </summary>
        private string ReturnShortName(string displayName, string shortName)
        {
            if (string.IsNullOrWhiteSpace(shortName))
            {
                return ProcessStringWithLimitedLength(displayName, 10);
            }
            return ProcessStringWithLimitedLength(shortName, 10);
        }

        /// <summary>
        /// Trims, then cuts to the length and trims again. For example "Ann Marie Lopez" with
        /// length 10 gives "Ann Marie " from Substring and then "Ann Marie". A null or blank input
        /// is returned unchanged.
        /// </summary>
        private string ProcessStringWithLimitedLength(string stringToBeProcessed, int length)
        {
            if (string.IsNullOrWhiteSpace(stringToBeProcessed))
            {
                return stringToBeProcessed;
            }
            stringToBeProcessed = stringToBeProcessed.Trim();
            if (stringToBeProcessed.Length > length)
            {
                return stringToBeProcessed.Substring(0, length).Trim();
            }
            return stringToBeProcessed;
        }

        /// <summary>
        /// Lower-cases first because the current culture's ToTitleCase leaves words in full
        /// capitals as they are; "BLUE RIVER FARMS" becomes "Blue River Farms". A blank input gives
        /// an empty string.
        /// </summary>
        private string ToTitleCase(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return string.Empty;

            string lowerCase = value.ToLower();
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(lowerCase);
        }

        /// <summary>
        /// Builds "Last, First MI. - Suffix" from the non-blank parts, then picks it or the company
        /// by priority. With first "john", last "doe", mi "a", suffix "jr" and no company, the text
        /// is "doe, john a. - jr", and title case gives "Doe, John A. - Jr". With only last "Doe",
        /// "Doe, " is trimmed to "Doe," and then to "Doe". With neither person nor company,
        /// NoDisplayName is returned.
        /// </summary>
        private string CreateDisplayName(string firstName, string lastName, string company, bool priorityPersonal, string mi = null, string suffix = null)
        {
            string displayName = string.Empty;

            if (!string.IsNullOrWhiteSpace(mi))
                mi = mi + ".";

            if(!string.IsNullOrWhiteSpace(lastName))
                displayName = string.Format("{0}, ", lastName);

            if (!string.IsNullOrWhiteSpace(firstName))
                displayName += string.Format("{0} ", firstName);

            if (!string.IsNullOrWhiteSpace(mi))
                displayName += string.Format("{0} ", mi);

            if (!string.IsNullOrWhiteSpace(suffix))
                displayName += string.Format("- {0}", suffix);

            //can come in as ^ from CustomerImporter
            displayName = displayName.Replace('^', ' ').Trim().TrimEnd(',').Trim();
            if (string.IsNullOrWhiteSpace(displayName) && string.IsNullOrWhiteSpace(company))
            {
                return NoDisplayName;
            }
            // priorityPersonal picks which source wins when both are present; either way the
            // result is title-cased and cut to 100 characters.
            if (priorityPersonal)
            {
                if (!string.IsNullOrWhiteSpace(displayName))
                    return ProcessStringWithLimitedLength(ToTitleCase(displayName), 100);
                else if (!string.IsNullOrWhiteSpace(company))
                    return ProcessStringWithLimitedLength(ToTitleCase(company), 100);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(company))
                    return ProcessStringWithLimitedLength(ToTitleCase(company), 100);
                else if (!string.IsNullOrWhiteSpace(displayName))
                    return ProcessStringWithLimitedLength(ToTitleCase(displayName), 100);
            }

            return NoDisplayName;
        }

        /// <summary>
        /// Runs on a worker thread: it turns each workbook row not already imported into an unsaved
        /// customer plus an import key, without saving anything. On success it marshals to
        /// VerifyData on the UI thread; on failure it marshals the error there instead.
        /// </summary>
        public void ProcessImport(ProspectImportData data)
        {
            Guid agencyUID = Guid.Empty;
            Guid csrUID = Guid.Empty;
            Guid producerUID = Guid.Empty;
            _prospectsToSave = new List<Customer>();
            _keysToSave = new List<ImportKey>();
         try
            {
                // The selected UIDs are read on the UI thread through Invoke and captured once, so
                // every customer in this run gets the same agency, CSR and producer.
                cmbAgencyLocation.Invoke(new MethodInvoker(() =>
                {
                    agencyUID = Guid.Parse(((ProspectComboBoxClass)cmbAgencyLocation.SelectedItem).Value);
                }));

                cmbCSR.Invoke(new MethodInvoker(() =>
                {
                    csrUID = Guid.Parse(((ProspectComboBoxClass)cmbCSR.SelectedItem).Value);
                }));

                cmbProducer.Invoke(new MethodInvoker(() =>
                {
                    producerUID = Guid.Parse(((ProspectComboBoxClass)cmbProducer.SelectedItem).Value);
                }));

                // Local to this run; the address parser is created at the first row with a full
                // address and reused for the rest.
                NetAddress.NetAddress netAddress = null;

                int counter = 0;
                progressBar.Invoke(new MethodInvoker(() =>
                {
                    progressBar.Maximum = _currentWorkbook.ExcelTable.Rows.Count;
                    progressBar.Value = 0;
                }));
                foreach (DataRow row in _currentWorkbook.ExcelTable.Rows)
                {
                    string imsUID = row["IMSUID"].ToString();
                    lblMessage.Invoke(new MethodInvoker(() =>
                    {
                        // Invoke waits for the UI thread, so counter rises once per row; on the
                        // third of 40 rows the label reads "Processing Prospects 3 of 40".
                        lblMessage.Text = "Processing Prospects " + ++counter + " of " + _currentWorkbook.ExcelTable.Rows.Count;
                    }));
                    if (GetFromOldImportKeyRecord(txtFile.Text, imsUID) == Guid.Empty)
                    {
                        Customer customer = NewCustomer();
                        customer.AgencyUID = agencyUID;
                        customer.CSRUID = csrUID;
                        customer.ProducerUID = producerUID;
                        customer.Active = true;
                        customer.CustomerSince = DateTime.Now;
                        customer.CustomerType = "P";

                        // Each tag is added as a new Tag carrying only the selected UID; its own
                        // state is set back to Unchanged after it is added, so the customer
                        // references the tag rather than carrying new tag data.
                        foreach (var tag in _selectedTags)
                        {
                            var tempTag = new Tag() { UID = tag.UID };
                            tempTag.StartTracking();
                            customer.Tags.Add(tempTag);
                            tempTag.ChangeTracker.State = ObjectState.Unchanged;
                        }

                        string fullAddress = "";
                        // Stays "None" unless a DisplayName mapping exists, in which case it takes
                        // that mapping's chosen format code.
                        string prioritizeDisplayName = "None";

                        // Person-name fields collect in ICB and address fields in IAB (mailing
                        // type "M"); both are turned into contact and address records after all
                        // mappings are applied.
                        ImportContactBlock ICB = new ImportContactBlock() { ActiveStatus = true };
                        ImportAddressBlock IAB = new ImportAddressBlock() { AddressType = "M" };

                        string appendNote = "";

                        foreach (var map in data.ColumnMapping.Mappings)
                        {
                            if (map.IMSColumn == "DisplayName")
                            {
                                prioritizeDisplayName = map.ColumnFormat;
                            } else if (map.IMSColumn == "Full Address")
                            {
                                fullAddress = row[map.OriginalColumn].ToString();
                            } else if (map.IMSColumn == "Append to Note")
                            {
                                // Columns renamed by FixMisingColumns add only their value to the
                                // note, while named columns are labelled. A column "Notes" holding
                                // " call back " adds "Notes: call back" and a newline.
                                if (map.OriginalColumn.Contains("DefaultColumnName"))
                                {
                                    appendNote += row[map.OriginalColumn].ToString().Trim() + Environment.NewLine;
                                } else
                                {
                                    appendNote += map.OriginalColumn + ": " + row[map.OriginalColumn].ToString().Trim() + Environment.NewLine;
                                }
                            }
                            else if (_additionalFieldNames.Contains(map.IMSColumn))
                            {
                                // A custom-field target is matched against the twelve labels in
                                // order and the value goes to the first matching field, so two
                                // fields with the same label both feed the lower-numbered one.
                                if(_fieldNames != null)
                                {
                                    if (customer.CustomerAdditionalFields == null)
                                        customer.CustomerAdditionalFields = new CustomerAdditionalFields();
                                    if (map.IMSColumn == _fieldNames.Field1Name)
                                    {
                                        customer.CustomerAdditionalFields.Field1 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field2Name)
                                    {
                                        customer.CustomerAdditionalFields.Field2 = row[map.OriginalColumn].ToString();
                                    } else if (map.IMSColumn == _fieldNames.Field3Name)
                                    {
                                        customer.CustomerAdditionalFields.Field3 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field4Name)
                                    {
                                        customer.CustomerAdditionalFields.Field4 = row[map.OriginalColumn].ToString();
                                    } else if (map.IMSColumn == _fieldNames.Field5Name)
                                    {
                                        customer.CustomerAdditionalFields.Field5 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field6Name)
                                    {
                                        customer.CustomerAdditionalFields.Field6 = row[map.OriginalColumn].ToString();
                                    } else if (map.IMSColumn == _fieldNames.Field7Name)
                                    {
                                        customer.CustomerAdditionalFields.Field7 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field8Name)
                                    {
                                        customer.CustomerAdditionalFields.Field8 = row[map.OriginalColumn].ToString();
                                    } else if (map.IMSColumn == _fieldNames.Field9Name)
                                    {
                                        customer.CustomerAdditionalFields.Field9 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field10Name)
                                    {
                                        customer.CustomerAdditionalFields.Field10 = row[map.OriginalColumn].ToString();
                                    } else if (map.IMSColumn == _fieldNames.Field11Name)
                                    {
                                        customer.CustomerAdditionalFields.Field11 = row[map.OriginalColumn].ToString();
                                    }else if (map.IMSColumn == _fieldNames.Field12Name)
                                    {
                                        customer.CustomerAdditionalFields.Field12 = row[map.OriginalColumn].ToString();
                                    }
                                }

                            }
                            //Check if column is in the customer
                            try
                            {
                                // Every mapping, including those handled above, is also offered to
                                // the customer, ICB, IAB and the primary contact by name. Any
                                // target that throws records the pair in _failedColumns and logs
                                // it, unless the target name is in _imsIgnoreTableColumns.
                                customer.SetByIndexer(map.IMSColumn, row[map.OriginalColumn]);
                            }
                            catch (Exception ex)
                            {
                                if (!_imsIgnoreTableColumns.Contains(map.IMSColumn))
                                {
                                    _failedColumns.Add(map.OriginalColumn + " to " + map.IMSColumn);
                                    LogError(MethodBase.GetCurrentMethod(), "Error setting column :" + map.IMSColumn, ex.ToString(), false);
                                }
                            }
                            //Check if the column is in the Contact Behavior
                            try
                            {
                                ICB.SetByIndexer(map.IMSColumn, row[map.OriginalColumn]);
                            }
                            catch (Exception ex)
                            {
                                if (!_imsIgnoreTableColumns.Contains(map.IMSColumn))
                                {
                                    _failedColumns.Add(map.OriginalColumn + " to " + map.IMSColumn);
                                    LogError(MethodBase.GetCurrentMethod(), "Error setting column :" + map.IMSColumn, ex.ToString(), false);
                                }
                            }
                            //Check if the column is in the Address Behavior
                            try
                            {
                                IAB.SetByIndexer(map.IMSColumn, row[map.OriginalColumn]);
                            }
                            catch (Exception ex)
                            {
                                if (!_imsIgnoreTableColumns.Contains(map.IMSColumn))
                                {
                                    _failedColumns.Add(map.OriginalColumn + " to " + map.IMSColumn);
                                    LogError(MethodBase.GetCurrentMethod(), "Error setting column :" + map.IMSColumn, ex.ToString(), false);
                                }
                            }
                            //Check if the column is in the Primary Contact
                            try
                            {
                                customer.PrimaryContact.SetByIndexer(map.IMSColumn, row[map.OriginalColumn]);
                            }
                            catch (Exception ex)
                            {
                                if (!_imsIgnoreTableColumns.Contains(map.IMSColumn))
                                {
                                    _failedColumns.Add(map.OriginalColumn + " to " + map.IMSColumn);
                                    LogError(MethodBase.GetCurrentMethod(), "Error setting column :" + map.IMSColumn, ex.ToString(), false);
                                }
                            }
                        }

                        // When the user agreed to generate one, the display name is built from the
                        // mapped name parts; the person's name wins unless a company name is
                        // present.
                        if (_generateDisplayName)
                        {
                            customer.DisplayName = CreateDisplayName(ICB.FirstName, ICB.LastName, ICB.CompanyName, string.IsNullOrWhiteSpace(ICB.CompanyName), ICB.MI, ICB.Suffix);
                        }

                        //Missing Display Name
                        if (string.IsNullOrWhiteSpace(customer.DisplayName))
                        {
                            LogError(MethodBase.GetCurrentMethod(), NoDisplayName, "IMSUID: " + row["IMSUID"].ToString(), false);
                            continue;
                        }

                        if (!string.IsNullOrWhiteSpace(appendNote))
                        {
                            customer.NoteHeaders.Add(NewNote(customer.UID, appendNote));
                        }

                        //Short Name
                        customer.ShortName = ReturnShortName(customer.DisplayName, customer.ShortName);

                        NetGenderResult result = null;
                        // With a format chosen, the display name is parsed in that style. Its
                        // parts fill ICB only when no first name was mapped, and the parsed
                        // company is used only if none was mapped.
                        if (prioritizeDisplayName != "None")
                        {
                            result = RunNetGender(customer.DisplayName, prioritizeDisplayName);
                            if (string.IsNullOrWhiteSpace(ICB.FirstName))
                            {
                                ICB.FirstName = result.First;
                                ICB.MI = result.MI;
                                ICB.LastName = result.Last;
                                if (string.IsNullOrWhiteSpace(ICB.CompanyName))
                                {
                                    ICB.CompanyName = result.CompanyName;
                                }
                                ICB.Prefix = result.Prefix;
                                ICB.Suffix = result.Suffix;
                            }
                        } else
                        {
                            if (string.IsNullOrWhiteSpace(customer.DisplayName))
                            {

                                customer.DisplayName = CreateDisplayName(ICB.FirstName, ICB.LastName, ICB.CompanyName, string.IsNullOrWhiteSpace(ICB.CompanyName), ICB.MI, ICB.Suffix);
                            }
                            // With no format, the display name stands in as the company name when
                            // none was mapped.
                            if (string.IsNullOrWhiteSpace(ICB.CompanyName))
                            {
                                ICB.CompanyName = customer.DisplayName;
                            }
                        }

                        // ICB must be complete at this point, including any values filled from the
                        // parsed name, because it is written onto the primary contact here.
                        ICB.CreateContact(customer, customer.PrimaryContact);

                        customer.PrimaryContact.Entity = customer;
                        customer.CustomerLine = _selectedCustomerLine;

                        // Only the "FM&FML" style adds a second contact, built from the parser's
                        // second-person fields; result is set here because this branch requires a
                        // format other than "None".
                        if (prioritizeDisplayName == "FM&FML") // Handles second contacts
                        {
                            ImportContactBlock secondContact = new ImportContactBlock();
                            secondContact.ActiveStatus = true;
                            secondContact.FirstName = result.First2;
                            secondContact.MI = result.MI2;
                            secondContact.LastName = result.Last2;
                            secondContact.CompanyName = result.CompanyName2;
                            secondContact.Prefix = result.Prefix2;
                            secondContact.Suffix = result.Suffix2;
                            Contact newContact = new Contact();
                            secondContact.CreateContact(customer, newContact);
                            customer.Contacts.Add(newContact);
                        }

                        // A mapped full address is parsed into its parts, which replace any
                        // street, city, state and zip mapped separately.
                        if (!string.IsNullOrWhiteSpace(fullAddress))
                        {
                            if (netAddress == null)
                            {
                                netAddress = new NetAddress.NetAddress()
                                {
                                    Static_Key_Name = "NETADDRESS_LICENSE_NAME",
                                    Static_Key = "NETADDRESS_LICENSE_KEY",
                                };
                            }
                            netAddress.Address_In = fullAddress;
                            netAddress.Address_CSZ_Combined = true;
                            netAddress.Parse();

                            IAB.City = netAddress.City;
                            IAB.County = netAddress.Country;
                            IAB.State = netAddress.State;
                            IAB.Street1 = netAddress.Address_Out;
                            IAB.Zip = netAddress.Zip;
                        }

                        // The address is written to the primary contact and marked the same as the
                        // mailing address.
                        IAB.SameAsMailing = true;
                        IAB.CreateAddressForContact(customer.PrimaryContact);

                        _prospectsToSave.Add(customer);
                        // The key ties the row's IMSUID under the txtFile text to the new
                        // customer's UID, so later runs on the same file skip this row.
                        _keysToSave.Add(new ImportKey()
                        {
                            OldTable = txtFile.Text,
                            OldID = row["IMSUID"].ToString(),
                            NewTable = "Customers",
                            NewID = customer.UID
                        });

                    }

                    progressBar.Invoke(new MethodInvoker(() =>
                    {
                        progressBar.Increment(1);
                    }));
                }

                this.Invoke(new MethodInvoker(() =>
                {
                    VerifyData(data, false);
                }));
            } catch (Exception ex)
            {
                // The import run is marked not complete here, and again by Complete, reached
                // through VerifyData.
                if (_currentProspectImportUID != Guid.Empty)
                {
                    ProxyManager.ThinDataServiceProxy.UpdateProspectImportRun(_currentProspectImportUID, false);
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    VerifyData(data, true, ex.ToString(), "ProcessImport");
                }));
            }
        }

        /// <summary>
        /// Runs on a second worker thread after the user accepts the verification dialog. It saves
        /// each prospect and then its import key by matching index, and stops at the first failure,
        /// leaving earlier saves in place. Complete is always invoked on the UI thread with the
        /// outcome.
        /// </summary>
        private void ProcessImport()
        {
            bool withError = false;
            string error = "";
            try
            {
                progressBar.Invoke(new MethodInvoker(() =>
                {
                    progressBar.Maximum = _currentWorkbook.ExcelTable.Rows.Count;
                    progressBar.Value = 0;
                }));

                for (int i = 0; i < _prospectsToSave.Count; i++)
                {
                    lblMessage.Invoke(new MethodInvoker(() =>
                    {
                        // Invoke waits for the UI thread, so i is read while it still holds this
                        // pass's value; the first of 3 prospects shows "Saving Prospects 1 of 3".
                        lblMessage.Text = "Saving Prospects " + (i+1) + " of " + _prospectsToSave.Count;
                    }));
                    ProxyManager.ThinDataServiceProxy.SaveCustomer(_prospectsToSave[i], SystemGlobals.User.UID, false);
                    ProxyManager.ThinDataServiceProxy.SaveImportKey(_keysToSave[i]);

                    progressBar.Invoke(new MethodInvoker(() =>
                    {
                        progressBar.Increment(1);
                    }));
                }
            } catch (Exception ex)
            {
                error = ex.ToString();
                withError = true;
            }

            this.Invoke(new MethodInvoker(() =>
            {
                Complete(withError, error, "ProcessImport");
            }));
        }

        /// <summary>
        /// Called on the UI thread. On success the user reviews the prospects, keys and failed
        /// columns; OK starts the saving pass, and any other result re-enables the form. Errors go
        /// straight to Complete.
        /// </summary>
        private void VerifyData(ProspectImportData data, bool withErrors, string text = "", string source = "")
        {
            if (!withErrors)
            {
                using (ProspectImportVerification verify = new ProspectImportVerification(_prospectsToSave, _keysToSave, _fieldNames, data, EventTracking, _failedColumns))
                {
                    if (verify.ShowDialog(false) == DialogResult.OK)
                    {
                        Thread mainThread = new Thread(() =>
                        {
                            ProcessImport();
                        });
                        mainThread.Start();
                    }
                    else
                    {
                        DisableEnableForm();
                    }
                }
            }
            else
            {
                Complete(withErrors, text, source);
            }
        }

        /// <summary>
        /// Reports the outcome, writes the run status for the current import UID, and re-enables
        /// the form. On success the import keys are fetched again so a repeat run on the same file
        /// skips the rows just saved.
        /// </summary>
        private void Complete(bool withErrors, string text, string source)
        {
            if (withErrors)
            {
                LogError(source, text);
                lblMessage.Text = "Import Failed";
                MessageBox.Show(text, "Import Error");
            }
            else
            {
                lblMessage.Text = "Import Complete!";
                _importKeys = ProxyManager.ThinDataServiceProxy.GetImportKeys(txtFile.Text);
                MessageBox.Show("Import Complete!");
            }
            // The run is marked complete only when it succeeded.
            if (_currentProspectImportUID != Guid.Empty)
            {
                ProxyManager.ThinDataServiceProxy.UpdateProspectImportRun(_currentProspectImportUID, !withErrors);
            }
            DisableEnableForm();
        }

        /// <summary>
        /// Wraps the appended text in a note header dated now and linked to the customer. The RTF
        /// copy turns each newline into an RTF line break, so "Notes: call back" plus a newline
        /// becomes "Notes: call back \line " inside the RTF body.
        /// </summary>
        private NoteHeader NewNote(Guid entityUID, string text)
        {
            NoteHeader header = new NoteHeader();
            header.UID = Guid.NewGuid();
            header.EntryStamp = DateTime.Now;
            header.ChangeStamp = header.EntryStamp;
            header.EntityUID = entityUID;
            header.Description = "Extra Information from Import";

            Note note = new Note();
            note.UID = Guid.NewGuid();
            note.Text = text;
            note.RTF = @"{\rtf1\ansi\deff0{\fonttbl{\f0\fnil\fcharset0 Calibri;}}\viewkind4\uc1\pard\lang1033\f0\fs22 " + text.Replace(Environment.NewLine," \\line ") + @"\par}";
            note.EntryStamp = header.EntryStamp;
            note.EntryUserUID = SystemGlobals.User.UID;

            header.Notes.Add(note);

            header.PopulateLinkedItems();

            return header;
        }

        /// <summary>
        /// Clears every row first, then gives each grid row the first mapping whose source column
        /// matches its file column exactly. Mappings for columns the file lacks are ignored, and a
        /// DisplayName mapping restores its format and enables the button.
        /// </summary>
        private void LoadMapping(ProspectImporterColumnMappingCollection maps)
        {
            try {
                ClearMapping();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    var map = maps.Mappings.Where(m => m.OriginalColumn == row.Cells["FileColumns"].Value.ToString()).FirstOrDefault();
                    if (map != null) {
                        var cell = (DataGridViewComboBoxCell)row.Cells["IMSTableColumns"];
                        cell.Value = map.IMSColumn;
                        if(cell.Value.ToString() == "DisplayName")
                        {
                            var btn = (DataGridViewDisableButtonCell)row.Cells["Button"];
                            btn.Enabled = true;
                            btn.SelectedValue = map.ColumnFormat;
                            btn.InputComplete();
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Resets each row's target to the blank entry and disables its format button, clearing
        /// both the text and the stored format.
        /// </summary>
        private void ClearMapping()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                var cell = (DataGridViewComboBoxCell)row.Cells["IMSTableColumns"];
                cell.Value = "";
                var btn = (DataGridViewDisableButtonCell)row.Cells["Button"];
                btn.Enabled = false;
                btn.SelectedValue = "";
                btn.Value = "";
            }
        }

        /// <summary>
        /// Warns once when any template mapping names a column that no grid row contains. The test
        /// is a substring match, so a template column "Name" is satisfied by a file column
        /// "FirstName". Grids with one row or none are not checked.
        /// </summary>
        private void CheckMapping(ProspectImporterColumnMappingCollection maps)
        {
            try {
                if (dataGridView1.Rows.Count > 1)
                {
                    // test is set again for each mapping, so any mapping whose column the file
                    // lacks raises the warning.
                    foreach (var map in maps.Mappings)
                    {
                        var test = true;
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            if (row.Cells[0].Value.ToString().Contains(map.OriginalColumn))
                            {
                                test = false;
                            }
                        }
                        if (test)
                        {
                            MessageBox.Show("The template you selected doesn't appear to match the document you're importing.", "Template Warning");
                            break;
                        }

                    }
                }
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Choosing a template checks it against the file and then loads its XML mapping into the
        /// grid. The blank item matches no template and leaves the mapping unchanged.
        /// </summary>
        private void cmbSelectTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = (ProspectComboBoxClass)cmbSelectTemplate.SelectedItem;
            if (_importData != null && item != null)
            {
                _importData.TemplateUID = item.Value;

                var template = _templates.Where(t => t.UID.ToString() == item.Value).FirstOrDefault();
                if (template != null)
                {
                    var maps = Common.Methods.DeserializeXMLToObject<ProspectImporterColumnMappingCollection>(template.ColumnMapping);
                    CheckMapping(maps);
                    LoadMapping(maps);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Opens a workbook from disk. Clear runs first, so declining the duplicate-name prompt
        /// leaves the form empty. A previous import with the same file name, compared without its
        /// path, triggers the prompt.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Clear();
                    _imports = ProxyManager.ThinDataServiceProxy.GetProspectImports();
                    if (_imports != null)
                    {
                        var prospectImport = _imports.Where(i => i.FileName == dialog.SafeFileName).FirstOrDefault();
                        if (prospectImport != null)
                        {
                            if (MessageBox.Show("A file with the name of " + dialog.FileName + " was uploaded on " + prospectImport.CreateDate.ToString() +
                                ". If you choose to continue, there is a posibility of duplicating data. Would you like you continue?", "", MessageBoxButtons.YesNo) 
                                    == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }

                    _currentWorkbook = new CommissionMapping.Classes.ExcelWorkbook();
                    // A path containing ".csv" (exact case) goes to the CSV reader; any other path
                    // goes to the Excel reader.
                    if (dialog.FileName.Contains(".csv"))
                    {
                        _currentWorkbook.ReadingCSVFile(dialog.FileName);
                    }
                    else
                    {
                        _currentWorkbook.ReadingExcelFile(dialog.FileName);
                    }
                    // Default column names must be applied before BuildGrid so the grid lists them
                    // instead of the first row's values.
                    if (chkMissingColumnNames.Checked)
                    {
                        FixMisingColumns();
                    }
                    BuildGrid();
                    _filePath = dialog.FileName;
                    _fileCreationDate = File.GetCreationTime(_filePath);
                    _fileName = Path.GetFileName(dialog.FileName);
                    // This "name creation-time" text is the table name under which import keys are
                    // stored and looked up, so the same file with a different creation time counts
                    // as a new source.
                    txtFile.Text = _fileName + " " + _fileCreationDate.ToString();
                    _importKeys = ProxyManager.ThinDataServiceProxy.GetImportKeys(txtFile.Text);
                }
            }
        }

        /// <summary>
        /// Treats the header row as data: a new row receives the current column names as values and
        /// the columns are renamed DefaultColumnName1, 2 and so on, skipping IMSUID, which gets a
        /// fresh Guid in that row. Columns "Smith" and "John" become DefaultColumnName1 and
        /// DefaultColumnName2, with a data row holding "Smith" and "John" added at the end of the
        /// table.
        /// </summary>
        private void FixMisingColumns()
        {
            if (_currentWorkbook != null)
            {
                DataRow row = _currentWorkbook.ExcelTable.NewRow();
                int column = 1;
                foreach (DataColumn dc in _currentWorkbook.ExcelTable.Columns)
                {
                    if (dc.ColumnName == "IMSUID")
                    {
                        try
                        {
                            row[dc.ColumnName] = Guid.NewGuid();
                        } catch { }
                    }
                    else
                    {
                        try
                        {
                            row[dc.ColumnName] = dc.ColumnName;
                            dc.ColumnName = "DefaultColumnName" + column++;
                        }
                        catch { }
                    }
                }

                _currentWorkbook.ExcelTable.Rows.Add(row);
                _currentWorkbook.ReloadColumns();
            }
        }

        /// <summary>
        /// Reopens a stored import: lists stored imports, then loads the chosen one's file data and
        /// settings into the form.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, EventArgs e)
        {
            //Show Prospect Import List
            
            cmbSelectTemplate.DisplayMember = "Text";
            cmbSelectTemplate.ValueMember = "Value";
            try {
                List<ProspectComboBoxClass> list = new List<ProspectComboBoxClass>();
                _imports = ProxyManager.ThinDataServiceProxy.GetProspectImports();
                foreach (var prospectImport in _imports)
                {
                    list.Add(new ProspectComboBoxClass
                    {
                        Text = prospectImport.FileName + " " + prospectImport.FileCreateDate.ToString(),
                        Value = prospectImport.UID.ToString()
                    });
                }
                using (ProspectImportSelect select = new ProspectImportSelect(list, ""))
                {
                    if (select.ShowDialog() == DialogResult.OK)
                    {
                        Clear();
                        var data = ProxyManager.ThinDataServiceProxy.GetProspectImport(Guid.Parse(select.SelectedValue));
                        if (data != null)
                        {
                            _currentProspectImportUID = data.UID;
                            txtFile.Text = data.FileName + " " + data.FileCreateDate;
                            _importKeys = ProxyManager.ThinDataServiceProxy.GetImportKeys(txtFile.Text);
                            _filePath = data.FilePath;
                            _fileCreationDate = data.FileCreateDate;
                            _fileName = data.FileName;
                            _currentWorkbook = new ExcelWorkbook();
                            _currentWorkbook.LoadDataFromByteArray(data.FileData);
                            // Each checkbox is disabled before Checked is set, so its handler
                            // skips the grid rebuild and file reload and the stored table is used
                            // as loaded.
                            chkMissingColumnNames.Enabled = false;
                            chkMissingColumnNames.Checked = data.ReplaceColumns;
                            chkFirstRow.Enabled = false;
                            chkFirstRow.Checked = data.FirstRowColumns;

                            BuildGrid();
                            foreach (ProspectComboBoxClass item in cmbAgencyLocation.Items)
                            {
                                if (!string.IsNullOrWhiteSpace(item.Value) && Guid.Parse(item.Value) == data.AgnecyLocation)
                                {
                                    cmbAgencyLocation.SelectedItem = item;
                                    break;
                                }
                            }

                            foreach (ProspectComboBoxClass item in cmbCSR.Items)
                            {
                                if (!string.IsNullOrWhiteSpace(item.Value) && Guid.Parse(item.Value) == data.CSR)
                                {
                                    cmbCSR.SelectedItem = item;
                                    break;
                                }
                            }

                            foreach (ProspectComboBoxClass item in cmbProducer.Items)
                            {
                                if (!string.IsNullOrWhiteSpace(item.Value) && Guid.Parse(item.Value) == data.Producer)
                                {
                                    cmbProducer.SelectedItem = item;
                                    break;
                                }
                            }

                            // Selecting the template raises
                            // cmbSelectTemplate_SelectedIndexChanged, which loads the template's
                            // mapping; LoadMapping below then replaces it with the mapping saved
                            // with this import.
                            if (data.TemplateUID != Guid.Empty)
                            {
                                foreach (ProspectComboBoxClass item in cmbSelectTemplate.Items)
                                {
                                    if (!string.IsNullOrWhiteSpace(item.Value) && Guid.Parse(item.Value) == data.TemplateUID)
                                    {
                                        cmbSelectTemplate.SelectedItem = item;
                                        break;
                                    }
                                }
                            }

                           var maps = Common.Methods.DeserializeXMLToObject<ProspectImporterColumnMappingCollection>(data.ColumnMapping);
                           LoadMapping(maps);
                        }
                    }
                }
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }
        private void dropDownButton1_Click(object sender, EventArgs e)
        {
            dropDownButton1.ShowDropDown();
        }

        /// <summary>
        /// Writes the selected template's mapping XML to the chosen file; nothing happens while the
        /// blank item is selected.
        /// </summary>
        private void btnExportTemplate_Click(object sender, EventArgs e)
        {
            try {
                if (cmbSelectTemplate.SelectedItem != null && ((ProspectComboBoxClass)cmbSelectTemplate.SelectedItem).Value != "")
                {
                    using (SaveFileDialog save = new SaveFileDialog())
                    {
                        save.DefaultExt = "xml";
                        save.Filter = "XML Files|*.xml";
                        if (save.ShowDialog() == DialogResult.OK)
                        {
                            var template = _templates.Where(t => t.UID.ToString() == ((ProspectComboBoxClass)cmbSelectTemplate.SelectedItem).Value).FirstOrDefault();
                            if (template != null)
                            {
                                File.WriteAllText(save.FileName, template.ColumnMapping);
                            }
                        }
                    }
                }
            } catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Reads a mapping XML file and saves it as a new named template. A file that fails to
        /// deserialize, or a save that throws, shows a format message instead of being logged.
        /// </summary>
        private void btnImportTemplate_Click(object sender, EventArgs e)
        {
            try {

                using (OpenFileDialog open = new OpenFileDialog())
                {
                    open.DefaultExt = "xml";
                    open.Filter = "XML Files|*.xml";
                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            var maps = Common.Methods.DeserializeXMLToObject<ProspectImporterColumnMappingCollection>(File.ReadAllText(open.FileName));

                            using (TempateName tempName = new TempateName())
                            {
                                if (tempName.ShowDialog() == DialogResult.OK)
                                {
                                    var importTemplate = new ProspectImportTemplate();
                                    importTemplate.Description = tempName.TemplateName;
                                    importTemplate.Mapping = maps;
                                    if (importTemplate != null)
                                    {
                                        ProxyManager.ThinDataServiceProxy.SaveProspectImportTemplates(importTemplate.GetEntity());
                                        SetupTemplateDropdown();
                                    }
                                }
                            }
                        } catch
                        {
                            MessageBox.Show("The template you tried to import was in the wrong format.", "Import Template");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// The menu items are wired by position, so their order must match the handlers: item 0
        /// imports, item 1 exports.
        /// </summary>
        private void BuildTemplateDropdown()
        {
            DXPopupMenu menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Import"));
            menu.Items.Add(new DXMenuItem("Export"));
            btnTemplate.DropDownControl = menu;

            menu.Items[0].Click += btnImportTemplate_Click;
            menu.Items[1].Click += btnExportTemplate_Click;
        }

        /// <summary>
        /// Item 0 opens a file from disk and item 1 opens a stored import.
        /// </summary>
        private void BuildOpenDropdown()
        {
            DXPopupMenu menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Open from File"));
            menu.Items.Add(new DXMenuItem("Open from Database"));
            dropDownButton1.DropDownControl = menu;

            menu.Items[0].Click += barButtonItem1_ItemClick;
            menu.Items[1].Click += barButtonItem2_ItemClick;
        }

        /// <summary>
        /// The two header options exclude each other: checking this box unchecks chkFirstRow, which
        /// raises that box's handler and reloads the file before this one continues. Checking then
        /// applies default column names; unchecking reads the file again from _filePath, which
        /// drops any earlier header changes.
        /// </summary>
        private void chkMissingColumnNames_CheckedChanged(object sender, EventArgs e)
        {
            if(chkFirstRow.Checked && chkMissingColumnNames.Checked)
            {
                chkFirstRow.Checked = false;
            }

            if (chkMissingColumnNames.Enabled)
            {
                dataGridView1.DataSource = null;
                dataGridView1.Columns.Clear();
                if (chkMissingColumnNames.Checked)
                {

                    FixMisingColumns();
                    BuildGrid();
                }
                else
                {
                    if (_currentWorkbook != null)
                    {
                        if (_filePath.Contains(".csv"))
                        {
                            _currentWorkbook.ReadingCSVFile(_filePath);
                        }
                        else
                        {
                            _currentWorkbook.ReadingExcelFile(_filePath);
                        }
                        BuildGrid();
                    }
                }
            }
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            btnTemplate.ShowDropDown();
        }

        private void ProspectImporter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(_viewDocument != null)
            {
                _viewDocument.Close();
                _viewDocument.Dispose();
                _viewDocument = null;
            }
        }

        /// <summary>
        /// Promotes the first row's values to column names (IMSUID excluded), removes that row and
        /// rebuilds the grid. A rename that throws, such as a duplicate name, is ignored and that
        /// column keeps its old name. Unchecking reads the file again; checking this box also
        /// unchecks chkMissingColumnNames, which runs that box's handler first.
        /// </summary>
        private void chkFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMissingColumnNames.Checked && chkFirstRow.Checked)
            {
                chkMissingColumnNames.Checked = false;
            }

            if (chkFirstRow.Enabled)
            {
                dataGridView1.DataSource = null;
                dataGridView1.Columns.Clear();
                if (chkFirstRow.Checked)
                {
                    //take the data row and save it to a variable
                    //Loop through workbook.excelTable.Columns
                    //Set Coll.ColumnName = DataRowVar[Coll.ColumnName]
                    //delete the datarow
                    //reload workbook columns.

                    if (_currentWorkbook != null)
                    {
                        DataRow row = _currentWorkbook.ExcelTable.Rows[0];
                        foreach (DataColumn dc in _currentWorkbook.ExcelTable.Columns)
                        {
                            try
                            {
                                if(dc.ColumnName != "IMSUID")
                                    dc.ColumnName = row[dc].ToString();
                            }
                            catch { }
                        }
                        _currentWorkbook.ExcelTable.Rows.Remove(row);
                        _currentWorkbook.ReloadColumns();
                    }
                    BuildGrid();
                }
                else
                {
                    if (_currentWorkbook != null)
                    {
                        if (_filePath.Contains(".csv"))
                        {
                            _currentWorkbook.ReadingCSVFile(_filePath);
                        }
                        else
                        {
                            _currentWorkbook.ReadingExcelFile(_filePath);
                        }
                        BuildGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the chosen line code ("P" or "C") that ProcessImport(data) puts on each new
        /// prospect.
        /// </summary>
        private void cmbCustomerLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCustomerLine.SelectedItem != null)
                _selectedCustomerLine = ((ProspectComboBoxClass)cmbCustomerLine.SelectedItem).Value;
        }
    }
}
