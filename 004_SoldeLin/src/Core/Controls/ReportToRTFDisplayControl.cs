/*
 * Shows a generated HTML report in an embedded browser control and turns clicks on report links
 * into application actions. Display fills the browser. The Navigating handler cancels every
 * navigation other than about:blank, splits the target into a code and a link, announces them
 * through HyperlinkClicked, then dispatches them in HyperlinkActions. HyperlinkActions'
 * data-changing cases raise RefreshRequested so a host can reload. Assigning EntityUID fetches an
 * entity summary that feeds the context menu's copy commands and decides which of them are
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using SystemShared;
using Common;
using Proxies;
using Entities;
using IMSHtml.Controls;
using SoldeLin.Core.Shared;

namespace SoldeLin.Core.Controls
{
  public class ReportToRTFDisplayControl : CustomControls.BaseContainerControl
  {
    #region Delegates

    /// <summary>
    /// Signature for HyperlinkClicked; handlers receive the parsed code and link.
    /// </summary>
    public delegate void LinkEventHandler(object sender, LinkEventArgs e);

    #endregion

    #region Classes

    /// <summary>
    /// Carries one parsed report link: Code selects the action in HyperlinkActions and Link is its
    /// argument, often a GUID string.
    /// </summary>
    public class LinkEventArgs : EventArgs
    {
      #region Properties

      public string Code { get; set; }
      public string Link { get; set; }

      #endregion

      #region Constructors

      public LinkEventArgs() { }

      #endregion
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised with a null sender for each intercepted link before HyperlinkActions runs, so
    /// handlers see the click even when the code matches no action.
    /// </summary>
    [Browsable(true)]
    public event LinkEventHandler HyperlinkClicked;
    /// <summary>
    /// Raised through ThrowRefreshRequested after link actions that delete or change policy data,
    /// so a host can rebuild the report.
    /// </summary>
    [Browsable(true)]
    public event EventHandler RefreshRequested;

    #endregion

    #region Properties

    [Browsable(true)]
    [DefaultValue(false)]
    public bool ShowEntityHeader { get; set; }

    #endregion

    #region Event Delegates

    /// <summary>
    /// The null check keeps raising the event safe when no handler is attached.
    /// </summary>
    protected virtual void OnHyperlinkClicked(object sender, LinkEventArgs e)
    {
      if (HyperlinkClicked != null)
        HyperlinkClicked(sender, e);
    }

    protected virtual void OnRefreshRequested(object sender, EventArgs e)
    {
      if (RefreshRequested != null)
        RefreshRequested(sender, e);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Public entry point for RefreshRequested, raised with a null sender and empty arguments. It
    /// is also handed to the term-audit form as its callback in HyperlinkActions.
    /// </summary>
    public void ThrowRefreshRequested(object o = null)
    {
      OnRefreshRequested(null, EventArgs.Empty);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Setting this calls GetEntityForCopyPaste, which refreshes the copy menu. Each non-empty
    /// assignment therefore costs a service call, and assigning Guid.Empty clears the cached
    /// entity.
    /// </summary>
    protected Guid EntityUID
    {
      get { return _entityUID; }
      set
      {
        _entityUID = value;
        GetEntityForCopyPaste();
      }
    }

    /// <summary>
    /// LinkedToUID, SectionFilterUID and SectionCode are not assigned in this class. Print uses
    /// them, together with EntityUID, only to decide whether to log a print activity.
    /// </summary>
    protected Guid LinkedToUID { get; set; }

    protected Guid SectionFilterUID { get; set; }

    protected string SectionCode { get; set; }

    #endregion

    #region Members

    /// <summary>
    /// Starts true and is overwritten by each call to Display(object, string, bool); it gates only
    /// the email case of HyperlinkActions.
    /// </summary>
    private bool _allowEmail = true;

    /// <summary>
    /// Summary fetched for EntityUID; it is null when EntityUID is empty, which disables the entity
    /// copy items.
    /// </summary>
    private Entities.EntitySummaryView CopyPasteEntity;
    private Guid _entityUID;
    #endregion

    #region Constructors

    public ReportToRTFDisplayControl()
    {
      InitializeComponent();
    }

    #endregion

    #region Control Event Handlers

    #region contextMenu

    private void printToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Print();
    }

    private void findToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Find();
    }

    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    #endregion

    #region Populate Method

    /// <summary>
    /// Shows a wait form while the HTML is bound to source and rendered. Because _allowEmail is
    /// replaced on every call, a later call that omits the argument turns email links back on.
    /// </summary>
    public void Display(object source, string html, bool AllowEmail = true)
    {
      UpdateManager.ShowWaitForm("Building Display");
      htmlDisplayControl1.DataSource = source;
      htmlDisplayControl1.HtmlText = html;
      htmlDisplayControl1.ProcessHtmlText("");
      htmlDisplayControl1.Display();
      _allowEmail = AllowEmail;
      UpdateManager.CloseWaitForm();
    }

    #endregion
    #endregion
    
    #region Control Event Handlers
    #region htmlDisplayControl1
    /// <summary>
    /// The browser itself never leaves the report: only about:blank, which loading DocumentText
    /// uses, passes through. Every other target is cancelled and handled here.
    /// </summary>
    private void htmlDisplayControl1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      if (e.Url.AbsoluteUri != "about:blank")
      {
        e.Cancel = true;
        var code = string.Empty;
        var link = string.Empty;
        // This is a substring match anywhere in the URI, so any address containing http takes this
        // branch.
        if (e.Url.AbsoluteUri.Contains("http"))
        {
          if (e.Url.AbsoluteUri.Contains(":%20")) //If the link has a space in it include the link we are going to after the focus %20
          { // example: http://192.168.1.104:12345/IMS3.0/note:%20bc66d462-c0ff-4e05-9122-c2562f378ea2/svchost
            // Code is the last path segment before the first ":%20" and link is what follows the
            // last one, up to any further "/".
            var idDetails = System.Text.RegularExpressions.Regex.Split(e.Url.AbsoluteUri, ":%20");
            code = idDetails.First().Split('/').Last();
            link = idDetails.Last().Split('/').First();
          }
          else
          {
            // Plain web addresses get the nav code, with the whole URI minus any nav: text as the
            // link. They are opened later through TryGetWebUri.
            code = "nav";
            link = e.Url.AbsoluteUri.Replace("nav:", "");
          }
        }
        else
        {
          // Custom schemes such as note:abc split on colons into code note and link abc. With more
          // than one colon, only the first and last pieces are kept.
          var idDetails = e.Url.AbsoluteUri.Split(':');
          code = idDetails.First();
          link = idDetails.Last();
        }

        // Listeners are notified first and the built-in action runs afterwards, so both happen for
        // each click.
        OnHyperlinkClicked(null, new LinkEventArgs() { Code = code, Link = link });

        HyperlinkActions(code, link);
      }
    }

    private string FormatWebLink(string link)
    {
      if (link.ToLower().Contains("http") || link.ToLower().Contains("www"))
        return link;
      else
        return string.Format("www.{0}", link);
    }

    private bool TryGetWebUri(string link, out Uri uri)
    {
      var formatted = FormatWebLink(link);
      if (!Uri.TryCreate(formatted, UriKind.Absolute, out uri))
        Uri.TryCreate("http://" + formatted, UriKind.Absolute, out uri);
      return uri != null && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }
    /// <summary>
    /// Maps a link code to an action; unknown codes do nothing. Cases that parse the link with
    /// Guid.Parse throw FormatException when it is not a GUID. Delete and pending-status cases call
    /// the service and then raise RefreshRequested. The term-audit case defers the refresh by
    /// passing ThrowRefreshRequested to the new transaction form.
    /// </summary>
    protected virtual void HyperlinkActions(string code, string link)
    {
      switch (code)
      {
        case "email":
          // Email is blocked, with a message, only when the last Display call passed false.
          if (_allowEmail)
          {
            Notes.Classes.FormManager.NewEmailFromLink(EntityUID, link, UpdateManager.UpdateTaskControls);
          }
          else
          {
            MessageBox.Show("Sending emails to this customer through IMS has been disabled.");
          }
          break;
        case "sms":
          // Text messages use the email path with the extra true argument.
          Notes.Classes.FormManager.NewEmailFromLink(EntityUID, link, UpdateManager.UpdateTaskControls, true);
          break;
        case "ringout":
          UpdateManager.CloudPhoneSystem.RingOut(link);
          break;
        case "nav":
          Uri webUri;
          if (TryGetWebUri(link, out webUri))
            Process.Start(webUri.AbsoluteUri);
          break;
        case "entity":
          Entity.Classes.FormManager.DisplayEntityPopOut(Guid.Parse(link));
          break;
        case "note":
          Notes.Classes.FormManager.DisplayNote(Guid.Parse(link));
          break;
        case "appointment":
          UpdateManager.AppointmentDesktop.EditAppointmentFromOutsideDesktop(Guid.Parse(link));
          break;
        case "al3details":
          Policies.Classes.FormManager.ShowAL3Details(Guid.Parse(link));
          break;
        case "policy":
          Policies.Classes.FormManager.DisplayPolicy(Guid.Parse(link));
          break;
        case "exdate":
          Policies.Classes.FormManager.DisplayExDate(Guid.Parse(link));
          break;
        case "policytransactiondelete":
          Proxies.CRUDManager.DeletePolicyTransaction((Guid.Parse(link)), SystemGlobals.User);
          ThrowRefreshRequested();
          break;
        case "policytermaudit":
          Policies.Classes.FormManager.NewTransaction(Entities.Constants.PolicyTransactionType.termAudit, Guid.Parse(link), ThrowRefreshRequested);
          break;
        case "policytermdelete":
          Proxies.CRUDManager.DeletePolicyTerm((Guid.Parse(link)), SystemGlobals.User);
          ThrowRefreshRequested();
          break;
        case "policytransactionremovepending":
          Proxies.CRUDManager.RemovePendingStatusFromTransaction(Guid.Parse(link));
          ThrowRefreshRequested();
          break;
        case "policytermremovepending":
          Proxies.CRUDManager.RemovePendingStatusesFromTerm(Guid.Parse(link));
          ThrowRefreshRequested();
          break;
      }
    }
    #endregion
    #endregion


    #region Public Methods

    public virtual void Clear()
    {
      htmlDisplayControl1.DocumentText = string.Empty;
    }

    public virtual void Print()
    {
      htmlDisplayControl1.ShowPrintDialog();
      // The activity is logged without checking the print dialog's outcome, and only when all four
      // identifying values are set.
      if(EntityUID != Guid.Empty && LinkedToUID != Guid.Empty && SectionFilterUID != Guid.Empty && !string.IsNullOrEmpty(SectionCode))
      ProxyManager.ThinDataServiceProxy.AddActivity(EntityUID, SystemGlobals.User.UID, SectionCode, "DETPR", LinkedToUID, SectionFilterUID);
    }

    /// <summary>
    /// Sets the browser text directly, skipping the data source, ProcessHtmlText and the wait form,
    /// and leaves _allowEmail unchanged.
    /// </summary>
    public virtual void Display(string htmlText)
    {
      htmlDisplayControl1.DocumentText = htmlText;
    }

    /// <summary>
    /// Focus moves to the browser first so the Ctrl+F keystroke sent by SendKeys reaches its find
    /// command rather than another control.
    /// </summary>
    public void Find()
    {
      htmlDisplayControl1.Select();
      SendKeys.Send("^f");
    }

    /// <summary>
    /// Same approach as Find, sending Ctrl+C to copy the current browser selection.
    /// </summary>
    public void Copy()
    {
      htmlDisplayControl1.Select();
      SendKeys.Send("^c");
    }
    #endregion

    #region Body Text Copy Strip
    /// <summary>
    /// Builds clipboard text: a name line, street 1, street 2 only when present, then "City, State
    /// Zip". It uses the billing fields, or the location fields when usePhysical is set. With
    /// allContactInfo, a newline follows, then one prefixed line for each non-null phone (Res, Bus,
    /// Mob, Fax). Example: a billing address with empty street 2 gives three lines, the last being
    /// City, State Zip. Returns empty when no entity is loaded.
    /// </summary>
    private string BuildEntityContactInfo(bool allContactInfo = false, bool usePhysical = false)
    {
      if (CopyPasteEntity == null)
        return string.Empty;
      var contact = CopyPasteEntity.ContactSummaryView;
      string text = CopyPasteEntity.PrimaryContactNameFormatted + Environment.NewLine;

      if(usePhysical)
        text += contact.LocationStreet1 + Environment.NewLine + (!string.IsNullOrEmpty(contact.LocationStreet2) ? contact.LocationStreet2 + Environment.NewLine : string.Empty) + contact.LocationCity + ", " + contact.LocationState + " " + contact.LocationZip; 
      else
        text += contact.BillingStreet1 + Environment.NewLine + (!string.IsNullOrEmpty(contact.BillingStreet2) ? contact.BillingStreet2 + Environment.NewLine : string.Empty) + contact.BillingCity + ", " + contact.BillingState + " " + contact.BillingZip;
      if(allContactInfo)
        text += Environment.NewLine +
                   (contact.ResidentialPhoneNumber != null ? "Res: " + contact.ResidentialPhoneNumber + Environment.NewLine : string.Empty) +
                   (contact.BusinessPhoneNumber != null ? "Bus: " + contact.BusinessPhoneNumber + Environment.NewLine : string.Empty) +
                   (contact.MobilePhoneNumber != null ? "Mob: " + contact.MobilePhoneNumber + Environment.NewLine : string.Empty) +
                   (contact.FaxPhoneNumber != null ? "Fax: " + contact.FaxPhoneNumber + Environment.NewLine : string.Empty);
      return text;
    }

    private void entityNameAddressToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }

    private void selectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Copy();
    }

    private void CopytoClipboard(string text)
    {
      Clipboard.SetText(text);
    }

    private void mailingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CopytoClipboard(BuildEntityContactInfo());
    }

    private void physicalToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CopytoClipboard(BuildEntityContactInfo(false, true));
    }

    private void mailingToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      CopytoClipboard(BuildEntityContactInfo(true));
    }

    private void physicalToolStripMenuItem1_Click(object sender, EventArgs e)
    {
       CopytoClipboard(BuildEntityContactInfo(true, true));
    }

    private void entityFaxToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Only a non-empty fax is copied, so an empty value leaves the clipboard as it was.
      if(!string.IsNullOrEmpty(CopyPasteEntity.ContactSummaryView.FaxPhoneNumber))
        CopytoClipboard(CopyPasteEntity.ContactSummaryView.FaxPhoneNumber);
    }

    private void entityEmailToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if(!string.IsNullOrEmpty(CopyPasteEntity.ContactSummaryView.Email))
        CopytoClipboard(CopyPasteEntity.ContactSummaryView.Email);
    }

    /// <summary>
    /// With an entity loaded, the Copy submenu replaces the single Copy Selection item. Without
    /// one, visibility is left as it stands, which after InitializeComponent is Copy hidden and
    /// Copy Selection shown. Physical items are enabled only when the location address differs from
    /// the billing one, so the same address is not offered twice.
    /// </summary>
    private void SetCopyEnableState()
    {
      if (CopyPasteEntity != null)
      {
        copyToolStripMenuItem.Visible = true;
        copySelectionToolStripMenuItem.Visible = false;
      }
      var billingAddress = CopyPasteEntity != null && CopyPasteEntity.ContactSummaryView.BillingAddressUID != null;
      var physicalAddress = CopyPasteEntity != null && CopyPasteEntity.ContactSummaryView.LocationAddressUID != null && CopyPasteEntity.ContactSummaryView.LocationAddressUID != CopyPasteEntity.ContactSummaryView.BillingAddressUID;
      var hasEmail = CopyPasteEntity != null && !string.IsNullOrEmpty(CopyPasteEntity.ContactSummaryView.Email);
      var hasFax = CopyPasteEntity != null && !string.IsNullOrEmpty(CopyPasteEntity.ContactSummaryView.FaxPhoneNumber);
      entityFaxToolStripMenuItem.Enabled = hasFax;
      entityEmailToolStripMenuItem.Enabled = hasEmail;
      mailingToolStripMenuItem.Enabled = billingAddress;
      mailingToolStripMenuItem1.Enabled = billingAddress;
      physicalToolStripMenuItem.Enabled = physicalAddress;
      physicalToolStripMenuItem1.Enabled = physicalAddress;
    }

    private void GetEntityForCopyPaste()
    {
      // Guid.Empty skips the service call and clears the cache.
      CopyPasteEntity = EntityUID != Guid.Empty ? ProxyManager.ThinDataServiceProxy.GetEntitySummary(EntityUID) : null;
      SetCopyEnableState();
    }

    private void copySelectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Copy();
    }
    #endregion Body Text Copy Strip
    #region Destructors

    /// <summary>
    /// Detaches event subscribers and menu handlers and disposes the designer's items before the
    /// usual components and base disposal. Any exception raised by this cleanup is swallowed so the
    /// remaining disposal still runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        // event cleanup
        HyperlinkClicked = null;
        RefreshRequested = null;

        // variable cleanup
        CopyPasteEntity = null;

        //Event Cleanup
        printToolStripMenuItem.Click -= printToolStripMenuItem_Click;
        findToolStripMenuItem.Click -= findToolStripMenuItem_Click;
        copyToolStripMenuItem.Click -= copyToolStripMenuItem_Click;
        selectionToolStripMenuItem.Click -= selectionToolStripMenuItem_Click;
        entityNameAddressToolStripMenuItem.Click -= entityNameAddressToolStripMenuItem_Click;
        mailingToolStripMenuItem.Click -= mailingToolStripMenuItem_Click;
        physicalToolStripMenuItem.Click -= physicalToolStripMenuItem_Click;
        mailingToolStripMenuItem1.Click -= mailingToolStripMenuItem1_Click;
        physicalToolStripMenuItem1.Click -= physicalToolStripMenuItem1_Click;
        entityFaxToolStripMenuItem.Click -= entityFaxToolStripMenuItem_Click;
        entityEmailToolStripMenuItem.Click -= entityEmailToolStripMenuItem_Click;
        htmlDisplayControl1.Navigating -= htmlDisplayControl1_Navigating;
        copySelectionToolStripMenuItem.Click -= copySelectionToolStripMenuItem_Click;

        //Controls Cleanup
        printToolStripMenuItem.Dispose();
        findToolStripMenuItem.Dispose();
        toolStripMenuItem1.Dispose();
        copyToolStripMenuItem.Dispose();
        selectionToolStripMenuItem.Dispose();
        toolStripMenuItem2.Dispose();
        entityNameAddressToolStripMenuItem.Dispose();
        mailingToolStripMenuItem.Dispose();
        physicalToolStripMenuItem.Dispose();
        entityFullContactInfoToolStripMenuItem.Dispose();
        mailingToolStripMenuItem1.Dispose();
        physicalToolStripMenuItem1.Dispose();
        entityFaxToolStripMenuItem.Dispose();
        entityEmailToolStripMenuItem.Dispose();
        customLayoutControl1.Dispose();
        htmlDisplayControl1.Dispose();
        layoutControlGroup1.Dispose();
        layoutControlItem2.Dispose();
        copySelectionToolStripMenuItem.Dispose();
      }
      catch (Exception)
      {
      }

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Destructors

    #region Component Designer generated code

    /// <summary>
    /// Designer layout: the context menu holds Print, Find, a separator, the hidden Copy submenu
    /// and Copy Selection. The browser's own context menu is turned off so this one appears, and
    /// the HTML control fills a borderless layout with no padding. The double ampersand shows a
    /// single one in the menu text.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
      printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      selectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      entityNameAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      mailingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      physicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      entityFullContactInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      mailingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      physicalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      entityFaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      entityEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      customLayoutControl1 = new CustomControls.CustomLayoutControl();
      htmlDisplayControl1 = new HtmlControl();
      layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      copySelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(styleController)).BeginInit();
      contextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(customLayoutControl1)).BeginInit();
      customLayoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
      SuspendLayout();
      // 
      // styleController
      // 
      styleController.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
      styleController.Appearance.ForeColor = System.Drawing.Color.Black;
      styleController.Appearance.Options.UseBackColor = true;
      styleController.Appearance.Options.UseForeColor = true;
      styleController.AppearanceFocused.BackColor = System.Drawing.Color.White;
      styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
      styleController.AppearanceFocused.Options.UseBackColor = true;
      styleController.AppearanceFocused.Options.UseForeColor = true;
      styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
      styleController.AppearanceReadOnly.Options.UseBackColor = true;
      styleController.AppearanceReadOnly.Options.UseForeColor = true;
      // 
      // contextMenu
      // 
      contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        printToolStripMenuItem,
        findToolStripMenuItem,
        toolStripMenuItem1,
        copyToolStripMenuItem,
        copySelectionToolStripMenuItem});
      contextMenu.Name = "noteContextMenu";
      contextMenu.Size = new System.Drawing.Size(154, 120);
      // 
      // printToolStripMenuItem
      // 
      printToolStripMenuItem.Name = "printToolStripMenuItem";
      printToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      printToolStripMenuItem.Text = "Print";
      printToolStripMenuItem.Click += new System.EventHandler(printToolStripMenuItem_Click);
      // 
      // findToolStripMenuItem
      // 
      findToolStripMenuItem.Name = "findToolStripMenuItem";
      findToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      findToolStripMenuItem.Text = "Find";
      findToolStripMenuItem.Click += new System.EventHandler(findToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      toolStripMenuItem1.Name = "toolStripMenuItem1";
      toolStripMenuItem1.Size = new System.Drawing.Size(150, 6);
      // 
      // copyToolStripMenuItem
      // 
      copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        selectionToolStripMenuItem,
        toolStripMenuItem2,
        entityNameAddressToolStripMenuItem,
        entityFullContactInfoToolStripMenuItem,
        entityFaxToolStripMenuItem,
        entityEmailToolStripMenuItem});
      copyToolStripMenuItem.Name = "copyToolStripMenuItem";
      copyToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      copyToolStripMenuItem.Text = "Copy";
      copyToolStripMenuItem.Visible = false;
      copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
      // 
      // selectionToolStripMenuItem
      // 
      selectionToolStripMenuItem.Name = "selectionToolStripMenuItem";
      selectionToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      selectionToolStripMenuItem.Text = "Selection";
      selectionToolStripMenuItem.Click += new System.EventHandler(selectionToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      toolStripMenuItem2.Name = "toolStripMenuItem2";
      toolStripMenuItem2.Size = new System.Drawing.Size(194, 6);
      // 
      // entityNameAddressToolStripMenuItem
      // 
      entityNameAddressToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        mailingToolStripMenuItem,
        physicalToolStripMenuItem});
      entityNameAddressToolStripMenuItem.Name = "entityNameAddressToolStripMenuItem";
      entityNameAddressToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      entityNameAddressToolStripMenuItem.Text = "Entity Name && Address";
      entityNameAddressToolStripMenuItem.Click += new System.EventHandler(entityNameAddressToolStripMenuItem_Click);
      // 
      // mailingToolStripMenuItem
      // 
      mailingToolStripMenuItem.Name = "mailingToolStripMenuItem";
      mailingToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
      mailingToolStripMenuItem.Text = "Mailing";
      mailingToolStripMenuItem.Click += new System.EventHandler(mailingToolStripMenuItem_Click);
      // 
      // physicalToolStripMenuItem
      // 
      physicalToolStripMenuItem.Name = "physicalToolStripMenuItem";
      physicalToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
      physicalToolStripMenuItem.Text = "Physical";
      physicalToolStripMenuItem.Click += new System.EventHandler(physicalToolStripMenuItem_Click);
      // 
      // entityFullContactInfoToolStripMenuItem
      // 
      entityFullContactInfoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        mailingToolStripMenuItem1,
        physicalToolStripMenuItem1});
      entityFullContactInfoToolStripMenuItem.Name = "entityFullContactInfoToolStripMenuItem";
      entityFullContactInfoToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      entityFullContactInfoToolStripMenuItem.Text = "Entity Full Contact Info";
      // 
      // mailingToolStripMenuItem1
      // 
      mailingToolStripMenuItem1.Name = "mailingToolStripMenuItem1";
      mailingToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
      mailingToolStripMenuItem1.Text = "Mailing";
      mailingToolStripMenuItem1.Click += new System.EventHandler(mailingToolStripMenuItem1_Click);
      // 
      // physicalToolStripMenuItem1
      // 
      physicalToolStripMenuItem1.Name = "physicalToolStripMenuItem1";
      physicalToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
      physicalToolStripMenuItem1.Text = "Physical";
      physicalToolStripMenuItem1.Click += new System.EventHandler(physicalToolStripMenuItem1_Click);
      // 
      // entityFaxToolStripMenuItem
      // 
      entityFaxToolStripMenuItem.Name = "entityFaxToolStripMenuItem";
      entityFaxToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      entityFaxToolStripMenuItem.Text = "Entity Fax";
      entityFaxToolStripMenuItem.Click += new System.EventHandler(entityFaxToolStripMenuItem_Click);
      // 
      // entityEmailToolStripMenuItem
      // 
      entityEmailToolStripMenuItem.Name = "entityEmailToolStripMenuItem";
      entityEmailToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
      entityEmailToolStripMenuItem.Text = "Entity Email";
      entityEmailToolStripMenuItem.Click += new System.EventHandler(entityEmailToolStripMenuItem_Click);
      // 
      // customLayoutControl1
      // 
      customLayoutControl1.AllowCustomizationMenu = false;
      customLayoutControl1.Controls.Add(htmlDisplayControl1);
      customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      customLayoutControl1.Location = new System.Drawing.Point(0, 0);
      customLayoutControl1.Name = "customLayoutControl1";
      customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(674, 71, 250, 350);
      customLayoutControl1.Root = layoutControlGroup1;
      customLayoutControl1.Size = new System.Drawing.Size(580, 244);
      customLayoutControl1.TabIndex = 1;
      customLayoutControl1.Text = "customLayoutControl1";
      // 
      // htmlDisplayControl1
      // 
      htmlDisplayControl1.ContextMenuStrip = contextMenu;
      htmlDisplayControl1.DataSource = null;
      htmlDisplayControl1.FieldsRemain = null;
      htmlDisplayControl1.HtmlText = null;
      htmlDisplayControl1.IsWebBrowserContextMenuEnabled = false;
      htmlDisplayControl1.Location = new System.Drawing.Point(0, 0);
      htmlDisplayControl1.MinimumSize = new System.Drawing.Size(17, 17);
      htmlDisplayControl1.Name = "htmlDisplayControl1";
      htmlDisplayControl1.Size = new System.Drawing.Size(580, 244);
      htmlDisplayControl1.TabIndex = 4;
      htmlDisplayControl1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(htmlDisplayControl1_Navigating);
      // 
      // layoutControlGroup1
      // 
      layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      layoutControlGroup1.GroupBordersVisible = false;
      layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem2});
      layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup1.Name = "layoutControlGroup1";
      layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlGroup1.Size = new System.Drawing.Size(580, 244);
      layoutControlGroup1.Text = "layoutControlGroup1";
      layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      layoutControlItem2.Control = htmlDisplayControl1;
      layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      layoutControlItem2.Name = "layoutControlItem2";
      layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      layoutControlItem2.Size = new System.Drawing.Size(580, 244);
      layoutControlItem2.Text = "layoutControlItem2";
      layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem2.TextToControlDistance = 0;
      layoutControlItem2.TextVisible = false;
      // 
      // copySelectionToolStripMenuItem
      // 
      copySelectionToolStripMenuItem.Name = "copySelectionToolStripMenuItem";
      copySelectionToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
      copySelectionToolStripMenuItem.Text = "Copy Selection";
      copySelectionToolStripMenuItem.Click += new System.EventHandler(copySelectionToolStripMenuItem_Click);
      // 
      // ReportToRTFDisplayControl
      // 
      Appearance.BackColor = System.Drawing.Color.White;
      Appearance.Options.UseBackColor = true;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(customLayoutControl1);
      Name = "ReportToRTFDisplayControl";
      Size = new System.Drawing.Size(580, 244);
      ((System.ComponentModel.ISupportInitialize)(styleController)).EndInit();
      contextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(customLayoutControl1)).EndInit();
      customLayoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
      ResumeLayout(false);
    }

    #endregion

    #region Variables

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Protected, like the layout and HTML control fields, so derived controls can reach them.
    /// </summary>
    protected System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    protected CustomControls.CustomLayoutControl customLayoutControl1;
    protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    protected HtmlControl htmlDisplayControl1;
    protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private ToolStripMenuItem selectionToolStripMenuItem;
    private ToolStripMenuItem entityNameAddressToolStripMenuItem;
    private ToolStripMenuItem entityFullContactInfoToolStripMenuItem;
    private ToolStripMenuItem entityFaxToolStripMenuItem;
    private ToolStripMenuItem entityEmailToolStripMenuItem;
    private ToolStripMenuItem mailingToolStripMenuItem;
    private ToolStripMenuItem physicalToolStripMenuItem;
    private ToolStripMenuItem mailingToolStripMenuItem1;
    private ToolStripMenuItem physicalToolStripMenuItem1;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem copySelectionToolStripMenuItem;
    #endregion Variables
  }
}
