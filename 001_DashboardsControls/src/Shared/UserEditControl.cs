/*
 * Bar above the tiles for picking whose dashboard is shown and for editing it. The combo box lists
 * users from DashboardMethods.GetUserViews, and changing the pick reports the user through
 * UserSelected. Edit switches to Save and Cancel. Save reports the selected user through
 * UserSaved, and Edit and Cancel raise their events. SetUpControl must run first to fill the list,
 * and _settingUp keeps that binding from reporting the changing selection along the way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Entities;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// The bar above the tiles: whose dashboard is shown, and Edit, Save and Cancel for choosing
    /// which tiles that user sees and which one opens first.
    /// </summary>
    public class UserEditControl : UserControl
    {
        /// <summary>
        /// Carries a user's UID to the owner.
        /// </summary>
        public delegate void UserDelegate(Guid userUID);

        private readonly ComboBox _userComboBox;
        private readonly Button _editButton;
        private readonly Button _saveButton;
        private readonly Button _cancelButton;
        /// <summary>
        /// True while SetUpControl rebinds the list, so selection changes made by the binding are
        /// not reported.
        /// </summary>
        private bool _settingUp;

        public event EventHandler EditClicked;
        public event EventHandler CancelClicked;

        /// <summary>
        /// These are single delegates, not events, so assigning one replaces the previous handler.
        /// </summary>
        public UserDelegate UserSelected { get; set; }
        public UserDelegate UserSaved { get; set; }

        public UserEditControl()
        {
            Height = 26;
            var label = new Label { Text = "Dashboard for:", AutoSize = true, Location = new System.Drawing.Point(2, 6) };
            _userComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(90, 2), Width = 160, DisplayMember = "DisplayName", ValueMember = "UID", Name = "userComboBox" };
            _editButton = new Button { Text = "Edit", Location = new System.Drawing.Point(256, 1), Width = 50, Name = "editButton" };
            _saveButton = new Button { Text = "Save", Location = new System.Drawing.Point(310, 1), Width = 50, Visible = false, Name = "saveButton" };
            _cancelButton = new Button { Text = "Cancel", Location = new System.Drawing.Point(364, 1), Width = 54, Visible = false, Name = "cancelButton" };
            Controls.AddRange(new Control[] { label, _userComboBox, _editButton, _saveButton, _cancelButton });

            _userComboBox.SelectedIndexChanged += UserComboBox_SelectedIndexChanged;
            _editButton.Click += (s, e) => Edit();
            _saveButton.Click += (s, e) => Save();
            _cancelButton.Click += (s, e) => Cancel();
        }

        /// <summary>The user whose dashboard is shown.</summary>
        public Guid SelectedUserUID
        {
            // Returns Guid.Empty when nothing is selected or the value is not a Guid.
            get { return _userComboBox.SelectedValue is Guid ? (Guid)_userComboBox.SelectedValue : Guid.Empty; }
        }

        /// <summary>Lists the active users and selects the one given, then reports the selection.</summary>
        public void SetUpControl(Guid userUID)
        {
            _settingUp = true;
            // Inactive users are left out except the one passed in, so a given inactive user can
            // still be shown.
            _userComboBox.DataSource = DashboardMethods.GetUserViews().Where(u => u.Active || u.UID == userUID).ToList();
            _userComboBox.SelectedValue = userUID;
            _settingUp = false;
            // Every setup leaves edit mode and reports the UID passed in, not the combo's value.
            ToggleEditing(false);
            if (UserSelected != null)
                UserSelected(userUID);
        }

        /// <summary>Selects another user, as a pick in the list does.</summary>
        public void SelectUser(Guid userUID)
        {
            // If this changes the index, UserComboBox_SelectedIndexChanged then reports the user
            // through UserSelected.
            _userComboBox.SelectedValue = userUID;
        }

        public void Edit()
        {
            ToggleEditing(true);
            if (EditClicked != null)
                EditClicked(this, EventArgs.Empty);
        }

        public void Save()
        {
            ToggleEditing(false);
            if (UserSaved != null)
                UserSaved(SelectedUserUID);
        }

        public void Cancel()
        {
            ToggleEditing(false);
            if (CancelClicked != null)
                CancelClicked(this, EventArgs.Empty);
        }

        private void ToggleEditing(bool editing)
        {
            // Edit is shown outside editing, while Save and Cancel are shown only during it.
            _editButton.Visible = !editing;
            _saveButton.Visible = editing;
            _cancelButton.Visible = editing;
        }

        private void UserComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips reporting during setup, without a handler, or when no user is selected.
            if (_settingUp || UserSelected == null || SelectedUserUID == Guid.Empty)
                return;
            UserSelected(SelectedUserUID);
        }
    }
}
