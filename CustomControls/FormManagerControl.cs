using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The main window's list of open program windows: a double click brings a window to the
    /// front. Forms add themselves when shown and leave when closed; callers count them by type
    /// and find an open record by its UID.
    /// </summary>
    public partial class FormManagerControl : XtraUserControl
    {
        private readonly List<Form> _forms = new List<Form>();

        public FormManagerControl()
        {
            InitializeComponent();
        }

        public event EventHandler FormsChanged;

        public IList<Form> Forms
        {
            get { return _forms.AsReadOnly(); }
        }

        public void AddForm(Form form)
        {
            if (form == null || _forms.Contains(form))
                return;

            _forms.Add(form);
            form.TextChanged += Form_TextChanged;
            RefreshList();
        }

        public void RemoveForm(Form form)
        {
            if (!_forms.Remove(form))
                return;

            form.TextChanged -= Form_TextChanged;
            RefreshList();
        }

        public List<T> GetFormsOfType<T>() where T : Form
        {
            return _forms.OfType<T>().Where(f => !f.IsDisposed).ToList();
        }

        public int TotalFormsOfType<T>() where T : Form
        {
            return GetFormsOfType<T>().Count;
        }

        /// <summary>
        /// True when an open edit form shows the record with this UID; that form is brought to the
        /// front.
        /// </summary>
        public bool AlreadyOpen(Guid uid)
        {
            BaseEditForm form = _forms.OfType<BaseEditForm>().FirstOrDefault(f => !f.IsDisposed && f.UIDText == uid.ToString());
            if (form == null)
                return false;

            Activate(form);
            return true;
        }

        private static void Activate(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }

            form.Activate();
        }

        private void Form_TextChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            formsListBox.BeginUpdate();
            formsListBox.Items.Clear();
            foreach (Form form in _forms)
            {
                formsListBox.Items.Add(new FormEntry(form));
            }
            formsListBox.EndUpdate();

            FormsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void formsListBox_DoubleClick(object sender, EventArgs e)
        {
            FormEntry entry = formsListBox.SelectedItem as FormEntry;
            if (entry != null && !entry.Form.IsDisposed)
            {
                Activate(entry.Form);
            }
        }

        private class FormEntry
        {
            public FormEntry(Form form)
            {
                Form = form;
            }

            public Form Form { get; private set; }

            public override string ToString()
            {
                return Form.Text;
            }
        }
    }
}
