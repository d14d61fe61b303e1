/*
 * Shows a flat list of FileFolder records from the thin data service as a tree, nesting each
 * record under its parent by UID and ParentUID. The user can add documents and attachments to the
 * focused folder or, in edit mode, add, delete, rename and move folders and save the whole list
 * back. One tree serves two modes: SelectMode uses foldersContextMenu and accepts file drops on
 * folders of type "F", while EditMode turns on node dragging, cell editing, the bottom toolbar and
 * editContextMenu. Focus changes wait 250 ms on delayTimer before FocusedNodeChanged is raised,
 * and _sendFocusedNodeChanged mutes that event while editing. Save and Cancel reload the list from
 * the service and return to SelectMode, and both merge commands need a successful Save first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Common.Constants;
using CustomControls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using Entities;
using SoldeLin.FileCenter.Classes;
using SoldeLin.FileCenter.Forms;
using Proxies;
using SystemShared;
using IMSGlyphs;
using Methods = SoldeLin.FileCenter.Classes.Methods;


namespace SoldeLin.FileCenter.Controls
{
  public class FileFolderControl : DevExpress.XtraEditors.XtraUserControl
  {
    #region Properties
    /// <summary>
    /// Folder-set key passed to the service by RefreshFolders, NewCabinet and NewFolder.
    /// </summary>
    public string EntityType { get; set; }
    /// <summary>
    /// Write-only and forwarded straight to the dialog used by the New File Attachment menu item.
    /// </summary>
    public string OpenDialogFilter { set { openFileDialog.Filter = value; } }
    #endregion

    #region Events
    public event EventHandler FocusedNodeChanged;
    public event EventHandler Editing;
    public event EventHandler Saved;
    public event EventHandler ValidNodeSelected;
    public event EventHandler NodeSelectionComplete;

    /// <summary>
    /// The sender is passed through unchanged, and every caller in this class passes the control
    /// itself.
    /// </summary>
    protected virtual void OnValidNodeSelected(object sender, EventArgs e)
    {
      if (ValidNodeSelected != null)
      {
        ValidNodeSelected.Invoke(sender, e);
      }
    }

    public event EventHandler EnterKeyPressed;

    protected virtual void OnEnterKeyPressed(object sender, EventArgs e)
    {
      if (EnterKeyPressed != null)
      {
        EnterKeyPressed.Invoke(sender, e);
      }
    }
    #endregion

    /// <summary>
    /// Finishes in SelectMode, so a new control starts with notifications on and the non-edit
    /// context menu. The timer interval sets how long focus must rest on a node before listeners
    /// hear about it.
    /// </summary>
    public FileFolderControl()
    {
      InitializeComponent();
      delayTimer.Interval = 250;
      delayTimer.Enabled = false;
      SelectMode();
      SetupGlyphs();
    }

    /// <summary>
    /// When false, ThrowFocusNodeChangedEvent skips FocusedNodeChanged and BeforeFocusNode refuses
    /// root nodes outside edit mode. EditMode clears it, and SelectMode and every file drop set it
    /// again.
    /// </summary>
    private bool _sendFocusedNodeChanged = true;

    private void SetupGlyphs()
    {
      newSubItem.ImageOptions.Image = GlyphManager.New;
      deleteButtonItem.ImageOptions.Image = GlyphManager.Delete;
      saveButtonItem.ImageOptions.Image = GlyphManager.Save;
      cancelButtonItem.ImageOptions.Image = GlyphManager.Cancel;
    }

    #region Properties
    public Guid EntityUID { get; set; }
    public bool InEditMode { get { return _inEditMode; } }
    /// <summary>
    /// The getter returns null until a List&lt;FileFolder&gt; has been assigned, because the
    /// designer binds the source to typeof(FileFolder). The setter starts delayTimer, so about 250
    /// ms after each load FocusedNodeChanged fires for whatever node the tree focused. That
    /// includes every RefreshFolders call.
    /// </summary>
    public List<FileFolder> DataSource
    {
      get { return fileFoldersSource.DataSource as List<FileFolder>; }
      set
      {
        fileFoldersSource.DataSource = value;
        if (!this.IsDesignerHosted())
        {
          delayTimer.Start();
        }
      }
    }
    #endregion Properties
    #region Public Methods
    /// <summary>
    /// Only clears the menu, and a later EditMode or SelectMode call assigns one again.
    /// </summary>
    public void SetInDropDownMode()
    {
      this.treeList1.ContextMenuStrip = null;
    }

    /// <summary>
    /// Callback given to FormManager after a document, attachment or batch is added. It tells
    /// listeners to reload the focused folder without raising NodeSelectionComplete.
    /// </summary>
    private void RefreshAfterAddDoc(object value = null)
    {
      ThrowFocusNodeChangedEvent(false);
    }

    /// <summary>
    /// FindNodeByKeyID works because KeyFieldName is "UID". The event is raised at once rather than
    /// through delayTimer.
    /// </summary>
    public void SetFocusedFolderByUID(Guid uid)
    {
      TreeListNode nodeToFind = treeList1.FindNodeByKeyID(uid);
      treeList1.SetFocusedNode(nodeToFind);
      ThrowFocusNodeChangedEvent(false);
    }

    /// <summary>
    /// Returns null when no folder has the UID.
    /// </summary>
    public string GetFolderNameByUID(Guid uid) =>
          DataSource.Where(f => f.UID == uid).Select(f => f.DisplayName).FirstOrDefault();

    public FileFolder Selected() => fileFoldersSource.Current as FileFolder;

    /// <summary>
    /// Needs a current folder, because Selected returns null when the binding source's Current is
    /// not a FileFolder.
    /// </summary>
    public Guid SelectedUID() => Selected().UID;

    public void SetNodeChangedEventStatus(bool isActive) => _sendFocusedNodeChanged = isActive;

    /// <summary>
    /// Runs on each focus change. Enablement follows the focused folder's AllowFiles and
    /// AllowChildren flags, while visibility follows the user's file-center rights. Nothing changes
    /// when no folder is current.
    /// </summary>
    private void SetPopupAccessibility()
    {
      FileFolder current = fileFoldersSource.Current as FileFolder;
      if (current != null)
      {
        addFilesToolStripMenuItem.Enabled = current.AllowFiles;
        scanToolStripMenuItem.Enabled = current.AllowFiles;
        addFolderToolStripMenuItem.Enabled = current.AllowChildren;
        newFolderButtonItem.Enabled = current.AllowChildren;
        deleteButtonItem.Enabled = current.AllowChildren;
        deleteToolStripMenuItem.Enabled = current.AllowChildren;

        var profile = SystemGlobals.User.Profile;
        modifyFoldersToolStripMenuItem.Visible = (profile.HasFileCenterRights && profile.FileCenterRights.AllowFolderSetup);
        toolStripSeparator2.Visible = modifyFoldersToolStripMenuItem.Visible;
        scanToolStripMenuItem.Visible = (profile.HasFileCenterRights && profile.FileCenterRights.AllowNewDocument);
        addFilesToolStripMenuItem.Visible = (profile.HasFileCenterRights && profile.FileCenterRights.AllowNewAttachment);

        UpdateMergeOptions();
      }
    }

    #endregion
    #region Private Methods
    /// <summary>
    /// MousePosition is in screen coordinates, so it is converted to tree coordinates before the
    /// hit test. The result is null over empty space.
    /// </summary>
    private TreeListNode GetNodeByPosition(TreeList tree, bool focusNode)
    {
      if (tree == null) { return null; }

      var pos = tree.PointToClient(MousePosition);
      var hitinfo = tree.CalcHitInfo(pos);
      var targetNode = hitinfo.Node;
      if (focusNode && targetNode != null)
        tree.SetFocusedNode(targetNode);
      return targetNode;
    }

    /// <summary>
    /// Splits the paths with Methods.SeperateFileTypes. All documents go in one NewDocument call,
    /// but each attachment gets its own NewAttachment call. SelectedUID is read at each call, so
    /// the drop target must already be focused, as treeList1_DragDrop does. An empty list does
    /// nothing, and the timer is not restarted.
    /// </summary>
    private void AddFiles(List<string> files)
    {
      List<string> documents = new List<string>();
      List<string> attachments = new List<string>();

      bool fileAccessError = false;
      if (files.Count > 0)
      {
        Methods.SeperateFileTypes(files, ref attachments, ref documents);
        if (documents.Any())
        {
          FormManager.NewDocument(this.EntityUID, this.SelectedUID(), documents.ToArray(), RefreshAfterAddDoc);
        }

        foreach (var file in attachments)
        {
          // Once one file fails, the || stops IsValidAttachment from running on the rest. One
          // warning covers the whole batch, and every attachment is still passed on below.
          fileAccessError = fileAccessError || !Methods.IsValidAttachment(file);
        }

        if (fileAccessError)
          MessageBox.Show(Properties.Resources.FilePermissionWarning, Properties.Resources.FilePermissionWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        foreach (var file in attachments)
        {
          FormManager.NewAttachment(this.EntityUID, this.SelectedUID(), file, RefreshAfterAddDoc, true);
        }
        delayTimer.Start();
      }
    }

    private bool _inEditMode = false;

    /// <summary>
    /// Editing is raised before _inEditMode is set, so handlers still read InEditMode as false.
    /// </summary>
    public void EditMode()
    {
      ThrowEditingEvent();
      _inEditMode = true;
      this.treeList1.OptionsBehavior.DragNodes = true;
      this.treeList1.AllowDrop = true;
      this.treeList1.ContextMenuStrip = editContextMenu;
      this.displayNameTreeListColumn.OptionsColumn.AllowEdit = true;
      SetTreeColor(Color.Blue, Color.GhostWhite);
      toolBar.Visible = true;
      // Mutes FocusedNodeChanged so moving around while editing does not make listeners reload
      // folder contents.
      SetNodeChangedEventStatus(false);
    }

    /// <summary>
    /// Drops stay allowed, because file drops in this mode are filtered per node in
    /// treeList1_DragOver.
    /// </summary>
    public void SelectMode()
    {
      _inEditMode = false;
      this.treeList1.OptionsBehavior.DragNodes = false;
      this.treeList1.AllowDrop = true;
      this.treeList1.ContextMenuStrip = foldersContextMenu;
      this.displayNameTreeListColumn.OptionsColumn.AllowEdit = false;
      SetTreeColor(Color.Black, Color.White);
      toolBar.Visible = false;
      SetNodeChangedEventStatus(true);
    }

    private void SetTreeColor(Color textColor, Color backgroundColor)
    {
      this.treeList1.Appearance.Row.ForeColor = textColor;
      this.treeList1.Appearance.FocusedCell.ForeColor = textColor;
      this.treeList1.Appearance.Empty.BackColor = backgroundColor;
      this.treeList1.Appearance.Row.BackColor = backgroundColor;
      this.treeList1.Appearance.FocusedCell.BackColor = backgroundColor;
    }

    private bool _saveFailed = false;

    /// <summary>
    /// Validate commits a pending cell edit in the tree before the list is sent. On success the
    /// list is reloaded, the mode is left and Saved is raised. On an exception none of that
    /// happens: the control stays in edit mode and _saveFailed tells the merge handlers to stop.
    /// </summary>
    public void Save()
    {
      _saveFailed = false;
      this.Validate();
      try
      {
        ProxyManager.ThinDataServiceProxy.SaveFileFolders(DataSource);
        RefreshFolders();
        SelectMode();
        ThrowSavedEvent();
      }
      catch (Exception ex)
      {
        _saveFailed = true;
        SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex);
      }
    }

    /// <summary>
    /// Throws away unsaved changes by reloading from the service. Saved is raised here too, so
    /// listeners see the same signal for both outcomes.
    /// </summary>
    public void Cancel()
    {
      RefreshFolders();
      SelectMode();
      ThrowSavedEvent();
    }

    /// <summary>
    /// Nodes are cleared before the new list is bound, and the DataSource setter then schedules
    /// FocusedNodeChanged.
    /// </summary>
    public void RefreshFolders()
    {
      this.treeList1.ClearNodes();
      DataSource = Proxies.ProxyManager.ThinDataServiceProxy.GetFileFolders(EntityType);
    }

    public void NewCabinet()
    {
      // The new record is added to the binding source. With AutoFocusNewNode on, the tree moves
      // focus to the new node.
      FileFolder fileCabinet = ProxyManager.ThinDataServiceProxy.NewFileCabinet(this.EntityType);
      fileFoldersSource.Add(fileCabinet);
    }


    /// <summary>
    /// The new folder's user list depends on the parent's FolderType. Under "C" every user from
    /// GetUsers(true) gets an entry. Under "F" each UserUID of the parent's UserFolders is copied.
    /// Under any other type the list is left as the service returned it. Nothing happens without a
    /// current folder.
    /// </summary>
    public void NewFolder()
    {
      //new folder gets new UserFolders based off of parent
      FileFolder current = fileFoldersSource.Current as FileFolder;
      if (current != null)
      {
        FileFolder newFolder = ProxyManager.ThinDataServiceProxy.NewFileFolder(current.UID, this.EntityType);
        if (current.FolderType == "C")
        {
          var users = ProxyManager.ThinDataServiceProxy.GetUsers(true);
          foreach (UsersView user in users)
          {
            newFolder.UserFolders.Add(new UserFolder
              {
                FolderUID = newFolder.UID,
                UserUID = user.UID
              });
          }
        }
        else if (current.FolderType == "F")
        {
          foreach (var userFolder in current.UserFolders)
          {
            newFolder.UserFolders.Add(new UserFolder
            {
              FolderUID = newFolder.UID,
              UserUID = userFolder.UserUID
            });
          }
        }
        fileFoldersSource.Add(newFolder);
      }
    }

    #endregion
    #region Event Handler Methods
    /// <summary>
    /// Only Windows file drops get an effect here. Dragging nodes inside the tree is judged in
    /// treeList1_DragOver.
    /// </summary>
    private void treeList1_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
      {
        e.Effect = DragDropEffects.All;
      }
    }

    /// <summary>
    /// Focusing the node under the cursor first makes SelectedUID inside AddFiles the drop target.
    /// Notifications are switched back on after any drop, file or not.
    /// </summary>
    private void treeList1_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
      {
        //Assigns the treelist to sender object
        TreeList tree = sender as TreeList;
        //Assigns the filenames to an array of strings
        var files = (e.Data.GetData(DataFormats.FileDrop) as string[]).ToList();
        //Focuses the node under the mouse
        var targetNode = this.GetNodeByPosition(tree, true);
        AddFiles(files);
      }
      SetNodeChangedEventStatus(true);
    }

    /// <summary>
    /// Restarting the timer debounces focus changes. Three arrow-key presses 100 ms apart give one
    /// Tick 250 ms after the last press, so only one FocusedNodeChanged goes out.
    /// </summary>
    private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      SetPopupAccessibility();
      delayTimer.Stop();
      delayTimer.Start();
    }

    private void delayTimer_Tick(object sender, EventArgs e)
    {
      delayTimer.Stop();
      ThrowFocusNodeChangedEvent(false);
    }

    /// <summary>
    /// True only for a current folder whose FolderType is "F". Drops in select mode,
    /// ValidNodeSelected and the all-subfolders merge all rely on it.
    /// </summary>
    public bool ValidNode()
    {
      var node = Selected();
      return node != null && node.FolderType == "F";
    }

    /// <summary>
    /// ValidNodeSelected and NodeSelectionComplete are not muted by _sendFocusedNodeChanged. Only
    /// FocusedNodeChanged is, and it also needs a loaded list with at least one root node.
    /// </summary>
    private void ThrowFocusNodeChangedEvent(bool throwSelectionEvent = false)
    {
      // If an item was selected
      if (FocusedNodeChanged != null && //nothing to throw required
          DataSource != null && //nothing to throw required
          treeList1.Nodes.Count > 0 && //nothing selected so nothing to throw required
          _sendFocusedNodeChanged == true)
        FocusedNodeChanged(this, new EventArgs());

      if (ValidNode())
      {
        OnValidNodeSelected(this, EventArgs.Empty);
      }
      if (throwSelectionEvent && NodeSelectionComplete != null)
      {
        NodeSelectionComplete(this, EventArgs.Empty);
      }
    }

    private void ThrowEditingEvent()
    {
      if (Editing != null)
        Editing(this, new EventArgs());

    }

    private void ThrowSavedEvent()
    {
      if (Saved != null)
        Saved(this, new EventArgs());

    }

    /// <summary>
    /// Hovering focuses the node under the cursor, so ValidNode checks the hovered folder. In edit
    /// mode file drops are always refused. EditMode sets DragNodes to true there, so the target's
    /// AllowChildren flag decides whether a dragged node may land on it. Only a stored false blocks
    /// a drop.
    /// </summary>
    private void treeList1_DragOver(object sender, DragEventArgs e)
    {
      TreeList tree = sender as TreeList;

      var targetNode = GetNodeByPosition(tree, true);

      if (!_inEditMode)
      {
        if (targetNode != null && ValidNode())
          e.Effect = DragDropEffects.All;
        else
          e.Effect = DragDropEffects.None;
      }
      else
      {
        if (targetNode == null ||
            (_inEditMode && e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) ||
            (!this.treeList1.OptionsBehavior.DragNodes && targetNode.GetValue(allowFileTreeListColumn.AbsoluteIndex).Equals(false)) ||
            (this.treeList1.OptionsBehavior.DragNodes && targetNode.GetValue(allowChildrenTreeListColumn.AbsoluteIndex).Equals(false)))
          e.Effect = DragDropEffects.None;
        else
          e.Effect = DragDropEffects.All;
      }
    }

    /// <summary>
    /// Adds the single chosen file to the focused folder, passing false where AddFiles passes true
    /// for the last argument.
    /// </summary>
    private void testToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        FormManager.NewAttachment(EntityUID, SelectedUID(), openFileDialog.FileName, RefreshAfterAddDoc, false);
      }
    }

    /// <summary>
    /// Right-clicking focuses the node under the cursor, so the context menu and its enabled items,
    /// set through SetPopupAccessibility, apply to that node.
    /// </summary>
    private void treeList1_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        TreeList tree = sender as TreeList;
        var targetNode = this.GetNodeByPosition(tree, true);
      }
    }

    private void saveToolStripMenuItem_Click_1(object sender, EventArgs e)
    {
      // This item is hidden when not in edit mode, so no need to check
      Save();
    }

    private void modifyFoldersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      EditMode();
    }

    private void cancelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Cancel();
    }

    /// <summary>
    /// Only a value equal to boxed false blocks the drag. A null AllowRelocate still lets the node
    /// move.
    /// </summary>
    private void treeList1_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
    {
      if (e.Node.GetValue(allowRelocateTreeListColumn.AbsoluteIndex).Equals(false))
      {
        e.CanDrag = false;
      }
    }

    private void addCabinetToolStripMenuItem_Click(object sender, EventArgs e)
    {
      NewCabinet();
    }

    private void addFolderToolStripMenuItem_Click(object sender, EventArgs e)
    {
      NewFolder();
    }


    private void scanToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FormManager.NewBatch(EntityUID, SelectedUID(), RefreshAfterAddDoc, false);
    }

    private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      NewCabinet();
    }

    private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      NewFolder();
    }

    private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // This item is hidden when not in edit mode, so no need to check
      Save();
    }

    private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      //Cancels actions and refreshes from database
      Cancel();
    }

    private void deleteButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      DeleteSelected();
    }

    /// <summary>
    /// Folders of type "U" or "T" are never deleted. Others are only marked and hidden, so the
    /// deletion reaches the service on the next Save and is undone by Cancel.
    /// </summary>
    private void DeleteSelected()
    {
      if (Selected().FolderType != "U" && Selected().FolderType != "T" )
      {
        Selected().MarkAsDeleted();
        this.treeList1.FocusedNode.Visible = false;
      }
    }

    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DeleteSelected();
    }

    /// <summary>
    /// Raised on key release, with the control as sender rather than the tree.
    /// </summary>
    private void treeList1_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        OnEnterKeyPressed(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// The image list stores each icon's focused variant four slots later. A focused node showing
    /// index 3 ("Folder Open.png") draws index 7 ("Folder Open_Blue_24.png").
    /// </summary>
    private void treeList1_GetSelectImage(object sender, GetSelectImageEventArgs e)
    {
      if (e.FocusedNode)
      {
        e.NodeImageIndex += 4;
      }
    }

    /// <summary>
    /// Shares DeleteSelected's "U"/"T" exclusion. The form edits the selected FileFolder directly,
    /// and the change is sent with the next Save.
    /// </summary>
    private void setUserRightsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (Selected().FolderType != "U" && Selected().FolderType != "T")
      {
        using (FolderUserRightsForm form = new FolderUserRightsForm(Selected()))
        {
          form.ShowDialog(throwSavingEvent: false);
        }
      }
    }

    /// <summary>
    /// With notifications muted outside edit mode, root nodes cannot take focus, so only nodes that
    /// have a parent can be picked.
    /// </summary>
    private void treeList1_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
    {
      if ((e.Node.ParentNode == null && !_sendFocusedNodeChanged && !_inEditMode))
      {
        e.CanFocus = false;
      }
    }

    /// <summary>
    /// The event args are cast to MouseEventArgs to find the clicked node. Double-clicking a node
    /// with a parent raises NodeSelectionComplete as well as the other focus events.
    /// Double-clicking a root node or empty space raises nothing.
    /// </summary>
    private void treeList1_DoubleClick(object sender, EventArgs e)
    {
      TreeListHitInfo info = this.treeList1.CalcHitInfo(((MouseEventArgs)e).Location);
      if (info.Node != null)
      {
        //Not a "Cabinet" node
        if (info.Node.ParentNode != null)
        {
          ThrowFocusNodeChangedEvent(true);
        }
      }
    }

    private void mergeAllSubfoldersToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The UID is read before Save because Save reloads the list and the focused folder may change.
    /// If the save fails, the merge is not sent.
    /// </summary>
    private void allSubFoldersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Merging subfolders will apply all changes and move all files to the parent folder. Do you wish to continue?", "Merge Confirmation",
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        var id = SelectedUID();
        Save();
        if (_saveFailed)
          return;
        ProxyManager.ThinDataServiceProxy.MergeSubFolders(id);
        RefreshFolders();
      }
    }

    /// <summary>
    /// Both UIDs are taken before Save reloads the list. The merge is skipped when the save fails.
    /// </summary>
    private void inToParentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Merging the subfolder will apply all changes and move all files to the parent folder. Do you wish to continue?", "Merge Confirmation",
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        var id = SelectedUID();
        var parentId = Selected().ParentUID;
        Save();
        if (_saveFailed)
          return;
        ProxyManager.ThinDataServiceProxy.MergeFolders(id, parentId);
        RefreshFolders();
      }
    }

    /// <summary>
    /// Into-parent needs the parent to be in the list with type "F". All-subfolders needs the
    /// current folder to be type "F" with at least one child in the list.
    /// </summary>
    private void UpdateMergeOptions()
    {
      inToParentToolStripMenuItem.Enabled = (fileFoldersSource.DataSource as List<FileFolder>).Any(f => f.UID == Selected().ParentUID && f.FolderType == "F");
      allSubFoldersToolStripMenuItem.Enabled = ValidNode() && (fileFoldersSource.DataSource as List<FileFolder>).Any(f => f.ParentUID == Selected().UID);
    }

    /// <summary>
    /// Each designer component is disposed inside one try block, and any exception there is
    /// swallowed so the rest of the disposal still runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        {
          openFileDialog.Dispose();
          delayTimer.Dispose();
          treeList1.Dispose();
          displayNameTreeListColumn.Dispose();
          repositoryItemTextEdit1.Dispose();
          allowFileTreeListColumn.Dispose();
          allowChildrenTreeListColumn.Dispose();
          allowRelocateTreeListColumn.Dispose();
          foldersContextMenu.Dispose();
          scanToolStripMenuItem.Dispose();
          addFilesToolStripMenuItem.Dispose();
          toolStripSeparator2.Dispose();
          modifyFoldersToolStripMenuItem.Dispose();
          fileFoldersSource.Dispose();
          folderImageList.Dispose();
          editContextMenu.Dispose();
          addCabinetToolStripMenuItem.Dispose();
          addFolderToolStripMenuItem.Dispose();
          deleteToolStripMenuItem.Dispose();
          toolStripSeparator1.Dispose();
          setUserRightsToolStripMenuItem.Dispose();
          toolStripMenuItem1.Dispose();
          saveToolStripMenuItem.Dispose();
          cancelToolStripMenuItem.Dispose();
          toolStripMenuItem2.Dispose();
          mergeAllSubfoldersToolStripMenuItem.Dispose();
          allSubFoldersToolStripMenuItem.Dispose();
          inToParentToolStripMenuItem.Dispose();
          barManager.Dispose();
          toolBar.Dispose();
          newSubItem.Dispose();
          newCabinetButtonItem.Dispose();
          newFolderButtonItem.Dispose();
          deleteButtonItem.Dispose();
          saveButtonItem.Dispose();
          cancelButtonItem.Dispose();
          barDockControlTop.Dispose();
          barDockControlBottom.Dispose();
          barDockControlLeft.Dispose();
          barDockControlRight.Dispose();
        }
      }
      catch (Exception)
      {

      }
      barManager.Dispose();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Designer setup. KeyFieldName "UID" and ParentFieldName "ParentUID" build the hierarchy from
    /// the flat bound list. The three Allow columns are never made visible; they exist so handlers
    /// can read the flags through GetValue. SelectImageList supplies the icons that
    /// treeList1_GetSelectImage offsets.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileFolderControl));
      this.treeList1 = new DevExpress.XtraTreeList.TreeList();
      this.displayNameTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.allowFileTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.allowChildrenTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.allowRelocateTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.foldersContextMenu = new System.Windows.Forms.ContextMenuStrip();
      this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.modifyFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.fileFoldersSource = new System.Windows.Forms.BindingSource();
      this.folderImageList = new System.Windows.Forms.ImageList();
      this.delayTimer = new System.Windows.Forms.Timer();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.editContextMenu = new System.Windows.Forms.ContextMenuStrip();
      this.addCabinetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.setUserRightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.mergeAllSubfoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.allSubFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.inToParentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.barManager = new DevExpress.XtraBars.BarManager();
      this.toolBar = new DevExpress.XtraBars.Bar();
      this.newSubItem = new DevExpress.XtraBars.BarSubItem();
      this.newCabinetButtonItem = new DevExpress.XtraBars.BarButtonItem();
      this.newFolderButtonItem = new DevExpress.XtraBars.BarButtonItem();
      this.deleteButtonItem = new DevExpress.XtraBars.BarButtonItem();
      this.saveButtonItem = new DevExpress.XtraBars.BarButtonItem();
      this.cancelButtonItem = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      this.foldersContextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fileFoldersSource)).BeginInit();
      this.editContextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.SuspendLayout();
      // 
      // treeList1
      // 
      this.treeList1.AllowDrop = true;
      this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.displayNameTreeListColumn,
            this.allowFileTreeListColumn,
            this.allowChildrenTreeListColumn,
            this.allowRelocateTreeListColumn});
      this.treeList1.ContextMenuStrip = this.foldersContextMenu;
      this.treeList1.DataSource = this.fileFoldersSource;
      this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeList1.KeyFieldName = "UID";
      this.treeList1.Location = new System.Drawing.Point(0, 0);
      this.treeList1.Name = "treeList1";
      this.treeList1.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
      this.treeList1.OptionsNavigation.AutoFocusNewNode = true;
      this.treeList1.OptionsView.ShowColumns = false;
      this.treeList1.OptionsView.ShowHorzLines = false;
      this.treeList1.OptionsView.ShowIndicator = false;
      this.treeList1.OptionsView.ShowVertLines = false;
      this.treeList1.ParentFieldName = "ParentUID";
      this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
      this.treeList1.RowHeight = 30;
      this.treeList1.SelectImageList = this.folderImageList;
      this.treeList1.Size = new System.Drawing.Size(315, 472);
      this.treeList1.TabIndex = 0;
      this.treeList1.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeList1_GetSelectImage);
      this.treeList1.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList1_BeforeDragNode);
      this.treeList1.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeList1_BeforeFocusNode);
      this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
      this.treeList1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList1_DragDrop);
      this.treeList1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeList1_DragEnter);
      this.treeList1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList1_DragOver);
      this.treeList1.DoubleClick += new System.EventHandler(this.treeList1_DoubleClick);
      this.treeList1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList1_KeyUp);
      this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
      // 
      // displayNameTreeListColumn
      // 
      this.displayNameTreeListColumn.Caption = "treeListColumn1";
      this.displayNameTreeListColumn.ColumnEdit = this.repositoryItemTextEdit1;
      this.displayNameTreeListColumn.FieldName = "DisplayName";
      this.displayNameTreeListColumn.MinWidth = 65;
      this.displayNameTreeListColumn.Name = "displayNameTreeListColumn";
      this.displayNameTreeListColumn.OptionsColumn.AllowEdit = false;
      this.displayNameTreeListColumn.Visible = true;
      this.displayNameTreeListColumn.VisibleIndex = 0;
      this.displayNameTreeListColumn.Width = 93;
      // 
      // repositoryItemTextEdit1
      // 
      this.repositoryItemTextEdit1.AutoHeight = false;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
      this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
      // 
      // allowFileTreeListColumn
      // 
      this.allowFileTreeListColumn.Caption = "treeListColumn2";
      this.allowFileTreeListColumn.FieldName = "AllowFiles";
      this.allowFileTreeListColumn.Name = "allowFileTreeListColumn";
      this.allowFileTreeListColumn.OptionsColumn.AllowEdit = false;
      // 
      // allowChildrenTreeListColumn
      // 
      this.allowChildrenTreeListColumn.Caption = "treeListColumn1";
      this.allowChildrenTreeListColumn.FieldName = "AllowChildren";
      this.allowChildrenTreeListColumn.Name = "allowChildrenTreeListColumn";
      this.allowChildrenTreeListColumn.OptionsColumn.AllowEdit = false;
      // 
      // allowRelocateTreeListColumn
      // 
      this.allowRelocateTreeListColumn.Caption = "treeListColumn1";
      this.allowRelocateTreeListColumn.FieldName = "AllowRelocate";
      this.allowRelocateTreeListColumn.Name = "allowRelocateTreeListColumn";
      this.allowRelocateTreeListColumn.OptionsColumn.AllowEdit = false;
      // 
      // foldersContextMenu
      // 
      this.foldersContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanToolStripMenuItem,
            this.addFilesToolStripMenuItem,
            this.toolStripSeparator2,
            this.modifyFoldersToolStripMenuItem});
      this.foldersContextMenu.Name = "foldersContextMenu";
      this.foldersContextMenu.Size = new System.Drawing.Size(186, 76);
      // 
      // scanToolStripMenuItem
      // 
      this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
      this.scanToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.scanToolStripMenuItem.Text = "New Document";
      this.scanToolStripMenuItem.Click += new System.EventHandler(this.scanToolStripMenuItem_Click);
      // 
      // addFilesToolStripMenuItem
      // 
      this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
      this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.addFilesToolStripMenuItem.Text = "New File Attachment";
      this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
      // 
      // modifyFoldersToolStripMenuItem
      // 
      this.modifyFoldersToolStripMenuItem.Name = "modifyFoldersToolStripMenuItem";
      this.modifyFoldersToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.modifyFoldersToolStripMenuItem.Text = "Modify Folders";
      this.modifyFoldersToolStripMenuItem.Click += new System.EventHandler(this.modifyFoldersToolStripMenuItem_Click);
      // 
      // fileFoldersSource
      // 
      this.fileFoldersSource.DataSource = typeof(Entities.FileFolder);
      // 
      // folderImageList
      // 
      this.folderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("folderImageList.ImageStream")));
      this.folderImageList.TransparentColor = System.Drawing.Color.Magenta;
      this.folderImageList.Images.SetKeyName(0, "Warning Message_Gray_24.png");
      this.folderImageList.Images.SetKeyName(1, "Garbage.png");
      this.folderImageList.Images.SetKeyName(2, "Cupboard_Gray_24.png");
      this.folderImageList.Images.SetKeyName(3, "Folder Open.png");
      this.folderImageList.Images.SetKeyName(4, "Warning Message_Blue_24.png");
      this.folderImageList.Images.SetKeyName(5, "Garbage_Blue_24.png");
      this.folderImageList.Images.SetKeyName(6, "Cupboard_Blue_24.png");
      this.folderImageList.Images.SetKeyName(7, "Folder Open_Blue_24.png");
      // 
      // delayTimer
      // 
      this.delayTimer.Tick += new System.EventHandler(this.delayTimer_Tick);
      // 
      // editContextMenu
      // 
      this.editContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCabinetToolStripMenuItem,
            this.addFolderToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.setUserRightsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.saveToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.toolStripMenuItem2,
            this.mergeAllSubfoldersToolStripMenuItem});
      this.editContextMenu.Name = "editContextMenu";
      this.editContextMenu.Size = new System.Drawing.Size(153, 176);
      // 
      // addCabinetToolStripMenuItem
      // 
      this.addCabinetToolStripMenuItem.Name = "addCabinetToolStripMenuItem";
      this.addCabinetToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.addCabinetToolStripMenuItem.Text = "New Cabinet";
      this.addCabinetToolStripMenuItem.Click += new System.EventHandler(this.addCabinetToolStripMenuItem_Click);
      // 
      // addFolderToolStripMenuItem
      // 
      this.addFolderToolStripMenuItem.Name = "addFolderToolStripMenuItem";
      this.addFolderToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.addFolderToolStripMenuItem.Text = "New Folder";
      this.addFolderToolStripMenuItem.Click += new System.EventHandler(this.addFolderToolStripMenuItem_Click);
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.deleteToolStripMenuItem.Text = "Delete";
      this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
      // 
      // setUserRightsToolStripMenuItem
      // 
      this.setUserRightsToolStripMenuItem.Name = "setUserRightsToolStripMenuItem";
      this.setUserRightsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.setUserRightsToolStripMenuItem.Text = "Set User Rights";
      this.setUserRightsToolStripMenuItem.Click += new System.EventHandler(this.setUserRightsToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
      // 
      // saveToolStripMenuItem
      // 
      this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
      this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.saveToolStripMenuItem.Text = "Save";
      this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click_1);
      // 
      // cancelToolStripMenuItem
      // 
      this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
      this.cancelToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.cancelToolStripMenuItem.Text = "Cancel";
      this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
      // 
      // mergeAllSubfoldersToolStripMenuItem
      // 
      this.mergeAllSubfoldersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allSubFoldersToolStripMenuItem,
            this.inToParentToolStripMenuItem});
      this.mergeAllSubfoldersToolStripMenuItem.Name = "mergeAllSubfoldersToolStripMenuItem";
      this.mergeAllSubfoldersToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.mergeAllSubfoldersToolStripMenuItem.Text = "Merge";
      this.mergeAllSubfoldersToolStripMenuItem.Click += new System.EventHandler(this.mergeAllSubfoldersToolStripMenuItem_Click);
      // 
      // allSubFoldersToolStripMenuItem
      // 
      this.allSubFoldersToolStripMenuItem.Name = "allSubFoldersToolStripMenuItem";
      this.allSubFoldersToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.allSubFoldersToolStripMenuItem.Text = "All SubFolders";
      this.allSubFoldersToolStripMenuItem.Click += new System.EventHandler(this.allSubFoldersToolStripMenuItem_Click);
      // 
      // inToParentToolStripMenuItem
      // 
      this.inToParentToolStripMenuItem.Name = "inToParentToolStripMenuItem";
      this.inToParentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.inToParentToolStripMenuItem.Text = "In to Parent";
      this.inToParentToolStripMenuItem.Click += new System.EventHandler(this.inToParentToolStripMenuItem_Click);
      // 
      // barManager
      // 
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.newSubItem,
            this.newCabinetButtonItem,
            this.newFolderButtonItem,
            this.saveButtonItem,
            this.cancelButtonItem,
            this.deleteButtonItem});
      this.barManager.MaxItemId = 7;
      // 
      // toolBar
      // 
      this.toolBar.BarName = "Tools";
      this.toolBar.DockCol = 0;
      this.toolBar.DockRow = 0;
      this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
      this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelButtonItem)});
      this.toolBar.OptionsBar.AllowQuickCustomization = false;
      this.toolBar.OptionsBar.DrawDragBorder = false;
      this.toolBar.OptionsBar.UseWholeRow = true;
      this.toolBar.Text = "Tools";
      this.toolBar.Visible = false;
      // 
      // newSubItem
      // 
      this.newSubItem.Caption = "New";
      this.newSubItem.Id = 1;
      this.newSubItem.ImageOptions.ImageIndex = 0;
      this.newSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newCabinetButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.newFolderButtonItem)});
      this.newSubItem.Name = "newSubItem";
      this.newSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // newCabinetButtonItem
      // 
      this.newCabinetButtonItem.Caption = "Cabinet";
      this.newCabinetButtonItem.Id = 2;
      this.newCabinetButtonItem.Name = "newCabinetButtonItem";
      this.newCabinetButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
      // 
      // newFolderButtonItem
      // 
      this.newFolderButtonItem.Caption = "Folder";
      this.newFolderButtonItem.Id = 3;
      this.newFolderButtonItem.Name = "newFolderButtonItem";
      this.newFolderButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
      // 
      // deleteButtonItem
      // 
      this.deleteButtonItem.Caption = "Delete";
      this.deleteButtonItem.Id = 6;
      this.deleteButtonItem.ImageOptions.ImageIndex = 2;
      this.deleteButtonItem.Name = "deleteButtonItem";
      this.deleteButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      this.deleteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButtonItem_ItemClick);
      // 
      // saveButtonItem
      // 
      this.saveButtonItem.Caption = "Save";
      this.saveButtonItem.Id = 4;
      this.saveButtonItem.ImageOptions.ImageIndex = 1;
      this.saveButtonItem.Name = "saveButtonItem";
      this.saveButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      this.saveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
      // 
      // cancelButtonItem
      // 
      this.cancelButtonItem.Caption = "Cancel";
      this.cancelButtonItem.Id = 5;
      this.cancelButtonItem.ImageOptions.ImageIndex = 3;
      this.cancelButtonItem.Name = "cancelButtonItem";
      this.cancelButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      this.cancelButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManager;
      this.barDockControlTop.Size = new System.Drawing.Size(315, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 472);
      this.barDockControlBottom.Manager = this.barManager;
      this.barDockControlBottom.Size = new System.Drawing.Size(315, 29);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Manager = this.barManager;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 472);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(315, 0);
      this.barDockControlRight.Manager = this.barManager;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 472);
      // 
      // FileFolderControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.treeList1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "FileFolderControl";
      this.Size = new System.Drawing.Size(315, 501);
      ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      this.foldersContextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fileFoldersSource)).EndInit();
      this.editContextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraTreeList.TreeList treeList1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn displayNameTreeListColumn;
    /// <summary>
    /// Bound to the tree. Its Current is what Selected, NewFolder and SetPopupAccessibility read,
    /// and Add is how new cabinets and folders enter the tree.
    /// </summary>
    private System.Windows.Forms.BindingSource fileFoldersSource;
    private System.Windows.Forms.ContextMenuStrip foldersContextMenu;
    private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;
    /// <summary>
    /// Debounces focus changes before FocusedNodeChanged is raised. Both a new DataSource and
    /// AddFiles start it.
    /// </summary>
    private System.Windows.Forms.Timer delayTimer;
    private DevExpress.XtraTreeList.Columns.TreeListColumn allowFileTreeListColumn;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.ContextMenuStrip editContextMenu;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem modifyFoldersToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
    private DevExpress.XtraTreeList.Columns.TreeListColumn allowChildrenTreeListColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn allowRelocateTreeListColumn;
    private System.Windows.Forms.ToolStripMenuItem addCabinetToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addFolderToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar toolBar;
    private DevExpress.XtraBars.BarSubItem newSubItem;
    private DevExpress.XtraBars.BarButtonItem newCabinetButtonItem;
    private DevExpress.XtraBars.BarButtonItem newFolderButtonItem;
    private DevExpress.XtraBars.BarButtonItem saveButtonItem;
    private DevExpress.XtraBars.BarButtonItem cancelButtonItem;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    private DevExpress.XtraBars.BarButtonItem deleteButtonItem;
    /// <summary>
    /// Holds four icons followed by their focused variants in the same order, which the +4 offset
    /// depends on.
    /// </summary>
    private System.Windows.Forms.ImageList folderImageList;
    private System.Windows.Forms.ToolStripMenuItem setUserRightsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem mergeAllSubfoldersToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem allSubFoldersToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem inToParentToolStripMenuItem;

    #endregion
  }
}
