/*
 * Desktop panel that shows one agency record summary, with a toolbar for edit, merge, find, print,
 * letter and map actions. Display applies user rights, stores the UID and summary, then refreshes.
 * RefreshDesktop finds the matching summary among UpdateManager's summary bars and hands it to the
 * embedded display control. Editing goes through FormManager with RefreshDesktopAfterEdit as the
 * callback, so the summaries are reloaded before the panel looks up its record again. Map menu
 * items are added by MapMethods at construction, and each item's Tag carries its destination.
 */
namespace SoldeLin.AgencyRecords.Controls
{
    using CustomControls;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using Entities;
    using ReportEntities.Reports;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AgencyRecordDesktopControl : BaseDesktopControl
    {
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu findMenu;
        private DevExpress.XtraBars.BarLargeButtonItem findSubItem;
        private DevExpress.XtraBars.BarLargeButtonItem letterBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mapBarSubItem;
        private DevExpress.XtraBars.PopupMenu mapMenu;
        private DevExpress.XtraBars.BarLargeButtonItem mergeButtonItem;
        private IContainer components;
        private DevExpress.XtraBars.BarLargeButtonItem editButtonItem;
        private AgencyRecordDisplayControl agencyRecordDisplayControl1;
        private DevExpress.XtraBars.BarLargeButtonItem printButtonItem;

        /// <summary>
        /// InitializeComponent must run first because the map menu has to exist before items are
        /// added to it.
        /// </summary>
        public AgencyRecordDesktopControl()
        {
            this.InitializeComponent();
            SoldeLin.Mapping.Classes.MapMethods.SetUpMappingMenuItems(this.mapMenu, new ItemClickEventHandler(this.MapButtonClick));
            this.SetupGlyphs();
        }

        /// <summary>
        /// Each button is shown only when the profile has agency record rights and also grants that
        /// specific permission; otherwise the button is hidden completely.
        /// </summary>
        private void ApplyUserRights()
        {
            ((BarItem) this.editButtonItem).Visibility = (SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights && SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.AllowEdit) ? BarItemVisibility.Always : BarItemVisibility.Never;
            ((BarItem) this.mergeButtonItem).Visibility = (SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights && SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.AllowMerge) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // RefreshDesktopAfterEdit is passed so that the panel reloads once the edit form
            // invokes the callback.
            SoldeLin.AgencyRecords.Classes.FormManager.EditAgencyRecord(base.UID, new Common.Constants.RefreshCallbackDelegate(this.RefreshDesktopAfterEdit));
        }

        private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Searches only within the summary shown by the display control.
            this.agencyRecordDisplayControl1.Find();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Print();
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The search form has to be set up before it is opened. It is opened with the "AREC"
            // code, no report, and the current UID.
            SoldeLin.Core.Shared.Globals.SetupSearchForm();
            Report report = null;
            SoldeLin.Core.Shared.Globals.SearchForm.Open("AREC", report, new Guid?(base.UID));
        }

        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            Guid uid = SoldeLin.Entity.Classes.FormManager.MergeEntities(SoldeLin.Entity.Forms.EntityMergeForm.MergeMode.AgencyRecord, base.UID);
            // Guid.Empty means the merge produced no result, so agency records are refreshed only
            // for a real UID.
            if (uid != Guid.Empty)
            {
                SoldeLin.Core.Shared.UpdateManager.UpdateAgencyRecords(uid);
            }
        }

        public void Display(EntitySummaryView agencyRecord)
        {
            this.ApplyUserRights();
            // Pending window messages, such as the visibility changes just made, are processed
            // before the refresh starts.
            Application.DoEvents();
            // A null summary leaves the previous UID and record in place, although rights have
            // still been reapplied.
            if (agencyRecord != null)
            {
                base.UID = agencyRecord.UID;
                this.AgencyRecord = agencyRecord;
                this.RefreshDesktop(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The true flag on a toolbar link starts a new group, which separates find, print and map
        /// from edit and merge.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.editButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.agencyRecordDisplayControl1 = new SoldeLin.AgencyRecords.Controls.AgencyRecordDisplayControl();
            this.printButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.findSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.findMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mergeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.letterBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mapBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mapMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize) this.barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.findMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.mapMenu).BeginInit();
            base.SuspendLayout();
            this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.editButtonItem), new LinkPersistInfo(this.mergeButtonItem), new LinkPersistInfo(this.findSubItem, true), new LinkPersistInfo(this.printButtonItem, true), new LinkPersistInfo(this.letterBarButtonItem), new LinkPersistInfo(this.mapBarSubItem, true) });
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.barManager.Items.AddRange(new BarItem[] { this.editButtonItem, this.mergeButtonItem, this.findSubItem, this.barButtonItem2, this.printButtonItem, this.barButtonItem4, this.letterBarButtonItem, this.mapBarSubItem });
            this.barManager.MaxItemId = 6;
            this.barButtonItem1.Caption = "New";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.ImageOptions.ImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.editButtonItem.Caption = "Edit";
            this.editButtonItem.Id = 5;
            this.editButtonItem.Name = "editButtonItem";
            this.editButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.editButtonItem.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.agencyRecordDisplayControl1.Dock = DockStyle.Fill;
            this.agencyRecordDisplayControl1.Location = new Point(0, 0x1f);
            this.agencyRecordDisplayControl1.Name = "agencyRecordDisplayControl1";
            this.agencyRecordDisplayControl1.Size = new Size(0x1ee, 0x19f);
            this.agencyRecordDisplayControl1.TabIndex = 4;
            this.printButtonItem.Caption = "Print";
            this.printButtonItem.Id = 6;
            this.printButtonItem.Name = "printButtonItem";
            this.printButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.printButtonItem.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.findSubItem.ActAsDropDown = true;
            this.findSubItem.ButtonStyle = BarButtonStyle.DropDown;
            this.findSubItem.Caption = "Find";
            this.findSubItem.DropDownControl = this.findMenu;
            this.findSubItem.Id = 7;
            this.findSubItem.Name = "findSubItem";
            this.findSubItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.findMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barButtonItem2), new LinkPersistInfo(this.barButtonItem4) });
            this.findMenu.Manager = this.barManager;
            this.findMenu.Name = "findMenu";
            this.barButtonItem2.Caption = "Search the Summary...";
            this.barButtonItem2.Id = 8;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
            this.barButtonItem4.Caption = "Search the Database...";
            this.barButtonItem4.Id = 9;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.mergeButtonItem.Caption = "Merge";
            this.mergeButtonItem.Id = 10;
            this.mergeButtonItem.Name = "mergeButtonItem";
            this.mergeButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.mergeButtonItem.ItemClick += new ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.letterBarButtonItem.Caption = "Letter";
            this.letterBarButtonItem.Id = 4;
            this.letterBarButtonItem.Name = "letterBarButtonItem";
            this.letterBarButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.letterBarButtonItem.ItemClick += new ItemClickEventHandler(this.letterBarButtonItem_ItemClick);
            this.mapBarSubItem.ActAsDropDown = true;
            this.mapBarSubItem.ButtonStyle = BarButtonStyle.DropDown;
            this.mapBarSubItem.Caption = "Map";
            this.mapBarSubItem.DropDownControl = this.mapMenu;
            this.mapBarSubItem.Id = 5;
            this.mapBarSubItem.Name = "mapBarSubItem";
            this.mapBarSubItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.mapMenu.Manager = this.barManager;
            this.mapMenu.Name = "mapMenu";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.Controls.Add(this.agencyRecordDisplayControl1);
            base.Name = "AgencyRecordDesktopControl";
            base.Controls.SetChildIndex(this.agencyRecordDisplayControl1, 0);
            ((System.ComponentModel.ISupportInitialize) this.barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.findMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.mapMenu).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void letterBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            new Reports.Merge.Classes.MergeLetterHandler(base.UID, "AREC").OpenLetter();
        }

        private void MapButtonClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem item = e.Item as BarButtonItem;
            // With no record displayed, there is no contact to map, so nothing happens.
            if (this.AgencyRecord == null)
            {
                return;
            }
            Guid? agencyUid = new Guid?();
            // Only captions containing "Direct" also pass the record's agency UID; all other
            // captions pass null.
            if (item.Caption.Contains("Direct"))
            {
                agencyUid = this.AgencyRecord.AgencyUID;
            }
            // Tag is cast to MappingDestination, so every item in the map menu must carry such a
            // value.
            SoldeLin.Mapping.Classes.MapMethods.OpenMapUrl((SoldeLin.Mapping.Classes.MapConstants.MappingDestination) item.Tag, this.AgencyRecord.PrimaryContactUID, agencyUid);
        }

        private void Print()
        {
            this.agencyRecordDisplayControl1.Print();
        }

        private void RefreshDesktop(bool afterEdit)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Retrieving Agency Record Details", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            if (afterEdit)
            {
                // After an edit, the summary data is reloaded first so the lookup below finds the
                // updated values.
                SoldeLin.Core.Shared.UpdateManager.UpdateSummary();
            }
            // The first summary bar whose EntitySummaryView has a matching UID is used. If none
            // matches, the stored record and the display stay as they were.
            foreach (SoldeLin.Entity.Controls.SummaryBarUserControl control in SoldeLin.Core.Shared.UpdateManager.SummaryBars)
            {
                EntitySummaryView dataSource = control.DataSource as EntitySummaryView;
                if ((dataSource != null) && (dataSource.UID == base.UID))
                {
                    this.AgencyRecord = dataSource;
                    this.agencyRecordDisplayControl1.Display(dataSource);
                    break;
                }
            }
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// The parameter exists only to match the refresh callback signature and is ignored.
        /// </summary>
        private void RefreshDesktopAfterEdit(object value = null)
        {
            this.RefreshDesktop(true);
        }

        private void SetupGlyphs()
        {
            this.editButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Edit;
            this.mergeButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.MergeAcross;
            this.findSubItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Find;
            this.printButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Print;
            this.letterBarButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.ImportWord;
            this.mapBarSubItem.ImageOptions.Image = IMSGlyphs.GlyphManager.MapPin;
        }

        /// <summary>
        /// The last displayed summary, which the map actions read for the contact and agency UIDs.
        /// </summary>
        private EntitySummaryView AgencyRecord { get; set; }
    }
}
