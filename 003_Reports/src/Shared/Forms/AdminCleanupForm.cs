using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Entities;
using DevExpress.XtraEditors;
using SystemShared;
using CustomControls;
using DevExpress.XtraPrinting;
using Reports.Shared.Classes;
using Proxies;
using DevExpress.XtraEditors.Controls;

namespace Reports.Shared.Forms
{
  /// <summary>
  /// Form used to clean up admin properties on selected records.  Also used to tag records, assign users to tasks, close tasks or change task due dates.
  /// </summary>
  public partial class AdminCleanupForm : EVLAFENForm
  {
    #region Property Backers and Attributes
    
    private string _table;
    private string _field;
    private List<Guid> _uids;

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor.
    /// </summary>
    public AdminCleanupForm()
    {
      InitializeComponent();                  
    }

    #endregion

    #region Public Methods

    public DialogResult Open(string resultCode, string senderCaption, List<Guid> uids)
    {
      // _uids is the list of records picked in the report, and it is passed to the server
      // unchanged.
      _uids = uids;
      //Initialize table and field names based on what report the form was opened from.
      SetTableAndField(resultCode, senderCaption);
      //Fill the lookup for the field we are going to affect.
      PopulateDropDown();
      //Build the title for the window.
      BuildTitle(senderCaption);
      
      // ShowDialog(false) is an overload from the base form; the return value tells the caller
      // whether the change was applied (OK) or cancelled.
      return ShowDialog(false);
    }

    #endregion

    #region Private Methods

    private void BuildTitle(string caption)
    {
      Text = caption;
    }

    private void PopulateDropDown()
    {
      // Active, Comments, Close (Status) and Date (DueDate) modes take no value from the lookup.
      // The lookup is disabled, which also makes the OK check skip the "select a value" prompt.
      if (_field == "Active" || _field.Contains("Comment") || _field == "Status" || _field == "DueDate")
      {
        lookUpEdit.Enabled = false;
      }
      itemBindingSource.DataSource = GetItems(_field);
    }

