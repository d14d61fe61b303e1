/*
 * Collects several view lists for one summary and exposes today's date and each list's count as
 * display strings.
 */
using System.Collections.Generic;
using Entities.Appointments;
using Entities.Interfaces;
using System;
using Entities.Policies;

namespace Entities
{
    public class Summary
    {
        /// <summary>
        /// Full weekday name, a dash, full month name, two-digit day, a comma and a four-digit
        /// year, in the current culture.
        /// </summary>
        public string TodayDate { get { return DateTime.Today.ToString("dddd - MMMM dd, yyyy"); } }
        /// <summary>
        /// Each count returns the string 0 for a null list, so a caller need not set every list.
        /// </summary>
        public string AppointmentCount { get { return Appointments == null ? "0" : Appointments.Count.ToString(); } }
        public string TaskCount { get { return Tasks == null ? "0" : Tasks.Count.ToString(); } }
        public string UpcomingRenewalCount { get { return UpcomingRenewals == null ? "0" : UpcomingRenewals.Count.ToString(); } }
        public string ExpiredPolicyCount { get { return ExpiredPolicies == null ? "0" : ExpiredPolicies.Count.ToString(); } }
        public string ExDateCount { get { return ExDates == null ? "0" : ExDates.Count.ToString(); } }
        public string AlertCount { get { return Alerts == null ? "0" : Alerts.Count.ToString(); } }

        public List<AppointmentsView> Appointments { get; set; }
        public List<TasksView> Tasks { get; set; }
        public List<PoliciesView> UpcomingRenewals { get; set; }
        public List<PoliciesView> ExpiredPolicies { get; set; }
        public List<ExDatesView> ExDates { get; set; }
        public List<IAlertView> Alerts { get; set; }
    }
}
