/*
 * Lists merge actions in a grid, lets the current user send email or text actions as notes or
 * remove unsent ones, and toggles whether sent actions are shown. RefreshData() fetches views
 * through the reporting proxy using the converted dashboard filters, then RefreshData(object)
 * stores them in MergeActions and binds the grid. Sending records an action-to-note pair in
 * _actionsPlusNotes and opens the note with RecordSaved as its callback. RecordSaved later finds
 * that pair by note UID, updates the action through both proxies, flags the grid row Sent and
 * reports it through UpdateMergeAction, as removal also does.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Common.Constants;
using DevExpress.XtraBars;
using DevExpress.XtraWaitForm;
using SoldeLin.Core;
using SoldeLin.Core.Shared;
using Dashboards.Controls.Base;
using Entities;
using Entities.Actions;
using Entities.Constants;
using Entities.Merge;
using Proxies;
using Reports.Merge.Classes;
using SystemShared;
using ActionsShared.Classes;
using IMSGlyphs;
using SoldeLin.Notes.Classes;
using DevExpress.XtraReports.UI;

#endregion

namespace Dashboards.Controls.MergeActions
{
    public partial class MergeActionMaximizedControl : BaseMaximizedControl
    {
        /// <summary>
        /// Pairs added by SendAction and taken out by RecordSaved; a pair stays here until a save
        /// of its note calls RecordSaved.
        /// </summary>
        private List<ActionPlusNote> _actionsPlusNotes;
        /// <summary>
        /// Flipped by the include button and pushed to the base filter under the name "Read".
        /// </summary>
        private bool _includeSentActions;
        public bool IncludeSentActions
        {
            get
            {
                return _includeSentActions;
            }
            set
            {
                _includeSentActions = value;
            }
        }
        /// <summary>
        /// The list bound to the grid; UpdateControl edits it in place and rebinds it.
        /// </summary>
        public List<MergeActionView> MergeActions { get; private set; }
        /// <summary>
        /// Receives a changed row after a send or removal; when it is null, neither RecordSaved nor
        /// removal reports anything.
        /// </summary>
        public UpdateRecordDelegate UpdateMergeAction { get; set; }

        public MergeActionMaximizedControl()
        {
            InitializeComponent();
            GridControl = mergeActionGridControl1;
            // Same code as MergeActionPreviewControl.
            Code = "MRGAC";
            _actionsPlusNotes = new List<ActionPlusNote>();
            // Only the day and CSR filters start visible; SetDefaults later shows the CSR filter
            // to admin users only.
            ToggleFilterDay(true);
            ToggleFilterAgency(false);
            ToggleFilterCarrier(false);
            ToggleFilterCsr(true);
            ToggleFilterCustomerLine(false);
            ToggleFilterLob(false);
            ToggleFilterProducer(false);
            ToggleGoToRecord(false, false);

            sendBarSubItem.ImageOptions.Image = GlyphManager.Save;
            removeBarButtonItem.ImageOptions.Image = GlyphManager.Delete;
            includeBarCheckItem.ImageOptions.Image = GlyphManager.UnCheck;

            LinkPersistInfo sendInfo = null;
            LinkPersistInfo removeInfo = null;
            LinkPersistInfo includeInfo = null;

            // Toolbar links are found by lower-cased caption substring, so a caption containing
            // "send" is taken as the send link before the other checks run; a print link only gets
            // a group separator.
            foreach(var obj in toolBar.LinksPersistInfo)
            {
                BarItem barItem = (obj as LinkPersistInfo).Item;

                if (barItem.Caption.ToLower().Contains("send"))
                {
                    sendInfo = obj as LinkPersistInfo;
                }
                else if (barItem.Caption.ToLower().Contains("remove"))
                {
                    removeInfo = obj as LinkPersistInfo;
                }
                else if (barItem.Caption.ToLower().Contains("include"))
                {
                    includeInfo = obj as LinkPersistInfo;
                }
                else if (barItem.Caption.ToLower().Contains("print"))
                {
                    (obj as LinkPersistInfo).BeginGroup = true;
                }
            }
            // Each found link is removed and reinserted in this order, so send, remove and include
            // end up at positions 0, 1 and 2 ahead of the base class's links.
            if (sendInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(sendInfo);
                toolBar.LinksPersistInfo.Insert(0, sendInfo);
            }
            if(removeInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(removeInfo);
                toolBar.LinksPersistInfo.Insert(1, removeInfo);
            }
            if(includeInfo != null)
            {
                toolBar.LinksPersistInfo.Remove(includeInfo);
                toolBar.LinksPersistInfo.Insert(2, includeInfo);
            }
        }

        #region UI Methods

        public override void RefreshData()
        {
            var list = ProxyManager.ReportingServiceProxy.GetMergeActionViews(ConvertFiltersToDashboardFilters());
            RefreshData(list);
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            // Data that is not a List<MergeActionView> becomes null here, so both the grid and
            // MergeActions get null.
            mergeActionGridControl1.DataSource = MergeActions = data as List<MergeActionView>;
            // Go-to-record stays hidden after every rebind.
            ToggleGoToRecord(false, false);
        }

        public override void UpdateControl(object record)
        {
            var action = record as MergeActionView;

            if (action == null)
                return;

            // Drops any row with the same UID and appends the new one, so an updated row moves to
            // the end of the list before the rebind.
            if(MergeActions.Any(a => a.UID == action.UID))
                MergeActions.RemoveAll(a => a.UID == action.UID);

            MergeActions.Add(action);
            RefreshData(MergeActions);
        }

        public override void LoadControls()
        {
            // IsSetup makes this run once; LoadSavedDefaults comes after SetDefaults, so anything
            // it sets replaces the defaults.
            if (IsSetup)
                return;

            LoadControls(true, false, false, false, false);
            SetDefaults();
            LoadSavedDefaults();

            IsSetup = true;
        }

        public override void SetDefaults()
        {
            // Defaults to a 7-day window and to the current user as CSR.
            SetDefaultDay(7);
            ToggleFilterCsr(SystemGlobals.User.Profile.HasAdminRights);
            SetDefaultCsr(SystemGlobals.User.UID);
        }

        #endregion

        #region Data Methods
        private void RecordSaved(object value)
        {
            Guid noteUID = (value as NoteHeader).UID;
            // If no pair matches noteUID, recordUID stays Guid.Empty, both proxy calls receive it,
            // and no grid row is found to report.
            Guid recordUID = Guid.Empty;

            if (_actionsPlusNotes.Any(a => a.NoteUID == noteUID))
            {
                ActionPlusNote note = _actionsPlusNotes.FirstOrDefault(a => a.NoteUID == noteUID);

                if (note != null)
                {
                    recordUID = note.ActionUID;
                    _actionsPlusNotes.Remove(note);
                }
            }

            ProxyManager.ReportingServiceProxy.UpdateMergeActionStatus(recordUID);
            ProxyManager.ThinDataServiceProxy.UpdateActionForMergeAction(recordUID, noteUID);

            // Searches the grid's current data source, not MergeActions, for the row to mark as
            // sent.
            var recordView = (mergeActionGridControl1.DataSource as List<MergeActionView>).FirstOrDefault(m => m.UID == recordUID);

            if (recordView != null && UpdateMergeAction != null)
            {
                recordView.Sent = true;
                UpdateMergeAction(recordView);
            }
        }

        /// <summary>
        /// Works on the grid's current selection. The wait form stays up for the whole call;
        /// sections other than EMAIL and TXT open nothing.
        /// </summary>
        private void SendAction(MergeActionView actionView)
        {
            UpdateManager.ShowWaitForm("Opening Item", ShowFormOnTopMode.AboveAll);

            var mergeAction = mergeActionGridControl1.Selected();
            var actionSchedule = ProxyManager.ThinDataServiceProxy.GetActionSchedule(mergeAction.ScheduleUID.Value);

            switch(mergeActionGridControl1.Selected().MergeActionSection)
            {
                case "EMAIL":

                    NoteHeader email = TriggerHandler.CreateEmail(actionSchedule, mergeAction.EntityUID, mergeAction.RecordUID, SystemGlobals.User.UID);

                    if(email != null)
                    {
                        // The pair must be stored before NewNote opens the note, because
                        // RecordSaved looks it up by the note's UID; only the header's first note
                        // is opened.
                        _actionsPlusNotes.Add(new ActionPlusNote(mergeAction.UID, email.UID));
                        FormManager.NewNote(email.Notes[0], RecordSaved);
                    }

                    break;

                case "TXT":

                    NoteHeader text = TriggerHandler.CreateText(actionSchedule, mergeAction.EntityUID, mergeAction.RecordUID, mergeAction.RecordType, SystemGlobals.User.UID);

                    if(text != null)
                    {
                        _actionsPlusNotes.Add(new ActionPlusNote(mergeAction.UID, text.UID));
                        FormManager.NewNote(text.Notes[0], RecordSaved);
                    }

                    break;
            }

            UpdateManager.CloseWaitForm();
        }

        #endregion

        #region UI Events

        protected override void GridDoubleClicked(object sender, EventArgs e)
        {
            // Double-click sends an email or text only when the row belongs to the current user,
            // opens LTTR rows in the letter viewer, and ignores other rows.
            if (mergeActionGridControl1.IsEmpty())
                return;

            MergeActionView action = mergeActionGridControl1.Selected();

            if ((action.MergeActionSection == "EMAIL" || action.MergeActionSection == "TXT") && action.UserUID == SystemGlobals.User.UID)
                SendAction(mergeActionGridControl1.Selected());
            else if (action.MergeActionSection == "LTTR")
            {
                var man = new MergeManager(MergeMethods.GetMergeLetter(action.UID), false);
                man.ViewLetter();
            }
        }

        private void mergeActionGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            // Send is enabled only for rows owned by the current user, Remove only while the row
            // is unsent.
            sendBarSubItem.Enabled = mergeActionGridControl1.Selected().UserUID == SystemGlobals.User.UID;
            removeBarButtonItem.Enabled = !(mergeActionGridControl1.Selected().Sent);
        }

        private void mergeActionGridControl1_DataSourceEmpty(object sender, EventArgs e)
        {
            // An empty grid leaves nothing to send; the Remove button keeps its last state.
            sendBarSubItem.Enabled = false;
        }

        private void sendBarSubItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SendAction(mergeActionGridControl1.Selected());
        }

        private void removeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var mergeAction = mergeActionGridControl1.Selected();
            if (mergeAction == null)
                return;
            // On Yes, the action is deleted through the proxy, then the row is reported with
            // RecordUID cleared to Guid.Empty.
            if (MessageBox.Show(@"Are you sure you want to remove the pending Action - '" + mergeAction.Description + "'?", @"Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ProxyManager.ReportingServiceProxy.DeleteMergeAction(mergeAction.UID);
                if(mergeAction != null && UpdateMergeAction != null)
                {
                    mergeAction.RecordUID = Guid.Empty;
                    UpdateMergeAction(mergeAction);
                }
            }
        }

        private void includeBarCheckItem_DownChanged(object sender, ItemClickEventArgs e)
        {

        }

        private void includeBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Flips the setting, swaps the check glyph, pushes the "Read" filter and raises
            // FilterUpdated so that listeners can reload.
            _includeSentActions = !_includeSentActions;

            includeBarCheckItem.ImageOptions.Image = _includeSentActions ? GlyphManager.Check : GlyphManager.UnCheck;

            UpdateFilter("Read", _includeSentActions);

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        #endregion
        /// <summary>
        /// Links a merge action's UID to the UID of the note header created to send it.
        /// </summary>
        class ActionPlusNote
        {
            public Guid ActionUID { get; set; }
            public Guid NoteUID { get; set; }

            public ActionPlusNote(Guid actionUID, Guid noteUID)
            {
                ActionUID = actionUID;
                NoteUID = noteUID;
            }
        }
    }
}
