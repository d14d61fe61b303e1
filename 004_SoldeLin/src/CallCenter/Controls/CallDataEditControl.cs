/*
 * Shows and edits the call a note is taken on, with controls built in code and bound through the
 * base class's bindingSource. The caller name is bound two-way, and the formatted phone number is
 * only displayed. When a data source is assigned, the entity label looks up the call's assigned
 * entity. Find opens FoundPhoneNumbersForm on the call's number. On OK with a selection, it writes
 * that entity's UID into the call, updates the label and raises EntityChanged.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities.CallCenter.Classes;
using SoldeLin.CallCenter.Forms;

namespace SoldeLin.CallCenter.Controls
{
    /// <summary>
    /// The call a note is taken on: the caller and the entity the call belongs to. "Find" looks the
    /// number up and assigns the entity picked (EntityChanged).
    /// </summary>
    public class CallDataEditControl : BaseDataContainerControl
    {
        private readonly TextBox _callerTextBox;
        private readonly Label _phoneLabel;
        private readonly Label _entityLabel;

        public CallDataEditControl()
        {
            Controls.Add(new Label { Text = "Caller", Left = 3, Top = 6, Width = 50 });
            _callerTextBox = new TextBox { Left = 55, Top = 3, Width = 200 };
            // OnPropertyChanged writes each keystroke into CallerName at once.
            _callerTextBox.DataBindings.Add("Text", bindingSource, "CallerName", true, DataSourceUpdateMode.OnPropertyChanged);
            _phoneLabel = new Label { Left = 265, Top = 6, Width = 120 };
            _phoneLabel.DataBindings.Add("Text", bindingSource, "FormattedPhoneNumber", true);
            var findButton = new Button { Text = "Find...", Left = 3, Top = 30, Width = 60 };
            findButton.Click += FindClick;
            _entityLabel = new Label { Left = 70, Top = 34, Width = 300, Text = "Unassigned" };
            Controls.AddRange(new Control[] { _callerTextBox, _phoneLabel, findButton, _entityLabel });
            Height = 60;
            FirstToFocus = _callerTextBox;
        }

        public event EventHandler EntityChanged;

        private CallData CallData
        {
            // This is null when no data source is set or it is not a CallData. Both handlers check
            // for that.
            get { return DataSource as CallData; }
        }

        /// <summary>
        /// A call already matched to an entity shows that entity.
        /// </summary>
        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            // The service is asked only when the call has an assigned entity. A null entity also
            // falls back to "Unassigned".
            Entities.MainEntity entity = CallData != null && CallData.EntityAssigned ? Proxies.ProxyManager.ThinDataServiceProxy.GetMainEntity(CallData.EntityUID.Value) : null;
            _entityLabel.Text = entity?.DisplayName ?? "Unassigned";
            base.OnDataSourceAssigned(sender, e);
        }

        private void FindClick(object sender, EventArgs e)
        {
            if (CallData == null)
                return;

            using (var form = new FoundPhoneNumbersForm())
            {
                form.Find(CallData.PhoneNumber);
                // Both OK and a selected entity are needed. A cancel or no selection leaves the
                // call unchanged.
                if (form.ShowDialog(false) == DialogResult.OK && form.SelectedEntity != null)
                {
                    CallData.EntityUID = form.SelectedEntity.UID;
                    _entityLabel.Text = form.SelectedEntity.DisplayName;
                    // EntityChanged is raised only here, not when a data source with an entity is
                    // assigned.
                    EntityChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
