/*
 * Builds a DevExpress report of customer policy counts and premiums, with paired count and premium
 * labels for six policy-count buckets and nine ranges, plus two charts. The constructor runs the
 * designer's InitializeComponent and then HideShowHyperlink. HideShowHyperlink switches the six
 * policy-count labels and the nine range labels together between plain black text and blue
 * underlined links. It does this by detaching or attaching each label's PreviewClick handler.
 * Private counters, premium totals and two flags start at zero or false and are held per report
 * instance.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;


#endregion

namespace Dashboards.Controls.Customers
{
    public partial class CustomerPolicyInfo : XtraReport
    {
        /// <summary>
        /// The flag is handed straight to HideShowHyperlink, so a report built with true starts
        /// with all fifteen clickable labels rendered as plain text and no click handlers attached.
        /// </summary>
        public CustomerPolicyInfo(bool hideHyperlinks)
        {
            //InitializeComponent() is invoked when the user creates a new instance
            //of the report at run time.
            
            //DO NOT REMOVE THE NEXT LINE.
            InitializeComponent();
            // This must stay after InitializeComponent. The label fields have no initializer here,
            // so touching them before the designer code has set them up would throw a
            // NullReferenceException.
            HideShowHyperlink(hideHyperlinks);
        }

        /// <summary>
        /// Both branches touch the same fifteen labels in the same order, one block of four
        /// statements per label. A label added to one branch must also be added to the other, or it
        /// stays stuck in one state. The premium labels are never changed here.
        /// </summary>
        public void HideShowHyperlink(bool hideHyperlinks)
        {
            // True restores plain report text. False turns each label into a link whose click is
            // handled in preview. Each call with false adds one more subscription per label, and
            // each call with true removes one. The balance of calls therefore decides how many
            // times a click handler runs.
            if (hideHyperlinks)
            {
                // Removal with a freshly built delegate still works because C# delegates compare
                // equal when they point at the same method on the same instance. If nothing was
                // attached, for example when the constructor is called with true, the removal does
                // nothing and raises no error.
                customers1PolLabel.PreviewClick -= new PreviewMouseEventHandler(customers1PolLabel_PreviewClick);
                // Black, a regular 9.75 point Times New Roman and a null NavigateUrl together undo
                // every visual and link setting that the false branch applies. The label then
                // prints like ordinary text.
                customers1PolLabel.ForeColor = Color.Black;
                customers1PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                // A null NavigateUrl leaves the label with no link target, so the preview no
                // longer treats it as a hyperlink.
                customers1PolLabel.NavigateUrl = null;

                customer2PolLabel.PreviewClick -= new PreviewMouseEventHandler(customer2PolLabel_PreviewClick);
                customer2PolLabel.ForeColor = Color.Black;
                customer2PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                customer2PolLabel.NavigateUrl = null;

                customer3PolLabel.PreviewClick -= new PreviewMouseEventHandler(customer3PolLabel_PreviewClick);
                customer3PolLabel.ForeColor = Color.Black;
                customer3PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                customer3PolLabel.NavigateUrl = null;

                customers4PolLabel.PreviewClick -= new PreviewMouseEventHandler(customers4PolLabel_PreviewClick);
                customers4PolLabel.ForeColor = Color.Black;
                customers4PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                customers4PolLabel.NavigateUrl = null;

                customers5PolLabel.PreviewClick -= new PreviewMouseEventHandler(customers5PolLabel_PreviewClick);
                customers5PolLabel.ForeColor = Color.Black;
                customers5PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                customers5PolLabel.NavigateUrl = null;

                customers5MorePolLabel.PreviewClick -= new PreviewMouseEventHandler(customers5MorePolLabel_PreviewClick);
                customers5MorePolLabel.ForeColor = Color.Black;
                customers5MorePolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                customers5MorePolLabel.NavigateUrl = null;

                // The nine range labels get the same treatment as the six policy-count labels
                // above. Each one is paired with its own range handler.
                range1Label.PreviewClick -= new PreviewMouseEventHandler(range1Label_PreviewClick);
                range1Label.ForeColor = Color.Black;
                range1Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range1Label.NavigateUrl = null;

                range2Label.PreviewClick -= new PreviewMouseEventHandler(range2Label_PreviewClick);
                range2Label.ForeColor = Color.Black;
                range2Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range2Label.NavigateUrl = null;

                range3Label.PreviewClick -= new PreviewMouseEventHandler(range3Label_PreviewClick);
                range3Label.ForeColor = Color.Black;
                range3Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range3Label.NavigateUrl = null;

                range4Label.PreviewClick -= new PreviewMouseEventHandler(range4Label_PreviewClick);
                range4Label.ForeColor = Color.Black;
                range4Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range4Label.NavigateUrl = null;

                range5Label.PreviewClick -= new PreviewMouseEventHandler(range5Label_PreviewClick);
                range5Label.ForeColor = Color.Black;
                range5Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range5Label.NavigateUrl = null;

                range6Label.PreviewClick -= new PreviewMouseEventHandler(range6Label_PreviewClick);
                range6Label.ForeColor = Color.Black;
                range6Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range6Label.NavigateUrl = null;

                range7Label.PreviewClick -= new PreviewMouseEventHandler(range7Label_PreviewClick);
                range7Label.ForeColor = Color.Black;
                range7Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range7Label.NavigateUrl = null;

                range8Label.PreviewClick -= new PreviewMouseEventHandler(range8Label_PreviewClick);
                range8Label.ForeColor = Color.Black;
                range8Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range8Label.NavigateUrl = null;

                range9Label.PreviewClick -= new PreviewMouseEventHandler(range9Label_PreviewClick);
                range9Label.ForeColor = Color.Black;
                range9Label.Font = new System.Drawing.Font("Times New Roman", 9.75F);
                range9Label.NavigateUrl = null;
            }
            else
            {
                // Attaching the handler is what makes a click in the preview do anything. The
                // styling lines below only change how the label looks.
                customers1PolLabel.PreviewClick += new PreviewMouseEventHandler(customers1PolLabel_PreviewClick);
                customers1PolLabel.ForeColor = Color.Blue;
                // The underline, together with the blue colour, marks the label as a link. The
                // size stays at 9.75 points so the layout does not shift between the two states.
                customers1PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                // "javascript:;" is a script URL that runs an empty statement. The label gets a
                // link target that does nothing when followed, so the actual response to the click
                // is left to the PreviewClick handler.
                customers1PolLabel.NavigateUrl = "javascript:;";

                customer2PolLabel.PreviewClick += new PreviewMouseEventHandler(customer2PolLabel_PreviewClick);
                customer2PolLabel.ForeColor = Color.Blue;
                customer2PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                customer2PolLabel.NavigateUrl = "javascript:;";

                customer3PolLabel.PreviewClick += new PreviewMouseEventHandler(customer3PolLabel_PreviewClick);
                customer3PolLabel.ForeColor = Color.Blue;
                customer3PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                customer3PolLabel.NavigateUrl = "javascript:;";

                customers4PolLabel.PreviewClick += new PreviewMouseEventHandler(customers4PolLabel_PreviewClick);
                customers4PolLabel.ForeColor = Color.Blue;
                customers4PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                customers4PolLabel.NavigateUrl = "javascript:;";

                customers5PolLabel.PreviewClick += new PreviewMouseEventHandler(customers5PolLabel_PreviewClick);
                customers5PolLabel.ForeColor = Color.Blue;
                customers5PolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                customers5PolLabel.NavigateUrl = "javascript:;";

                customers5MorePolLabel.PreviewClick += new PreviewMouseEventHandler(customers5MorePolLabel_PreviewClick);
                customers5MorePolLabel.ForeColor = Color.Blue;
                customers5MorePolLabel.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                customers5MorePolLabel.NavigateUrl = "javascript:;";

                // The range labels follow the same add, recolour, underline and link-target steps
                // as the policy-count labels.
                range1Label.PreviewClick += new PreviewMouseEventHandler(range1Label_PreviewClick);
                range1Label.ForeColor = Color.Blue;
                range1Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range1Label.NavigateUrl = "javascript:;";

                range2Label.PreviewClick += new PreviewMouseEventHandler(range2Label_PreviewClick);
                range2Label.ForeColor = Color.Blue;
                range2Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range2Label.NavigateUrl = "javascript:;";

                range3Label.PreviewClick += new PreviewMouseEventHandler(range3Label_PreviewClick);
                range3Label.ForeColor = Color.Blue;
                range3Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range3Label.NavigateUrl = "javascript:;";

                range4Label.PreviewClick += new PreviewMouseEventHandler(range4Label_PreviewClick);
                range4Label.ForeColor = Color.Blue;
                range4Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range4Label.NavigateUrl = "javascript:;";

                range5Label.PreviewClick += new PreviewMouseEventHandler(range5Label_PreviewClick);
                range5Label.ForeColor = Color.Blue;
                range5Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range5Label.NavigateUrl = "javascript:;";

                range6Label.PreviewClick += new PreviewMouseEventHandler(range6Label_PreviewClick);
                range6Label.ForeColor = Color.Blue;
                range6Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range6Label.NavigateUrl = "javascript:;";

                range7Label.PreviewClick += new PreviewMouseEventHandler(range7Label_PreviewClick);
                range7Label.ForeColor = Color.Blue;
                range7Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range7Label.NavigateUrl = "javascript:;";

                range8Label.PreviewClick += new PreviewMouseEventHandler(range8Label_PreviewClick);
                range8Label.ForeColor = Color.Blue;
                range8Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range8Label.NavigateUrl = "javascript:;";

                // Last of the fifteen blocks. range9Label mirrors the block in the true branch.
                range9Label.PreviewClick += new PreviewMouseEventHandler(range9Label_PreviewClick);
                range9Label.ForeColor = Color.Blue;
                range9Label.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Underline);
                range9Label.NavigateUrl = "javascript:;";
            }
        }

        /// <summary>
        /// Customer counts for customers holding one, two, three, four, five and more than five
        /// policies. Each starts at zero per report instance.
        /// </summary>
        private int _onePolicyCount = 0;
        private int _twoPolicyCount = 0;
        private int _threePolicyCount = 0;
        private int _fourPolicyCount = 0;
        private int _fivePolicyCount = 0;
        private int _fivePlusPolicyCount = 0;
        /// <summary>
        /// Starts false. Nothing in this class sets it, so any change comes from other members of
        /// the partial class.
        /// </summary>
        private bool _countAdded = false;

        /// <summary>
        /// Premium totals for the same six policy-count buckets. They use decimal so that summing
        /// currency amounts keeps exact cents, which double would not.
        /// </summary>
        private decimal _onePolicyPremium = 0;
        private decimal _twoPolicyPremium = 0;
        private decimal _threePolicyPremium = 0;
        private decimal _fourPolicyPremium = 0;
        private decimal _fivePolicyPremium = 0;
        private decimal _fivePlusPolicyPremium = 0;
        /// <summary>
        /// Starts false, like _countAdded, and is the flag paired with the premium totals above.
        /// </summary>
        private bool _premiumAdded = false;

        /// <summary>
        /// Customer counts for the nine ranges that line up with range1Label through range9Label.
        /// </summary>
        private int _range1CustomerCount = 0;
        private int _range2CustomerCount = 0;
        private int _range3CustomerCount = 0;
        private int _range4CustomerCount = 0;
        private int _range5CustomerCount = 0;
        private int _range6CustomerCount = 0;
        private int _range7CustomerCount = 0;
        private int _range8CustomerCount = 0;
        private int _range9CustomerCount = 0;

        /// <summary>
        /// Premium totals for the same nine ranges, also held in decimal and starting at zero.
        /// </summary>
        private decimal _range1Premium = 0;
        private decimal _range2Premium = 0;
        private decimal _range3Premium = 0;
        private decimal _range4Premium = 0;
        private decimal _range5Premium = 0;
        private decimal _range6Premium = 0;
        private decimal _range7Premium = 0;
        private decimal _range8Premium = 0;
        private decimal _range9Premium = 0;

        /// <summary>
        /// The designer's component container. It holds the report's non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Object data source for the report. Its bound type and data are configured outside the
        /// code shown here.
        /// </summary>
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private ReportFooterBand ReportFooter;
        /// <summary>
        /// Named control styles: GridHeader, GridDetails, PageHeader and SectionHeader.
        /// </summary>
        private XRControlStyle GridHeader;
        private XRControlStyle GridDetails;
        private XRControlStyle PageHeader;
        private XRControlStyle SectionHeader;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        /// <summary>
        /// Each policy bucket has a count label followed by a premium label, for example
        /// customers1PolLabel with premium1PolLabel. Only the count labels are switched between
        /// link and plain text.
        /// </summary>
        private XRLabel customers1PolLabel;
        private XRLabel premium1PolLabel;
        private XRLabel xrLabel7;
        private XRLabel customer2PolLabel;
        private XRLabel premium2PolLabel;
        private XRLabel xrLabel10;
        private XRLabel customer3PolLabel;
        private XRLabel premium3PolLabel;
        private XRLabel xrLabel13;
        private XRLabel customers4PolLabel;
        private XRLabel premium4PolLabel;
        private XRLabel xrLabel16;
        private XRLabel customers5PolLabel;
        private XRLabel premium5PolLabel;
        private XRLabel xrLabel19;
        /// <summary>
        /// The count label for the bucket of more than five policies. It is toggled along with the
        /// five numbered count labels.
        /// </summary>
        private XRLabel customers5MorePolLabel;
        private XRLabel premium5MorePolLabel;
        private XRLabel xrLabel6;
        private XRLabel xrLabel5;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRLabel xrLabel11;
        private XRLabel xrLabel12;
        /// <summary>
        /// Range rows follow the same pattern as the policy rows: a clickable count label such as
        /// range1Label, then its premium label such as range1PremiumLabel.
        /// </summary>
        private XRLabel range1Label;
        private XRLabel range1PremiumLabel;
        private XRLabel xrLabel17;
        private XRLabel range2Label;
        private XRLabel range2PremiumLabel;
        private XRLabel xrLabel21;
        private XRLabel range3Label;
        private XRLabel range3PremiumLabel;
        private XRLabel xrLabel24;
        private XRLabel range4Label;
        private XRLabel range4PremiumLabel;
        private XRLabel xrLabel27;
        private XRLabel range5Label;
        private XRLabel range5PremiumLabel;
        private XRLabel xrLabel30;
        private XRLabel range6Label;
        private XRLabel range6PremiumLabel;
        private XRLabel xrLabel33;
        private XRLabel range7Label;
        private XRLabel range7PremiumLabel;
        private XRLabel xrLabel36;
        private XRLabel range8Label;
        private XRLabel range8PremiumLabel;
        private XRLabel xrLabel39;
        /// <summary>
        /// The last range row. range9Label is the final label toggled in both branches of
        /// HideShowHyperlink.
        /// </summary>
        private XRLabel range9Label;
        private XRLabel range9PremiumLabel;
        /// <summary>
        /// The two chart controls are declared here, but nothing in this code sets their data or
        /// series.
        /// </summary>
        private XRChart activePolicyChart;
        private XRChart annualRanges;

    }
}
