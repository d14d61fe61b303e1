/*
 * Edits a driver violation record through the base edit presenter, supplying service-proxy
 * delegates to create one for a driver, load one by UID and save it. Saving passes the current
 * user to the thin data service and then records a DVIO activity as ADD or EDIT. UpdateView titles
 * the view with the violation's description and the driver's contact name.
 */
using Interfaces=SoldeLin.Drivers.Interfaces;

using CustomControls;
using Entities;
using SoldeLin.Drivers.Interfaces;
using Proxies;
using SystemShared;

namespace SoldeLin.Drivers.Classes
{
	public class DriverViolationEditPresenter : BaseEditPresenter
	{
		private IDriverViolationEditView DriverViolationEditView
		{
			get { return _view as IDriverViolationEditView; }
		}

		public DriverViolation DriverViolation
		{
			get { return _entity as DriverViolation; }
		}

		public DriverViolationEditPresenter(IDriverViolationEditView view)
		{
			_view = view;
			SplashScreenManager = SoldeLin.Core.Shared.UpdateManager.SplashScreenManager;
			NewMethod = driverUID => ProxyManager.ThinDataServiceProxy.NewDriverViolation(driverUID);
			SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetDriverViolation(uid);
			SaveMethod = SaveDriverViolation;
		}

		#region Save
		private void SaveDriverViolation(object driverViolation)
		{
			ProxyManager.ThinDataServiceProxy.SaveDriverViolation(driverViolation, SystemGlobals.User.UID, true);
			AddActivity(DataState == CustomControls.Constants.DataState.New ? "ADD" : "EDIT");
		}
		#endregion // Save

		protected override void UpdateView(string uidText)
		{
			if (base.HasView)
			{
				_view.DataState = this.DataState;
				// A driver with no contact is shown as "Not Assigned" rather than failing on the
				// null contact.
				_view.BuildCaption(DriverViolation.Description, "Driver Violation",
								   DriverViolation.Driver.Contact == null ? "Not Assigned" : DriverViolation.Driver.Contact.DisplayName);
			}
			base.UpdateView(uidText);
		}

		#region Activity
		private void AddActivity(string activityType)
		{
			// The activity is keyed to the contact's entity UID and also carries the violation UID
			// and the driver UID.
			ProxyManager.ThinDataServiceProxy.AddActivity(DriverViolation.Driver.Contact.EntityUID,
														  SystemGlobals.User.UID, "DVIO", activityType, DriverViolation.UID,
														  DriverViolation.DriverUID, null);
		}
		#endregion // Activity
	}
}
