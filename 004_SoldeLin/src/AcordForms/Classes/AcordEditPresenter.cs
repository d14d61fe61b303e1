/*
 * Drives the ACORD form editor: it loads a form's PDF edition into the view's viewer, fills its
 * fields from customer, policy, vehicle, driver and holder data, and saves, prints, exports,
 * e-mails or files the result. The base presenter calls the three delegates wired in the
 * constructor to create, load and save the form entity, and UpdateView then adds a placeholder
 * "<Base Form>" holder that stands for the unfilled form. Before every save that placeholder is
 * removed and the viewer's field data is captured as FDF, and after the save the form is reloaded
 * through Edit. Printing and exporting first force a save, and when real holders exist they fill
 * the PDF once per chosen holder.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using CustomControls;
using DevExpress.XtraWaitForm;
using Entities;
using Entities.Risks;
using SoldeLin.AcordForms.Forms;
using SoldeLin.AcordForms.Interface;
using SoldeLin.AcordForms.Properties;
using SoldeLin.Core.Classes;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Classes;
using SoldeLin.FileCenter.Forms;
using SoldeLin.Notes.Classes;
using Proxies;
using SystemShared;
using Control = System.Windows.Forms.Control;

namespace SoldeLin.AcordForms.Classes
{
  /// <summary>
  /// Presenter over an IAcordEditView; the entity and view fields come from BaseEditPresenter and
  /// are cast here through AcordForm and AcordEditView.
  /// </summary>
  internal class AcordEditPresenter : BaseEditPresenter
  {
    /// <summary>
    /// One holder picker, reused by both the export and print paths; it is refilled from the form's
    /// holders each time it is shown.
    /// </summary>
    private HolderSelectForm _holderSelectForm;

    #region Properties

    /// <summary>
    /// Placeholder holder for the base form, recreated on each UpdateView; it is in
    /// AcordForm.Holders while editing and is taken out by PreSaveCleanup before saving.
    /// </summary>
    public Holder BlankHolder { get; set; }

    public AcordForm AcordForm => _entity as AcordForm;

    /// <summary>
    /// Path of the signer's image in the temp folder, set by ChangeSignature and shown again by
    /// LoadPDF when the PDF is reloaded.
    /// </summary>
    public string SignatureFile { get; set; }

    private IAcordEditView AcordEditView => _view as IAcordEditView;

    /// <summary>
    /// Used by FillRisks as the per-page vehicle count for setup form 50.
    /// </summary>
    public int FieldContainsCount { get; set; }

    #endregion

    /// <summary>
    /// Hooks the create, load and save delegates that the base presenter's New, Edit and Save call.
    /// </summary>
    public AcordEditPresenter(IAcordEditView view)
    {
      _view = view;
      SplashScreenManager = UpdateManager.SplashScreenManager;
      _holderSelectForm = new HolderSelectForm();
      NewMethod = NewAcordForm;
      SelectMethod = GetAcordForm;
      SaveMethod = SaveAcordForm;
    }

    /// <summary>
    /// An empty customer UID makes a form that belongs to no customer; MarkAsAdded flags it for
    /// insert on the first save.
    /// </summary>
    private AcordForm NewAcordForm(Guid customerUID)
    {
      return new AcordForm { UID = Guid.NewGuid(), CustomerUID = customerUID == Guid.Empty ? (Guid?)null : customerUID }.MarkAsAdded();
    }

    private AcordForm GetAcordForm(Guid acordUID)
    {
      return ProxyManager.ThickDataServiceProxy.GetAcordForm(acordUID, true);
    }

    /// <summary>
    /// Cleanup must run first: it strips the placeholder holder, writes the viewer's fields into
    /// FDF and clears the edition before the entity goes to the service.
    /// </summary>
    private void SaveAcordForm(object acordForm)
    {
      PreSaveCleanup();
      ProxyManager.ThickDataServiceProxy.SaveAcordForm((AcordForm)acordForm, SystemGlobals.User.UID, true);
    }

    /// <summary>
    /// With unsaved changes, Yes saves and No discards through base.Cancel; with no changes it
    /// cancels at once.
    /// </summary>
    public override void Cancel()
    {
      if (CheckForChanges())
      {
        var results = MessageBox.Show(
          "Changes were made to this form. If holders were added/modified they will not be retained unless you save first." +
          "\n\nDo you wish to save?", "Changes Made", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

        if (results == DialogResult.Yes)
        {
          Save();
        }
        else
        {
          base.Cancel();
        }
      }
      else
      {
        base.Cancel();
      }
    }

    /// <summary>
    /// Each refresh replaces the placeholder holder and gives it to the toolbar as the previous
    /// holder, so the first holder switch has a holder to write back to.
    /// </summary>
    protected override void UpdateView(string uidText)
    {
      if (HasView)
      {
        _view.DataState = DataState;
        _view.BuildCaption(
          (AcordForm.AcordEdition == null ? string.Empty : AcordForm.AcordEdition.Description),
          "Acord Form", (AcordForm.Customer == null ? "Not Assigned" : AcordForm.Customer.DisplayName));

        AddBlankHolder();
        AcordEditView.HolderToolbar.PreviousHolder = BlankHolder;
      }

      base.UpdateView(uidText);
    }

    /// <summary>
    /// Does nothing until the form has an edition. Extra pages are appended before the FDF is
    /// loaded, so the saved values are applied to the full page set; the form is then locked in
    /// view mode, the placeholder is selected and given the remarks text, and the signature is
    /// refreshed.
    /// </summary>
    public void LoadPDF()
    {
      if (AcordForm.AcordEdition != null)
      {
        UpdateManager.ShowWaitForm("Loading ACORD Form", ShowFormOnTopMode.AboveParent);
        AcordEditView.PDFViewer.LoadPDF(AcordForm.AcordEdition.Form);
        AppendPages();
        if (AcordForm.FDF != null)
        {
          AcordEditView.PDFViewer.LoadFDF(AcordForm.FDF);
        }
        AcordEditView.PDFViewer.HighlightFields();

        if (!string.IsNullOrEmpty(SignatureFile))
        {
          AcordEditView.PDFViewer.DisplaySignature(SignatureFile);
        }

        if (DataState == CustomControls.Constants.DataState.View)
        {
          AcordEditView.PDFViewer.Document.LockAllObjects(true);
        }

        AcordEditView.HolderToolbar.SelectHolder(BlankHolder);
        WriteFormInfoToHolder(BlankHolder);

        ChangeSignature();
        UpdateManager.CloseWaitForm();
      }
    }

    /// <summary>
    /// Looks up the edition by name, edition date and state, rebinds the view and reloads the PDF,
    /// which also reapplies the current FDF.
    /// </summary>
    public void UpdateAcordFormEdition(string name, DateTime edition, string state)
    {
      if (AcordForm != null)
      {
        AcordForm.AcordEdition = ProxyManager.ThinDataServiceProxy.GetAcordEdition(name, edition, state);
        _view.SetBindings();
        LoadPDF();
      }
    }

    /// <summary>
    /// The source form's FDF is copied before the edition switch, so the LoadPDF that
    /// UpdateAcordFormEdition triggers shows the template's values on the template's edition.
    /// </summary>
    public void UpdateFromTemplate(Guid sourceFormUID)
    {
      if (AcordForm != null)
      {
        var sourceForm = ProxyManager.ThickDataServiceProxy.GetAcordForm(sourceFormUID, false);
        AcordForm.FDF = sourceForm.FDF;
        UpdateAcordFormEdition(sourceForm.AcordEdition.Name, sourceForm.AcordEdition.Edition, sourceForm.AcordEdition.State);
      }
    }

    public void CopyDataFromSourceForm(Guid sourceFormUID)
    {
      UpdateFDFFromSource(sourceFormUID);
      CopyHoldersFromSource(sourceFormUID);
    }

    /// <summary>
    /// Replaces only the field data; the current edition stays in place, and the viewer reloads it
    /// when one exists.
    /// </summary>
    public void UpdateFDFFromSource(Guid sourceFormUID)
    {
      if (AcordForm != null)
      {
        AcordForm.FDF = ProxyManager.ThickDataServiceProxy.GetAcordForm(sourceFormUID, false).FDF;
        if (AcordEditView.PDFViewer != null)
        {
          AcordEditView.PDFViewer.LoadFDF(AcordForm.FDF);
        }
      }
    }

    /// <summary>
    /// Holders are copied only when the edition's setup allows holders. The first holder, which
    /// after UpdateView is normally the placeholder, takes the current remarks text, and each
    /// source holder is added as a new holder with a fresh UID that shares the same Interest and
    /// copies the additional-insured and subrogation flags.
    /// </summary>
    public void CopyHoldersFromSource(Guid sourceFormUID)
    {
      if (AcordForm == null || AcordForm.AcordEdition.AcordFormSetup == null)
      {
        return;
      }

      var holders = ProxyManager.ThinDataServiceProxy.GetHolders(sourceFormUID);

      if (AcordForm.AcordEdition.AcordFormSetup.HasHolders)
      {
        AcordForm.Holders.First().DescriptionOfOperations =
          AcordEditView.PDFViewer.ReadFromField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A");
      }

      if (holders.Any() && AcordForm.AcordEdition.AcordFormSetup.HasHolders)
      {
        foreach (var holder in holders)
        {
          var newHolder = new Holder
          {
            UID = Guid.NewGuid(),
            Interest = holder.Interest,
            DescriptionOfOperations = holder.DescriptionOfOperations,
            IsAdditionalInsuredA = holder.IsAdditionalInsuredA,
            IsAdditionalInsuredB = holder.IsAdditionalInsuredB,
            IsAdditionalInsuredC = holder.IsAdditionalInsuredC,
            IsAdditionalInsuredD = holder.IsAdditionalInsuredD,
            IsAdditionalInsuredE = holder.IsAdditionalInsuredE,
            IsAdditionalInsuredF = holder.IsAdditionalInsuredF,
            IsSubrogationWaivedA = holder.IsSubrogationWaivedA,
            IsSubrogationWaivedB = holder.IsSubrogationWaivedB,
            IsSubrogationWaivedC = holder.IsSubrogationWaivedC,
            IsSubrogationWaivedD = holder.IsSubrogationWaivedD,
            IsSubrogationWaivedE = holder.IsSubrogationWaivedE,
            IsSubrogationWaivedF = holder.IsSubrogationWaivedF,
            AppendDoO = holder.AppendDoO
          };
          AcordForm.Holders.Add(newHolder);
        }
      }
    }

    /// <summary>
    /// A form created for a given master (customer) is signed by the current user by default; a
    /// form created with an empty UID has no signer.
    /// </summary>
    public override void New(Guid masterUID)
    {
      base.New(masterUID);

      if (masterUID != Guid.Empty)
      {
        AcordForm.SignedBy = SystemGlobals.User.UID;
      }
    }

    private void LoadAndSetup()
    {
      LoadPDF();
      PopulateVehicleToobar();
    }

    /// <summary>
    /// Appends AdditionalPageCount copies of an add-on page, each with its field names suffixed
    /// "_1", "_2" and so on; for example a count of 2 adds pages "_1" and "_2". Setup forms 129 and
    /// 163 use their add-on editions, form 50 repeats its own edition, and any other number adds
    /// nothing.
    /// </summary>
    public void AppendPages()
    {
      var pageCount = AcordForm.AdditionalPageCount ?? 0;

      if (pageCount > 0)
      {
        byte[] form = null;
        switch (AcordForm.AcordEdition.SetupFormNumber)
        {
          case 129:
            form = ProxyManager.ThinDataServiceProxy.GetAcordEdition("129ADD", DateTime.Parse("1/1/2000"), "*").Form;
            break;
          case 163:
            form = ProxyManager.ThinDataServiceProxy.GetAcordEdition("163ADD", DateTime.Parse("1/1/2000"), "*").Form;
            break;
          case 50:
            form = ProxyManager.ThinDataServiceProxy.GetAcordEdition(AcordForm.Name, AcordForm.Edition, AcordForm.State).Form;
            break;
        }

        if (form == null)
        {
          return;
        }

        for (var i = 0; i < pageCount; i++)
        {
          AcordEditView.PDFViewer.AddToDocument(form, $"_{(i + 1)}");
        }
        AcordEditView.PDFViewer.HighlightFields();
      }
    }

    /// <summary>
    /// Reloads the entity through the base class and then rebuilds the PDF and the vehicle toolbar.
    /// </summary>
    public void Edit(Guid acordFormUID)
    {
      base.Edit(acordFormUID);
      LoadAndSetup();
    }

    /// <summary>
    /// Sets view state before LoadAndSetup, because LoadPDF locks every PDF object only when
    /// DataState is View.
    /// </summary>
    public void View(Guid acordFormUID)
    {
      base.Edit(acordFormUID);
      DataState = CustomControls.Constants.DataState.View;
      LoadAndSetup();
      UpdateView(acordFormUID.ToString());
    }

    /// <summary>
    /// Selecting the placeholder first brings the viewer back to the base form before its fields
    /// are read into FDF. Policy links with an empty PolicyUID are set to Unchanged, so change
    /// tracking does not persist them.
    /// </summary>
    private void PreSaveCleanup()
    {
      AcordEditView.HolderToolbar.SelectHolder(BlankHolder);
      RemoveBlankHolder();

      AcordForm.FDF = AcordEditView.PDFViewer.GetFDF();
      AcordForm.AcordEdition = null;

      foreach (var policy in AcordForm.AcordFormPolicies.Where((a) => a.PolicyUID == Guid.Empty))
      {
        policy.ChangeTracker.State = ObjectState.Unchanged;
      }
    }

    /// <summary>
    /// ExportToPDF(false) writes to the temp folder without a file prompt; the bytes are moved into
    /// memory and the temp file is deleted before the upload.
    /// </summary>
    public void SendToFileCenter(bool directToDocument)
    {
      if (!SaveBefore())
      {
        return;
      }

      var filePath = ExportToPDF(false);
      // A cancelled export (holder dialog) wrote no file.
      if (!File.Exists(filePath))
      {
        return;
      }

      var file = new FileStream(filePath, FileMode.Open, FileAccess.Read);

      // Create a memory stream for upload.
      using (var memoryStream = new MemoryStream())
      {
        // Copy file bytes to memory stream.
        file.CopyTo(memoryStream);

        // Bin file stream and file.
        file.Close();
        file.Dispose();
        File.Delete(filePath);

        // Get a full acord file.
        var acordForm = ProxyManager.ThickDataServiceProxy.GetAcordForm(AcordForm.UID);

        // Send to document or batch.
        if (directToDocument)
        {
          // The document path needs the full form fetched from the service; the batch path uses
          // only the PDF bytes.
          SoldeLin.FileCenter.Classes.FormManager.NewDocumentFromACORDForm(acordForm, memoryStream);
          AddActivity("TODOC", null);
        }
        else
        {
          SoldeLin.FileCenter.Classes.FormManager.NewBatchFromMemoryStream(memoryStream);
          AddActivity("TOBAT", null);
        }
        memoryStream.Close();
      }
    }

    /// <summary>
    /// The viewer can only be appended by way of a saved file, so its current state is written to a
    /// uniquely named temp PDF, opened, appended and then deleted.
    /// </summary>
    private void AppendCurrentDocumentTo(IacDocument appendToDocument)
    {
      var pdfFilename = Globals.TempPath + Guid.NewGuid() + ".pdf";
      AcordEditView.PDFViewer.SaveAs(pdfFilename);

      var current = new IacDocument();
      var currentStream = File.Open(pdfFilename, FileMode.Open);
      current.Open(currentStream, "");

      appendToDocument.Append(current);

      currentStream.Close();
      current.Dispose();

      File.Delete(pdfFilename);
    }

    /// <summary>
    /// Fills and appends one copy of the form per selected holder, ordered by display name, into a
    /// single PDF. With showFilePrompt false, the file name ExportToPDF already set on the dialog
    /// is used without showing it. Returns the output path, or an empty string when the dialog is
    /// cancelled or no holder is chosen.
    /// </summary>
    public string SelectHoldersAndExportToPDF(bool showFilePrompt = true)
    {
      // ReSharper disable once PossiblyMistakenUseOfParamsMethod
      _holderSelectForm.FillHolders(AcordForm.Holders);

      // A cancelled holder dialog writes no file, so it returns an empty path.
      if (_holderSelectForm.ShowDialog(false) != DialogResult.OK) { return string.Empty; }

      var holders = _holderSelectForm.GetSelected();
      if (!holders.Any())
      {
        return string.Empty;
      }

      if (showFilePrompt && AcordEditView.PDFViewer.saveFileDialog.ShowDialog() == DialogResult.Cancel)
      {
        return string.Empty;
      }

      var outputStream = AcordEditView.PDFViewer.saveFileDialog.OpenFile();

      var display = string.Empty;

      var finalFile = new IacDocument();

      // Field highlighting is turned off for the export and turned back on after the last holder.
      AcordEditView.PDFViewer.HighlightFields(false, false);

      UpdateManager.ShowWaitForm("Exporting ACORD Form(s)", ShowFormOnTopMode.AboveParent);

      foreach (var holder in holders.OrderBy(h => h.DisplayName))
      {
        FillHolder(holder);
        AppendCurrentDocumentTo(finalFile);
        display = display + holder.DisplayName + Environment.NewLine;
      }

      // The combined document is saved, its first page is deleted, and it is saved again to the
      // same stream.
      finalFile.Save(outputStream, IacFileSaveOption.ifsDeleteAppendedObjects);
      finalFile.DeletePage(1, false);
      finalFile.Save(outputStream, IacFileSaveOption.ifsDeleteAppendedObjects);

      outputStream.Close();
      finalFile.Dispose();
      // The note lists the exported holder names, one per line.
      AddActivity("EXPRT", display);

      UpdateManager.CloseWaitForm();
      AcordEditView.PDFViewer.HighlightFields();
      // Returns the toolbar and viewer to the base form after the last holder's data was filled
      // in.
      AcordEditView.HolderToolbar.SetBaseHolder();

      return AcordEditView.PDFViewer.saveFileDialog.FileName;
    }

    /// <summary>
    /// Prints one job per selected holder, in selection order, filling that holder into the viewer
    /// before each print; when no settings are passed they come from Helpers.GetPrinterSettings.
    /// </summary>
    public void SelectHoldersAndPrint(PrinterSettings settings = null)
    {
      _holderSelectForm.FillHolders(AcordForm.Holders);

      if (_holderSelectForm.ShowDialog(false) != DialogResult.OK) { return; }

      var holders = _holderSelectForm.GetSelected();
      if (!holders.Any())
      {
        return;
      }

      AcordEditView.PDFViewer.HighlightFields(false);

      if (settings == null)
      {
        settings = Helpers.GetPrinterSettings();
      }

      string display = null;

      UpdateManager.ShowWaitForm("Printing ACORD Form(s)", ShowFormOnTopMode.AboveParent);
      foreach (var holder in holders)
      {
        FillHolder(holder);
        AcordEditView.PDFViewer.Print(settings, false);
        display = display + holder.DisplayName + Environment.NewLine;
      }
      AddActivity("PRINT", display);

      UpdateManager.CloseWaitForm();
      AcordEditView.PDFViewer.HighlightFields();
      AcordEditView.HolderToolbar.SetBaseHolder();
    }

    /// <summary>
    /// One print dialog serves the whole list: each form is opened read-only through View and
    /// printed with the chosen settings, so the per-form Print skips its own dialog.
    /// </summary>
    public void Print(List<Guid> acordUIDs)
    {
      if (!acordUIDs.Any())
      {
        return;
      }

      using (var dialog = new PrintDialog())
      {
        if (dialog.ShowDialog() == DialogResult.Cancel)
        {
          return;
        }

        foreach (var guid in acordUIDs)
        {
          View(guid);
          Print(dialog.PrinterSettings);
        }
      }

    }

    /// <summary>
    /// Returns true at once when nothing changed, unless ignoreCheck forces the save. On success
    /// the form is reloaded through Edit, which rebuilds the PDF and the placeholder holder that
    /// the save removed.
    /// </summary>
    public bool SaveBefore(bool ignoreCheck = false)
    {
      if (!ignoreCheck && !CheckForChanges())
      {
        return true;
      }

      if (AcordEditView.ValidateData())
      {
        UpdateManager.ShowWaitForm("Saving ACORD Form");

        SaveMethod(AcordForm);

        UpdateManager.CloseWaitForm();
        Edit(AcordForm.UID);
        return true;
      }

      MessageBox.Show("ACORD Form could not be saved. The form must be saved before you can print, export, or email.",
        "ACORD Form Save Error.", MessageBoxButtons.OK);

      return false;
    }

    /// <summary>
    /// Without real holders the base form prints once; a dialog is shown only when no settings were
    /// passed, and its cancel closes the wait form first.
    /// </summary>
    public void Print(PrinterSettings settings = null)
    {
      if (!SaveBefore())
      {
        return;
      }

      // If we have actually added holders...
      if (AcordForm.Holders.Any((h) => h != BlankHolder))
      {
        SelectHoldersAndPrint(settings);
        return;
      }

      AcordEditView.PDFViewer.HighlightFields(false);
      UpdateManager.ShowWaitForm("Printing ACORD Form(s)", ShowFormOnTopMode.AboveParent);
      if (settings == null)
      {
        using (var dialog = new PrintDialog())
        {
          if (dialog.ShowDialog() == DialogResult.Cancel)
          {
            UpdateManager.CloseWaitForm();
            return;
          }
          settings = dialog.PrinterSettings;
        }
      }
      AcordEditView.PDFViewer.Print(settings, false);

      AcordEditView.PDFViewer.HighlightFields();

      AddActivity("PRINT", null);
      UpdateManager.CloseWaitForm();
    }

    /// <summary>
    /// Activity is logged only for forms with a customer; template forms log nothing.
    /// </summary>
    private void AddActivity(string activityType, string note)
    {
      if (AcordForm.CustomerUID != null && AcordForm.CustomerUID != Guid.Empty)
      {
        if (AcordForm.CustomerUID != null)
        {
          ProxyManager.ThinDataServiceProxy.AddActivity(
            (Guid)AcordForm.CustomerUID, SystemGlobals.User.UID, "ACORD", activityType, AcordForm.UID, AcordForm.UID, note);
        }
      }
    }

    /// <summary>
    /// FileMode.Create overwrites an existing file of that name; the temp folder is created even
    /// when fileName points elsewhere.
    /// </summary>
    public static string ByteArrayToFile(string fileName, byte[] byteArray)
    {
      SystemMethods.CheckForAndCreateFolder(Globals.TempPath);
      using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
      {
        fs.Write(byteArray, 0, byteArray.Length);
      }
      return fileName;
    }

    /// <summary>
    /// Forms with no customer keep their current signature. With no signer a blank signature is
    /// shown, and a signer without a stored image leaves the signature unchanged. The image file is
    /// named by user UID, so repeated calls reuse one file.
    /// </summary>
    public void ChangeSignature()
    {
      if (AcordForm.CustomerUID == null || AcordForm.CustomerUID == Guid.Empty) { return; }
      var signedBy = AcordForm.SignedBy;
      if (signedBy == null || signedBy == Guid.Empty)
      {
        AcordEditView.PDFViewer.DisplayBlankSignature();
        return;
      }
      if (signedBy != null)
      {
        var user = ProxyManager.ThickDataServiceProxy.GetUser((Guid) signedBy);
        if (user.Signature != null)
        {
          var filename = Globals.TempPath + user.UID + ".jpg";
          SignatureFile = ByteArrayToFile(filename, user.Signature);
          AcordEditView.PDFViewer.DisplaySignature(SignatureFile);
        }
      }
    }

    /// <summary>
    /// Removing first keeps only one placeholder in Holders across repeated UpdateView calls.
    /// </summary>
    private void AddBlankHolder()
    {
      RemoveBlankHolder();

      BlankHolder = new Holder {Interest = new Interest {DisplayName = "<Base Form>", InterestType = "H"}};

      AcordForm.Holders.Add(BlankHolder);
    }

    private void RemoveBlankHolder()
    {
      AcordForm.Holders.Remove(BlankHolder);
    }

    /// <summary>
    /// Only the placeholder takes the remarks text of slot A back from the PDF; real holders keep
    /// their own description.
    /// </summary>
    public void WriteFormInfoToHolder(Holder holder)
    {
      if (holder == null) { return; }          
      var letter = "A";
      if (holder == BlankHolder)
      {
        holder.DescriptionOfOperations = AcordEditView.PDFViewer.ReadFromField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_" + letter);
      }
    }

    /// <summary>
    /// Keeps letters and digits of the edition description; for example "Certificate of Liability"
    /// becomes "CertificateofLiability.pdf".
    /// </summary>
    public string GetDefaultFileName()
    {
      return new string(AcordForm.AcordEdition.Description.Where(char.IsLetterOrDigit).ToArray()) + ".pdf";
    }

    /// <summary>
    /// Without a prompt the file goes to the temp folder under the default name, which
    /// SendToFileCenter and Email rely on. With real holders the per-holder export handles the
    /// file; otherwise the base form is saved as is.
    /// </summary>
    public string ExportToPDF(bool showFilePrompt = true)
    {
      if (!SaveBefore()) return string.Empty;
      var defaultFilename = GetDefaultFileName();
      AcordEditView.PDFViewer.saveFileDialog.FileName = showFilePrompt ? defaultFilename : Globals.TempPath + defaultFilename;

      if (AcordForm.Holders.Any((h) => h != BlankHolder))
      {
        return SelectHoldersAndExportToPDF(showFilePrompt);
      }

      AcordEditView.PDFViewer.SaveAs(showFilePrompt ? defaultFilename : Globals.TempPath + defaultFilename);
      AddActivity("EXPRT", null);

      return AcordEditView.PDFViewer.saveFileDialog.FileName;
    }

    /// <summary>
    /// The attachment is added only if the export wrote a file, since a cancelled holder dialog
    /// leaves none. Only holders whose Interest has an e-mail address and whose UID is set become
    /// recipients.
    /// </summary>
    public void Email()
    {
      if (!SaveBefore()) return;
      var filePath = ExportToPDF(false);
      var attachments = new List<string>();
      if (File.Exists(filePath))
      {
        attachments.Add(filePath);
      }
      
      var holders = new List<EmailTo>();
      foreach (var holder in AcordForm.Holders)
      {
        if (!string.IsNullOrEmpty(holder.Interest.Email) && holder.UID != Guid.Empty)
        {
          holders.Add(new EmailTo
          {
            DisplayName = holder.DisplayName + " <" + holder.Interest.Email + ">",
            EmailAddress = holder.Interest.Email
          });
        }
      }
      var fullAcordForm = ProxyManager.ThickDataServiceProxy.GetAcordForm(AcordForm.UID, false);
      // A form with no customer, such as a template, opens an e-mail that is on no customer.
      SoldeLin.Notes.Classes.FormManager.NewEmail(AcordForm.CustomerUID ?? Guid.Empty, attachments, holders, null, fullAcordForm);
      AddActivity("EMAIL", null);
    }

    /// <summary>
    /// Runs only for forms with a customer: fills customer slot A, every linked policy, today's
    /// date and the vehicle toolbar, then refreshes the viewer once.
    /// </summary>
    public void FillNewForm()
    {
      if (AcordForm.CustomerUID == null || AcordForm.CustomerUID == Guid.Empty) { return; }

      UpdateManager.ShowWaitForm("Filling ACORD Form", ShowFormOnTopMode.AboveParent);
      AcordAutoFill.FillCustomer((Guid) AcordForm.CustomerUID, "A", AcordEditView.PDFViewer);
      FillPolicies(false);
      FillDate();
      PopulateVehicleToobar();
      AcordEditView.PDFViewer.Refresh();
      UpdateManager.CloseWaitForm();      
    }

    public void FillDate()
    {
      AcordAutoFill.FillDate(DateTime.Now, "A", AcordEditView.PDFViewer);
    }

    /// <summary>
    /// The placeholder is passed along with the chosen holder to AcordAutoFill.FillHolder, which
    /// fills slot "A".
    /// </summary>
    public void FillHolder(Holder holder)
    {
      AcordAutoFill.FillHolder(holder, BlankHolder, "A", AcordEditView.PDFViewer);
      AcordEditView.PDFViewer.Refresh();
    }

    /// <summary>
    /// Picks the per-page slot count by setup form: 5 vehicles for 129, 24 drivers for 163, and
    /// FieldContainsCount vehicles with their policies for 50; other forms fill nothing.
    /// </summary>
    public void FillRisks(List<Guid> risks)
    {
      var acordFormNumber = AcordForm.AcordEdition.SetupFormNumber;
      switch (acordFormNumber)
      {          
        case 129:
          FillVehicles(risks, 5);
          break;
        case 163:
          FillDrivers(risks, 24);
          break;
        case 50:
          FillVehicles(risks, FieldContainsCount, true);
          break;
      }
    }

    /// <summary>
    /// Slots run A, B, C and so on until pageLimit is reached, then restart at A with the next page
    /// suffix. For example, with pageLimit 5 the first five risks fill A to E, and the sixth fills
    /// "A_1", matching the suffix AppendPages gives the first added page. A pageLimit of 0 or 1
    /// puts every risk on a new page.
    /// </summary>
    public void FillVehicles(List<Guid> risks, int pageLimit = 0, bool fillPolicy = false)
    {
      var asciiChar = 65;
      var extension = string.Empty;

      var formIndex = 0;
      var instance = 1;

      foreach (var risk in risks)
      {
        if (AcordForm.CustomerUID != null)
        {
          AcordAutoFill.FillCustomer((Guid)AcordForm.CustomerUID, Char.ConvertFromUtf32(asciiChar) + extension, AcordEditView.PDFViewer);
        }

        AcordAutoFill.FillVehicle(risk, Char.ConvertFromUtf32(asciiChar) + extension, AcordEditView.PDFViewer, false);

        if (fillPolicy)
        {
          // A vehicle on no policy term has no term risk, and then no policy is filled.
          var policyTermRisk = ProxyManager.ThinDataServiceProxy.GetVehicleRisk(risk).PolicyTermRisks.FirstOrDefault();
          var policyTerm = policyTermRisk == null ? null : ProxyManager.ThinDataServiceProxy.GetPolicyTerm(policyTermRisk.PolicyTermUID);
          if (policyTerm != null)
          {
            // This link only drives the field fill; it is not added to AcordFormPolicies, and its
            // form reference is cleared once FillPolicy returns.
            var policyLink = new AcordFormPolicy
            {
              DisplayNameType = "W",
              InsurerLetter = Char.ConvertFromUtf32(asciiChar) + extension,
              SlotLetter = Char.ConvertFromUtf32(asciiChar) + extension,
              PolicyUID = policyTerm.PolicyUID,
              AcordForm = AcordForm
            };
            AcordAutoFill.FillPolicy(policyLink, Char.ConvertFromUtf32(asciiChar) + extension, AcordEditView.PDFViewer);
            policyLink.AcordForm = null;
          }          
        }

        if (instance < pageLimit)
        {
          asciiChar++;
          instance++;
        }
        else
        {
          instance = 1;
          asciiChar = 65;
          formIndex++;
          extension = $"_{formIndex}";
        }
      }

      AcordEditView.PDFViewer.Refresh();
    }

    /// <summary>
    /// Uses the same slot and page stepping as FillVehicles, filling customer and driver fields in
    /// each slot.
    /// </summary>
    public void FillDrivers(List<Guid> drivers, int pageLimit = 0)
    {
      var asciiChar = 65;
      var extension = string.Empty;

      var formIndex = 0;
      var instance = 1;

      foreach (var driver in drivers)
      {
        if (AcordForm.CustomerUID != null)
        {
          AcordAutoFill.FillCustomer((Guid)AcordForm.CustomerUID, Char.ConvertFromUtf32(asciiChar) + extension, AcordEditView.PDFViewer);
        }
        AcordAutoFill.FillDriver(driver, Char.ConvertFromUtf32(asciiChar) + extension, AcordAutoFill.DriverFieldType.Driver, AcordEditView.PDFViewer, false);

        if (instance < pageLimit)
        {
          asciiChar++;
          instance++;
        }
        else
        {
          instance = 1;
          asciiChar = 65;
          formIndex++;
          extension = $"_{formIndex}";
        }
      }

      AcordEditView.PDFViewer.Refresh();
    }

    /// <summary>
    /// Each policy link is filled once on the base page and once on each added page; with
    /// AdditionalPageCount 2 its SlotExtension is "", then "_1", then "_2". The edition name is
    /// passed as the second argument of FillPolicy.
    /// </summary>
    public void FillPolicies(bool refresh)
    {
      if (AcordForm.CustomerUID == null) { return; }
      var pageCount = AcordForm.AdditionalPageCount ?? 0;

      foreach (var policyLink in AcordForm.AcordFormPolicies)
      {
        for (int page = 0; page <= pageCount; page++)
        {
          policyLink.SlotExtension = page > 0 ? string.Format("_{0}", page) : string.Empty;
          AcordAutoFill.FillPolicy(policyLink, AcordForm.AcordEdition.Name, AcordEditView.PDFViewer);
        }
      }
      if (refresh)
      {
        AcordEditView.PDFViewer.Refresh();
      }
    }

    /// <summary>
    /// The previous holder is written back when the selection moves to another holder or the
    /// placeholder is reselected; the new holder is then always filled.
    /// </summary>
    public void UpdateSelectedHolder(Holder previousHolder, Holder holder)
    {
      if (previousHolder == holder && holder == BlankHolder || holder != previousHolder)
      {
        WriteFormInfoToHolder(previousHolder);
      }

      FillHolder(holder);
    }

    /// <summary>
    /// Uses the multi-policy picker when the edition setup allows several policies, otherwise the
    /// single picker, and returns false when the picker does. Links removed in the multi picker
    /// have their fields cleared and are marked deleted before the deleted list is emptied.
    /// </summary>
    public bool LinkPolicies()
    {
      if (AcordForm.AcordEdition.AcordFormSetup != null && AcordForm.AcordEdition.AcordFormSetup.HasMultiplePolicies)
      {
        if (!FormManager.SelectMultiPolicyLinks(AcordForm, null)) { return false; }

        // Clean up deleted policies.
        foreach (var policyLink in AcordForm.DeletedPolicies.ToList())
        {
          AcordAutoFill.ClearPolicy(policyLink, AcordEditView.PDFViewer);
          policyLink.MarkAsDeleted();
        }
        AcordForm.DeletedPolicies.Clear();
      }
      else
      {
        if (!FormManager.SelectPolicyLink(AcordForm, null)) { return false; }
      }

      PopulateVehicleToobar();
      FillPolicies(true);
      return true;
    }

    /// <summary>
    /// The vehicle list comes from the first linked policy, and only when the edition setup asks
    /// for vehicle selection.
    /// </summary>
    public void PopulateVehicleToobar()
    {
      if (AcordForm.AcordEdition == null) return;
      if (AcordForm.AcordEdition.AcordFormSetup == null) return;
      if (!AcordForm.AcordEdition.AcordFormSetup.ShowVehicleSelection) return;
      if (!AcordForm.AcordFormPolicies.Any()) return;

      AcordEditView.VehicleDriverToolbar.DataSource = ProxyManager.ThinDataServiceProxy.GetVehicles(AcordForm.AcordFormPolicies.FirstOrDefault().PolicyUID);
    }

    public void FillVehicle(Guid riskUID, string slotLetter)
    {
      AcordAutoFill.FillVehicleMultiCard(riskUID, AcordEditView.PDFViewer, false);
    }

    public void FillDriver(Guid uid, string slotLetter)
    {
      AcordAutoFill.FillDriverMultiCard(uid, AcordEditView.PDFViewer, false);
    }

    /// <summary>
    /// ValidateData runs first, so pending view edits can reach the entity before its state is
    /// read. Returns false only when the form is unchanged and either no holder has an interest, or
    /// every holder with an interest and that interest are unchanged.
    /// </summary>
    public bool CheckForChanges()
    {
      AcordEditView.ValidateData();
      if (AcordForm.ChangeTracker.State == ObjectState.Unchanged)
      {
        if (AcordForm.Holders.All((h) => h.InterestUID == Guid.Empty) ||
            AcordForm.Holders.Where((h) => h.InterestUID != Guid.Empty).All((h) => h.ChangeTracker.State == ObjectState.Unchanged) &&
            AcordForm.Holders.Where((h) => h.InterestUID != Guid.Empty).All((h) => h.Interest.ChangeTracker.State == ObjectState.Unchanged))
        {
          return false;
        }
        return true;
      }
      return true;
    }

    /// <summary>
    /// Writes the stamp text into the description-of-operations field through AcordAutoFill.
    /// </summary>
    public void ApplyStamp(string stamp)
    {
      AcordAutoFill.FillDescriptionOfOperations(stamp, AcordEditView.PDFViewer);
    }
  }
}
