/*
 * Shows call history in a dialog that wraps a single CallHistoryViewControl. Each Initialize
 * overload forwards its filters to the matching SetUpControl overload, and the two delegate
 * properties read and write the control's own delegates. An Initialize call is needed before
 * showing, as CallCenterLinesForm does with Initialize(false).
 */
using System;

using SystemShared;
using CustomControls;

using SoldeLin.CallCenter.Controls;

namespace SoldeLin.CallCenter.Forms
{
    public partial class CallHistoryForm : FMCForm
    {
        #region Constructor

        public CallHistoryForm()
        {
            InitializeComponent();
        }

        #endregion Constructor


        #region Public Methods

        /// <summary>
        /// Passes null for the entity UID, so no entity filter is applied through this overload.
        /// </summary>
        public void Initialize(bool fullHistory)
        {
            this.callHistoryViewControl1.SetUpControl(null, fullHistory);
        }

        /// <summary>
        /// Limits the history to a date range and, when entityUID has a value, to one entity.
        /// </summary>
        public void Initialize(DateTime startDateTime, DateTime endDateTime, Guid? entityUID, bool fullHistory)
        {
            this.callHistoryViewControl1.SetUpControl(startDateTime, endDateTime, entityUID, fullHistory);
        }

        public void Initialize(Guid? entityUID, bool fullHistory)
        {
            this.callHistoryViewControl1.SetUpControl(entityUID, fullHistory);
        }

        #endregion Public Methods


        #region Public Properties

        /// <summary>
        /// Holds no delegate itself; reads and writes go straight to the view control.
        /// </summary>
        public CallHistoryViewControl.DelegatePopOutEntity PopOutEntity
        {
            get { return this.callHistoryViewControl1.PopOutEntity; }
            set { this.callHistoryViewControl1.PopOutEntity = value; }
        }

        public CallHistoryViewControl.DelegatePopOutNote PopOutNote
        {
            get { return this.callHistoryViewControl1.PopOutNote; }
            set { this.callHistoryViewControl1.PopOutNote = value; }
        }

        #endregion Public Properties

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
