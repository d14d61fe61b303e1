using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Proxies;

namespace SoldeLin.FileCenter.Forms
{
    /// <summary>
    /// The users that may see a folder: every active user, checked when the folder lists them.
    /// OK puts the checked users in the folder's UserFolders.
    /// </summary>
    public partial class FolderUserRightsForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly FileFolder _folder;
        private bool _throwSavingEvent;

        public FolderUserRightsForm(FileFolder folder)
        {
            InitializeComponent();
            _folder = folder;
            Text = "User Rights - " + folder.DisplayName;
            foreach (UsersView user in ProxyManager.ThinDataServiceProxy.GetUsers(true))
            {
                usersCheckedListBox.Items.Add(new UserItem(user), folder.UserFolders.Any(f => f.UserUID == user.UID));
            }
        }

        /// <summary>
        /// With throwSavingEvent the rights are saved at once; without it they wait for the folder
        /// tree's own Save.
        /// </summary>
        public DialogResult ShowDialog(bool throwSavingEvent)
        {
            _throwSavingEvent = throwSavingEvent;
            return ShowDialog();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            _folder.UserFolders.Clear();
            foreach (UserItem item in usersCheckedListBox.CheckedItems)
            {
                _folder.UserFolders.Add(new UserFolder { FolderUID = _folder.UID, UserUID = item.User.UID });
            }
            if (_folder.ChangeTracker.State == ObjectState.Unchanged)
            {
                _folder.MarkAsModified();
            }

            if (_throwSavingEvent)
            {
                ProxyManager.ThinDataServiceProxy.SaveFileFolders(new List<FileFolder> { _folder });
            }
            DialogResult = DialogResult.OK;
        }

        private class UserItem
        {
            public UserItem(UsersView user)
            {
                User = user;
            }

            public UsersView User { get; private set; }

            public override string ToString()
            {
                return User.DisplayName;
            }
        }
    }
}
