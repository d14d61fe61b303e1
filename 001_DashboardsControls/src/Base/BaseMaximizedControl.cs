/*
 * Base class for dashboard panels. Each panel shows either a grid or a report/chart viewer under a
 * DevExpress toolbar with print, export, filter, go-to, find, refresh and pop-out commands, plus a
 * status bar that echoes the active filters. A subclass assigns GridControl and DocumentViewer and
 * then calls the protected LoadControls overload. That overload fills the lookup editors, wires
 * the grid events and enables the filter editors. Each filter editor's change handler writes its
 * value into the shared Filters dictionary under a fixed key, updates its status caption and
 * raises FilterUpdated. Saved filter sets travel between Filters and the reporting service as XML.
 * The display-toggle caption names the view that comes next, and both ToggleDisplay and
 * ShowEmptyControl read it to decide which of the grid, the viewer and the empty-screen panel is
 * visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Dashboards.Classes;
using Entities;
using SoldeLin.Core.Controls;
using SoldeLin.Core.Shared;
using IMSGlyphs;
using ReportEntities.Reports;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.Base
{
    /// <summary>
    /// Builds on BaseDesktopControl, which supplies members used here but not declared in this
    /// class: barManager, toolBar, statusBar, uidBarButtonItem, uidStaticItem and UID.
    /// </summary>
    public class BaseMaximizedControl : BaseDesktopControl
    {
        #region Fields

        /// <summary>
        /// Set from loadUsers in LoadControls. When true, the CSR editor holds users, its caption
        /// reads "User" and its change handler stores under the "User" key instead of "CSR".
        /// </summary>
        private bool _user;
        /// <summary>
        /// Chooses the "Next " or "Prior " prefix in both LoadDays and SetDefaultDay. Both must use
        /// the same prefix so that a default day value matches an entry in the combo list.
        /// </summary>
        private bool _nextText;
        /// <summary>
        /// Holds the last disableControl argument passed to ToggleGoToRecord, and
        /// GridSourceAssigned reapplies it. Any call that omits the argument resets it to false.
        /// </summary>
        private bool _disableGoToRecord;
        /// <summary>
        /// Written and read only inside ShowEmptyControl. It records whether the display toggle
        /// ended up visible, which means data is present and both a grid and a viewer exist.
        /// </summary>
        private bool _toggleEnabled;

        /// <summary>
        /// Raised with this control by every filter editor change handler. Programmatic changes
        /// from the SetDefault methods, ClearFilters, CloneFilters and LoadSavedDefaults raise it
        /// as well, once per editor whose value is assigned.
        /// </summary>
        public Dashboards.Classes.Constants.FilterUpdatedDelegate FilterUpdated;
        /// <summary>
        /// Raised with true by the Refresh button, by Apply Filter after it closes the filter
        /// popup, and by a non-null change in the by-date picker.
        /// </summary>
        public Dashboards.Classes.Constants.RefreshDataDelegate RefreshButtonClicked;
        public Dashboards.Classes.Constants.ObjectRefreshDelegate ObjectRefreshed;
        /// <summary>
        /// PopOutClicked, BackButtonClicked and CloseButtonClicked are each raised with this
        /// control by their own button. HideControls decides which of those buttons the user can
        /// see.
        /// </summary>
        public Dashboards.Classes.Constants.MaxControlDelegate PopOutClicked;
        public Dashboards.Classes.Constants.MaxControlDelegate BackButtonClicked;
        public Dashboards.Classes.Constants.MaxControlDelegate CloseButtonClicked;
        /// <summary>
        /// Raised by UpdateTimeText with the same DateTime that it formats into the "Last
        /// Refreshed" status caption.
        /// </summary>
        public Dashboards.Classes.Constants.RefreshTimeChangedDelegate RefreshTimeChanged;

        #endregion

        #region Properties

        /// <summary>
        /// The constructor sets this to false; nothing else in this class reads or writes it.
        /// </summary>
        protected bool IsSetup
        {
            get;
            set;
        }

	    /// <summary>
	    /// Read only by ToggleGoToForPopOut. It is separate from the _disableGoToRecord field,
	    /// which ToggleGoToRecord and GridSourceAssigned use.
	    /// </summary>
	    public bool DisableGoToRecord
	    {
		    get;
		    set;
	    }

        /// <summary>
        /// True only while one of the SetDefault methods assigns an editor value. Any
        /// EditValueChanged handler that the assignment triggers therefore runs with this flag set.
        /// </summary>
        public bool SettingDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Set by RefreshData(object) to the item count of an IList argument, and to 0 for anything
        /// else, including null.
        /// </summary>
        public int DataCount
        {
            get;
            protected set;
        }

        /// <summary>
        /// Dashboard code. It picks the find section in GetSectionFromCode, the description shown
        /// on the empty screen, and the row under which filters are loaded and saved for the
        /// current user.
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Filter key to current value. Keys written here are "Days", "CSR" or "User", "Producer",
        /// "LOB", "Carrier", "CustomerLine" and "Agency", plus any name that LoadSavedDefaults
        /// reads back. A null value means the filter is cleared.
        /// </summary>
        protected Dictionary<string, object> Filters
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned by subclasses and may stay null. LoadControls subscribes to its events only if
        /// it is set by then, and Dispose unsubscribes those events.
        /// </summary>
        protected BaseGridControl GridControl
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned by subclasses and may stay null. Its Visible flag decides whether print, export
        /// and the go-to items target the viewer or the grid.
        /// </summary>
        protected DocumentViewer DocumentViewer
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced wholesale by LoadSavedDefaults with the deserialized list, and by Save Filters
        /// with the non-null entries of Filters.
        /// </summary>
        public List<DashboardFilter> SavedFilters
        {
            get;
            set;
        } 

        /// <summary>
        /// Last non-null date chosen in the by-date picker, set in barEditItem1_EditValueChanged
        /// before refresh is raised.
        /// </summary>
        public DateTime FilterDate
        {
            get;
            set;
        } 

        #endregion

        #region Wrapper Properties


        /// <summary>
        /// Turns the day combo text back into a number. -1 means today, 1 means tomorrow, 0 means
        /// show all, and any other number is a span of days. SetDefaultDay performs the reverse
        /// mapping.
        /// </summary>
        public int DaysFilter
        {
            get
            {
                // A null value gives -1, the same as "Today", so CloneFilters copies an unset day
                // as "Today".
                if (daysFilterBarEditItem.EditValue == null)
                {
                    return -1;
                }

                string day = daysFilterBarEditItem.EditValue.ToString();

                switch (day)
                {
                    case "Today":
                        return -1;
                    case "Tomorrow":
                        return 1;
                    case "Show All":
                    // Empty text comes from ClearDayFilter and from the blank last combo entry,
                    // and it reads as 0, the same as "Show All".
                    case "":
                        return 0;
                    default:
                        // Keeps only the digit characters, so "Next 15 days" becomes "15" and
                        // returns 15, and "Prior 120 days" returns 120. The Int16 result widens to
                        // int.
                        day = new string(day.Where(char.IsDigit).ToArray());
                        return Convert.ToInt16(day);
                }
            }
        }

        /// <summary>
        /// The lookup's value member is an Item value. For the CSR and producer lists that value is
        /// a UID, so its text parses as a Guid. The blank entry has a null value and returns null.
        /// </summary>
        public Guid? CsrFilter
        {
            get
            {
                if (csrFilterBarEditItem.EditValue != null)
                {
                    return Guid.Parse(csrFilterBarEditItem.EditValue.ToString());
                }

                return null;
            }
        }

        public Guid? ProducerFilter
        {
            get
            {
                if (producerFilterBarEditItem.EditValue != null)
                {
                    return Guid.Parse(producerFilterBarEditItem.EditValue.ToString());
                }

                return null;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters. InitializeComponent must create the bar items before anything touches
        /// them, and Filters must exist before any EditValueChanged handler can call UpdateFilter.
        /// </summary>
        public BaseMaximizedControl()
        {
            InitializeComponent();
            SavedFilters = new List<DashboardFilter>();
            // Fills the export popup. Each menu item's Tag carries an ExportOption that
            // ExportClick casts back.
            CustomControlMethods.BuildExportItems(exportPopupMenu, ExportClick);
            Filters = new Dictionary<string, object>();
            // Delete in any lookup clears its value (see ListKeyDown). Dispose removes these same
            // subscriptions.
            csrRepositoryItemLookUpEdit.KeyDown += ListKeyDown;
            producerRepositoryItemLookUpEdit.KeyDown += ListKeyDown;
            policyLineRepositoryItemLookUpEdit.KeyDown += ListKeyDown;
            carrierRepositoryItemLookUpEdit.KeyDown += ListKeyDown;
            customerTypeRepositoryItemLookUpEdit.KeyDown += ListKeyDown;
            agencyRepositoryItemLookUpEdit.KeyDown += ListKeyDown; 

            // Status captions start hidden. The Update...Text methods show each one only once it
            // has non-empty text.
            daysBarStaticItem.Visibility = BarItemVisibility.Never;
            csrBarStaticItem.Visibility = BarItemVisibility.Never;
            producerBarStaticItem.Visibility = BarItemVisibility.Never;
            policyLineBarStaticItem.Visibility = BarItemVisibility.Never;
            carrierBarStaticItem.Visibility = BarItemVisibility.Never;
            customerLineBarStaticItem.Visibility = BarItemVisibility.Never;
            agencyBarStaticItem.Visibility = BarItemVisibility.Never;
            uidStaticItem.Visibility = BarItemVisibility.Never;
            uidBarButtonItem.Visibility = BarItemVisibility.Never;
            closeBarLargeButtonItem.Visibility = BarItemVisibility.Never;
            toggleDisplayBarLargeButtonItem.Visibility = BarItemVisibility.Never;

            // At this point GridControl and DocumentViewer are still null, so only the go-to items
            // and the toggle caption change. The caption moves from the designer's "Display Grid"
            // to "Display Charts".
            ToggleDisplay();
            EnableFilterControls(false);
            // Runs after ToggleDisplay, so the toggle button's image ends up as the one set here.
            SetupGlyphs();
            IsSetup = false;
            SettingDefault = false;
            // Gives the date picker an initial value. The change handler runs now, but no delegate
            // is attached yet.
            SetDateFilter(DateTime.Now);
            filterByDateButton.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// popupMenu1's first link is the by-date editor, so writing EditValue here raises
        /// barEditItem1_EditValueChanged.
        /// </summary>
        public void SetDateFilter(DateTime date)
        {
            ((BarEditItem)popupMenu1.ItemLinks[0].Item).EditValue = date;
        }

        /// <summary>
        /// Limits the picker's calendar to the range from the given date up to today. The limits go
        /// on the shared repository item, not on the bar item itself.
        /// </summary>
        public void SetMinDateFilter(DateTime date)
        {
            ((RepositoryItemDateEdit)((BarEditItem)popupMenu1.ItemLinks[0].Item).Edit).MinValue = date;
            ((RepositoryItemDateEdit)((BarEditItem)popupMenu1.ItemLinks[0].Item).Edit).MaxValue = DateTime.Today;
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Assigns toolbar and menu glyphs from GlyphManager. BaseMaximizedControl_Load later
        /// copies the three filter-menu item images onto their popup links.
        /// </summary>
        private void SetupGlyphs()
        {
            // Forces the bar manager to finish initializing before item images are assigned.
            barManager.ForceInitialize();
            printBarButtonItem.ImageOptions.Image = GlyphManager.Print;
            exportBarSubItem.ImageOptions.Image = GlyphManager.Export;
            filterBarSubItem.ImageOptions.Image = GlyphManager.Filter;
            goToBarSubItem.ImageOptions.Image = GlyphManager.MediumPopOut;
            findBarButtonItem.ImageOptions.Image = GlyphManager.Find;
            refreshBarButtonItem.ImageOptions.Image = GlyphManager.Refresh;
            popOutBarButtonItem.ImageOptions.Image = GlyphManager.PopOut24;
            backBarLargeButtonItem.ImageOptions.Image = GlyphManager.Back;
            closeBarLargeButtonItem.ImageOptions.Image = GlyphManager.Cancel;
            toggleDisplayBarLargeButtonItem.ImageOptions.Image = GlyphManager.GridView;
            barButtonItem1.ImageOptions.Image = GlyphManager.Save;
            barButtonItem2.ImageOptions.Image = GlyphManager.Clean;
            barButtonItem3.ImageOptions.Image = GlyphManager.Cancel;
            filterByDateButton.ImageOptions.Image = GlyphManager.Filter;

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adjusts the toolbar for its host. When popOut is true the control lives in its own
        /// window, so Close appears and Pop Out and Back are hidden. When popOut is false the
        /// command buttons except Back are hidden.
        /// </summary>
        public void HideControls(bool popOut, bool fromHyperlink = false)
        {
            //Logic determines if they should be visible or not
            if (popOut)
            {
                popOutBarButtonItem.Visibility = BarItemVisibility.Never;
                backBarLargeButtonItem.Visibility = BarItemVisibility.Never;
                closeBarLargeButtonItem.Visibility = BarItemVisibility.Always;
            }
            else
            {
                printBarButtonItem.Visibility = BarItemVisibility.Never;
                exportBarSubItem.Visibility = BarItemVisibility.Never;
                filterBarSubItem.Visibility = BarItemVisibility.Never;
                goToBarSubItem.Visibility = BarItemVisibility.Never;
                findBarButtonItem.Visibility = BarItemVisibility.Never;
                refreshBarButtonItem.Visibility = BarItemVisibility.Never;
                popOutBarButtonItem.Visibility = BarItemVisibility.Never;
                closeBarLargeButtonItem.Visibility = BarItemVisibility.Never;
            }

            // A pop-out opened from a hyperlink also loses Filter, Find and Refresh, leaving only
            // the print, export, go-to and close commands that were not hidden earlier.
            if (popOut && fromHyperlink)
            {
                filterBarSubItem.Visibility = BarItemVisibility.Never;
                findBarButtonItem.Visibility = BarItemVisibility.Never;
                refreshBarButtonItem.Visibility = BarItemVisibility.Never;
                popOutBarButtonItem.Visibility = BarItemVisibility.Never;
            }
        }

        protected void ToggleDisplay()
        {
            //Return here because the thread calling this will not be the same as the owner thread.  Also, we should not be doing this on a background thread at all.
            if (Thread.CurrentThread.IsBackground)
            {
                return;
            }
            
            // The caption names the view the button will switch to. "Display Charts" therefore
            // means the grid is showing now, and clicking it brings the viewer forward and hides
            // the grid's go-to items.
            if (toggleDisplayBarLargeButtonItem.Caption.Contains("Chart"))
            {
                if (DocumentViewer != null)
                {
                    DocumentViewer.Visible = true;
                    DocumentViewer.BringToFront();
                    DocumentViewer.Dock = DockStyle.Fill;
                }

                if (GridControl != null)
                {
                    GridControl.SendToBack();
                    GridControl.Visible = false;
                    GridControl.Dock = DockStyle.None;
                }
                ToggleGoToEntity(false);
                ToggleGoToRecord(false);
                // After the switch the caption flips, so the next click takes the else branch and
                // restores the grid.
                toggleDisplayBarLargeButtonItem.Caption = "Display Grid";
                toggleDisplayBarLargeButtonItem.ImageOptions.Image = GlyphManager.GridView;
            }
            else
            {
                if (GridControl != null)
                {
                    GridControl.Visible = true;
                    GridControl.BringToFront();
                    DocumentViewer.Dock = DockStyle.None;

                }
                if(DocumentViewer!=null)
                {
                    DocumentViewer.SendToBack();
                    DocumentViewer.Visible = false;
                    GridControl.Dock = DockStyle.Fill;
                    
                }
                // Grid mode re-enables both go-to items. ToggleGoToRecord(true) also resets
                // _disableGoToRecord to false.
                ToggleGoToEntity(true);
                ToggleGoToRecord(true);
                toggleDisplayBarLargeButtonItem.Caption = "Display Charts";
                toggleDisplayBarLargeButtonItem.ImageOptions.Image = GlyphManager.ChartView;
            }
        }

        /// <summary>
        /// Call once the control is on screen. GridSourceAssigned sets the go-to items from whether
        /// the grid is empty, then ToggleGoToForPopOut overrides them from the viewer's visibility.
        /// The later call decides the result.
        /// </summary>
        public void PerformWhenShown()
        {
            if (GridControl != null)
            {
                GridSourceAssigned(null, null);
            }
            ToggleGoToForPopOut();
        }

        /// <summary>
        /// The base bodies of UpdateControl, RefreshData(), LoadControls() and SetDefaults throw
        /// NotImplementedException, so any subclass whose callers use them must override them.
        /// </summary>
        public virtual void UpdateControl(object record)
        {
            throw new NotImplementedException();
        }

        public virtual void RefreshData()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Records the row count and switches to the empty screen only for an empty list. For
        /// example, 3 rows give DataCount 3 and no empty screen, an empty list gives 0 and the
        /// empty screen, and null gives 0 without the empty screen because null is not an IList.
        /// </summary>
        public virtual void RefreshData(object data)
        {
            System.Collections.IList list = data as System.Collections.IList;
            DataCount = list != null ? list.Count : 0;
            ShowEmptyControl(data is System.Collections.IList && !((data as System.Collections.IList).Count > 0));
        }

        /// <summary>
        /// The text of a Guid is never empty, so both the UID button and its label always become
        /// visible here.
        /// </summary>
        protected void UpdateGuid(Guid guid)
        {
            uidBarButtonItem.Caption = guid.ToString();
            uidBarButtonItem.Visibility = string.IsNullOrEmpty(uidBarButtonItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
            uidStaticItem.Visibility = uidBarButtonItem.Visibility;
        }

		/// <summary>
		/// UpdateDaysText and the sibling Update...Text methods share one rule: an empty caption
		/// hides the status item. A cleared lookup has NullText "", so GetDisplayText returns ""
		/// and hides it.
		/// </summary>
		protected void UpdateDaysText(string text)
		{
			daysBarStaticItem.Caption = text;
			daysBarStaticItem.Visibility = string.IsNullOrEmpty(daysBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateCsrText(string text)
		{
			csrBarStaticItem.Caption = text;
			csrBarStaticItem.Visibility = string.IsNullOrEmpty(csrBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateProducerText(string text)
		{
			producerBarStaticItem.Caption = text;
			producerBarStaticItem.Visibility = string.IsNullOrEmpty(producerBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateLobText(string text)
		{
			policyLineBarStaticItem.Caption = text;
			policyLineBarStaticItem.Visibility = string.IsNullOrEmpty(policyLineBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateCarrierText(string text)
		{
			carrierBarStaticItem.Caption = text;
			carrierBarStaticItem.Visibility = string.IsNullOrEmpty(carrierBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateCustomerLineText(string text)
		{
			customerLineBarStaticItem.Caption = text;
			customerLineBarStaticItem.Visibility = string.IsNullOrEmpty(customerLineBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

		protected void UpdateAgencyText(string text)
		{
			agencyBarStaticItem.Caption = text;
			agencyBarStaticItem.Visibility = string.IsNullOrEmpty(agencyBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;
		}

        /// <summary>
        /// Stamps the current local time on the status bar. The formatted caption always contains
        /// "Last Refreshed:", so it is shown every time and RefreshTimeChanged fires whenever it
        /// has a subscriber.
        /// </summary>
        public void UpdateTimeText()
        {
            DateTime time = DateTime.Now;
            timeBarStaticItem.Caption = string.Format("Last Refreshed: {0}", time.ToString());
            timeBarStaticItem.Visibility = string.IsNullOrEmpty(timeBarStaticItem.Caption) == true ? BarItemVisibility.Never : BarItemVisibility.Always;   
            if(RefreshTimeChanged!=null && !string.IsNullOrEmpty(timeBarStaticItem.Caption))
            {
                RefreshTimeChanged(time);
            }
        }

		/// <summary>
		/// Adds the key on first use and overwrites it afterwards, so each key holds only its
		/// latest value and null can be stored as a value.
		/// </summary>
		protected void UpdateFilter(string key, object value)
		{
            if (!Filters.ContainsKey(key))
            {
                Filters.Add(key, value);
            }
            else
            {
                Filters[key] = value;
            }
		}
		
		/// <summary>
		/// Returns null both for a missing key and for a key whose stored value is null. Callers
		/// such as CloneFilters treat the two the same.
		/// </summary>
		public object GetFilterValue(string key)
		{
			if(Filters.ContainsKey(key))
			{
				return Filters[key];
			}
			
			return null;
		}

		public virtual void LoadControls()
		{
			throw new NotImplementedException();
		}

        /// <summary>
        /// Subclass setup entry point, meant to run once per instance. Each call subscribes the
        /// grid events again and appends another set of day entries, because LoadDays never clears
        /// the combo.
        /// </summary>
        protected void LoadControls(bool loadUsers, bool loadPolicies, bool nextText, bool add120 = false, bool limitedDayFilter=false)
        {
            _user = loadUsers;
            _nextText = nextText;

            // One shared blank Item with a null value is appended last to every lookup list.
            // Picking it clears that filter to null.
            Item emptyItem = new Item("", null);
            if (GridControl != null)
            {
                // The grid raises DataSourceAssigned to refresh the go-to items and
                // GridDoubleClicked to open the record. Dispose removes both subscriptions.
                GridControl.DataSourceAssigned += GridSourceAssigned;
                GridControl.GridDoubleClicked += GridDoubleClicked;
				GridControl.ParentName = Name;
				GridControl.ShowFindPanel();
            }
            
            string section = GetSectionFromCode();
            // Find is offered only when Code maps to a search section. findBarButtonItem_ItemClick
            // repeats the same check.
            findBarButtonItem.Visibility = string.IsNullOrEmpty(section) ? BarItemVisibility.Never : BarItemVisibility.Always;
            LoadDays(nextText, limitedDayFilter, add120);


            //Load Agencies
            List<Item> agencies = new List<Item>();
            // Seeds the key so that Filters holds "Agency" as null before any choice is made.
            // LoadPolicies does the same for "LOB" and "Carrier".
            UpdateFilter("Agency", null);
            List<AgenciesView> list = DashboardMethods.GetAgencyViews();
			foreach (AgenciesView agency in list)
			{
				// Offers only agencies whose UID appears in the signed-in user's Agencies
				// collection.
				if (SystemGlobals.User.Agencies.Any(u => (u.UID == agency.UID)))
				{
					agencies.Add(new Item(agency.DisplayName, agency.UID));
				}
			}
            agencies.Add(emptyItem);
            agencyRepositoryItemLookUpEdit.DataSource = agencies;

            //Load Customer Types
            List<Item> types = new List<Item>();
            UpdateFilter("CustomerLine", null);
            // Customer lines use their Code string as the value, not a UID. That is why
            // CloneFilters passes this filter as text instead of parsing a Guid.
            IEnumerable<CustomerLine> lines = SystemTypes.CustomerLines;
            foreach (CustomerLine line in lines)
            {
                types.Add(new Item(line.Description, line.Code));
            }
            types.Add(emptyItem);
            customerTypeRepositoryItemLookUpEdit.DataSource = types;

            // The CSR editor holds either the user list or the CSR list. In user mode the producer
            // lookup keeps its designer data source.
            if (loadUsers)
            {
                LoadUsers(emptyItem);
            }
            else
            {
                LoadCsrAndProducer(emptyItem);
            }
            
            if (loadPolicies)
            {
                LoadPolicies(emptyItem);
            }

            // Runs after the lists are loaded. SetupUserRights may hide print and export, and
            // DropButtonsToBottom moves the save, clear and revert items below the filter editors
            // before those editors are enabled.
            SetupUserRights();
            DropButtonsToBottom();
            EnableFilterControls(true);
        }

        /// <summary>
        /// Builds the day choices in order: Today, Tomorrow only for the "Next" direction, 7 and 15
        /// days, then 30, 45 and 60 days unless limited, then 120 days if requested. For example,
        /// nextText true with limitedDayFilter true yields Today, Tomorrow, Next 7 days, Next 15
        /// days and a blank entry.
        /// </summary>
        void LoadDays(bool nextText, bool limitedDayFilter, bool add120)
        {
            string filterText = nextText ? "Next " : "Prior ";

            //Load Days
            daysRepositoryItemComboBox.Items.Add("Today");
            if (nextText)
            {
                daysRepositoryItemComboBox.Items.Add("Tomorrow");
            }

            daysRepositoryItemComboBox.Items.Add(filterText + "7 days");
            daysRepositoryItemComboBox.Items.Add(filterText + "15 days");

            if (!limitedDayFilter)
            {
                daysRepositoryItemComboBox.Items.Add(filterText + "30 days");
                daysRepositoryItemComboBox.Items.Add(filterText + "45 days");
                daysRepositoryItemComboBox.Items.Add(filterText + "60 days");
            }

            if (add120)
            {
                daysRepositoryItemComboBox.Items.Add(filterText + "120 days");
            }

            // The blank entry lets the user clear the day filter. DaysFilter reads "" as 0.
            daysRepositoryItemComboBox.Items.Add("");
        }

        void LoadUsers(Item emptyItem)
        {
            List<Item> users = new List<Item>();
            foreach (UsersView user in DashboardMethods.GetUserViews())
            {
                users.Add(new Item(user.DisplayName, user.UID));
            }
            users.Add(emptyItem);
            csrRepositoryItemLookUpEdit.DataSource = users;
            // The trailing spaces pad the caption. _user, set just before this call, makes the
            // change handler store under "User".
            csrFilterBarEditItem.Caption = "User    ";
        }

        /// <summary>
        /// Fills both lookups from DashboardMethods, with the shared blank entry last in each list.
        /// </summary>
        private void LoadCsrAndProducer(Item emptyItem)
        {
            //Load CSRs
            List<Item> csrs = new List<Item>();
            IEnumerable<CSRsView> c = DashboardMethods.GetCSRViews();
            foreach (CSRsView csr in c)
            {
                csrs.Add(new Item(csr.DisplayName, csr.UID));
            }
            csrs.Add(emptyItem);
            csrRepositoryItemLookUpEdit.DataSource = csrs;

            //Load Producers
            List<Item> producers = new List<Item>();
            List<ProducersView> p = DashboardMethods.GetProducerViews();
            foreach (ProducersView producer in p)
            {
                producers.Add(new Item(producer.DisplayName, producer.UID));
            }
            producers.Add(emptyItem);
            producerRepositoryItemLookUpEdit.DataSource = producers;
        }

        /// <summary>
        /// Only called when loadPolicies is true. Otherwise the LOB and Carrier lookups keep their
        /// designer binding source and their keys are not seeded.
        /// </summary>
        void LoadPolicies(Item emptyItem)
        {
            List<Item> lobView = new List<Item>();
            UpdateFilter("LOB", null);
            IEnumerable<PolicyLinesView> lob = DashboardMethods.GetPolicyLineViews();
            foreach (PolicyLinesView line in lob)
            {
                lobView.Add(new Item(line.DisplayName, line.UID));
            }
            lobView.Add(emptyItem);
            policyLineRepositoryItemLookUpEdit.DataSource = lobView;

            //Load Carriers
            List<Item> carrierView = new List<Item>();
            UpdateFilter("Carrier", null);
            IEnumerable<CarriersView> carriers = DashboardMethods.GetCarrierViews();
            foreach (CarriersView carrier in carriers)
            {
                carrierView.Add(new Item(carrier.DisplayName, carrier.UID));
            }
            carrierView.Add(emptyItem);
            carrierRepositoryItemLookUpEdit.DataSource = carrierView;
        }

        /// <summary>
        /// Each of the save, clear and revert items is taken out of the manager's item list and
        /// relinked at the end of the filter popup. Editors that subclasses added earlier therefore
        /// sit above them. The Contains guard moves an item only while it is still in the manager's
        /// list.
        /// </summary>
        public void DropButtonsToBottom()
        {
            //Save Filters
            if (filterPopupMenu.Manager.Items.Contains(barButtonItem1))
            {
                barManager.ForceInitialize();
                filterPopupMenu.Manager.Items.Remove(barButtonItem1);
                filterPopupMenu.ItemLinks.Add(barButtonItem1);

                // Starts a group at Save Filters so a separator divides the three commands from
                // the editors.
                barButtonItem1.Links[0].BeginGroup = true;
            }
            //Clear filters
            if (filterPopupMenu.Manager.Items.Contains(barButtonItem2))
            {
                filterPopupMenu.Manager.Items.Remove(barButtonItem2);
                filterPopupMenu.ItemLinks.Add(barButtonItem2);
            }

            if (filterPopupMenu.Manager.Items.Contains(barButtonItem3))
            {
                filterPopupMenu.Manager.Items.Remove(barButtonItem3);
                filterPopupMenu.ItemLinks.Add(barButtonItem3);
            }
        }

        /// <summary>
        /// Uses "" rather than null, so the change handler's ToString call still has a value. The
        /// empty text then hides the days caption.
        /// </summary>
        private void ClearDayFilter()
        {
            daysFilterBarEditItem.EditValue = "";
        }

        /// <summary>
        /// Resets every filter editor. Each assignment goes through its change handler, so Filters
        /// is updated and FilterUpdated fires once per editor whose value changes.
        /// </summary>
        public virtual void ClearFilters()
        {
            ClearDayFilter();
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultCsr(null);
            SetDefaultCustomerLine("");
            SetDefaultPolicyLine(null);
            SetDefaultProducer(null);
        }

        #region Wrapper Filters

        /// <summary>
        /// Reverse of DaysFilter: -1 becomes "Today", 0 becomes "Show All", and n becomes prefix +
        /// n + " days". For example, with _nextText true, 30 becomes "Next 30 days", and DaysFilter
        /// reads that back as 30.
        /// </summary>
        protected void SetDefaultDay(int day)
        {
            SettingDefault = true;
            string filtertext = _nextText ? "Next " : "Prior ";
            if (day == -1)
            {
                daysFilterBarEditItem.EditValue = "Today";
            }
            else if (day == 0)
            {
                daysFilterBarEditItem.EditValue = "Show All";
            }
            else
            {
                daysFilterBarEditItem.EditValue = filtertext + day.ToString() + " days";
            }
            SettingDefault = false;
        }

        /// <summary>
        /// Each SetDefault method brackets its assignment with SettingDefault so that handlers run
        /// during the change can tell it apart from a user edit. Only the CSR version also
        /// refreshes its bar item.
        /// </summary>
        protected void SetDefaultCsr(Guid? uid)
        {
            SettingDefault = true;
            csrFilterBarEditItem.EditValue = uid;
            csrFilterBarEditItem.Refresh();
            SettingDefault = false;
        }

        protected void SetDefaultProducer(Guid? uid)
        {
            SettingDefault = true;
            producerFilterBarEditItem.EditValue = uid;
            SettingDefault = false;
        }

        protected void SetDefaultPolicyLine(Guid? uid)
        {
            SettingDefault = true;
            policyLineBarEditItem.EditValue = uid;
            SettingDefault = false;
        }

        protected void SetDefaultCarrier(Guid? uid)
        {
            SettingDefault = true;
            carrierBarEditItem.EditValue = uid;
            SettingDefault = false;
        }

        /// <summary>
        /// Takes a string because customer line values are codes. ClearFilters passes "" here,
        /// while the Guid-based setters receive null.
        /// </summary>
        protected void SetDefaultCustomerLine(string line)
        {
            SettingDefault = true;
            customerTypeBarEditItem.EditValue = line;
            SettingDefault = false;
        }

        protected void SetDefaultAgency(Guid? uid)
        {
            SettingDefault = true;
            agencyBarEditItem.EditValue = uid;
            SettingDefault = false;
        }

        protected void ToggleFindButton(bool visible)
        {
            findBarButtonItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleGoToEntity(bool visible)
        {
            goToEntityBarButtonItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            ToggleGoToMenuHeader();
        }

	    /// <summary>
	    /// Shows Record only when visible is true and disableControl is false. It stores
	    /// disableControl so that GridSourceAssigned can reapply it, then recomputes the Go To
	    /// header.
	    /// </summary>
	    public void ToggleGoToRecord(bool visible, bool disableControl=false)
	    {
		    _disableGoToRecord = disableControl;
            goToRecordBarButtonItem.Visibility = visible && !disableControl ? BarItemVisibility.Always : BarItemVisibility.Never;
            ToggleGoToMenuHeader();
        }

        protected void ToggleFilterDay(bool visible)
        {
            daysFilterBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterCsr(bool visible)
        {
            csrFilterBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterProducer(bool visible)
        {
            producerFilterBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterLob(bool visible)
        {
            policyLineBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterCarrier(bool visible)
        {
            carrierBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterAgency(bool visible)
        {
            agencyBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterCustomerLine(bool visible)
        {
            customerTypeBarEditItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleFilterHeader(bool visible)
        {
            filterBarSubItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void TogglePrint(bool visible)
        {
            printBarButtonItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        protected void ToggleRefresh(bool visible)
        {
            refreshBarButtonItem.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Shows the Go To drop-down if at least one of its menu items is Always visible, and hides
        /// it otherwise. The foreach cast assumes every link in goToPopupMenu is a button link,
        /// which holds for its two designer items.
        /// </summary>
        protected void ToggleGoToMenuHeader()
        {
            foreach (BarButtonItemLink btn in goToPopupMenu.ItemLinks)
            {
                var item = btn as BarButtonItemLink;
                if (item.Item.Visibility == BarItemVisibility.Always)
                {
                    goToBarSubItem.Visibility = BarItemVisibility.Always;
                    return;
                }
            }
            goToBarSubItem.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// The by-date button starts hidden in the constructor, and only this method makes it
        /// visible.
        /// </summary>
        public void ToggleFilterByDateButton(bool show)
        {
            filterByDateButton.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;

        }

        #endregion

        /// <summary>
        /// Go-to makes sense only when the grid is in front. With no viewer, or with a hidden
        /// viewer, both items show. Record additionally requires DisableGoToRecord to be false.
        /// </summary>
        public void ToggleGoToForPopOut()
        {
            ToggleGoToEntity(DocumentViewer == null || !DocumentViewer.Visible);
            ToggleGoToRecord(!DisableGoToRecord && (DocumentViewer == null || !DocumentViewer.Visible));
        }

        /// <summary>
        /// Switches between the data views and the empty-screen panel. The work runs through
        /// Common.Methods.InvokeMethod with the main form, so it can be called from a refresh that
        /// did not start on the UI thread.
        /// </summary>
        protected void ShowEmptyControl(bool show)
        {
            Common.Methods.InvokeMethod(new MethodInvoker(delegate
            {
                // The toggle is offered only when there is data and both a grid and a viewer
                // exist. With only one view there is nothing to switch between.
                toggleDisplayBarLargeButtonItem.Visibility = !show && (GridControl != null) && (DocumentViewer!=null) ? BarItemVisibility.Always : BarItemVisibility.Never;
                _toggleEnabled = toggleDisplayBarLargeButtonItem.Visibility == BarItemVisibility.Always;
                if (GridControl != null)
                {
                    // With the toggle active, a caption containing "Grid" means the charts are in
                    // front, so the grid stays hidden even though data arrived. Otherwise the grid
                    // follows !show.
                    if(_toggleEnabled && toggleDisplayBarLargeButtonItem.Caption.Contains("Grid"))
                    {
                        GridControl.Visible=false;
                    }
                    else
                    {
                        GridControl.Visible = !show;    
                    }
                }

                if (DocumentViewer != null)
                {
                    // Mirrors the grid branch: a caption containing "Chart" means the grid is in
                    // front, so the viewer stays hidden.
                    if(_toggleEnabled && toggleDisplayBarLargeButtonItem.Caption.Contains("Chart"))
                    {
                        DocumentViewer.Visible = false;
                    }
                    else
                    {
                        DocumentViewer.Visible = !show;    
                    }
                    
                }

                // Go-to items follow emptiness here, and ToggleGoToRecord's default argument
                // clears _disableGoToRecord.
                ToggleGoToEntity(!show);
                ToggleGoToRecord(!show);
                emptyScreenControl1.Visible = show;
                emptyScreenControl1.Dock = DockStyle.Fill;
                if (show)
                {
                    emptyScreenControl1.SubCaption = string.Empty;

                    try
                    {
                        if (SystemShared.SystemTypes.DashboardCodes != null)
                        {
                            // Looks up the dashboard description by Code. For example, a
                            // description of "Tasks" gives "No Tasks to Display". If no code
                            // matches, FirstOrDefault returns null, the Description access throws,
                            // the catch logs it, and the caption keeps its previous text.
                            string description = SystemShared.SystemTypes.DashboardCodes.FirstOrDefault(d => d.Code == Code).Description;
                            emptyScreenControl1.Caption = string.Format("No {0} to Display", description);
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemShared.SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, false);
                    }
                }

                // The panel is docked to fill, so z-order decides whether it covers the views.
                if (show)
                {
                    emptyScreenControl1.BringToFront();
                }
                else
                {
                    emptyScreenControl1.SendToBack();
                }
            }), SystemShared.SystemGlobals.MainForm);
        }

        /// <summary>
        /// Print and export share one rule: both show only when the profile has report rights and
        /// those rights allow export. Subclasses may override this, and LoadControls calls it after
        /// the lists are filled.
        /// </summary>
        protected virtual void SetupUserRights()
        {
            printBarButtonItem.Visibility = BarItemVisibility.Never;
            exportBarSubItem.Visibility = BarItemVisibility.Never;

            if (SystemGlobals.User.Profile.HasReportRights && SystemGlobals.User.Profile.ReportRights.AllowExport)
            {
                exportBarSubItem.Visibility = BarItemVisibility.Always;
                printBarButtonItem.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Copies another panel's filters onto this one. Day, producer and CSR come from the
        /// source's editors through its wrapper properties. LOB, carrier, customer line and agency
        /// come from the source's Filters dictionary. A null source leaves everything unchanged.
        /// </summary>
        public virtual void CloneFilters(BaseMaximizedControl source)
        {
            if (source == null)
            {
                return;
            }
            // A source with no day chosen reports -1 here, which arrives as "Today".
            SetDefaultDay(source.DaysFilter);
            SetDefaultProducer(source.ProducerFilter);
            SetDefaultCsr(source.CsrFilter);
            // A non-null stored value is set through the editor, so its change handler updates
            // Filters and the status caption. A null value is written only into Filters, and the
            // editor keeps whatever value it already had.
            if (source.GetFilterValue("LOB") != null)
            {
                SetDefaultPolicyLine(Guid.Parse(source.GetFilterValue("LOB").ToString()));
            }
            else
            {
                UpdateFilter("LOB",null);
            }

            if (source.GetFilterValue("Carrier") != null)
            {
                SetDefaultCarrier(Guid.Parse(source.GetFilterValue("Carrier").ToString()));
            }
            else
            {
                UpdateFilter("Carrier", null);
            }

            // Customer line is copied as text because its values are codes, not Guid values.
            if (source.GetFilterValue("CustomerLine") != null)
            {
                SetDefaultCustomerLine((source.GetFilterValue("CustomerLine").ToString()));
            }
            else
            {
                UpdateFilter("CustomerLine", null);
            }

            if (source.GetFilterValue("Agency") != null)
            {
                SetDefaultAgency(Guid.Parse(source.GetFilterValue("Agency").ToString()));
            }
            else
            {
                UpdateFilter("Agency", null);
            }
        }

        /// <summary>
        /// The sender is the in-place LookUpEdit created from the repository item. Setting it to
        /// null raises the bar item's EditValueChanged, which clears the filter and its caption.
        /// </summary>
        protected void ListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
            }
        }

        /// <summary>
        /// Also enables or disables the Go To drop-down. The constructor disables everything, and
        /// LoadControls re-enables it at the end.
        /// </summary>
        protected void EnableFilterControls(bool enabled)
        {
            daysFilterBarEditItem.Enabled = enabled;
            csrFilterBarEditItem.Enabled = enabled;
            producerFilterBarEditItem.Enabled = enabled;
            policyLineBarEditItem.Enabled = enabled;
            carrierBarEditItem.Enabled = enabled;
            customerTypeBarEditItem.Enabled = enabled;
            agencyBarEditItem.Enabled = enabled;
            goToBarSubItem.Enabled = enabled;
        }

        #endregion

        /// <summary>
        /// Exports whichever view is visible. The two checks are independent, so if both views were
        /// visible both would export.
        /// </summary>
        private void ExportClick(object sender, ItemClickEventArgs e)
        {
            // The grid handles every export option itself, including Print.
            if (GridControl != null && GridControl.Visible)
            {
                GridControl.Export((CustomControls.Constants.ExportOption)e.Item.Tag);
            }

            if (DocumentViewer != null && DocumentViewer.Visible)
            {
                switch ((CustomControls.Constants.ExportOption)e.Item.Tag)
                {
                    case CustomControls.Constants.ExportOption.ExportCsv:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportCsv);
                        break;
                    case CustomControls.Constants.ExportOption.ExportTxt:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportTxt);
                        break;
                    // Print has no viewer command here. Printing the viewer goes through the Print
                    // button's preview form instead.
                    case CustomControls.Constants.ExportOption.Print:
                        break;
                    case CustomControls.Constants.ExportOption.ExportRtf:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportRtf);
                        break;
                    case CustomControls.Constants.ExportOption.ExportImage:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportGraphic);
                        break;
                    case CustomControls.Constants.ExportOption.ExportHtml:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportMht);
                        break;
                    // Word and RTF both produce RTF, HTML produces an MHT file, and Image uses the
                    // graphic export.
                    case CustomControls.Constants.ExportOption.ExportWord:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportRtf);
                        break;
                    case CustomControls.Constants.ExportOption.ExportExcel:
                        DocumentViewer.ExecCommand(PrintingSystemCommand.ExportXls);
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a dashboard code to the search section that Find opens. For example, "RNWL", "XPRD"
        /// and "DOWNL" all map to "POL" and "CUSTR" maps to "CUST". Unknown codes return "", which
        /// hides Find and makes its click do nothing.
        /// </summary>
        private string GetSectionFromCode()
        {
            switch (Code)
            {
                case "CUST":
                case "CUSTR":
                    return "CUST";
                case "ACTV":
                    return "ACT";
                case "DOWNC":
                    return "AL3TR";
                case "XPRD":
                case "DOWNL":
                case "RNWL":
                    return "POL";
                case "TASK":
                    return "TASK";
                case "XDATE":
                    return "XDATE";
                case "Generic":
                    return "Generic";
                default:
                    return string.Empty;
            }
        }

        #region Events

        /// <summary>
        /// Assumes GridControl is set, because it is only reached from the grid's own event or from
        /// PerformWhenShown's null-guarded call. An empty grid hides both go-to items, and Record
        /// also honours the stored disable flag.
        /// </summary>
        protected virtual void GridSourceAssigned(object sender, EventArgs e)
        {
            ToggleGoToEntity(!GridControl.IsEmpty());
			ToggleGoToRecord(!GridControl.IsEmpty(), _disableGoToRecord);
        }

        /// <summary>
        /// Stamps the "Last Refreshed" time. Its EventHandler signature lets a viewer event be
        /// routed to it.
        /// </summary>
        protected virtual void ViewerPrinted(object sender, EventArgs e)
        {
            UpdateTimeText();
        }

        /// <summary>
        /// A double-click runs the same path as the Record menu item, whether or not that item is
        /// currently visible.
        /// </summary>
        protected virtual void GridDoubleClicked(object sender, EventArgs e)
        {
            goToRecordBarButtonItem_ItemClick(null, null);
        }

        /// <summary>
        /// The grid prints directly. The viewer instead opens a ribbon preview form that shares the
        /// report's PrintingSystem and carries export and print command handlers built around a
        /// DocumentKeeper of the report type.
        /// </summary>
        private void printBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridControl != null && GridControl.Visible)
            {
                GridControl.Print();
            }
            if (DocumentViewer != null && DocumentViewer.Visible)
            {
                // The cast expects DocumentSource to be an XtraReport, since its PrintingSystem
                // and type are both read from it.
                var previewRibbonFormEx = new PrintPreviewRibbonFormEx();
                previewRibbonFormEx.PrintingSystem = (DocumentViewer.DocumentSource as XtraReport).PrintingSystem;
                var keeper = new DocumentKeeper((DocumentViewer.DocumentSource as XtraReport).GetType(), previewRibbonFormEx.PrintingSystem);
                previewRibbonFormEx.PrintingSystem.AddCommandHandler(new ExportCommandHandler(keeper));
                previewRibbonFormEx.PrintingSystem.AddCommandHandler(new PrintCommandHandler(keeper));
                (previewRibbonFormEx).Show();
            }
        }

        /// <summary>
        /// Refresh only raises the delegate with true. The owner performs the reload, and a
        /// subclass's data then returns through RefreshData.
        /// </summary>
        private void refreshBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RefreshButtonClicked != null)
            {
                RefreshButtonClicked(true);
            }
        }

        /// <summary>
        /// Go To works only when the grid implements IGoTo. The grid decides which entity or record
        /// the current row leads to.
        /// </summary>
        private void goToEntityBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridControl != null && GridControl is IGoTo)
            {
                (GridControl as IGoTo).GoToEntity();
            }
        }

        private void goToRecordBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridControl != null && GridControl is IGoTo)
            {
                (GridControl as IGoTo).GoToRecord();
            }
        }

        /// <summary>
        /// Stores the combo text itself (such as "Next 7 days") under "Days". DaysFilter turns that
        /// text into a number when it is read.
        /// </summary>
        private void daysFilterBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("Days", daysFilterBarEditItem.EditValue);
            UpdateDaysText(daysFilterBarEditItem.EditValue.ToString());
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        /// <summary>
        /// The key depends on the mode LoadControls set. The display text comes from the lookup, so
        /// the status bar shows the name and not the UID.
        /// </summary>
        private void csrFilterBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter(_user ? "User" : "CSR", csrFilterBarEditItem.EditValue);
            UpdateCsrText(csrRepositoryItemLookUpEdit.GetDisplayText(csrFilterBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void producerFilterBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("Producer", producerFilterBarEditItem.EditValue);
            UpdateProducerText(producerRepositoryItemLookUpEdit.GetDisplayText(producerFilterBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void policyLineBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("LOB", policyLineBarEditItem.EditValue);
            UpdateLobText(policyLineRepositoryItemLookUpEdit.GetDisplayText(policyLineBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void carrierBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("Carrier", carrierBarEditItem.EditValue);
            UpdateCarrierText(carrierRepositoryItemLookUpEdit.GetDisplayText(carrierBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void customerTypeBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("CustomerLine", customerTypeBarEditItem.EditValue);
            UpdateCustomerLineText(customerTypeRepositoryItemLookUpEdit.GetDisplayText(customerTypeBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }
        }

        private void agencyBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("Agency", agencyBarEditItem.EditValue);
            UpdateAgencyText(agencyRepositoryItemLookUpEdit.GetDisplayText(agencyBarEditItem.EditValue));
            if (FilterUpdated != null)
            {
                FilterUpdated(this);
            }            
        }

        /// <summary>
        /// SetupSearchForm runs first so that SearchForm exists before Open is called. The
        /// control's UID is passed along with the section.
        /// </summary>
        private void findBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string section = GetSectionFromCode();

            if (string.IsNullOrEmpty(section))
            {
                return;
            }

            SoldeLin.Core.Shared.Globals.SetupSearchForm();
            SoldeLin.Core.Shared.Globals.SearchForm.Open(section, null, this.UID);
        }

        private void popOutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (PopOutClicked != null)
            {
                PopOutClicked(this);
            }
        }

        private void backBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (BackButtonClicked != null)
            {
                BackButtonClicked(this);
            }
        }

        private void closeBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CloseButtonClicked != null)
            {
                CloseButtonClicked(this);
            }
        }

        /// <summary>
        /// The click flips the view; see ToggleDisplay for how the caption drives the direction.
        /// </summary>
        private void toggleDisplayBarLargeButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ToggleDisplay();
        }
        #endregion

        /// <summary>
        /// Loads this user's stored filter set for Code. The filters are cleared first, so anything
        /// missing from the saved set ends up blank. Each saved entry goes into Filters and then
        /// into its editor. Names that match no branch below stay only in Filters.
        /// </summary>
        public virtual void LoadSavedDefaults()
        {
            UserDashboard userDash = ProxyManager.ReportingServiceProxy.GetUserDashboard(SystemGlobals.User.UID, Code);
            if (userDash != null && !string.IsNullOrWhiteSpace(userDash.DashboardFilter))
            {
                // ClearFilters runs only when a saved set exists, so a user with no saved filters
                // keeps the current editor values.
                ClearFilters();
                SavedFilters = Entities.Methods.DeserializeXMLToObject<List<DashboardFilter>>(userDash.DashboardFilter);
                foreach (DashboardFilter savedFilter in SavedFilters)
                {
                    // The editor assignment that follows raises its change handler, which writes
                    // the same key again with the editor's value.
                    UpdateFilter(savedFilter.FilterName, savedFilter.FilterValue);
                    if (savedFilter.FilterName == "Days")
                    {
                        daysFilterBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "CSR")
                    {
                        csrFilterBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "Producer")
                    {
                        producerFilterBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "CustomerType")
                    {
                        // Both "CustomerType" and "CustomerLine" target the customer type editor,
                        // and both "CSR" and "User" target the CSR editor.
                        customerTypeBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "User")
                    {
                        csrFilterBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "LOB")
                    {
                        policyLineBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "Carrier")
                    {
                        carrierBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "CustomerLine")
                    {
                        customerTypeBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                    else if (savedFilter.FilterName == "Agency")
                    {
                        agencyBarEditItem.EditValue = savedFilter.FilterValue;
                    }
                }
            }
        }

        /// <summary>
        /// The Revert item calls this after clearing, so any panel that shows that item needs an
        /// override.
        /// </summary>
        public virtual void SetDefaults()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies every entry, nulls included. Save Filters, by contrast, keeps only the non-null
        /// values.
        /// </summary>
        public List<DashboardFilter> ConvertFiltersToDashboardFilters()
        {
            List<DashboardFilter> dashboardFilters = new List<DashboardFilter>();
            foreach(KeyValuePair<string,object> filter in Filters)
            {
                dashboardFilters.Add(new DashboardFilter(){ FilterName=filter.Key,FilterValue=filter.Value});    
            }
            return dashboardFilters;
        }
        /// <summary>
        /// Save Filters: collects the non-null filters and sends them to the reporting service as
        /// XML under the user and Code.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            SavedFilters = new List<DashboardFilter>();
            foreach (KeyValuePair<string, object> filter in Filters)
            {
                if (filter.Value != null)
                {
                    SavedFilters.Add(new DashboardFilter() {FilterName = filter.Key, FilterValue = filter.Value});
                }
            }
            string filters = "";
            if (SavedFilters.Count > 0)
            {
                filters = Entities.Methods.SerializeObjectToXML(SavedFilters);
            }
            
            // With every value null, filters stays "" and no save call is made, so a previously
            // stored set is kept. Revert is the item that sends null to the service.
            if (filters != "")
            {
                ProxyManager.ReportingServiceProxy.SaveUserDashboardFilters(SystemGlobals.User.UID, Code, filters);
            }
        }

        /// <summary>
        /// Clear Filters resets the editors locally and does not touch the stored set.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearFilters();
        }

        /// <summary>
        /// Revert: clears the editors, stores null for this user and Code, then lets the subclass
        /// reapply its own defaults.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClearFilters();
            ProxyManager.ReportingServiceProxy.SaveUserDashboardFilters(SystemGlobals.User.UID, Code, null);
            SetDefaults();
        }

        /// <summary>
        /// Copies each save, clear and revert item's glyph onto its link in the filter popup, so
        /// the relinked entries show the images that SetupGlyphs assigned.
        /// </summary>
        private void BaseMaximizedControl_Load(object sender, EventArgs e)
        {
            foreach (BarItemLink link in filterPopupMenu.ItemLinks)
            {
                if (link.Item == barButtonItem1)
                {
                    link.ImageOptions.Image = barButtonItem1.ImageOptions.Image;
                }
                else if (link.Item == barButtonItem2)
                {
                    link.ImageOptions.Image = barButtonItem2.ImageOptions.Image;
                }
                else if (link.Item == barButtonItem3)
                {
                    link.ImageOptions.Image = barButtonItem3.ImageOptions.Image;
                }
            }
        }

        /// <summary>
        /// popupMenu1 holds only this date item, which is why SetDateFilter and SetMinDateFilter
        /// use ItemLinks[0]. A cleared (null) value is ignored. The constructor's
        /// SetDateFilter also lands here; nothing is subscribed yet, so only FilterDate is set.
        /// </summary>
        private void barEditItem1_EditValueChanged(object sender, EventArgs e)
        {

            object value = ((BarEditItem) popupMenu1.ItemLinks[0].Item).EditValue;
            if (value == null)
            {
                return;
            }
            FilterDate = (DateTime) value;
            if (RefreshButtonClicked != null)
            {
                RefreshButtonClicked(true);
            }
        }

        /// <summary>
        /// Closes the filter popup before raising the refresh, so the reload is not run with the
        /// menu still open.
        /// </summary>
        private void applyFilterBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            filterPopupMenu.HidePopup();
            if (RefreshButtonClicked != null)
            {
                RefreshButtonClicked(true);
            }
        }

        /// <summary>
        /// Unhooks the designer, constructor and LoadControls subscriptions before disposing the
        /// container and the base, so the handlers no longer reference this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            printBarButtonItem.ItemClick -= printBarButtonItem_ItemClick;
            daysFilterBarEditItem.EditValueChanged -= daysFilterBarEditItem_EditValueChanged;
            csrFilterBarEditItem.EditValueChanged -= csrFilterBarEditItem_EditValueChanged;
            producerFilterBarEditItem.EditValueChanged -= producerFilterBarEditItem_EditValueChanged;
            policyLineBarEditItem.EditValueChanged -= policyLineBarEditItem_EditValueChanged;
            policyLineRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            carrierBarEditItem.EditValueChanged -= carrierBarEditItem_EditValueChanged;
            customerTypeBarEditItem.EditValueChanged -= customerTypeBarEditItem_EditValueChanged;
            agencyBarEditItem.EditValueChanged -= agencyBarEditItem_EditValueChanged;
            barButtonItem1.ItemClick -= barButtonItem1_ItemClick;
            barButtonItem2.ItemClick -= barButtonItem2_ItemClick;
            barButtonItem3.ItemClick -= barButtonItem3_ItemClick;
            goToEntityBarButtonItem.ItemClick -= goToEntityBarButtonItem_ItemClick;
            goToRecordBarButtonItem.ItemClick -= goToRecordBarButtonItem_ItemClick;
            refreshBarButtonItem.ItemClick -= refreshBarButtonItem_ItemClick;
            findBarButtonItem.ItemClick -= findBarButtonItem_ItemClick;
            popOutBarButtonItem.ItemClick -= popOutBarButtonItem_ItemClick;
            backBarLargeButtonItem.ItemClick -= backBarLargeButtonItem_ItemClick;
            closeBarLargeButtonItem.ItemClick -= closeBarLargeButtonItem_ItemClick;
            toggleDisplayBarLargeButtonItem.ItemClick -= toggleDisplayBarLargeButtonItem_ItemClick;
            this.Load -= BaseMaximizedControl_Load;
            csrRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            producerRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            policyLineRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            carrierRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            customerTypeRepositoryItemLookUpEdit.KeyDown -= ListKeyDown;
            agencyRepositoryItemLookUpEdit.KeyDown -= ListKeyDown; 

            // components owns the popup menus, binding sources and image list created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // These are the two grid events subscribed in LoadControls. The grid may have been
            // assigned without them if LoadControls never ran.
            if (GridControl != null)
            {
                GridControl.DataSourceAssigned -= GridSourceAssigned;
                GridControl.GridDoubleClicked -= GridDoubleClicked;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseMaximizedControl));
            this.printBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exportBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exportPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.filterBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.filterPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.daysFilterBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.daysRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.csrFilterBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.csrRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.csrBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.producerFilterBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.producerRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.producerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.policyLineBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.policyLineRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.carrierBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.carrierRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.customerTypeBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.customerTypeRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.agencyBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.agencyRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.goToBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.goToPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.goToEntityBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.goToRecordBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.daysBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.csrBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.producerBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.emptyScreenControl1 = new SoldeLin.Core.Controls.EmptyScreenControl();
            this.policyLineBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.carrierBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.customerLineBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.agencyBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.findBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popOutBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.backBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.closeBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.timeBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.toggleDisplayBarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.filterByDateButton = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.filterCal = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.applyFilterBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csrRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csrBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.producerRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.producerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyLineRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerTypeRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // uidBarButtonItem
            // 
            this.uidBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.printBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterByDateButton,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.goToBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.findBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.toggleDisplayBarLargeButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.popOutBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.backBarLargeButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.closeBarLargeButtonItem)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.daysBarStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.csrBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.producerBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.policyLineBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.carrierBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.customerLineBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.agencyBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.timeBarStaticItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.printBarButtonItem,
            this.exportBarSubItem,
            this.filterBarSubItem,
            this.barSubItem2,
            this.daysFilterBarEditItem,
            this.csrFilterBarEditItem,
            this.producerFilterBarEditItem,
            this.goToBarSubItem,
            this.goToEntityBarButtonItem,
            this.goToRecordBarButtonItem,
            this.refreshBarButtonItem,
            this.daysBarStaticItem,
            this.csrBarStaticItem,
            this.producerBarStaticItem,
            this.policyLineBarEditItem,
            this.carrierBarEditItem,
            this.customerTypeBarEditItem,
            this.agencyBarEditItem,
            this.policyLineBarStaticItem,
            this.carrierBarStaticItem,
            this.customerLineBarStaticItem,
            this.agencyBarStaticItem,
            this.findBarButtonItem,
            this.popOutBarButtonItem,
            this.backBarLargeButtonItem,
            this.closeBarLargeButtonItem,
            this.timeBarStaticItem,
            this.toggleDisplayBarLargeButtonItem,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.filterByDateButton,
            this.filterCal,
            this.barEditItem1,
            this.applyFilterBarButtonItem});
            this.barManager.MaxItemId = 34;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.daysRepositoryItemComboBox,
            this.csrRepositoryItemLookUpEdit,
            this.producerRepositoryItemLookUpEdit,
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemDateEdit3});
            // 
            // printBarButtonItem
            // 
            this.printBarButtonItem.Caption = "Print";
            this.printBarButtonItem.Id = 4;
            this.printBarButtonItem.Name = "printBarButtonItem";
            this.printBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.printBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printBarButtonItem_ItemClick);
            // 
            // exportBarSubItem
            // 
            this.exportBarSubItem.ActAsDropDown = true;
            this.exportBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.exportBarSubItem.Caption = "Export";
            this.exportBarSubItem.DropDownControl = this.exportPopupMenu;
            this.exportBarSubItem.Id = 5;
            this.exportBarSubItem.Name = "exportBarSubItem";
            this.exportBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // exportPopupMenu
            // 
            this.exportPopupMenu.Manager = this.barManager;
            this.exportPopupMenu.Name = "exportPopupMenu";
            // 
            // filterBarSubItem
            // 
            this.filterBarSubItem.ActAsDropDown = true;
            this.filterBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.filterBarSubItem.Caption = "Filter";
            this.filterBarSubItem.DropDownControl = this.filterPopupMenu;
            this.filterBarSubItem.Id = 6;
            this.filterBarSubItem.Name = "filterBarSubItem";
            this.filterBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            
            // 
            // filterPopupMenu
            // 
            this.filterPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.daysFilterBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.csrFilterBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.producerFilterBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.policyLineBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.carrierBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.customerTypeBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.agencyBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.applyFilterBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.filterPopupMenu.Manager = this.barManager;
            this.filterPopupMenu.Name = "filterPopupMenu";
            // 
            // daysFilterBarEditItem
            // 
            this.daysFilterBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.daysFilterBarEditItem.Caption = "Days";
            this.daysFilterBarEditItem.Edit = this.daysRepositoryItemComboBox;
            this.daysFilterBarEditItem.EditWidth = 150;
            this.daysFilterBarEditItem.Id = 8;
            this.daysFilterBarEditItem.Name = "daysFilterBarEditItem";
            this.daysFilterBarEditItem.EditValueChanged += new System.EventHandler(this.daysFilterBarEditItem_EditValueChanged);
            // 
            // daysRepositoryItemComboBox
            // 
            this.daysRepositoryItemComboBox.AutoHeight = false;
            this.daysRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.daysRepositoryItemComboBox.Name = "daysRepositoryItemComboBox";
            this.daysRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // csrFilterBarEditItem
            // 
            this.csrFilterBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.csrFilterBarEditItem.Caption = "CSR";
            this.csrFilterBarEditItem.Edit = this.csrRepositoryItemLookUpEdit;
            this.csrFilterBarEditItem.EditWidth = 150;
            this.csrFilterBarEditItem.Id = 9;
            this.csrFilterBarEditItem.Name = "csrFilterBarEditItem";
            this.csrFilterBarEditItem.EditValueChanged += new System.EventHandler(this.csrFilterBarEditItem_EditValueChanged);
            // 
            // csrRepositoryItemLookUpEdit
            // 
            this.csrRepositoryItemLookUpEdit.AutoHeight = false;
            this.csrRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.csrRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.csrRepositoryItemLookUpEdit.DataSource = this.csrBindingSource;
            this.csrRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.csrRepositoryItemLookUpEdit.Name = "csrRepositoryItemLookUpEdit";
            this.csrRepositoryItemLookUpEdit.NullText = "";
            this.csrRepositoryItemLookUpEdit.ShowFooter = false;
            this.csrRepositoryItemLookUpEdit.ShowHeader = false;
            this.csrRepositoryItemLookUpEdit.ShowLines = false;
            this.csrRepositoryItemLookUpEdit.ValueMember = "Value";
            // 
            // csrBindingSource
            // 
            this.csrBindingSource.DataSource = typeof(Entities.Item);
            // 
            // producerFilterBarEditItem
            // 
            this.producerFilterBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.producerFilterBarEditItem.Caption = "Producer";
            this.producerFilterBarEditItem.Edit = this.producerRepositoryItemLookUpEdit;
            this.producerFilterBarEditItem.EditWidth = 150;
            this.producerFilterBarEditItem.Id = 10;
            this.producerFilterBarEditItem.Name = "producerFilterBarEditItem";
            this.producerFilterBarEditItem.EditValueChanged += new System.EventHandler(this.producerFilterBarEditItem_EditValueChanged);
            // 
            // producerRepositoryItemLookUpEdit
            // 
            this.producerRepositoryItemLookUpEdit.AutoHeight = false;
            this.producerRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.producerRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.producerRepositoryItemLookUpEdit.DataSource = this.producerBindingSource;
            this.producerRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.producerRepositoryItemLookUpEdit.Name = "producerRepositoryItemLookUpEdit";
            this.producerRepositoryItemLookUpEdit.NullText = "";
            this.producerRepositoryItemLookUpEdit.ShowFooter = false;
            this.producerRepositoryItemLookUpEdit.ShowHeader = false;
            this.producerRepositoryItemLookUpEdit.ShowLines = false;
            this.producerRepositoryItemLookUpEdit.ValueMember = "Value";
            // 
            // producerBindingSource
            // 
            this.producerBindingSource.DataSource = typeof(Entities.Item);
            // 
            // policyLineBarEditItem
            // 
            this.policyLineBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.policyLineBarEditItem.Caption = "LOB";
            this.policyLineBarEditItem.Edit = this.policyLineRepositoryItemLookUpEdit;
            this.policyLineBarEditItem.EditWidth = 150;
            this.policyLineBarEditItem.Id = 18;
            this.policyLineBarEditItem.Name = "policyLineBarEditItem";
            this.policyLineBarEditItem.EditValueChanged += new System.EventHandler(this.policyLineBarEditItem_EditValueChanged);
            // 
            // policyLineRepositoryItemLookUpEdit
            // 
            this.policyLineRepositoryItemLookUpEdit.AutoHeight = false;
            this.policyLineRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.policyLineRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.policyLineRepositoryItemLookUpEdit.DataSource = this.bindingSource1;
            this.policyLineRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.policyLineRepositoryItemLookUpEdit.Name = "policyLineRepositoryItemLookUpEdit";
            this.policyLineRepositoryItemLookUpEdit.NullText = "";
            this.policyLineRepositoryItemLookUpEdit.ShowFooter = false;
            this.policyLineRepositoryItemLookUpEdit.ShowHeader = false;
            this.policyLineRepositoryItemLookUpEdit.ShowLines = false;
            this.policyLineRepositoryItemLookUpEdit.ValueMember = "Value";
            this.policyLineRepositoryItemLookUpEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListKeyDown);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Entities.Item);
            // 
            // carrierBarEditItem
            // 
            this.carrierBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.carrierBarEditItem.Caption = "Carrier";
            this.carrierBarEditItem.Edit = this.carrierRepositoryItemLookUpEdit;
            this.carrierBarEditItem.EditWidth = 150;
            this.carrierBarEditItem.Id = 19;
            this.carrierBarEditItem.Name = "carrierBarEditItem";
            this.carrierBarEditItem.EditValueChanged += new System.EventHandler(this.carrierBarEditItem_EditValueChanged);
            // 
            // carrierRepositoryItemLookUpEdit
            // 
            this.carrierRepositoryItemLookUpEdit.AutoHeight = false;
            this.carrierRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carrierRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.carrierRepositoryItemLookUpEdit.DataSource = this.bindingSource1;
            this.carrierRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.carrierRepositoryItemLookUpEdit.Name = "carrierRepositoryItemLookUpEdit";
            this.carrierRepositoryItemLookUpEdit.NullText = "";
            this.carrierRepositoryItemLookUpEdit.ShowFooter = false;
            this.carrierRepositoryItemLookUpEdit.ShowHeader = false;
            this.carrierRepositoryItemLookUpEdit.ShowLines = false;
            this.carrierRepositoryItemLookUpEdit.ValueMember = "Value";
            // 
            // customerTypeBarEditItem
            // 
            this.customerTypeBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.customerTypeBarEditItem.Caption = "P/C";
            this.customerTypeBarEditItem.Edit = this.customerTypeRepositoryItemLookUpEdit;
            this.customerTypeBarEditItem.EditWidth = 150;
            this.customerTypeBarEditItem.Id = 20;
            this.customerTypeBarEditItem.Name = "customerTypeBarEditItem";
            this.customerTypeBarEditItem.EditValueChanged += new System.EventHandler(this.customerTypeBarEditItem_EditValueChanged);
            // 
            // customerTypeRepositoryItemLookUpEdit
            // 
            this.customerTypeRepositoryItemLookUpEdit.AutoHeight = false;
            this.customerTypeRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customerTypeRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.customerTypeRepositoryItemLookUpEdit.DataSource = this.bindingSource1;
            this.customerTypeRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.customerTypeRepositoryItemLookUpEdit.Name = "customerTypeRepositoryItemLookUpEdit";
            this.customerTypeRepositoryItemLookUpEdit.NullText = "";
            this.customerTypeRepositoryItemLookUpEdit.ShowFooter = false;
            this.customerTypeRepositoryItemLookUpEdit.ShowHeader = false;
            this.customerTypeRepositoryItemLookUpEdit.ShowLines = false;
            this.customerTypeRepositoryItemLookUpEdit.ValueMember = "Value";
            // 
            // agencyBarEditItem
            // 
            this.agencyBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.agencyBarEditItem.Caption = "Agency";
            this.agencyBarEditItem.Edit = this.agencyRepositoryItemLookUpEdit;
            this.agencyBarEditItem.EditWidth = 150;
            this.agencyBarEditItem.Id = 21;
            this.agencyBarEditItem.Name = "agencyBarEditItem";
            this.agencyBarEditItem.EditValueChanged += new System.EventHandler(this.agencyBarEditItem_EditValueChanged);
            // 
            // agencyRepositoryItemLookUpEdit
            // 
            this.agencyRepositoryItemLookUpEdit.AutoHeight = false;
            this.agencyRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.agencyRepositoryItemLookUpEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.agencyRepositoryItemLookUpEdit.DataSource = this.bindingSource1;
            this.agencyRepositoryItemLookUpEdit.DisplayMember = "Description";
            this.agencyRepositoryItemLookUpEdit.Name = "agencyRepositoryItemLookUpEdit";
            this.agencyRepositoryItemLookUpEdit.NullText = "";
            this.agencyRepositoryItemLookUpEdit.ShowFooter = false;
            this.agencyRepositoryItemLookUpEdit.ShowHeader = false;
            this.agencyRepositoryItemLookUpEdit.ShowLines = false;
            this.agencyRepositoryItemLookUpEdit.ValueMember = "Value";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Save Filters";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Clear Filters";
            this.barButtonItem2.Id = 5;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Revert Filters to Default";
            this.barButtonItem3.Id = 4;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Days";
            this.barSubItem2.Id = 7;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // goToBarSubItem
            // 
            this.goToBarSubItem.ActAsDropDown = true;
            this.goToBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.goToBarSubItem.Caption = "Go To";
            this.goToBarSubItem.DropDownControl = this.goToPopupMenu;
            this.goToBarSubItem.Id = 11;
            this.goToBarSubItem.Name = "goToBarSubItem";
            this.goToBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // goToPopupMenu
            // 
            this.goToPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.goToEntityBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.goToRecordBarButtonItem)});
            this.goToPopupMenu.Manager = this.barManager;
            this.goToPopupMenu.Name = "goToPopupMenu";
            // 
            // goToEntityBarButtonItem
            // 
            this.goToEntityBarButtonItem.Caption = "Customer";
            this.goToEntityBarButtonItem.Id = 12;
            this.goToEntityBarButtonItem.Name = "goToEntityBarButtonItem";
            this.goToEntityBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToEntityBarButtonItem_ItemClick);
            // 
            // goToRecordBarButtonItem
            // 
            this.goToRecordBarButtonItem.Caption = "Record";
            this.goToRecordBarButtonItem.Id = 13;
            this.goToRecordBarButtonItem.Name = "goToRecordBarButtonItem";
            this.goToRecordBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.goToRecordBarButtonItem_ItemClick);
            // 
            // refreshBarButtonItem
            // 
            this.refreshBarButtonItem.Caption = "Refresh";
            this.refreshBarButtonItem.Id = 14;
            this.refreshBarButtonItem.Name = "refreshBarButtonItem";
            this.refreshBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.refreshBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.refreshBarButtonItem_ItemClick);
            // 
            // daysBarStaticItem
            // 
            this.daysBarStaticItem.Caption = "Days";
            this.daysBarStaticItem.Id = 15;
            this.daysBarStaticItem.Name = "daysBarStaticItem";
            // 
            // csrBarStaticItem
            // 
            this.csrBarStaticItem.Caption = "CSR";
            this.csrBarStaticItem.Id = 16;
            this.csrBarStaticItem.Name = "csrBarStaticItem";
            // 
            // producerBarStaticItem
            // 
            this.producerBarStaticItem.Caption = "Producer";
            this.producerBarStaticItem.Id = 17;
            this.producerBarStaticItem.Name = "producerBarStaticItem";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Print_White_16.png");
            // 
            // emptyScreenControl1
            // 
            this.emptyScreenControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.emptyScreenControl1.Caption = "Caption";
            this.emptyScreenControl1.Location = new System.Drawing.Point(0, 71);
            this.emptyScreenControl1.Name = "emptyScreenControl1";
            this.emptyScreenControl1.Size = new System.Drawing.Size(528, 212);
            this.emptyScreenControl1.SubCaption = "Subcaption";
            this.emptyScreenControl1.TabIndex = 4;
            // 
            // policyLineBarStaticItem
            // 
            this.policyLineBarStaticItem.Caption = "LOB";
            this.policyLineBarStaticItem.Id = 18;
            this.policyLineBarStaticItem.Name = "policyLineBarStaticItem";
            // 
            // carrierBarStaticItem
            // 
            this.carrierBarStaticItem.Caption = "Carrier";
            this.carrierBarStaticItem.Id = 19;
            this.carrierBarStaticItem.Name = "carrierBarStaticItem";
            // 
            // customerLineBarStaticItem
            // 
            this.customerLineBarStaticItem.Caption = "Line";
            this.customerLineBarStaticItem.Id = 20;
            this.customerLineBarStaticItem.Name = "customerLineBarStaticItem";
            // 
            // agencyBarStaticItem
            // 
            this.agencyBarStaticItem.Caption = "Agency";
            this.agencyBarStaticItem.Id = 21;
            this.agencyBarStaticItem.Name = "agencyBarStaticItem";
            // 
            // findBarButtonItem
            // 
            this.findBarButtonItem.Caption = "Find";
            this.findBarButtonItem.Id = 23;
            this.findBarButtonItem.Name = "findBarButtonItem";
            this.findBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.findBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.findBarButtonItem_ItemClick);
            // 
            // popOutBarButtonItem
            // 
            this.popOutBarButtonItem.Caption = "Pop Out";
            this.popOutBarButtonItem.Id = 24;
            this.popOutBarButtonItem.Name = "popOutBarButtonItem";
            this.popOutBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.popOutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popOutBarButtonItem_ItemClick);
            // 
            // backBarLargeButtonItem
            // 
            this.backBarLargeButtonItem.Caption = "Back";
            this.backBarLargeButtonItem.Id = 25;
            this.backBarLargeButtonItem.Name = "backBarLargeButtonItem";
            this.backBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.backBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.backBarLargeButtonItem_ItemClick);
            // 
            // closeBarLargeButtonItem
            // 
            this.closeBarLargeButtonItem.Caption = "Close";
            this.closeBarLargeButtonItem.Id = 26;
            this.closeBarLargeButtonItem.Name = "closeBarLargeButtonItem";
            this.closeBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.closeBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeBarLargeButtonItem_ItemClick);
            // 
            // timeBarStaticItem
            // 
            this.timeBarStaticItem.Id = 27;
            this.timeBarStaticItem.Name = "timeBarStaticItem";
            this.timeBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // toggleDisplayBarLargeButtonItem
            // 
            this.toggleDisplayBarLargeButtonItem.Caption = "Display Grid";
            this.toggleDisplayBarLargeButtonItem.Id = 28;
            this.toggleDisplayBarLargeButtonItem.Name = "toggleDisplayBarLargeButtonItem";
            this.toggleDisplayBarLargeButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.toggleDisplayBarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.toggleDisplayBarLargeButtonItem_ItemClick);
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // filterByDateButton
            // 
            this.filterByDateButton.ActAsDropDown = true;
            this.filterByDateButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.filterByDateButton.Caption = "Filter";
            this.filterByDateButton.DropDownControl = this.popupMenu1;
            this.filterByDateButton.Id = 30;
            this.filterByDateButton.Name = "filterByDateButton";
            this.filterByDateButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem1)});
            this.popupMenu1.Manager = this.barManager;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "By Date";
            this.barEditItem1.Edit = this.repositoryItemDateEdit3;
            this.barEditItem1.EditWidth = 150;
            this.barEditItem1.Id = 32;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.EditValueChanged += new System.EventHandler(this.barEditItem1_EditValueChanged);
            // 
            // repositoryItemDateEdit3
            // 
            this.repositoryItemDateEdit3.AutoHeight = false;
            this.repositoryItemDateEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
            this.repositoryItemDateEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // filterCal
            // 
            this.filterCal.Caption = "Date";
            this.filterCal.Edit = this.repositoryItemDateEdit1.CalendarTimeProperties;
            this.filterCal.Id = 31;
            this.filterCal.Name = "filterCal";
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            // 
            // applyFilterBarButtonItem
            // 
            this.applyFilterBarButtonItem.Caption = "Apply Filter";
            this.applyFilterBarButtonItem.Id = 33;
            this.applyFilterBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("applyFilterBarButtonItem.ImageOptions.Image")));
            this.applyFilterBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("applyFilterBarButtonItem.ImageOptions.LargeImage")));
            this.applyFilterBarButtonItem.Name = "applyFilterBarButtonItem";
            this.applyFilterBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.applyFilterBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.applyFilterBarButtonItem_ItemClick);
            // 
            // BaseMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.emptyScreenControl1);
            this.Name = "BaseMaximizedControl";
            this.Size = new System.Drawing.Size(889, 314);
            this.Load += new System.EventHandler(this.BaseMaximizedControl_Load);
            this.Controls.SetChildIndex(this.emptyScreenControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csrRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csrBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.producerRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.producerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.policyLineRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carrierRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerTypeRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container that owns the popup menus, binding sources and image list, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarLargeButtonItem printBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem exportBarSubItem;
        /// <summary>
        /// Days combo. Its edit value is the displayed text, such as "Prior 30 days".
        /// </summary>
        private DevExpress.XtraBars.BarEditItem daysFilterBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox daysRepositoryItemComboBox;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        /// <summary>
        /// Holds CSRs or users, depending on the loadUsers flag given to LoadControls.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem csrFilterBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit csrRepositoryItemLookUpEdit;
        private DevExpress.XtraBars.BarEditItem producerFilterBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit producerRepositoryItemLookUpEdit;
        private DevExpress.XtraBars.BarLargeButtonItem refreshBarButtonItem;
        private DevExpress.XtraBars.BarStaticItem daysBarStaticItem;
        private DevExpress.XtraBars.BarStaticItem csrBarStaticItem;
        private DevExpress.XtraBars.BarStaticItem producerBarStaticItem;
        /// <summary>
        /// Protected so subclasses can reach the Filter drop-down. ToggleFilterHeader and
        /// HideControls also set its visibility.
        /// </summary>
        protected DevExpress.XtraBars.BarLargeButtonItem filterBarSubItem;
        private System.Windows.Forms.BindingSource csrBindingSource;
        private System.Windows.Forms.BindingSource producerBindingSource;
        /// <summary>
        /// The Go To drop-down. ToggleGoToMenuHeader keeps it visible only while one of its two
        /// items is visible.
        /// </summary>
        protected DevExpress.XtraBars.BarLargeButtonItem goToBarSubItem;
        protected DevExpress.XtraBars.BarButtonItem goToEntityBarButtonItem;
        protected DevExpress.XtraBars.BarButtonItem goToRecordBarButtonItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarEditItem policyLineBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit policyLineRepositoryItemLookUpEdit;
        private DevExpress.XtraBars.BarEditItem carrierBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit carrierRepositoryItemLookUpEdit;
        private DevExpress.XtraBars.BarEditItem customerTypeBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit customerTypeRepositoryItemLookUpEdit;
        private DevExpress.XtraBars.BarEditItem agencyBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit agencyRepositoryItemLookUpEdit;
        /// <summary>
        /// Designer data source shared by the LOB, carrier, customer type and agency lookups.
        /// LoadControls replaces the DataSource of each lookup that it fills.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Docked over the views when there is no data. ShowEmptyControl sets its caption from the
        /// dashboard description.
        /// </summary>
        private SoldeLin.Core.Controls.EmptyScreenControl emptyScreenControl1;
        private DevExpress.XtraBars.BarStaticItem policyLineBarStaticItem;
        private DevExpress.XtraBars.BarStaticItem carrierBarStaticItem;
        private DevExpress.XtraBars.BarStaticItem customerLineBarStaticItem;
        private DevExpress.XtraBars.BarStaticItem agencyBarStaticItem;
        private DevExpress.XtraBars.BarLargeButtonItem findBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem popOutBarButtonItem;
        private DevExpress.XtraBars.PopupMenu exportPopupMenu;
        /// <summary>
        /// Protected so subclasses can add their own editors. DropButtonsToBottom then moves the
        /// save, clear and revert items below them.
        /// </summary>
        protected DevExpress.XtraBars.PopupMenu filterPopupMenu;
        protected DevExpress.XtraBars.PopupMenu goToPopupMenu;
        private DevExpress.XtraBars.BarLargeButtonItem backBarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem closeBarLargeButtonItem;
        /// <summary>
        /// Last item on the status bar. It stays hidden until UpdateTimeText first writes a
        /// caption.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem timeBarStaticItem;
        /// <summary>
        /// Its caption, "Display Grid" or "Display Charts", is the state that ToggleDisplay and
        /// ShowEmptyControl read to know which view is in front.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem toggleDisplayBarLargeButtonItem;
        /// <summary>
        /// barButtonItem1, barButtonItem2 and barButtonItem3 are the Save Filters, Clear Filters
        /// and Revert Filters to Default commands in the filter popup.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// Opens popupMenu1, which holds the by-date picker. It stays hidden unless
        /// ToggleFilterByDateButton(true) is called.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem filterByDateButton;
        private DevExpress.XtraBars.BarEditItem filterCal;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// The by-date picker. SetDateFilter and SetMinDateFilter reach it through popupMenu1's
        /// first link rather than through this field.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        /// <summary>
        /// Apply Filter, linked below the filter editors and starting its own group.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem applyFilterBarButtonItem;

        #endregion
    }
}