    /// <summary>
    /// Gets items for the lookup we are going to use.
    /// </summary>
    /// <param name="field">The field name, indicates what we need data for.</param>
    /// <returns>List of items for the lookup.</returns>
    private List<Item> GetItems(string field)
    {
      List<Item> allItems = new List<Item>();
      // Uses Contains so that both "TagUID" and "removeTagUID" reach this branch. Tags are
      // filtered by where they may be shown. For a _table other than the three tag tables the list
      // stays empty.
      if (field.Contains("TagUID"))
      {
        //Get all tags.
        var allTags = ProxyManager.ThinDataServiceProxy.GetTagsView(true);
        //Filter based on the location of tag.
        if (_table == "PolicyTags")
        {
          allItems.AddRange(allTags.Where(t => t.ShowInPolicies).Select(i => new Item(i.DisplayName, i.UID)));
        }
        else if (_table == "EntityTags")
        {
          allItems.AddRange(allTags.Where(t => t.ShowInCustomers).Select(i => new Item(i.DisplayName, i.UID)));
        }
        else if (_table == "NoteTags")
        {
          allItems.AddRange(allTags.Where(t => t.ShowInNotes).Select(i => new Item(i.DisplayName, i.UID)));
        }
      }
      else if (field == "AgencyUID")
      {
        var allItems1 = ProxyManager.ThinDataServiceProxy.GetAgencies(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }
      else if (field == "CSRUID")
      {
        var allItems1 = ProxyManager.ThinDataServiceProxy.GetCSRs(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }
      else if (field == "ProducerUID")
      {
        var allItems1 = ProxyManager.ThinDataServiceProxy.GetProducers(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }
      else if (field == "PolicyLineUID")
      {
        var allItems1 = ProxyManager.ThinDataServiceProxy.GetPolicyLines(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }
      else if (field == "WritingCompanyUID")
      {
        var allItems1 = DatasourceMethods.GetWritingCompanies(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }

      else if (field.Contains("UserUID"))
      {
        var allItems1 = DatasourceMethods.GetUsers(true);
        allItems.AddRange(allItems1.Select(i => new Item(i.DisplayName, i.UID)));
      }

      // An unmatched field, such as Status, DueDate, Active or Comments, returns an empty list, so
      // the lookup has nothing to offer.
      return allItems;
    }

    /// <summary>
    /// Initializes the table and field names for the cleanup.
    /// </summary>
    /// <param name="code">The result code for the sender.</param>
    /// <param name="senderCaption">The caption of the sender grid, used if result code alone is not enough.</param>
    private void SetTableAndField(string code, string senderCaption)
    {
      // Branch order matters because captions are matched by substring. A caption containing both
      // "Tag" and "Agency" is treated as a tag change. "active" is lower case, so a caption with
      // only "Active" does not match it. A caption that matches nothing leaves _table and _field
      // null, and PopulateDropDown then throws on _field.
      if (senderCaption.Contains("Tag"))
      {
        switch (code)
        {
          case "POLRR":
            _table = "PolicyTags";
            break;
          case "TSKRR":
            _table = "NoteTags";
            break;
          default:
            _table = "EntityTags";
            break;
        }
        // The tag action comes from the caption, compared case-insensitively. Any caption
        // containing "remove" gives "removeTagUID", and every other caption gives "TagUID". Both
        // values contain "TagUID", so GetItems loads the same tag list for adding and removing.
        _field = !senderCaption.ToLower().Contains("remove") ? "TagUID" : "removeTagUID";
      }
      else if (senderCaption.Contains("Agency"))
      {
        // The CUSRR and CSPRR result codes affect customer-level tables; every other code falls
        // back to Policies.
        _table = code == "CUSRR" || code == "CSPRR" ? "Entities" : "Policies";
        _field = "AgencyUID";
      }
      else if (senderCaption.Contains("CSR"))
      {
        _table = code == "CUSRR" || code == "CSPRR" ? "Customers" : "Policies";
        _field = "CSRUID";
      }
      else if (senderCaption.Contains("Producer"))
      {
        _table = code == "CUSRR" || code == "CSPRR" ? "Customers" : "Policies";
        _field = "ProducerUID";
      }
      else if (senderCaption.Contains("active"))
      {
        _table = code == "CUSRR" || code == "CSPRR" ? "Entities" : "Policies";
        _field = "Active";
      }
      else if (senderCaption.Contains("LOB"))
      {
        _table = "Policies";
        _field = "PolicyLineUID";
      }
      else if (senderCaption.Contains("Writing"))
      {
        _table = "Policies";
        _field = "WritingCompanyUID";
      }
      else if (senderCaption.Contains("Close"))
      {
        _table = "Tasks";
        _field = "Status";
      }
      else if (senderCaption.Contains("Date"))
      {
        _table = "Tasks";
        _field = "DueDate";
        // The date picker is hidden in the designer and shown only for due date changes.
        dateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
      else if (senderCaption.Contains("User"))
      {
        _table = "TaskResources";
        // The check for "Add" is case-sensitive, so any User caption without "Add" becomes a
        // removal.
        _field = senderCaption.Contains("Add") ? "UserUID" : "RemoveUserUID";
      }
      else if (senderCaption.Contains("Comments"))
      {
        _table = "Entities";
        _field = "Comments";
      }
    }

    /// <summary>
    /// Performs confirmation message, depending on what the user is doing.
    /// </summary>
    /// <returns>True if yes, false if no.</returns>
    private bool PerformConfirmation()
    {
      //Initially making message empty.
      string msg = string.Empty;
      // _field is checked in the same order as in GetItems, so that each mode gets its own
      // message.
      if (_field.Contains("TagUID"))//If we are adding or removing tags.
      {
        //Tags are added or removed depending on the lookup action selected.
        if (!_field.ToLower().Contains("remove"))
        {
          msg = string.Format("Are you sure you want to add tag {0} to the selected {1}?", lookUpEdit.Text, _table);
        }
        else
        {
          msg = string.Format("Are you sure you want to remove tag {0} from the selected {1}?", lookUpEdit.Text, _table);
        }
      }
      else if (_field == "AgencyUID")
      {
        msg = string.Format("Are you sure you want to change the selected {0}' agency to {1}?", _table, lookUpEdit.Text);
      }
      else if (_field == "CSRUID")
      {
        msg = string.Format("Are you sure you want to change the selected {0}' CSR to {1}?", _table, lookUpEdit.Text);
      }
      else if (_field == "ProducerUID")
      {
        msg = string.Format("Are you sure you want to add the producer {0} agency to the selected {1}?", lookUpEdit.Text, _table);
      }
      else if (_field == "PolicyLineUID")
      {
        msg = string.Format("Are you sure you want to change the selected Policies' LOB to {0}?", lookUpEdit.Text);
      }
      else if (_field == "WritingCompanyUID")
      {
        msg = string.Format("Are you sure you want to change the selected Policies' Writing Company to {0}?", lookUpEdit.Text);
      }
      else if (_field == "Status")
      {
        msg = string.Format("Are you sure you want to close the selected Tasks?");
      }
      else if (_field == "DueDate")
      {
        msg = string.Format("Are you sure you want to change the selected Tasks' Due Date to {0}?", dateCustomDateEdit.DateTime.Date);
      }
      else if (_field == "UserUID")
      {
        msg = string.Format("Are you sure you want to add {0} to the selected Tasks?", lookUpEdit.Text);
      }
      else if (_field == "RemoveUserUID")
      {
        msg = string.Format("Are you sure you want to remove {0} from the selected Tasks?", lookUpEdit.Text);
      }
      else if (_field.Contains("Comment"))
      {
        msg = string.Format("Are you sure you want to remove the comments from all of these?");
      }
      else
      {
        // Fallback branch: any field not matched above is described as deactivation, which is the
        // case for "Active".
        msg = string.Format("Are you sure you want to make the selected {0} inactive?", _table);
      }
      
      return MessageBox.Show(msg, "Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes;
    }

    /// <summary>
    /// Performs the change.
    /// </summary>
    private void PerformChange()
    {
      // Comment, Active and Close modes disable the lookup, so the server gets false as the value
      // instead of a lookup value. DueDate mode sends the date picked in dateCustomDateEdit.
      object value = _field == "DueDate" ? (object)dateCustomDateEdit.DateTime.Date : (lookUpEdit.Enabled ? lookUpEdit.EditValue : false);
      ProxyManager.ReportingServiceProxy.PerformMaintenanceCleanup(SystemGlobals.User.UID, _table, _field, _uids, value);
    }
   
    #endregion

    #region Events

    private void okCancelControl1_OkClick(object sender, EventArgs e)
    {
      // EditValue holds the Item's Value member, which is null until the user picks an entry.
      // Disabled lookups skip this check.
      if (lookUpEdit.Enabled && lookUpEdit.EditValue == null)
      {
        MessageBox.Show("Please select a value before proceeding.");
        return;
      }

      // The change is sent only after the user answers Yes. Answering No keeps the dialog open so
      // the user can pick again.
      if (PerformConfirmation())
      {
        PerformChange();
        // Set only after PerformChange returns. If the server call throws, the dialog is not
        // closed with OK.
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void okCancelControl1_CancelClick(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    #endregion

  }
}
