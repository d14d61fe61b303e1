namespace Reports.Letters.Forms
{
    partial class LetterProcessingForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.OpenBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.OpenPCBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.OpenIMSBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.fileNewItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.fileSaveItem = new DevExpress.XtraRichEdit.UI.FileSaveItem();
            this.fileSaveAsItem1 = new DevExpress.XtraRichEdit.UI.FileSaveAsItem();
            this.printItem1 = new DevExpress.XtraRichEdit.UI.PrintItem();
            this.quickPrintItem1 = new DevExpress.XtraRichEdit.UI.QuickPrintItem();
            this.printPreviewItem1 = new DevExpress.XtraRichEdit.UI.PrintPreviewItem();
            this.exportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.insertMergeFieldItem1 = new DevExpress.XtraRichEdit.UI.InsertMergeFieldItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.toggleViewMergedDataItem1 = new DevExpress.XtraRichEdit.UI.ToggleViewMergedDataItem();
            this.GoToFirstButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PreviousBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NextBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.GoToLastButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NewDocumentButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.MergeToPrintButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NotesButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.gridBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.fileRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mailingsRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.headerFooterToolsRibbonPageCategory1 = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
            this.headerFooterToolsDesignRibbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.fileRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.mailMergeRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.recordsRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.finishRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.headerFooterRibbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.LetterTextRichEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.spellChecker = new DevExpress.XtraSpellChecker.SpellChecker(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.OpenBarSubItem,
            this.OpenPCBarButtonItem,
            this.OpenIMSBarButtonItem,
            this.fileNewItem1,
            this.fileSaveItem,
            this.fileSaveAsItem1,
            this.printItem1,
            this.quickPrintItem1,
            this.printPreviewItem1,
            this.exportBarButtonItem,
            this.insertMergeFieldItem1,
            this.barButtonItem1,
            this.toggleViewMergedDataItem1,
            this.GoToFirstButtonItem,
            this.PreviousBarButtonItem,
            this.NextBarButtonItem,
            this.GoToLastButtonItem,
            this.NewDocumentButtonItem,
            this.MergeToPrintButtonItem,
            this.NotesButtonItem,
            this.gridBarButtonItem,
            this.layoutBarButtonItem});
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.fileRibbonPage1,
            this.mailingsRibbonPage1});
            this.ribbonControl1.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.headerFooterToolsRibbonPageCategory1});
            // 
            // OpenBarSubItem
            // 
            this.OpenBarSubItem.Caption = "Open";
            this.OpenBarSubItem.Name = "OpenBarSubItem";
            this.OpenBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenPCBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.OpenIMSBarButtonItem)});
            // 
            // OpenPCBarButtonItem
            // 
            this.OpenPCBarButtonItem.Caption = "From This Computer";
            this.OpenPCBarButtonItem.Name = "OpenPCBarButtonItem";
            this.OpenPCBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPCBarButtonItem_ItemClick);
            // 
            // OpenIMSBarButtonItem
            // 
            this.OpenIMSBarButtonItem.Caption = "From The System";
            this.OpenIMSBarButtonItem.Name = "OpenIMSBarButtonItem";
            this.OpenIMSBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenIMSBarButtonItem_ItemClick);
            // 
            // fileNewItem1
            // 
            this.fileNewItem1.Caption = "New";
            this.fileNewItem1.Name = "fileNewItem1";
            this.fileNewItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fileNewItem1_ItemClick);
            // 
            // fileSaveItem
            // 
            this.fileSaveItem.Caption = "Save";
            this.fileSaveItem.Name = "fileSaveItem";
            this.fileSaveItem.RichEditControl = this.LetterTextRichEditControl;
            this.fileSaveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FileSaveItem_ItemClick);
            // 
            // fileSaveAsItem1
            // 
            this.fileSaveAsItem1.Caption = "Save As";
            this.fileSaveAsItem1.Name = "fileSaveAsItem1";
            this.fileSaveAsItem1.RichEditControl = this.LetterTextRichEditControl;
            // 
            // printItem1
            // 
            this.printItem1.Caption = "Print";
            this.printItem1.Name = "printItem1";
            this.printItem1.RichEditControl = this.LetterTextRichEditControl;
            // 
            // quickPrintItem1
            // 
            this.quickPrintItem1.Caption = "Quick Print";
            this.quickPrintItem1.Name = "quickPrintItem1";
            this.quickPrintItem1.RichEditControl = this.LetterTextRichEditControl;
            this.quickPrintItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.quickPrintItem1_ItemClick);
            // 
            // printPreviewItem1
            // 
            this.printPreviewItem1.Caption = "Print Preview";
            this.printPreviewItem1.Name = "printPreviewItem1";
            this.printPreviewItem1.RichEditControl = this.LetterTextRichEditControl;
            // 
            // exportBarButtonItem
            // 
            this.exportBarButtonItem.Caption = "Export To PDF";
            this.exportBarButtonItem.Name = "exportBarButtonItem";
            this.exportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportBarButtonItem_ItemClick);
            // 
            // insertMergeFieldItem1
            // 
            this.insertMergeFieldItem1.Caption = "Insert Merge Field";
            this.insertMergeFieldItem1.Name = "insertMergeFieldItem1";
            this.insertMergeFieldItem1.RichEditControl = this.LetterTextRichEditControl;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Insert Picture Field";
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // toggleViewMergedDataItem1
            // 
            this.toggleViewMergedDataItem1.Caption = "View Merged Data";
            this.toggleViewMergedDataItem1.Name = "toggleViewMergedDataItem1";
            this.toggleViewMergedDataItem1.RichEditControl = this.LetterTextRichEditControl;
            // 
            // GoToFirstButtonItem
            // 
            this.GoToFirstButtonItem.Caption = "First";
            this.GoToFirstButtonItem.Name = "GoToFirstButtonItem";
            this.GoToFirstButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoToFirstButtonItem_ItemClick);
            // 
            // PreviousBarButtonItem
            // 
            this.PreviousBarButtonItem.Caption = "Previous";
            this.PreviousBarButtonItem.Name = "PreviousBarButtonItem";
            this.PreviousBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PreviousBarButtonItem_ItemClick);
            // 
            // NextBarButtonItem
            // 
            this.NextBarButtonItem.Caption = "Next";
            this.NextBarButtonItem.Name = "NextBarButtonItem";
            this.NextBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NextBarButtonItem_ItemClick);
            // 
            // GoToLastButtonItem
            // 
            this.GoToLastButtonItem.Caption = "Last";
            this.GoToLastButtonItem.Name = "GoToLastButtonItem";
            this.GoToLastButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GoToLastButtonItem_ItemClick);
            // 
            // NewDocumentButtonItem
            // 
            this.NewDocumentButtonItem.Caption = "Merge To New Document";
            this.NewDocumentButtonItem.Name = "NewDocumentButtonItem";
            this.NewDocumentButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NewDocumentButtonItem_ItemClick);
            // 
            // MergeToPrintButtonItem
            // 
            this.MergeToPrintButtonItem.Caption = "Merge To Printer";
            this.MergeToPrintButtonItem.Name = "MergeToPrintButtonItem";
            this.MergeToPrintButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MergeToPrintButtonItem_ItemClick);
            // 
            // NotesButtonItem
            // 
            this.NotesButtonItem.Caption = "Notes";
            this.NotesButtonItem.Name = "NotesButtonItem";
            this.NotesButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NotesButtonItem_ItemClick);
            // 
            // gridBarButtonItem
            // 
            this.gridBarButtonItem.Caption = "Grid";
            this.gridBarButtonItem.Name = "gridBarButtonItem";
            this.gridBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gridBarButtonItem_ItemClick);
            // 
            // layoutBarButtonItem
            // 
            this.layoutBarButtonItem.Caption = "Layout";
            this.layoutBarButtonItem.Name = "layoutBarButtonItem";
            this.layoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.layoutBarButtonItem_ItemClick);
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
            this.recordsRibbonPageGroup1,
            this.finishRibbonPageGroup1});
            this.mailingsRibbonPage1.Name = "mailingsRibbonPage1";
            this.mailingsRibbonPage1.Text = "Mailings";
            // 
            // headerFooterToolsDesignRibbonPage1
            // 
            this.headerFooterToolsDesignRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.headerFooterRibbonPageGroup1});
            this.headerFooterToolsDesignRibbonPage1.Name = "headerFooterToolsDesignRibbonPage1";
            this.headerFooterToolsDesignRibbonPage1.Text = "Design";
            // 
            // fileRibbonPageGroup1
            // 
            this.fileRibbonPageGroup1.ItemLinks.Add(this.OpenBarSubItem);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.fileNewItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.fileSaveItem);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.fileSaveAsItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.printItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.quickPrintItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.printPreviewItem1);
            this.fileRibbonPageGroup1.ItemLinks.Add(this.exportBarButtonItem);
            this.fileRibbonPageGroup1.Name = "fileRibbonPageGroup1";
            this.fileRibbonPageGroup1.Text = "File";
            // 
            // mailMergeRibbonPageGroup1
            // 
            this.mailMergeRibbonPageGroup1.ItemLinks.Add(this.insertMergeFieldItem1);
            this.mailMergeRibbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.mailMergeRibbonPageGroup1.ItemLinks.Add(this.toggleViewMergedDataItem1);
            this.mailMergeRibbonPageGroup1.Name = "mailMergeRibbonPageGroup1";
            this.mailMergeRibbonPageGroup1.Text = "Mail Merge";
            // 
            // recordsRibbonPageGroup1
            // 
            this.recordsRibbonPageGroup1.ItemLinks.Add(this.GoToFirstButtonItem);
            this.recordsRibbonPageGroup1.ItemLinks.Add(this.PreviousBarButtonItem);
            this.recordsRibbonPageGroup1.ItemLinks.Add(this.NextBarButtonItem);
            this.recordsRibbonPageGroup1.ItemLinks.Add(this.GoToLastButtonItem);
            this.recordsRibbonPageGroup1.Name = "recordsRibbonPageGroup1";
            this.recordsRibbonPageGroup1.Text = "Records";
            // 
            // finishRibbonPageGroup1
            // 
            this.finishRibbonPageGroup1.ItemLinks.Add(this.NewDocumentButtonItem);
            this.finishRibbonPageGroup1.ItemLinks.Add(this.MergeToPrintButtonItem);
            this.finishRibbonPageGroup1.ItemLinks.Add(this.NotesButtonItem);
            this.finishRibbonPageGroup1.ItemLinks.Add(this.gridBarButtonItem);
            this.finishRibbonPageGroup1.ItemLinks.Add(this.layoutBarButtonItem);
            this.finishRibbonPageGroup1.Name = "finishRibbonPageGroup1";
            this.finishRibbonPageGroup1.Text = "Finish";
            // 
            // headerFooterRibbonPageGroup1
            // 
            this.headerFooterRibbonPageGroup1.Name = "headerFooterRibbonPageGroup1";
            this.headerFooterRibbonPageGroup1.Text = "Close";
            // 
            // headerFooterToolsRibbonPageCategory1
            // 
            this.headerFooterToolsRibbonPageCategory1.Name = "headerFooterToolsRibbonPageCategory1";
            this.headerFooterToolsRibbonPageCategory1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.headerFooterToolsDesignRibbonPage1});
            this.headerFooterToolsRibbonPageCategory1.Text = "Header & Footer Tools";
            this.headerFooterToolsRibbonPageCategory1.Visible = false;
            // 
            // LetterTextRichEditControl
            // 
            this.LetterTextRichEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LetterTextRichEditControl.Name = "LetterTextRichEditControl";
            this.LetterTextRichEditControl.Options.MailMerge.DataSource = this.bindingSource1;
            this.LetterTextRichEditControl.TabIndex = 1;
            this.LetterTextRichEditControl.ContentChanged += new System.EventHandler(this.LetterTextRichEditControl_ContentChanged);
            this.LetterTextRichEditControl.CustomizeMergeFields += new DevExpress.XtraRichEdit.CustomizeMergeFieldsEventHandler(this.LetterTextRichEditControl_CustomizeMergeFields);
            this.LetterTextRichEditControl.MailMergeRecordStarted += new DevExpress.XtraRichEdit.MailMergeRecordStartedEventHandler(this.LetterTextRichEditControl_MailMergeRecordStarted);
            this.LetterTextRichEditControl.MailMergeRecordFinished += new DevExpress.XtraRichEdit.MailMergeRecordFinishedEventHandler(this.LetterTextRichEditControl_MailMergeRecordFinished);
            this.LetterTextRichEditControl.StartHeaderFooterEditing += new DevExpress.XtraRichEdit.HeaderFooterEditingEventHandler(this.LetterTextRichEditControl_StartHeaderFooterEditing);
            this.LetterTextRichEditControl.FinishHeaderFooterEditing += new DevExpress.XtraRichEdit.HeaderFooterEditingEventHandler(this.LetterTextRichEditControl_FinishHeaderFooterEditing);
            // 
            // bindingSource1
            // 
            this.bindingSource1.CurrentChanged += new System.EventHandler(this.bindingSource1_CurrentChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Word Documents (*.docx)|*.docx|Rich Text Format (*.rtf)|*.rtf";
            // 
            // LetterProcessingForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.LetterTextRichEditControl);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "LetterProcessingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Letter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LetterProcessingForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarSubItem OpenBarSubItem;
        private DevExpress.XtraBars.BarButtonItem OpenPCBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem OpenIMSBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem fileNewItem1;
        private DevExpress.XtraRichEdit.UI.FileSaveItem fileSaveItem;
        private DevExpress.XtraRichEdit.UI.FileSaveAsItem fileSaveAsItem1;
        private DevExpress.XtraRichEdit.UI.PrintItem printItem1;
        private DevExpress.XtraRichEdit.UI.QuickPrintItem quickPrintItem1;
        private DevExpress.XtraRichEdit.UI.PrintPreviewItem printPreviewItem1;
        private DevExpress.XtraBars.BarButtonItem exportBarButtonItem;
        private DevExpress.XtraRichEdit.UI.InsertMergeFieldItem insertMergeFieldItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraRichEdit.UI.ToggleViewMergedDataItem toggleViewMergedDataItem1;
        private DevExpress.XtraBars.BarButtonItem GoToFirstButtonItem;
        private DevExpress.XtraBars.BarButtonItem PreviousBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem NextBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem GoToLastButtonItem;
        private DevExpress.XtraBars.BarButtonItem NewDocumentButtonItem;
        private DevExpress.XtraBars.BarButtonItem MergeToPrintButtonItem;
        private DevExpress.XtraBars.BarButtonItem NotesButtonItem;
        private DevExpress.XtraBars.BarButtonItem gridBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem layoutBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage fileRibbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPage mailingsRibbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageCategory headerFooterToolsRibbonPageCategory1;
        private DevExpress.XtraBars.Ribbon.RibbonPage headerFooterToolsDesignRibbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup fileRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup mailMergeRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup recordsRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup finishRibbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup headerFooterRibbonPageGroup1;
        private DevExpress.XtraRichEdit.RichEditControl LetterTextRichEditControl;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraSpellChecker.SpellChecker spellChecker;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.Office.Services.IUriStreamService uriStreamService;

        private ReportEntities.Reports.Letter _currentLetter;
        private ReportEntities.Reports.Letter _newLetter;
        private DevExpress.XtraRichEdit.API.Native.MailMergeOptions _mergeOptions;
        private bool _printed;
        private bool _documentChanged;
        private OpenFormType _destinationType;
        private DevExpress.XtraBars.Ribbon.RibbonPage _previousPage;
    }
}
