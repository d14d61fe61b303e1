/*
 * Holds application-wide dashboard state in static members: the registered dashboard managers,
 * refresh flags, a Quartz scheduler and a refresh queue, plus one shared instance of each
 * maximized and preview dashboard control. AddManager registers managers and hooks their refresh
 * events. RefreshAll then asks each manager to refresh on the calling thread, pumping messages
 * between managers and guarding against re-entry with the Refreshing flag. CreateMaximizedControls
 * builds the maximized controls and forces their window handles into existence, while
 * CreatePreviewControls only constructs the preview controls. DisplayData and
 * ResetDisplayForManager look a manager up by its code, and MonthSales is a plain data holder.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Static_Helper_Classes;
using Dashboards.Controls.Activities;
using Dashboards.Controls.Agency;
using Dashboards.Controls.Alerts;
using Dashboards.Controls.Appointments;
using Dashboards.Controls.Claims;
using Dashboards.Controls.CustomerCredits;
using Dashboards.Controls.Customers;
using Dashboards.Controls.Downloads;
using Dashboards.Controls.Expirations;
using Dashboards.Controls.Hidden;
using Dashboards.Controls.IMS_User_Group;
using Dashboards.Controls.Invoices;
using Dashboards.Controls.LostPolicies;
using Dashboards.Controls.Memos;
using Dashboards.Controls.MergeActions;
using Dashboards.Controls.Messages;
using Dashboards.Controls.MonoLinePolicies;
using Dashboards.Controls.NewBusiness;
using Dashboards.Controls.Partners;
using Dashboards.Controls.Pending;
using Dashboards.Controls.Policies;
using Dashboards.Controls.Receipts;
using Dashboards.Controls.Renewals;
using Dashboards.Controls.ReportActions;
using Dashboards.Controls.Retention;
using Dashboards.Controls.Sales;
using Dashboards.Controls.Tasks;
using Dashboards.Controls.XDates;
using Entities;
using Quartz;

#endregion

namespace Dashboards.Classes {
	public static class Globals {
		/// <summary>
		/// Runs once before any member is first used, so the collections are not null unless
		/// replaced through the public setters. Visible starts true, so a completed RefreshAll sets
		/// InitialRefreshDone unless Visible has been cleared.
		/// </summary>
		static Globals() {
			DashboardManagers = new List<BaseDashboardManager>();
			RefreshQueue = new List<Item>();
			Visible = true;
			Refreshing = false;
			InitialRefreshDone = false;
		}

		/// <summary>
		/// Re-entry guard for RefreshAll: while it is true, further calls return at once.
		/// RefreshAll pumps messages with Application.DoEvents, so without this guard a UI event
		/// could start a second pass in the middle of the first.
		/// </summary>
		public static bool Refreshing { get; set; }
		public static List<BaseDashboardManager> DashboardManagers { get; set; }

		/// <summary>
		/// Quartz scheduler shared by callers; this class only stores it.
		/// </summary>
		public static IScheduler Scheduler { get; set; }
		public static List<Item> RefreshQueue { get; set; }
		public static bool Visible { get; set; }
		public static bool InitialRefreshDone { get; set; }

		/// <summary>
		/// The manager is added to the list at most once, but the delegates are subscribed on every
		/// call. Registering the same manager twice with the same handlers therefore makes each
		/// event invoke them twice. Null delegates are skipped.
		/// </summary>
		public static void AddManager(BaseDashboardManager manager, Constants.DocumentStateChangedDelegate refreshingMethod, Constants.DocumentUpdateCaptionDelegate refreshedMethod) {
			if (!DashboardManagers.Contains(manager)) {
				DashboardManagers.Add(manager);
			}

			if (refreshedMethod != null) {
				manager.DocumentRefreshed += refreshedMethod;
			}

			if (refreshingMethod != null) {
				manager.DocumentRefreshing += refreshingMethod;
			}
		}

		/// <summary>
		/// Refreshes every registered manager in one pass on the calling thread. With a default
		/// code the order is fixed: the MEMOS manager, a half-second pause, the manager matching
		/// defaultCode, then all others. For example, with managers MEMOS, SALES and TASKS and
		/// defaultCode SALES, the calls go MEMOS, SALES, TASKS. With a null or empty code, all
		/// managers refresh in list order.
		/// </summary>
		public static void RefreshAll(string defaultCode) {
			if (Refreshing) {
				return;
			}
			Refreshing = true;
			try {

			// Both MEMOS and defaultCode must match a registered manager. Otherwise FirstOrDefault
			// yields null, the RefreshData call throws, and the finally block still clears
			// Refreshing.
			if (!string.IsNullOrEmpty(defaultCode)) {
				//Memos First
				DashboardManagers.FirstOrDefault(d => d.Code == "MEMOS")
					.RefreshData(false, false);

				// Blocks the calling thread for 500 ms between the memo refresh and the default
				// dashboard.
				System.Threading.Thread.Sleep(500);
				
					DashboardManagers.FirstOrDefault(d => d.Code == defaultCode)
						.RefreshData(false, false);

				// Lets pending window messages, such as repaints, run between refreshes so the UI
				// keeps responding during the pass.
				Application.DoEvents();

				// The filter skips the two managers already refreshed, and ToList iterates a
				// snapshot. If defaultCode is MEMOS, the memo manager is refreshed twice in a row
				// before the others.
				foreach (
					var manager in
						DashboardManagers.Where(d => d.Code != defaultCode && d.Code != "MEMOS")
							.ToList()) {
					manager.RefreshData(false, false);

					Application.DoEvents();
				}
			}
			else {
				// Iterating a ToList snapshot means a manager added through AddManager while
				// DoEvents pumps messages does not break the loop; that manager is simply not
				// refreshed in this pass.
				foreach (var manager in DashboardManagers.ToList()) {
					manager.RefreshData(false, false);
					Application.DoEvents();
				}
			}
			}
			finally {
		// Cleared when the pass ends, also when a refresh throws.
		Refreshing = false;
			}
			// Reached only when the pass finished without an exception; an early return on
			// re-entry also skips it. If Visible is false, InitialRefreshDone is reset to false
			// even after a full pass.
			InitialRefreshDone = Visible;

			Application.DoEvents();
		}

		#region MaximizedControls

		public static ActivitiesMaximizedControl ActivitiesMaximizedControl { get; private set; }
		public static AgencyMaximizedControl AgencyMaximizedControl { get; private set; }
		public static AlertMaximizedControl AlertMaximizedControl { get; private set; }
		public static AppointmentMaximizedControl AppointmentMaximizedControl { get; private set; }
		public static ClaimsMaximizedControl ClaimsMaximizedControl { get; private set; }
		public static RecentCustomerMaximizedControl RecentCustomerMaximizedControl { get; private set; }
		public static CustomersMaximizedControl CustomersMaximizedControl { get; private set; }
		public static DownloadsByCarrierMaximizedControl DownloadsByCarrierMaximizedControl { get; private set; }
		public static ExpirationsMaximizedControl ExpirationsMaximizedControl { get; private set; }
		public static HiddenPolicyMaximizedControl HiddenPolicyMaximizedControl { get; private set; }
		public static OpenInvoicesMaximizedControl OpenInvoicesMaximizedControl { get; private set; }
		public static OfflineMessagesMaximizedControl OfflineMessagesMaximizedControl { get; private set; }
		/// <summary>
		/// Unlike the other maximized controls, this one has a public setter, so code outside this
		/// class can replace the instance built by CreateMaximizedControls.
		/// </summary>
		public static CustomerCreditsMaximizedControl CustomerCreditsMaximizedControl { get; set; }
		public static LostPolicyMaximizedControl LostPolicyMaximizedControl { get; private set; }
		public static MemoMaximizedControl MemoMaximizedControl { get; private set; }
		public static MergeActionMaximizedControl MergeActionMaximizedControl { get; private set; }
		public static MonolineMaximizedControl MonolineMaximizedControl { get; private set; }
		public static NewBusinessMaximizedControl NewBusinessMaximizedControl { get; private set; }
		public static PendingMaximizedControl PendingMaximizedControl { get; private set; }
		public static PoliciesMaximizedControl PoliciesMaximizedControl { get; private set; }
		public static RecentReceiptsMaximizedControl RecentReceiptsMaximizedControl { get; private set; }
		public static RenewalMaximizedControl RenewalMaximizedControl { get; private set; }
		public static ReportMaximizedControl ReportMaximizedControl { get; private set; }
		public static RetentionMaximizedControl RetentionMaximizedControl { get; private set; }
		public static SalesMaximizedControl SalesMaximizedControl { get; private set; }
		public static TaskMaximizedControl TaskMaximizedControl { get; private set; }
		public static XDateMaximizedControl XDateMaximizedControl { get; private set; }

		/// <summary>
		/// Builds one instance of every maximized control and creates its window handle right away
		/// rather than when it is first shown. Members that need a handle, such as Invoke, can
		/// therefore be used on these controls beforehand.
		/// </summary>
		public static void CreateMaximizedControls() {
			ActivitiesMaximizedControl = new ActivitiesMaximizedControl();
			ForceCreateControl(ActivitiesMaximizedControl);

			AgencyMaximizedControl = new AgencyMaximizedControl();
			ForceCreateControl(AgencyMaximizedControl);

			AlertMaximizedControl = new AlertMaximizedControl();
			ForceCreateControl(AlertMaximizedControl);

			AppointmentMaximizedControl = new AppointmentMaximizedControl();
			ForceCreateControl(AppointmentMaximizedControl);

			ClaimsMaximizedControl = new ClaimsMaximizedControl();
			ForceCreateControl(ClaimsMaximizedControl);

			RecentCustomerMaximizedControl = new RecentCustomerMaximizedControl();
			ForceCreateControl(RecentCustomerMaximizedControl);

			CustomersMaximizedControl = new CustomersMaximizedControl(false);
			ForceCreateControl(CustomersMaximizedControl);

			DownloadsByCarrierMaximizedControl = new DownloadsByCarrierMaximizedControl();
			ForceCreateControl(DownloadsByCarrierMaximizedControl);

			ExpirationsMaximizedControl = new ExpirationsMaximizedControl();
			ForceCreateControl(ExpirationsMaximizedControl);

			HiddenPolicyMaximizedControl = new HiddenPolicyMaximizedControl();
			ForceCreateControl(HiddenPolicyMaximizedControl);

			OpenInvoicesMaximizedControl = new OpenInvoicesMaximizedControl();
			ForceCreateControl(OpenInvoicesMaximizedControl);

			OfflineMessagesMaximizedControl = new OfflineMessagesMaximizedControl();
			ForceCreateControl(OfflineMessagesMaximizedControl);

			CustomerCreditsMaximizedControl = new CustomerCreditsMaximizedControl();
			ForceCreateControl(CustomerCreditsMaximizedControl);

			LostPolicyMaximizedControl = new LostPolicyMaximizedControl();
			ForceCreateControl(LostPolicyMaximizedControl);

			MemoMaximizedControl = new MemoMaximizedControl();
			ForceCreateControl(MemoMaximizedControl);

			MergeActionMaximizedControl = new MergeActionMaximizedControl();
			ForceCreateControl(MergeActionMaximizedControl);

			MonolineMaximizedControl = new MonolineMaximizedControl();
			ForceCreateControl(MonolineMaximizedControl);

			NewBusinessMaximizedControl = new NewBusinessMaximizedControl();
			ForceCreateControl(NewBusinessMaximizedControl);

			PendingMaximizedControl = new PendingMaximizedControl();
			ForceCreateControl(PendingMaximizedControl);

			PoliciesMaximizedControl = new PoliciesMaximizedControl();
			ForceCreateControl(PoliciesMaximizedControl);

			RecentReceiptsMaximizedControl = new RecentReceiptsMaximizedControl();
			ForceCreateControl(RecentReceiptsMaximizedControl);

			RenewalMaximizedControl = new RenewalMaximizedControl();
			ForceCreateControl(RenewalMaximizedControl);

			ReportMaximizedControl = new ReportMaximizedControl();
			ForceCreateControl(ReportMaximizedControl);

			RetentionMaximizedControl = new RetentionMaximizedControl();
			ForceCreateControl(RetentionMaximizedControl);

			SalesMaximizedControl = new SalesMaximizedControl();
			ForceCreateControl(SalesMaximizedControl);

			TaskMaximizedControl = new TaskMaximizedControl();
			ForceCreateControl(TaskMaximizedControl);

			XDateMaximizedControl = new XDateMaximizedControl();
			ForceCreateControl(XDateMaximizedControl);
		}
		/// <summary>
		/// Calls the non-public CreateControl(bool) overload of Control with true. Mono's Control
		/// has no such overload; there the control's handle is created by reading it.
		/// </summary>
		private static void ForceCreateControl(Control control) {
			var method = typeof(Control).GetMethod("CreateControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(control, new object[] { true });
			}
			else {
				control.Handle.ToString();
			}
		}
		#endregion

		#region PreviewControls
		public static ActivitiesPreviewControl ActivitiesPreviewControl { get; private set; }
		public static AgencyPreviewControl AgencyPreviewControl { get; private set; }
		public static AlertPreviewControl AlertPreviewControl { get; private set; }
		public static AppointmentPreviewControl AppointmentPreviewControl { get; private set; }
		public static ClaimsPreviewControl ClaimsPreviewControl { get; private set; }
		public static CustomersPreviewControl CustomersPreviewControl { get; private set; }
		public static RecentCustomerPreviewControl RecentCustomerPreviewControl { get; private set; }
		public static DownloadsByCarrierPreviewControl DownloadsByCarrierPreviewControl { get; private set; }
		public static ExpirationsPreviewControl ExpirationsPreviewControl { get; private set; }
		public static HiddenPolicyPreviewControl HiddenPolicyPreviewControl { get; private set; }
		public static UserGroupPreviewControl UserGroupPreviewControl { get; private set; }
		public static LostPolicyPreviewControl LostPolicyPreviewControl { get; private set; }
		public static MemoPreviewControl MemoPreviewControl { get; private set; }
		public static MergeActionPreviewControl MergeActionPreviewControl { get; private set; }
		public static MonolinePreviewControl MonolinePreviewControl { get; private set; }
		public static NewBusinessPreviewControl NewBusinessPreviewControl { get; private set; }
		public static OpenInvoicesPreviewControl OpenInvoicesPreviewControl { get; private set; }
		public static PartnerPreviewControl PartnerPreviewControl { get; private set; }
		public static PendingPreviewControl PendingPreviewControl { get; private set; }
		public static PoliciesPreviewControl PoliciesPreviewControl { get; private set; }
		public static RecentReceiptsPreviewControl RecentReceiptsPreviewControl { get; private set; }
		public static RenewalPreviewControl RenewalPreviewControl { get; private set; }
		public static ReportPreviewControl ReportPreviewControl { get; private set; }
		public static RetentionPreviewControl RetentionPreviewControl { get; private set; }
		public static SalesPreviewControl SalesPreviewControl { get; private set; }
		public static TaskPreviewControl TaskPreviewControl { get; private set; }
		public static XDatePreviewControl XDatePreviewControl { get; private set; }
		public static OfflineMessagesPreviewControl OfflineMessagesPreviewControl { get; private set; }
		public static CustomerCreditsPreviewControl CustomerCreditsPreviewControl { get; private set; }

		/// <summary>
		/// Only constructs the preview controls. Unlike CreateMaximizedControls it does not force
		/// their handles, so each control creates its handle when first shown or otherwise needed.
		/// </summary>
		public static void CreatePreviewControls() {
			ActivitiesPreviewControl = new ActivitiesPreviewControl();
			AgencyPreviewControl = new AgencyPreviewControl();
			AlertPreviewControl = new AlertPreviewControl();
			AppointmentPreviewControl = new AppointmentPreviewControl();
			ClaimsPreviewControl = new ClaimsPreviewControl();
			CustomersPreviewControl = new CustomersPreviewControl();
			RecentCustomerPreviewControl = new RecentCustomerPreviewControl();
			DownloadsByCarrierPreviewControl = new DownloadsByCarrierPreviewControl();
			ExpirationsPreviewControl = new ExpirationsPreviewControl();
			HiddenPolicyPreviewControl = new HiddenPolicyPreviewControl();
			UserGroupPreviewControl = new UserGroupPreviewControl();
			LostPolicyPreviewControl = new LostPolicyPreviewControl();
			MemoPreviewControl = new MemoPreviewControl();
			MergeActionPreviewControl = new MergeActionPreviewControl();
			MonolinePreviewControl = new MonolinePreviewControl();
			NewBusinessPreviewControl = new NewBusinessPreviewControl();
			OpenInvoicesPreviewControl = new OpenInvoicesPreviewControl();
			PartnerPreviewControl = new PartnerPreviewControl();
			PendingPreviewControl = new PendingPreviewControl();
			PoliciesPreviewControl = new PoliciesPreviewControl();
			RecentReceiptsPreviewControl = new RecentReceiptsPreviewControl();
			RenewalPreviewControl = new RenewalPreviewControl();
			ReportPreviewControl = new ReportPreviewControl();
			RetentionPreviewControl = new RetentionPreviewControl();
			SalesPreviewControl = new SalesPreviewControl();
			TaskPreviewControl = new TaskPreviewControl();
			XDatePreviewControl = new XDatePreviewControl();
			OfflineMessagesPreviewControl = new OfflineMessagesPreviewControl();
			CustomerCreditsPreviewControl = new CustomerCreditsPreviewControl();
		}
		#endregion

		#region FullViewData

		/// <summary>
		/// Looks the manager up by code; an unknown code does nothing. Only the flag is cleared,
		/// and no refresh is triggered.
		/// </summary>
		public static void ResetDisplayForManager(string code) {
			var manager = DashboardManagers.FirstOrDefault(m => m.Code == code);
			if (manager != null) {
				manager.DisplayData = false;
			}
		}

		/// <summary>
		/// Refreshes one manager on demand, passing true as the first RefreshData argument where
		/// RefreshAll passes false. An unknown code does nothing.
		/// </summary>
		public static void DisplayData(string code) {
			var manager = DashboardManagers.FirstOrDefault(m => m.Code == code);
			if (manager != null) {
				manager.RefreshData(true, false);
			}
		}

		#endregion
	}

	/// <summary>
	/// Carries entity and policy identifiers with a full-term premium and month, week and year
	/// values. Year is a string while the other period fields are integers, and no logic is
	/// attached.
	/// </summary>
	public class MonthSales {
		public Guid EntityUID { get; set; }
		public Guid PolicyUID { get; set; }
		public decimal FullTermPremium { get; set; }
		public int Month { get; set; }
		public string Year { get; set; }
		public int Week { get; set; }
		public int PreviousMonth { get; set; }
	}
}
