/*
 * Lets users edit a mail-merge template or a saved letter in a rich-edit control, merge the
 * template against bound records, and hand the results back as RTF strings in a list shared with
 * the caller. One constructor sets up template mode with a BindingSource and the caller's list,
 * and the other sets up letter mode from a stored letter. OpenMerge must run before merging or
 * printing, since it loads the content and creates the merge options that BuildMergeRTF, RunMerge,
 * Print and PDF export use. Saving, printing and exporting each clear and refill the shared list,
 * then report through the OnSave, OnPrintDocument, OnOpen and OnClose handlers. While merged data
 * is previewed, the editor is read-only and watermarked, and _tempText keeps the last unmerged
 * text so it can be restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Services;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;
using CustomControls;
using DevExpress.XtraRichEdit.UI;
using DevExpress.XtraBars;
using DevExpress.Office.Services;
using DevExpress.XtraEditors.Filtering;
using ReportEntities.Reports;
using Entities;
using DevExpress.XtraRichEdit.API.Layout;
using Reports.Merge.Classes;
using DevExpress.Office.Utils;
using DevExpress.Office.Model;
using Reports.Shared.Classes;
using DevExpress.XtraPrinting;


namespace Reports.Merge.Forms
    {
    public partial class MergeIMS : CustomControls.EVLAFENForm
        {
            /// <summary>
            /// Baseline RTF recorded when a letter is opened, after a successful print, and in
            /// UpdateSaved.
            /// </summary>
            private string _savedText = "";
            /// <summary>
            /// Handed to the command factory in SetupRichEdit and invoked directly after a PDF
            /// export, so it needs a handler before either path runs.
            /// </summary>
            public EventHandler OnSave { get; set; }
            /// <summary>
            /// Invoked with null arguments after the ribbon print succeeds.
            /// </summary>
            public EventHandler OnPrintDocument { get; set; }
            /// <summary>
            /// Raised with null sender and arguments at the start of OpenMerge, before any content
            /// loads.
            /// </summary>
            public EventHandler OnOpen { get; set; }
            /// <summary>
            /// Raised from FormClosed with the form's own sender and event arguments.
            /// </summary>
            public EventHandler OnClose { get; set; }
            /// <summary>
            /// Filters the custom field list in richEditControl1_CustomizeMergeFields; the codes
            /// "CUSRR" and "CONRR" also turn on additional-field labelling there.
            /// </summary>
            public string DatasetCode { private get; set; }
            public ReportEntities.Reports.Report Report { get; set; }
            public RichEditControl REC
                {
                get { return richEditControl1; }
                }

            /// <summary>
            /// When true, saving stores the template's own RTF with field codes rather than merged
            /// letters.
            /// </summary>
            public bool EditTemplate { get; set; }
            /// <summary>
            /// The template constructor replaces this with the caller's list, so every Clear and
            /// Add below is visible to the caller through that reference.
            /// </summary>
            private List<string> _rtfs = new List<string>();
            public List<string> RtfList
                {
                get { return _rtfs; }
                }

            /// <summary>
            /// Set true after a PDF export, together with disabling the editor and the save button.
            /// </summary>
            public bool LockLetter { get; set; }

            /// <summary>
            /// The first and last records (0-based) of the last print; the merge options get their
            /// own range back once the pages are built.
            /// </summary>
            public int PrintedFirstRecord { get; private set; }
            public int PrintedLastRecord { get; private set; }

            /// <summary>
            /// Template mode: the data source is wrapped in a new BindingSource, and the title and
            /// flags depend on whether the template itself is being edited or a new letter is being
            /// started from it.
            /// </summary>
            public MergeIMS( Entities.Merge.MergeTemplateView templateData, object dataSource, ref List<string> rtfs, bool editTemplates = false )
                {
                InitializeComponent();

                // The shared spell checker is attached only at runtime, with a fresh default
                // OptionsSpelling instance.
                if ( !CustomControlMethods.IsDesignerHosted( this ) )
                    {
                    spellChecker = SystemShared.SystemGlobals.SpellChecker;
                    var spelling = new OptionsSpelling();
                    spellChecker.SetShowSpellCheckMenu( richEditControl1, true );
                    richEditControl1.SpellChecker = spellChecker;
                    spellChecker.SetSpellCheckerOptions( richEditControl1, spelling );
                    }

                _templateData = templateData;
                _bindingSource1 = new BindingSource();
                _bindingSource1.DataSource = dataSource;
                _rtfs = rtfs;
                // Must come after _bindingSource1 is assigned, because RegisterUriStreamService
                // returns early while the binding source or its data source is null.
                RegisterUriStreamService( richEditControl1 );
                ribbonControl1.SelectedPage = mailingsRibbonPage1;
                if ( editTemplates )
                    {
                    Text = "Editing template: " + templateData.DisplayName;
                    EditTemplate = true;
                    Editing = true;
                    }
                else
                    {
                    Text = "New Letter from Template: " + templateData.DisplayName;
                    NewLetter = true;
                    }
                SetUpGlyphs();

                sendToBarSubItem.Visibility = BarItemVisibility.Always;
                // A template edit sets Editing, so it starts with _saveNew false, and its first
                // save stores the template instead of a new letter.
                _saveNew = !Editing;
                }

            /// <summary>
            /// Letter mode: the stored letter supplies the text, and saveNew decides whether the
            /// first save takes the new-letter branch of fileSaveItem1_ItemClick.
            /// </summary>
            public MergeIMS( Entities.Merge.MergedLetter letter, bool saveNew )
                {
                InitializeComponent();

                if ( !CustomControlMethods.IsDesignerHosted( this ) )
                    {
                    spellChecker = SystemShared.SystemGlobals.SpellChecker;
                    var spelling = new OptionsSpelling();
                    spellChecker.SetShowSpellCheckMenu( richEditControl1, true );
                    richEditControl1.SpellChecker = spellChecker;
                    spellChecker.SetSpellCheckerOptions( richEditControl1, spelling );
                    }

                _letter = letter;
                // A locked letter opens read-only with saving disabled and a viewing title; an
                // unlocked one stays editable.
                if ( _letter.Locked )
                    {
                    DisableControls();
                    Text = "Viewing Letter: " + letter.DisplayName;
                    }
                else
                    Text = "Editing Letter: " + letter.DisplayName;
                // Registers the image provider only if a binding source with data is already
                // present.
                RegisterUriStreamService( richEditControl1 );

                SetUpGlyphs();

                // The mailings page is hidden because the letter text is loaded as stored; Editing
                // is forced true here.
                mailingsRibbonPage1.Visible = false;
                Editing = true;
                _saveNew = saveNew;
                }

            /// <summary>
            /// Sets the navigation and send-to images, and hides the report layout and quick print
            /// buttons.
            /// </summary>
            private void SetUpGlyphs()
                {
                btnFirstRecord.ImageOptions.Image = IMSGlyphs.GlyphManager.First;
                btnLastRecord.ImageOptions.Image = IMSGlyphs.GlyphManager.Last;
                btnPreviousItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Previous;
                btnNextRecord.ImageOptions.Image = IMSGlyphs.GlyphManager.Next;
                sendToBarSubItem.ImageOptions.LargeImage = IMSGlyphs.GlyphManager.SendTo;
                btnReportLayout.Visibility = BarItemVisibility.Never;
                quickPrintItem1.Visibility = BarItemVisibility.Never;
                }

            /// <summary>
            /// The readOnly argument only controls the editor; the save button is disabled even
            /// when false is passed.
            /// </summary>
            public void DisableControls( bool readOnly = true )
                {
                richEditControl1.ReadOnly = readOnly;
                fileSaveItem1.Enabled = false;
                }

            /// <summary>
            /// Builds an ImageStreamProvider from the data source and the name "signature", then
            /// registers it with the control's URI stream service, which the control asks when it
            /// loads images referenced by URI.
            /// </summary>
            private void RegisterUriStreamService( RichEditControl richEditControl )
                {
                if ( _bindingSource1 == null || _bindingSource1.DataSource == null )
                    return;
                ImageStreamProvider imsp = new ImageStreamProvider( _bindingSource1.DataSource, "signature" );
                richEditControl.GetService<IUriStreamService>().RegisterProvider( imsp );
                }

            /// <summary>
            /// Swaps the control's command factory for a RichEditCommandFactory that wraps the old
            /// one and carries OnSave. The old service is removed before the new one is added.
            /// OnSave's delegate value is copied at call time, so handlers assigned to OnSave
            /// afterwards don't reach the factory.
            /// </summary>
            public void SetupRichEdit()
                {
                IRichEditCommandFactoryService serviceOld = richEditControl1.GetService<IRichEditCommandFactoryService>();
                if ( serviceOld == null )
                    return;
                richEditControl1.RemoveService( typeof( IRichEditCommandFactoryService ) );
                Classes.RichEditCommandFactory service = new Classes.RichEditCommandFactory( richEditControl1, serviceOld );
                service.OnSave = OnSave;
                richEditControl1.AddService( typeof( IRichEditCommandFactoryService ), service );
                }

            /// <summary>
            /// Loads the editor's content; in template mode it also creates fresh merge options and
            /// binds the editor's mail merge to the binding source with preview off.
            /// </summary>
            public void OpenMerge( bool hideMergeTab = false )
                {
                OnOpen?.Invoke( null, null );

                if ( _templateData != null )
                    {
                    _mergeOptions = richEditControl1.Document.CreateMailMergeOptions();
                    richEditControl1.Options.MailMerge.DataSource = _bindingSource1;
                    richEditControl1.Options.MailMerge.ViewMergedData = false;
                    // Record navigation is shown only when there are at least two records; for
                    // example, a Count of 1 hides the group.
                    if ( _bindingSource1.Count < 2 )
                        ribbonPageGroup1.Visible = false;
                    else
                        ribbonPageGroup1.Visible = true;
                    if ( hideMergeTab )
                        mailingsRibbonPage1.Visible = false;
                    // Empty template RTF is fetched from the reporting service by UID before the
                    // format is chosen.
                    if ( String.IsNullOrEmpty( _templateData.RtfContent ) )
                        _templateData.RtfContent = Proxies.ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate( _templateData.UID );
                    // The Word document path is taken only when the RTF is still empty after that
                    // fetch, and it loads the returned bytes as OpenXml.
                    if ( _templateData.IsWordDoc && String.IsNullOrEmpty( _templateData.RtfContent ) )
                        {
                        using ( Stream stream = new MemoryStream( Proxies.ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate( _templateData.UID ) ) )
                            {
                            richEditControl1.LoadDocument( stream, DevExpress.XtraRichEdit.DocumentFormat.OpenXml );
                            }
                        }
                    else if ( !String.IsNullOrEmpty( _templateData.RtfContent ) && _templateData.RtfContent.Length == 3 && _templateData.RtfContent.ToLower().Contains( "not" ) )
                        richEditControl1.RtfText = MergeMethods.GetRtfFromWordDocField( _templateData.UID );
                    else
                        richEditControl1.RtfText = _templateData.RtfContent;
                    RemoveWatermark( richEditControl1 );
                    }
                else
                    {
                    // Letter mode loads the stored RTF and records it as the saved baseline.
                    richEditControl1.RtfText = _letter.RTF;
                    _savedText = richEditControl1.RtfText;
                    }
                }

            /// <summary>
            /// Merges the editor into newRTF, one section per record, when merge options exist,
            /// then cuts newRTF into laid-out pages. It adds one RTF string per page to _rtfs, not
            /// one per record, so a two-page record yields two strings. Print passes
            /// richEditControl1 itself in letter mode, where only the pagination runs.
            /// </summary>
            private void BuildMergeRTF( DevExpress.XtraRichEdit.RichEditControl newRTF )
                {
                _rtfs.Clear();
                if ( _mergeOptions != null )
                    {
                    RemoveWatermark( richEditControl1 );
                    // The template keeps the editor's current text, so later merges and RunMerge
                    // use these edits.
                    _templateData.RtfContent = richEditControl1.RtfText;
                    // Turning preview off and calling the toggle handler restores the editable
                    // field-code text from _tempText, so the merge runs on fields rather than on
                    // previewed values.
                    if( richEditControl1.Options.MailMerge.ViewMergedData == true)
                        {
                        richEditControl1.Options.MailMerge.ViewMergedData = false;
                        toggleViewMergedDataItem1_ItemClick( null, null );
                        }
                    _mergeOptions.MergeMode = MergeMode.NewSection;
                    richEditControl1.MailMerge( _mergeOptions, newRTF.Document );
                    // Blank paragraphs are removed before layout, so the page split reflects the
                    // shortened text.
                    RemoveBlankLines(newRTF.Document, newRTF );

                    }
                // Each page's MainContentRange is turned into a document range and exported as
                // RTF. For example, a layout of three pages adds three strings, in page order.
                DevExpress.XtraRichEdit.API.Layout.DocumentLayout layout = newRTF.DocumentLayout;
                int count = layout.GetPageCount();
                for ( int i = 0; i < count; i++ )
                    {

                    FixedRange fixedPageRange = layout.GetPage( i ).MainContentRange;
                    DocumentRange documentPageRange = newRTF.Document.CreateRange( fixedPageRange.Start, fixedPageRange.Length );

                    string rtfPageContent = newRTF.Document.GetRtfText( documentPageRange );
                    _rtfs.Add( rtfPageContent );
                    }


                }

            /// <summary>
            /// Merges without the UI, using two document servers: one holds
            /// _templateData.RtfContent, which is not necessarily the editor's current text, and
            /// the other receives the merge. It needs the _mergeOptions created by OpenMerge.
            /// Without a binding source, only the stored letter RTF is added, and only when it is
            /// not null.
            /// </summary>
            public void RunMerge()
                {
                _rtfs.Clear();
                if ( _bindingSource1 != null )
                    {
                    using ( var newRTF = new DevExpress.XtraRichEdit.RichEditDocumentServer() )
                        {
                        using ( var newRTF2 = new DevExpress.XtraRichEdit.RichEditDocumentServer() )
                            {
                            // The merge reads the BindingSource's underlying data, not the
                            // BindingSource itself.
                            newRTF.Options.MailMerge.DataSource = _bindingSource1.DataSource;
                            newRTF.Options.MailMerge.ViewMergedData = true;
                            newRTF.Document.RtfText = _templateData.RtfContent;
                            // Fields are updated after the RTF loads, so their results are current
                            // before the merge copies them.
                            newRTF.Document.Fields.Update();
                            _mergeOptions.MergeMode = MergeMode.NewSection;
                            newRTF.Document.MailMerge( _mergeOptions, newRTF2.Document );
                            // This call also reads and may change richEditControl1's preview flag,
                            // even though it works on the second server's document.
                            RemoveBlankLines( newRTF2.Document );

                            DevExpress.XtraRichEdit.API.Layout.DocumentLayout layout = newRTF2.DocumentLayout;
                            int count = layout.GetPageCount();
                            for ( int i = 0; i < count; i++ )
                                {

                                FixedRange fixedPageRange = layout.GetPage( i ).MainContentRange;
                                DocumentRange documentPageRange = newRTF2.Document.CreateRange( fixedPageRange.Start, fixedPageRange.Length );

                                string rtfPageContent = newRTF2.Document.GetRtfText( documentPageRange );
                                _rtfs.Add( rtfPageContent );
                                }
                            }
                        }
                    }
                else
                    {
                    if ( _letter.RTF != null )
                        _rtfs.Add( _letter.RTF );
                    }
                }


            /// <summary>
            /// Saves first, then builds an export copy that is either the editor's text or a merge
            /// over the current merge-option range, and writes it as PDF. After export, the letter
            /// is locked, OnSave is raised, the letter no longer counts as new, and editing is
            /// disabled. Cancelling the file dialog changes nothing.
            /// </summary>
            private void btnPDFExport_ItemClick( object sender, ItemClickEventArgs e )
                {
                using ( SaveFileDialog dialog = new SaveFileDialog() )
                    {
                    dialog.Filter = "PDF (*.pdf) | *.pdf";
                    if ( dialog.ShowDialog() == DialogResult.OK )
                        {
                        DisplayMethods.ShowWaitForm( "Exporting Document" );
                        // The save refills _rtfs, so the list reflects the saved content when
                        // OnSave is raised below.
                        fileSaveItem1_ItemClick( null, null );
                        using ( RichEditControl newRTF = new RichEditControl() )
                            {
                            if ( _mergeOptions == null )
                                newRTF.RtfText = richEditControl1.RtfText;
                            else
                                {
                                _mergeOptions.MergeMode = MergeMode.NewSection;
                                richEditControl1.MailMerge( _mergeOptions, newRTF.Document );
                                }
                            RemoveWatermark( richEditControl1 );
                            RemoveWatermark( newRTF );
                            newRTF.ExportToPdf( dialog.FileName );
                            }

                        DisplayMethods.CloseWaitForm();
                        LockLetter = true;
                        OnSave( null, null );
                        _saveNew = false;
                        DisableControls();
                        }
                    }
                }

            /// <summary>
            /// Runs the same export as the ribbon button, with null sender and arguments.
            /// </summary>
            public void ExportFromPrintPreview()
                {
                btnPDFExport_ItemClick( null, null );
                }


            /// <summary>
            /// Moves to the previous record. If preview is on, the flag is flipped and the toggle
            /// handler called twice: the first pass restores the editable text, and the second
            /// reapplies preview and watermark for the new current record.
            /// </summary>
            private void btnPreviousItem_ItemClick( object sender, ItemClickEventArgs e )
                {
                _bindingSource1.MovePrevious();
                if ( richEditControl1.Options.MailMerge.ViewMergedData == true )
                    {
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    }
                }

            /// <summary>
            /// Same preview refresh as the previous-record handler, after moving forward;
            /// fileSaveItem1_ItemClick relies on this to capture each record in turn.
            /// </summary>
            private void btnNextRecord_ItemClick( object sender, ItemClickEventArgs e )
                {
                _bindingSource1.MoveNext();
                if ( richEditControl1.Options.MailMerge.ViewMergedData == true )
                    {
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    }
                }

            /// <summary>
            /// The only navigation handler that checks for a null binding source; the preview
            /// refresh still runs either way.
            /// </summary>
            private void btnFirstRecord_ItemClick( object sender, ItemClickEventArgs e )
                {
                if ( _bindingSource1 != null )
                    _bindingSource1.MoveFirst();
                if ( richEditControl1.Options.MailMerge.ViewMergedData == true )
                    {
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    }
                }

            /// <summary>
            /// Moves to the final record, then refreshes preview in the same way.
            /// </summary>
            private void btnLastRecord_ItemClick( object sender, ItemClickEventArgs e )
                {
                _bindingSource1.MoveLast();
                if ( richEditControl1.Options.MailMerge.ViewMergedData == true )
                    {
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    richEditControl1.Options.MailMerge.ViewMergedData = !richEditControl1.Options.MailMerge.ViewMergedData;
                    toggleViewMergedDataItem1_ItemClick( null, null );
                    }
                }

            /// <summary>
            /// Walks paragraphs from last to first, so deleting one doesn't shift the indices still
            /// to be visited. A paragraph is deleted when its text is empty or whitespace, its
            /// range is longer than 1, and its WordML holds no imagedata. The rtf parameter is not
            /// read.
            /// </summary>
            private void RemoveBlankLines( DevExpress.XtraRichEdit.API.Native.Document newDocument, RichEditControl rtf = null )
                {
                for ( int i = ( newDocument.Paragraphs.Count - 1 ); i >= 0; i-- )
                    {
                    string text = newDocument.GetText( newDocument.Paragraphs[i].Range );
                    // A range of length 1 is a bare paragraph mark and is kept; for example, two
                    // spaces plus the mark (length 3) count as blank and are removed.
                    if ( ( newDocument.Paragraphs[i].Range.Length != 1 && String.IsNullOrWhiteSpace( text ) ) )
                        {
                        string wordml = newDocument.GetWordMLText( newDocument.Paragraphs[i].Range );
                        // While editing or making a new letter, a blank paragraph holding the
                        // UserSignature field with that switch is kept. The switch text is instead
                        // stripped from the whole document's RTF, with the editor's preview flag
                        // held off during the rewrite and restored afterwards.
                        if ( wordml.Contains( "UserSignature }\"\\d" ) && ( ( Editing || NewLetter ) ) )
                            {
                            bool viewMergedData = richEditControl1.Options.MailMerge.ViewMergedData;
                            richEditControl1.Options.MailMerge.ViewMergedData = false;
                            newDocument.RtfText = newDocument.RtfText.Replace( "UserSignature \\}\"\\\\d}}", "UserSignature \\}\"}}" );
                            richEditControl1.Options.MailMerge.ViewMergedData = viewMergedData;
                            continue;
                            }
                        if ( !wordml.Contains( "imagedata" ) )
                            {
                            newDocument.Delete( newDocument.Paragraphs[i].Range );
                            }
                        }
                    }
                }

            /// <summary>
            /// Returns true only when the final print dialog is confirmed. In template mode, a
            /// range dialog opens at the current record; if it is cancelled, the method returns
            /// false and leaves _rtfs untouched. In letter mode, the editor itself is paginated and
            /// printed.
            /// </summary>
            public bool Print()
                {
                bool result = false;
                if ( _templateData != null )
                    {
                    // The dialog receives the record count and the zero-based index of the current
                    // record.
                    PrintMergeOptionsForm form = new PrintMergeOptionsForm( _bindingSource1.Count, _bindingSource1.IndexOf( _bindingSource1.Current ) );
                    if ( form.ShowDialog( false ) == DialogResult.OK )
                        {
                        int firstRecord = _mergeOptions.FirstRecordIndex;
                        int lastRecord = _mergeOptions.LastRecordIndex;
                        _mergeOptions.FirstRecordIndex = PrintedFirstRecord = form.Minimum;
                        _mergeOptions.LastRecordIndex = PrintedLastRecord = form.Maximum;
                        using ( RichEditControl newRTF = new RichEditControl() )
                            {
                            BuildMergeRTF( newRTF );
                            // Restoring the range right after the build leaves the options
                            // unchanged even when the print dialog is later cancelled.
                            _mergeOptions.FirstRecordIndex = firstRecord;
                            _mergeOptions.LastRecordIndex = lastRecord;
                            using ( PrintingSystem ps = new PrintingSystem() )
                                {
                                using ( PrintableComponentLink pccl = new PrintableComponentLink( ps ) )
                                    {
                                    pccl.Component = newRTF;
                                    using ( DevExpress.XtraPrinting.Links.LinkPrintTool lpt = new DevExpress.XtraPrinting.Links.LinkPrintTool( pccl ) )
                                        {
                                        // Without a confirmed print, the built pages are cleared,
                                        // so callers see no pages for a print that did not happen.
                                        if ( !lpt.PrintDialog().Value )
                                            _rtfs.Clear();
                                        else
                                            result = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                else
                    {
                    BuildMergeRTF( richEditControl1 );
                    using ( PrintingSystem ps = new PrintingSystem() )
                        {
                        using ( PrintableComponentLink pccl = new PrintableComponentLink( ps ) )
                            {
                            pccl.Component = richEditControl1;
                            using ( DevExpress.XtraPrinting.Links.LinkPrintTool lpt = new DevExpress.XtraPrinting.Links.LinkPrintTool( pccl ) )
                                {
                                if ( !lpt.PrintDialog().Value )
                                    _rtfs.Clear();
                                else
                                    result = true;
                                }
                            }
                        }
                    }

                return result;
                }

            /// <summary>
            /// After a confirmed print, OnPrintDocument is raised, the letter stops counting as
            /// new, and the current text becomes the saved baseline.
            /// </summary>
            private void printItem1_ItemClick( object sender, ItemClickEventArgs e )
                {
                if ( Print() )
                    {
                    OnPrintDocument( null, null );
                    _saveNew = false;
                    _savedText = richEditControl1.RtfText;
                    }
                }

            /// <summary>
            /// Has no body; the quick print button is hidden in SetUpGlyphs.
            /// </summary>
            public void quickPrintItem1_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
                {

                }

            /// <summary>
            /// Records the current text as saved and marks the form as editing an existing letter.
            /// </summary>
            public void UpdateSaved()
                {
                _savedText = richEditControl1.RtfText;
                Editing = true;
                }

            /// <summary>
            /// Refills _rtfs in one of several ways. A template edit stores the template RTF. A new
            /// letter, or a form without data, stores the cleaned editor text once. An existing
            /// letter with data stores one RTF per record.
            /// </summary>
            private void fileSaveItem1_ItemClick( object sender, ItemClickEventArgs e )
                {
                DisplayMethods.ShowWaitForm( "Processing Letters" );
                _rtfs.Clear();
                RemoveWatermark( richEditControl1 );
                if ( EditTemplate )
                    {
                    richEditControl1.Options.MailMerge.ViewMergedData = false;
                    _rtfs.Add( richEditControl1.RtfText );
                    _saveNew = false;
                    UpdateSaved();
                    }
                else if ( _saveNew == true || _bindingSource1 == null || _bindingSource1.DataSource == null )
                    {
                    RemoveBlankLines( richEditControl1.Document);
                    // Preview is switched on only when a binding source exists, so letter mode
                    // without one stays unmerged.
                    richEditControl1.Options.MailMerge.ViewMergedData = ( _bindingSource1 != null );
                    _rtfs.Add( richEditControl1.Document.RtfText );
                    _saveNew = false;
                    }
                else if ( _bindingSource1 != null )
                    {
                    // Starts at the first record and captures the editor after each move; the
                    // next-record handler refreshes preview. For example, 3 records give 3
                    // strings, taken at records 0, 1 and 2.
                    btnFirstRecord_ItemClick( null, null );
                    for ( int i = 0; i < _bindingSource1.Count; i++ )
                        {
                        _rtfs.Add( richEditControl1.Document.RtfText );
                        btnNextRecord_ItemClick( null, null );
                        }
                    }
                else
                    {
                    _rtfs.Add( richEditControl1.Document.RtfText );
                    }


                DisplayMethods.CloseWaitForm();
                }

            private void MergeIMS_FormClosed( object sender, System.Windows.Forms.FormClosedEventArgs e )
                {
                if ( OnClose != null )
                    OnClose( sender, e );
                }

            /// <summary>
            /// Keeps only merge fields that match a ReportCustomField for this DatasetCode flagged
            /// IsLetter, and shows each one's Description. The original array is enumerated while a
            /// copy is pruned, so removing fields never changes the sequence being looped over. The
            /// surviving fields are sorted by display name.
            /// </summary>
            private void richEditControl1_CustomizeMergeFields( object sender, CustomizeMergeFieldsEventArgs e )
                {
                List<MergeFieldName> _mergeFields = new List<MergeFieldName>( e.MergeFieldsNames );
                List<ReportCustomField> _fields = SystemShared.SystemTypes.ReportCustomFields.Where( f => f.DatasetCode == DatasetCode && f.IsLetter ).ToList();
                foreach ( var field in e.MergeFieldsNames )
                    {
                    if ( _fields.Find( f => f.FieldName == field.Name ) != null )
                        {
                        field.DisplayName = _fields.Find( f => f.FieldName == field.Name ).Description;
                        }
                    else
                        {
                        _mergeFields.Remove( field );
                        }
                    }

                // For these two codes, names containing "Field" are labelled from their additional
                // description or dropped when none exists. For example, a description "Region"
                // becomes "Customer Additional - Region" for CONRR and "Additional - Region" for
                // CUSRR.
                if ( DatasetCode == "CUSRR" || DatasetCode == "CONRR" )
                    {
                    List<MergeFieldName> tempFields = new List<MergeFieldName>();
                    // Fields to drop are collected first and removed after the loop, because
                    // _mergeFields is being enumerated here.
                    foreach ( MergeFieldName item in _mergeFields.Where( r => r.Name.Contains( "Field" ) ) )
                        {
                        string additionalFieldDescription = UtilityMethods.ReturnAdditionalDescription( item.Name );
                        if ( String.IsNullOrEmpty( additionalFieldDescription ) )
                            tempFields.Add( item );
                        else
                            {
                            item.DisplayName = string.Format( "{1}Additional - {0}", additionalFieldDescription, DatasetCode == "CONRR" ? "Customer " : "" );
                            }
                        }

                    foreach ( MergeFieldName tempField in tempFields )
                        {
                        _mergeFields.Remove( tempField );
                        }

                    }

                List<MergeFieldName> newFields = _mergeFields.OrderBy( f => f.DisplayName ).ToList();
                e.MergeFieldsNames = newFields.ToArray();
                }

            /// <summary>
            /// Acts on the preview flag's current value, so internal callers set the flag before
            /// calling it. Preview on applies the watermark and read-only mode; preview off makes
            /// the editor editable, removes the watermark and restores _tempText.
            /// </summary>
            private void toggleViewMergedDataItem1_ItemClick( object sender, ItemClickEventArgs e )
                {
                if ( richEditControl1.Options.MailMerge.ViewMergedData )
                    SetWaterMark();
                else
                    {
                    richEditControl1.ReadOnly = false;
                    RemoveWatermark( richEditControl1 );
                    richEditControl1.RtfText = _tempText;
                    }
                }

            /// <summary>
            /// Marks the editor as a read-only preview: the watermark goes into the header, blank
            /// paragraphs are removed from the editor's own document, and the caret is hidden.
            /// </summary>
            public void SetWaterMark()
                {
                SetTextWatermark( richEditControl1, "Preview    Only" );
                RemoveBlankLines( richEditControl1.Document );
                richEditControl1.ReadOnly = true;
                richEditControl1.ShowCaretInReadOnly = false;
                }

            /// <summary>
            /// Captures text only while preview is off, so _tempText always holds the last unmerged
            /// editing state for the toggle handler to restore.
            /// </summary>
            private void richEditControl1_ContentChanged( object sender, EventArgs e )
                {
                if ( richEditControl1.Options.MailMerge.ViewMergedData == false )
                    _tempText = richEditControl1.RtfText;
                }

            /// <summary>
            /// Draws the watermark in the first section's header as a text box named "WaterMark":
            /// uppercase text, 75-point gray bold, rotated -45 degrees. The box is sized from the
            /// measured text and placed by page fractions. Any earlier box with that name is
            /// deleted first, so repeated calls leave only one.
            /// </summary>
            private void SetTextWatermark( RichEditControl richEditControl, string text )
                {
                Section secondSection = richEditControl.Document.Sections[0];
                SubDocument subDocument = secondSection.BeginUpdateHeader();
                // Deleting from the end keeps the remaining shape indices valid.
                for ( int i = subDocument.Shapes.Count - 1; i >= 0; i-- )
                    if ( subDocument.Shapes[i].Name == "WaterMark" )
                        subDocument.Delete( subDocument.Shapes[i].Range );
                Shape textBoxShape = subDocument.Shapes.InsertTextBox( subDocument.Range.Start );
                textBoxShape.TextBox.Document.AppendText( text.ToUpper() );
                textBoxShape.Name = "WaterMark";
                CharacterProperties characterProperties = textBoxShape.TextBox.Document.BeginUpdateCharacters( textBoxShape.TextBox.Document.Range );
                characterProperties.FontSize = 75.0F;
                characterProperties.ForeColor = Color.Gray;
                characterProperties.Bold = true;
                System.Drawing.Font font = new System.Drawing.Font( characterProperties.FontName, characterProperties.FontSize.Value );
                textBoxShape.TextBox.Document.EndUpdateCharacters( characterProperties );
                textBoxShape.RotationAngle = -45;
                Size sizeText = TextRenderer.MeasureText( text, font );
                // The measured pixel size is converted to document units with the control's
                // horizontal and vertical DPI separately.
                textBoxShape.Size = new System.Drawing.SizeF( Units.PixelsToDocumentsF( sizeText.Width, richEditControl.DpiX ), Units.PixelsToDocumentsF( sizeText.Height, richEditControl.DpiY ) );
                textBoxShape.TextBox.HeightRule = TextBoxSizeRule.Auto;
                // Places the box a quarter page across, and a quarter page down less a quarter of
                // its height; for a 12 by 16 page and a box 2 high, the offset is (3, 3.5).
                textBoxShape.Offset = new System.Drawing.PointF( secondSection.Page.Width / 4, secondSection.Page.Height / 4 - ( textBoxShape.Size.Height / 4 ) );
                // Ends the header update begun above, which commits the header edits.
                secondSection.EndUpdateHeader( subDocument );
                }



            }
}
