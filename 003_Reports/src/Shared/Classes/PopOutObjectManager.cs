/*
 * Static delegate slots that other code assigns, so that report screens can open customer, task,
 * note, policy or file records, or send a report message, by UID; each slot is null until
 * something sets it.
 */
using System;
using System.Windows.Forms;

namespace Reports.Shared.Classes
{
		public static class PopOutObjectManager
		{
				/// <summary>
				/// Only PopOutCustomer uses this bool-returning signature; the record slots return
				/// nothing.
				/// </summary>
				public delegate bool DelegatePopOutEntity(Guid entityUID);

				public delegate void DelegatePopOutRecord(Guid recordUID);

				public delegate void DelegateSendReportMessage(Guid reportUID);

				#region Properties

				public static DelegatePopOutEntity PopOutCustomer { get; set; }

				public static DelegatePopOutRecord PopOutTask { get; set; }

				public static DelegatePopOutRecord PopOutNote { get; set; }

				public static DelegatePopOutRecord PopOutPolicy { get; set; }

				public static DelegatePopOutRecord PopOutFile { get; set; }

				public static DelegateSendReportMessage SendReportMessage { get; set; }

				#endregion Properties
		}
}
