/*
 * Creates, loads and saves ex-date records through the thin data service, and applies ex-date
 * actions. The constructor plugs three delegates into the base presenter, which calls them to
 * build a new record, fetch one by UID, and save. After the server save, the saved record's UID is
 * passed to UpdateManager and broadcast on the message switchboard. A trigger fires only for
 * records still tracked as Added. The static UpdateExDate asks for an activity date where the
 * action needs one, then refreshes the caller and offers to open a new quote or policy.
 */
using System;
using System.Windows.Forms;
using ActionsShared.Classes;
using CustomControls;
using Common;
using Entities;
using SoldeLin.Core.Shared;
using SoldeLin.Notifications;
using SoldeLin.Policies.Forms;
using SoldeLin.Properties;
using Proxies;
using SystemShared;
using Common.Constants;
using SoldeLin.Quotes.Classes;

namespace SoldeLin.Policies.Classes
{
	public class ExDateEditPresenter : BaseEditPresenter
	{
        public Entities.Policies.ExDate ExDate { get { return _entity as Entities.Policies.ExDate; } }

        public ExDateEditPresenter(IBaseEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            NewMethod = customerUID => NewExDate(customerUID);
            SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetExDate(uid);
            SaveMethod = SaveExDate;
        }
		
		private Entities.Policies.ExDate NewExDate(Guid customerUID)
		{
			var exDate = ProxyManager.ThinDataServiceProxy.NewExDate(customerUID);
			// A user with no default producer leaves the new record with Guid.Empty as its
			// producer.
			exDate.ProducerUID = SystemGlobals.User.DefaultProducerUID ?? Guid.Empty;
			return exDate;
		}

        private void SaveExDate(object exDate)
		{
			ProxyManager.ThinDataServiceProxy.SaveExDate(exDate, SystemGlobals.User.UID, true);

            var exDateEntity = exDate as Entities.Policies.ExDate;
            UpdateManager.UpdateXDate(exDateEntity.UID);
            Globals.MessageSwitchboard.SendMessage("XDATE", exDateEntity.UID, SystemGlobals.ApplicationUID, false);

            // The tracker state is read after the save call, so the trigger runs only while it
            // still reports Added, not for edits of existing records.
            if (exDateEntity.ChangeTracker.State == Entities.ObjectState.Added)
            {
                TriggerHandler.FireTrigger(exDateEntity.CustomerUID, TriggerHandler.BuildTriggerDictionary("XDATE", exDateEntity.UID), SystemGlobals.User.UID, "XDTC", null, true);
            }
        }

		protected override void UpdateView(string uidText)
		{
			if (this.HasView)
			{
                this._view.BuildCaption(string.Empty, "XDate", string.Empty);
			}

			base.UpdateView(uidText);
		}

        /// <summary>
        /// activityDate stays null for every action except the two that prompt for a date.
        /// </summary>
        public static void UpdateExDate(Entities.Constants.ExDateAction action, Guid ExDateUID, RefreshCallbackDelegate refreshMethod, Guid? customerUID = null)
        {
        	DateTime? activityDate = null;

        	if (action == Entities.Constants.ExDateAction.NewBusinessActivity || 
                action == Entities.Constants.ExDateAction.QuoteActivity)
            {
                // This resolves to SoldeLin.Policies.Classes.FormManager, because it shares this
                // namespace. A null result means the date dialog was not confirmed, and the whole
                // update is abandoned before anything is sent to the server.
                activityDate = FormManager.ExDateActivity(action);
                if (!activityDate.HasValue) return;
            }
                
            ProxyManager.ThinDataServiceProxy.UpdateExDate(ExDateUID, action, SystemGlobals.User.UID, activityDate);

            // The caller's refresh runs with null after the server update and before either
            // follow-up prompt.
            refreshMethod(null);

            if (action == Entities.Constants.ExDateAction.QuoteActivity)
            {
                if (MessageBox.Show("Action has been added. Would you also like to create a new quote from IMS?", "Create a New Quote?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Quotes has its own FormManager, hence the full name. customerUID is read
                    // with .Value here and at the policy prompt, so callers must supply it for
                    // these two actions.
                    SoldeLin.Quotes.Classes.FormManager.NewQuote(customerUID.Value, null);
                }
            }

            if (action == Entities.Constants.ExDateAction.NewBusinessActivity)
            {
                if (MessageBox.Show("Action has been added. Would you also like to create a new policy from IMS?", "Create a New Policy?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    FormManager.NewTransaction(Entities.Constants.PolicyTransactionType.NewBusiness, customerUID.Value, null);
                }
            }
        }
	}
}
