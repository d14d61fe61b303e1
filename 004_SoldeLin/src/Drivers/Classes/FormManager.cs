using System;
using System.Windows.Forms;

using CustomControls;
using Common;
using Constants = Common.Constants;

using SoldeLin.Drivers.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace SoldeLin.Drivers.Classes
{
	/// <summary>
	/// Opens the driver edit forms, each non-modal and bound to the shared form manager control.
	/// </summary>
	public static class FormManager
	{
		#region Properties
		public static FormManagerControl FMC
		{
			get
			{
				return SoldeLin.Core.Shared.UpdateManager.FMC;
			}
		}
		#endregion // Properties

		#region Driver Violation
		/// <summary>
		/// Open New Driver Violation form
		/// </summary>
		/// <param name="driverUID"></param>
		/// <param name="refreshMethod"></param>
		/// <returns></returns>
		public static Guid NewViolation(Guid driverUID, Constants.RefreshCallbackDelegate refreshMethod)
		{
			// FMC and the refresh callback are set before New or Edit so the form has them while
			// it loads.
			DriverViolationEditForm form = new DriverViolationEditForm();
			form.FMC = FormManager.FMC;
			form.RefreshCallbackMethod = refreshMethod;
			// The UID of the new record is known before the form is shown, so the caller can track
			// it even if the user never saves.
			Guid uid = form.New(driverUID);
			form.Show();
			return uid;
		}

		/// <summary>
		/// Open Driver Violation Edit form
		/// </summary>
		/// <param name="violationUID"></param>
		/// <param name="refreshMethod"></param>
		/// <returns></returns>
		public static bool EditViolation(Guid violationUID, Constants.RefreshCallbackDelegate refreshMethod)
		{
			DriverViolationEditForm form = new DriverViolationEditForm();
			form.FMC = FormManager.FMC;
			form.RefreshCallbackMethod = refreshMethod;
			// The form loads the record by its UID; this method always returns true, whatever the
			// load does.
			form.Edit(violationUID);
			form.Show();
			return true;
		}
		#endregion // Driver Violation

		#region Commercial Driver Responsibility
		/// <summary>
		/// Open New Commercial Driver Responsibility form
		/// </summary>
		/// <param name="driverUID"></param>
		/// <param name="refreshMethod"></param>
		/// <returns></returns>
		public static Guid NewResponsibility(Guid driverUID, Constants.RefreshCallbackDelegate refreshMethod)
		{
			CommercialDriverResponsibilityEditForm form = new CommercialDriverResponsibilityEditForm();
			form.FMC = FormManager.FMC;
			form.RefreshCallbackMethod = refreshMethod;
			// Returns the new responsibility's UID before the form is shown, as NewViolation does.
			Guid uid = form.New(driverUID);
			form.Show();
			return uid;
		}

		/// <summary>
		/// Open Commercial Driver Responsibility Edit form
		/// </summary>
		/// <param name="responsibilityUID"></param>
		/// <param name="refreshMethod"></param>
		/// <returns></returns>
		public static bool EditResponsibility(Guid responsibilityUID, Constants.RefreshCallbackDelegate refreshMethod)
		{
			CommercialDriverResponsibilityEditForm form = new CommercialDriverResponsibilityEditForm();
			form.FMC = FormManager.FMC;
			form.RefreshCallbackMethod = refreshMethod;
			form.Edit(responsibilityUID);
			form.Show();
			return true;
		}
		#endregion // Commercial Driver Responsibility
	}
}
