/*
 * Edits a commercial driver's financial-responsibility record by plugging service-proxy delegates
 * for creating, loading and saving into the base edit presenter. A save goes to the thin data
 * service under the current user and is then logged as an ADD or EDIT activity, chosen by the
 * presenter's data state. UpdateView sets the view's data state and caption from the loaded entity
 * before handing over to the base class.
 */
using Interfaces = SoldeLin.Drivers.Interfaces;

using CustomControls;
using Entities;
using SoldeLin.Drivers.Interfaces;
using Proxies;
using SystemShared;

namespace SoldeLin.Drivers.Classes
{
	public class CommercialDriverResponsibilityEditPresenter : BaseEditPresenter
	{
		/// <summary>
		/// Yields null when the view does not implement the responsibility view interface, since
		/// the cast uses "as".
		/// </summary>
		private ICommercialDriverResponsibilityEditView CommercialDriverResponsibilityEditView
		{
			get { return _view as ICommercialDriverResponsibilityEditView; }
		}

		public CommercialDriverFinancialResponsibility CommercialDriverFinancialResponsibility
		{
			get { return _entity as CommercialDriverFinancialResponsibility; }
		}

		public CommercialDriverResponsibilityEditPresenter(ICommercialDriverResponsibilityEditView view)
		{
			_view = view;
			SplashScreenManager = SoldeLin.Core.Shared.UpdateManager.SplashScreenManager;
			// New records are created from the owning driver's UID, while SelectMethod loads an
			// existing record by its own UID.
			NewMethod = driverUID => ProxyManager.ThinDataServiceProxy.NewCommercialDriverFinancialResponsibility(driverUID);
			SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetCommercialDriverFinancialResponsibility(uid);
			SaveMethod = SaveCommercialDriverResponsibility;
		}

		#region Save
		private void SaveCommercialDriverResponsibility(object commercialDriverResponsibility)
		{
			ProxyManager.ThinDataServiceProxy.SaveCommercialDriverFinancialResponsibility(commercialDriverResponsibility, SystemGlobals.User.UID, true);
			// Runs after the save call, so an activity is logged only if saving returned without
			// throwing; a New data state logs ADD, any other state logs EDIT.
			AddActivity(DataState == CustomControls.Constants.DataState.New ? "ADD" : "EDIT");
		}
		#endregion // Save

		protected override void UpdateView(string uidText)
		{
			if (base.HasView)
			{
				_view.DataState = this.DataState;
				_view.BuildCaption("Incident Occuring On " + CommercialDriverFinancialResponsibility.IncidentDate.ToString(),
								   "Commercial Driver Responsibility",
								   CommercialDriverFinancialResponsibility.CommercialDriver.Driver.Contact == null
								   ? "Not Assigned"
								   : CommercialDriverFinancialResponsibility.CommercialDriver.Driver.Contact.DisplayName);
			}
			base.UpdateView(uidText);
		}

		#region Activity
		private void AddActivity(string activityType)
		{
			ProxyManager.ThinDataServiceProxy.AddActivity(CommercialDriverFinancialResponsibility.CommercialDriver.Driver.Contact.EntityUID,
														  SystemGlobals.User.UID, "CDRES", activityType, CommercialDriverFinancialResponsibility.UID,
														  CommercialDriverFinancialResponsibility.DriverUID, null);
		}
		#endregion // Activity
	}
}
