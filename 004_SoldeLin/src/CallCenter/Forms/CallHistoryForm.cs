using System;

using SystemShared;
using CustomControls;

using SoldeLin.CallCenter.Controls;

namespace SoldeLin.CallCenter.Forms
{
    public partial class CallHistoryForm : FMCForm
    {
        #region Constructor

        /// <summary>
        /// The pop-out delegates are read while the constructor runs, so any values set on
        /// PopOutEntity or PopOutNote after construction do not reach the view control.
        /// </summary>
        public CallHistoryForm()
        {
            InitializeComponent();

            this.callHistoryViewControl1.PopOutEntity = this.PopOutEntity;
            this.callHistoryViewControl1.PopOutNote = this.PopOutNote;
        }

        #endregion Constructor


        #region Public Methods

        /// <summary>
        /// Passing null for the entity means the history is not limited to one entity.
        /// </summary>
        public void Initialize(bool fullHistory)
        {
            this.callHistoryViewControl1.SetUpControl(null, fullHistory);
        }

        /// <summary>
        /// The date range and the optional entity are passed straight to the view control.
        /// fullHistory is forwarded unchanged.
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

        public CallHistoryViewControl.DelegatePopOutEntity PopOutEntity { get; set; }
        public CallHistoryViewControl.DelegatePopOutNote PopOutNote { get; set; }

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
