/*
 * Shows one entity's file center, with its folder tree on the left and the files of the focused
 * folder on the right. Display passes the entity to the folder control, loads the folders, then
 * fetches the entity's files. Each refresh fetches every file of the entity from the server, and
 * ShowFiles keeps only those in the focused folder, or all of them when no folder is focused. Open
 * and double-click view a file, and Edit Pages opens a document's pages as a batch. Both pass
 * RefreshFiles so the list reloads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Proxies;
using SoldeLin.FileCenter.Classes;

namespace SoldeLin.FileCenter.Controls
{
    /// <summary>
    /// The file center of one entity: its folder tree, and the files of the chosen folder.
    /// Double-click opens a file; a document's pages can be edited as a batch.
    /// </summary>
    public partial class FileDesktopControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// All files of the entity, across every folder. ShowFiles filters them for display.
        /// </summary>
        private List<FileHeadersView> _files = new List<FileHeadersView>();

        public FileDesktopControl()
        {
            InitializeComponent();
            // Only a document has pages; an attachment (a TXT file) opens in its own program.
            filesContextMenu.Opening += (s, e) => editPagesMenuItem.Enabled = SelectedFile()?.IsDocument == true;
        }

        public Guid EntityUID { get; private set; }

        public void Display(Guid entityUID, string entityType)
        {
            EntityUID = entityUID;
            // The folder control needs the entity and its type before RefreshFolders loads the
            // tree.
            fileFolderControl.EntityUID = entityUID;
            fileFolderControl.EntityType = entityType;
            fileFolderControl.OpenDialogFilter = Classes.Methods.GetAttachmentsFilter();
            fileFolderControl.RefreshFolders();
            RefreshFiles();
        }

        /// <summary>
        /// The optional object parameter lets this method be handed to FormManager as the refresh
        /// callback.
        /// </summary>
        private void RefreshFiles(object value = null)
        {
            _files = ProxyManager.ThinDataServiceProxy.GetFileHeadersViews(EntityUID);
            ShowFiles();
        }

        private void ShowFiles()
        {
            FileFolder folder = fileFolderControl.Selected();
            filesListView.BeginUpdate();
            filesListView.Items.Clear();
            // With no focused folder, every file is listed.
            foreach (FileHeadersView file in _files.Where(f => folder == null || f.FileFolderUID == folder.UID))
            {
                // A FileSize of 12 shows as "12 KB". The Tag keeps the view so SelectedFile can
                // read it back.
                ListViewItem item = new ListViewItem(new[] { file.Description, file.IsDocument ? "Document" : file.FileType, file.FileSize + " KB", file.EntryStamp.ToShortDateString() }) { Tag = file };
                filesListView.Items.Add(item);
            }
            filesListView.EndUpdate();
        }

        private FileHeadersView SelectedFile()
        {
            // MultiSelect is off, so the first selected item is the only one.
            return filesListView.SelectedItems.Count == 0 ? null : filesListView.SelectedItems[0].Tag as FileHeadersView;
        }

        private void fileFolderControl_FocusedNodeChanged(object sender, EventArgs e)
        {
            // A folder change fetches the files again from the server, not only refiltering
            // _files.
            RefreshFiles();
        }

        private void filesListView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click does the same as the Open menu item.
            openMenuItem_Click(sender, e);
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            FileHeadersView file = SelectedFile();
            // A false result from ViewDocument shows the permission warning.
            if (file != null && !Classes.FormManager.ViewDocument(file.UID, false, RefreshFiles))
            {
                MessageBox.Show(Properties.Resources.FilePermissionWarning, Properties.Resources.FilePermissionWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void editPagesMenuItem_Click(object sender, EventArgs e)
        {
            FileHeadersView file = SelectedFile();
            // The check is repeated here because the menu item's Enabled state is set only when
            // the menu opens.
            if (file != null && file.IsDocument)
            {
                Classes.FormManager.EditBatch(file.UID, EntityUID, RefreshFiles);
            }
        }
    }
}
