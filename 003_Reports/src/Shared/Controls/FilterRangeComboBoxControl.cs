/*
 * Combo box editor for choosing how a filter compares values, shown as readable captions.
 * FilterOperator maps the three comparison captions to and from the symbols "=", ">=" and "<=",
 * and passes any other text through unchanged. Outside the designer, the constructor fills the
 * list with four choices and selects "From". It also turns off typing, so values come from the
 * list or from code, and it raises ItemChanged on every edit value change. AddDateOptions extends
 * the same list once with relative date ranges, and Space opens the list from the keyboard.
 */
namespace Reports.Shared.Controls
{
    using System;
    using System.ComponentModel;
    using CustomControls;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors.Controls;
    using System.Windows.Forms;

    [ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))]
    public partial class FilterRangeComboBoxControl : TrimComboBoxEdit
    {
        #region "Constants"
        /// <summary>
        /// These captions are both the list items and the keys FilterOperator compares against, so
        /// changing one changes the text that callers get back.
        /// </summary>
        public const string EQUAL_TO = "Equal To";
        public const string FROM = "From";
        public const string GREATER_THAN_EQUAL_TO = "Greater Than/Equal To";
        public const string LESS_THAN_EQUAL_TO = "Less Than/Equal To";

        public const string DAYS_FROM_30 = "30 days From";
        public const string DAYS_FROM_60 = "60 days From";
        public const string CURRENT_MONTH = "Current Month";
        public const string NEXT_MONTH = "Next Month";
        public const string TODAY = "Today";
        public const string YESTERDAY = "Yesterday";
        public const string NEXT_7_DAYS = "Next 7 Days";
        public const string NEXT_30_DAYS = "Next 30 Days";
        public const string NEXT_60_DAYS = "Next 60 Days";
        public const string NEXT_90_DAYS = "Next 90 Days";

        public const string PREVIOUS_MONTH = "Previous Month";
        public const string PREVIOUS_7_DAYS = "Previous 7 Days";
        public const string PREVIOUS_30_DAYS = "Previous 30 Days";
        public const string PREVIOUS_60_DAYS = "Previous 60 Days";
        public const string PREVIOUS_90_DAYS = "Previous 90 Days";
        #endregion

        #region "Properties"
        /// <summary>
        /// The getter turns "Greater Than/Equal To" into "&gt;=" and returns other text such as
        /// "From" or "Today" as is. The setter does the reverse, so setting "&lt;=" shows "Less
        /// Than/Equal To" and reads back as "&lt;=".
        /// </summary>
        public string FilterOperator
        {
            get
            {
                switch (Text)
                {
                    case EQUAL_TO:
                        return "=";
                    case GREATER_THAN_EQUAL_TO:
                        return ">=";
                    case LESS_THAN_EQUAL_TO:
                        return "<=";
                    default:
                        return Text;
                }
            }
            set
            {
                switch (value)
                {
                    case "=":
                        Text = EQUAL_TO;
                        break;
                    case ">=":
                        Text = GREATER_THAN_EQUAL_TO;
                        break;
                    case "<=":
                        Text = LESS_THAN_EQUAL_TO;
                        break;
                    default:
                        Text = value;
                        break;
                }
            }
        }
        #endregion

        #region "Events"
        public event EventHandler ItemChanged;
        #endregion

        #region "Constructors"
        public FilterRangeComboBoxControl()
        {
            InitializeComponent();

            // Skipped when hosted in the designer, which leaves the list without these items
            // there.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Properties.Items.Clear();
                Properties.Items.Add(EQUAL_TO);
                Properties.Items.Add(FROM);
                Properties.Items.Add(GREATER_THAN_EQUAL_TO);
                Properties.Items.Add(LESS_THAN_EQUAL_TO);

                // Index 1 is FROM in the four-item list just built.
                SelectedIndex = 1;
            }

            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Hooked up after the initial selection, so selecting FROM does not run this handler.
            EditValueChanged += FilterRangeComboBoxControl_EditValueChanged;
        }
        #endregion

        #region "Methods"
        public void AddDateOptions()
        {
            // Makes the method idempotent: if NEXT_7_DAYS is present, the date options were
            // already added.
            if (Properties.Items.Contains(NEXT_7_DAYS)) return;

            // Moves FROM behind the two "days From" items. Starting from Equal To, From, Greater
            // Than/Equal To, Less Than/Equal To, the list becomes 30 days From, 60 days From,
            // From, Equal To, Greater Than/Equal To, Less Than/Equal To, followed by the appended
            // date ranges. On an empty list the Remove does nothing and the inserts still land at
            // 0, 1 and 2.
            Properties.Items.Remove(FROM);
            Properties.Items.Insert(0, DAYS_FROM_30);
            Properties.Items.Insert(1, DAYS_FROM_60);
            Properties.Items.Insert(2, FROM);

            Properties.Items.Add(CURRENT_MONTH);
            Properties.Items.Add(NEXT_MONTH);
            Properties.Items.Add(TODAY);
            Properties.Items.Add(YESTERDAY);
            Properties.Items.Add(NEXT_7_DAYS);
            Properties.Items.Add(NEXT_30_DAYS);
            Properties.Items.Add(NEXT_60_DAYS);
            Properties.Items.Add(NEXT_90_DAYS);

            Properties.Items.Add(PREVIOUS_MONTH);
            Properties.Items.Add(PREVIOUS_7_DAYS);
            Properties.Items.Add(PREVIOUS_30_DAYS);
            Properties.Items.Add(PREVIOUS_60_DAYS);
            Properties.Items.Add(PREVIOUS_90_DAYS);
        }

        private void FilterRangeComboBoxControl_EditValueChanged(object sender, EventArgs e)
        {
            // Raised with this control as sender, for both user and code changes of the value.
            ItemChanged?.Invoke(this, new EventArgs());
        }

        private void FilterRangeComboBoxControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing is disabled, so Space is used to open the list, and only when it is closed.
            if (e.KeyCode == Keys.Space && !IsPopupOpen)
                ShowPopup();
        }
        #endregion
    }
}
