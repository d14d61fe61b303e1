namespace Reports.Merge.Forms
{
    partial class MergeIMS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.fileSaveItem1 = new DevExpress.XtraRichEdit.UI.FileSaveItem();
            this.printItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.quickPrintItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnPDFExport = new DevExpress.XtraBars.BarButtonItem();
            this.sendToBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.noteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.taskBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.emailBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertMergeFieldItem1 = new DevExpress.XtraRichEdit.UI.InsertMergeFieldItem();
            this.toggleViewMergedDataItem1 = new DevExpress.XtraRichEdit.UI.ToggleViewMergedDataItem();
            this.btnFirstRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnPreviousItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnNextRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnLastRecord = new DevExpress.XtraBars.BarButtonItem();
            this.btnGrid = new DevExpress.XtraBars.BarButtonItem();
            this.btnReportLayout = new DevExpress.XtraBars.BarButtonItem();
            this.fileRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mailingsRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mailMergeRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.dataRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this.spellChecker = new DevExpress.XtraSpellChecker.SpellChecker(this.components);
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.fileSaveItem1,
            this.printItem1,
            this.quickPrintItem1,
            this.printPreviewItem1,
            this.btnPDFExport,
            this.sendToBarSubItem,
            this.noteBarButtonItem,
            this.taskBarButtonItem,
            this.emailBarButtonItem,
            this.insertMergeFieldItem1,
            this.toggleViewMergedDataItem1,
            this.btnFirstRecord,
            this.btnPreviousItem,
            this.btnNextRecord,
            this.btnLastRecord,
            this.btnGrid,
            this.btnReportLayout});
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.fileRibbonPage1,
            this.mailingsRibbonPage1});
            // 
            // fileSaveItem1
            // 
            this.fileSaveItem1.Caption = "Save";
            this.fileSaveItem1.Name = "fileSaveItem1";
            this.fileSaveItem1.RichEditControl = this.richEditControl1;
            this.fileSaveItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileSaveItem1_ItemClick);
            // 
            // printItem1
            // 
            this.printItem1.Caption = "Print";
            this.printItem1.Name = "printItem1";
            this.printItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printItem1_ItemClick);
            // 
            // quickPrintItem1
            // 
            this.quickPrintItem1.Caption = "Quick Print";
            this.quickPrintItem1.Name = "quickPrintItem1";
            this.quickPrintItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.quickPrintItem1_ItemClick);
            // 
            // printPreviewItem1
            // 
            this.printPreviewItem1.Caption = "Print Preview";
            this.printPreviewItem1.Name = "printPreviewItem1";
            this.printPreviewItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printPreviewItem1_ItemClick);
            // 
            // btnPDFExport
            // 
            this.btnPDFExport.Caption = "Export To PDF";
            this.btnPDFExport.Name = "btnPDFExport";
            this.btnPDFExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPDFExport_ItemClick);
            // 
            // sendToBarSubItem
            // 
            this.sendToBarSubItem.Caption = "Send To";
            this.sendToBarSubItem.Name = "sendToBarSubItem";
            this.sendToBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.noteBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.taskBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.emailBarButtonItem)});
            this.sendToBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // noteBarButtonItem
            // 
            this.noteBarButtonItem.Caption = "Note";
            this.noteBarButtonItem.Name = "noteBarButtonItem";
            this.noteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.noteBarButtonItem_ItemClick);
            // 
            // taskBarButtonItem
            // 
            this.taskBarButtonItem.Caption = "Task";
            this.taskBarButtonItem.Name = "taskBarButtonItem";
            this.taskBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.taskBarButtonItem_ItemClick);
            // 
            // emailBarButtonItem
            // 
            this.emailBarButtonItem.Caption = "E-mail";
            this.emailBarButtonItem.Name = "emailBarButtonItem";
            this.emailBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.emailBarButtonItem_ItemClick);
            // 
            // insertMergeFieldItem1
            // 
            this.insertMergeFieldItem1.Caption = "Insert Merge Field";
            this.insertMergeFieldItem1.Name = "insertMergeFieldItem1";
            this.insertMergeFieldItem1.RichEditControl = this.richEditControl1;
            // 
            // toggleViewMergedDataItem1
            // 
            this.toggleViewMergedDataItem1.Caption = "Preview Results";
            this.toggleViewMergedDataItem1.Name = "toggleViewMergedDataItem1";
            this.toggleViewMergedDataItem1.RichEditControl = this.richEditControl1;
            this.toggleViewMergedDataItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toggleViewMergedDataItem1_ItemClick);
            this.toggleViewMergedDataItem1.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.toggleViewMergedDataItem1_CheckedChanged);
            // 
            // btnFirstRecord
            // 
            this.btnFirstRecord.Caption = "First";
            this.btnFirstRecord.Name = "btnFirstRecord";
            this.btnFirstRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFirstRecord_ItemClick);
            // 
            // btnPreviousItem
            // 
            this.btnPreviousItem.Caption = "Previous";
            this.btnPreviousItem.Name = "btnPreviousItem";
            this.btnPreviousItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPreviousItem_ItemClick);
            // 
            // btnNextRecord
            // 
            this.btnNextRecord.Caption = "Next";
            this.btnNextRecord.Name = "btnNextRecord";
            this.btnNextRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNextRecord_ItemClick);
            // 
            // btnLastRecord
            // 
            this.btnLastRecord.Caption = "Last";
            this.btnLastRecord.Name = "btnLastRecord";
            this.btnLastRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLastRecord_ItemClick);
            // 
            // btnGrid
            // 
            this.btnGrid.Caption = "Grid";
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGrid_ItemClick);
            // 
            // btnReportLayout
            // 
            this.btnReportLayout.Caption = "Layout";
            this.btnReportLayout.Name = "btnReportLayout";
            this.btnReportLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportLayout_ItemClick);
            // 
            // fileRibbonPage1
            // 
            this.fileRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.fileRibbonPageGroup1});
            this.fileRibbonPage1.Name = "fileRibbonPage1";
            this.fileRibbonPage1.Text = "File";
            // 
            // mailingsRibbonPage1
            // 
            this.mailingsRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.mailMergeRibbonPageGroup1,
            this.ribbonPageGroup1,
            this.dataRibbonPageGroup1});
            this.mailingsRibbonPage1.Name = "mailingsRibbonPage1";
            this.mailingsRibbonPage1.Text = "Mailings";
            // 
            // fileRibbonPageGroup1
            // 
            this.fileRibbonPageGroup1.ItemLinks.Add(this.fileSaveItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.printItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.quickPrintItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.printPreviewItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.btnPDFExport);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.sendToBarSubItem);
            this.fileRibbonPageGroup1.Name = "fileRibbonPageGroup1";
            this.fileRibbonPageGroup1.Text = "File";
            // 
            // mailMergeRibbonPageGroup1
            // 
            this.mailMergeRibbonPageGroup1.ItemLinks.Add(this.insertMergeFieldItem1);
            this.mailMergeRibbonPageGroup1.ItemLinks.Add(this.toggleViewMergedDataItem1);
            this.mailMergeRibbonPageGroup1.Name = "mailMergeRibbonPageGroup1";
            this.mailMergeRibbonPageGroup1.Text = "Mail Merge";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnFirstRecord);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnPreviousItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnNextRecord);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnLastRecord);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Records";
            // 
            // dataRibbonPageGroup1
            // 
            this.dataRibbonPageGroup1.ItemLinks.Add(this.btnGrid);
            this.dataRibbonPageGroup1.ItemLinks.Add(this.btnReportLayout);
            this.dataRibbonPageGroup1.Name = "dataRibbonPageGroup1";
            this.dataRibbonPageGroup1.Text = "Data";
            // 
            // richEditControl1
            // 
            this.richEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl1.Name = "richEditControl1";
            this.richEditControl1.TabIndex = 1;
            this.richEditControl1.ContentChanged += new System.EventHandler(this.richEditControl1_ContentChanged);
            this.richEditControl1.CustomizeMergeFields += new DevExpress.XtraRichEdit.CustomizeMergeFieldsEventHandler(this.richEditControl1_CustomizeMergeFields);
            this.richEditControl1.DocumentLoaded += new System.EventHandler(this.richEditControl1_DocumentLoaded);
            this.richEditControl1.TextChanged += new System.EventHandler(this.richEditControl1_TextChanged);
            // 
            // MergeIMS
            // 
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.richEditControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "MergeIMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Merge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MergeIMS_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MergeIMS_FormClosed);
            this.Shown += new System.EventHandler(this.MergeIMS_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraRichEdit.UI.FileSaveItem fileSaveItem1;
        private DevExpress.XtraBars.BarButtonItem printItem1;
        private DevExpress.XtraBars.BarButtonItem quickPrintItem1;
        private DevExpress.XtraBars.BarButtonItem printPreviewItem1;
        private DevExpress.XtraBars.BarButtonItem btnPDFExport;
        private DevExpress.XtraBars.BarSubItem sendToBarSubItem;
        private DevExpress.XtraBars.BarButtonItem noteBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem taskBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem emailBarButtonItem;
        private DevExpress.XtraRichEdit.UI.InsertMergeFieldItem insertMergeFieldItem1;
        private DevExpress.XtraRichEdit.UI.ToggleViewMergedDataItem toggleViewMergedDataItem1;
        private DevExpress.XtraBars.BarButtonItem btnFirstRecord;
        private DevExpress.XtraBars.BarButtonItem btnPreviousItem;
        private DevExpress.XtraBars.BarButtonItem btnNextRecord;
        private DevExpress.XtraBars.BarButtonItem btnLastRecord;
        private DevExpress.XtraBars.BarButtonItem btnGrid;
        private DevExpress.XtraBars.BarButtonItem btnReportLayout;
        private DevExpress.XtraBars.Ribbon.RibbonPage fileRibbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPage mailingsRibbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup mailMergeRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup dataRibbonPageGroup1;
        private DevExpress.XtraRichEdit.RichEditControl richEditControl1;
        private DevExpress.XtraSpellChecker.SpellChecker spellChecker;

        private Entities.Merge.MergeTemplateView _templateData;
        private Entities.Merge.MergedLetter _letter;
        private System.Windows.Forms.BindingSource _bindingSource1;
        internal DevExpress.XtraRichEdit.API.Native.MailMergeOptions _mergeOptions;
        private bool _saveNew;
        private string _tempText;

        /// <summary>A saved letter or a template is being edited (not a new letter from a template).</summary>
        public bool Editing { get; set; }

        /// <summary>A new letter is being made from a template.</summary>
        public bool NewLetter { get; set; }
    }
}
