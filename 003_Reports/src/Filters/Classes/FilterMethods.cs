/*
 * Builds and inspects SQL text for report filters and walks filter screens to reach their filter
 * controls. InsertUserAgencyRightsQuerySection, AppendUserAgencyRightsQuerySection and
 * AppendUserRightsSection add row-level rights conditions to a query string, using the agencies,
 * folders and profile flags of SystemShared.SystemGlobals.User. InsertUserAgencyRightsQuerySection
 * chains through AppendAgencyRecordsRights and InsertFolderRightsQuerySection, so each condition
 * is spliced in after the last closing parenthesis of the text it receives. AddParameter names
 * parameters @ParN while a query is built; GetQueryPieces and GetParameterNameFromString later
 * pull those names back out of saved text. The Get...Controls methods flatten DevExpress layout
 * trees into lists of filter controls, and the parse, reset, required-field and enter-key helpers
 * call each control in such a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Reports.Filters.Classes
{
	/// <summary>
	/// Stateless helpers; the only shared state they touch is the global user and the cached
	/// custom-field list in SystemShared.SystemTypes.
	/// </summary>
	public static class FilterMethods
	{
		// getting the report class based off the dataset can be expensive to instantiate if called often and we don't need a full new instance datasource
		public static BindingSource GetFilterBinding(string table)
		{
			// The report class is held as dynamic because its type depends on the dataset code.
			// The empty data member makes the BindingSource bind to that object itself rather than
			// to one of its properties.
			dynamic reportClass = Shared.Classes.UtilityMethods.CreateReportClass(Shared.Classes.UtilityMethods.GetDatasetCode(table));
			return new BindingSource(reportClass, "");
		}

		/// <summary>
		/// Returns true only for the codes listed below. Any other code, including null or an empty
		/// string, falls out of the switch and returns false.
		/// </summary>
		public static bool IsSimpleModeAvailable(string searchCode)
		{
			switch (searchCode)
			{
				case "ACNSR":
				case "ACTSR":
				case "ARSR":
				case "CISR":
				case "CLCSR":
				case "CLMSR":
				case "CMMSR":
				case "CONSR":
				case "EMLSR":
				case "EXDSR":
				case "FILSR":
				case "NOTSR":
				case "POLSR":
				case "TSKSR":
				case "AL3SR":
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the custom fields whose DatasetCode equals the given code exactly, using a
		/// process-wide cache of all custom fields.
		/// </summary>
		public static IList<ReportEntities.Reports.ReportCustomField> ReturnFilterChangeFields(string table)
		{
			// The cache is loaded on the first call only; later calls reuse it, so fields added to
			// the data source afterwards are not seen until the global is cleared.
			if (SystemShared.SystemTypes.ReportCustomFields == null)
			{
				SystemShared.SystemTypes.ReportCustomFields = Shared.Classes.DatasourceMethods.GetReportCustomFields();
			}
			// ToList produces a new list on each call, so a caller can add to or remove from it
			// without changing the cached collection.
			return SystemShared.SystemTypes.ReportCustomFields.Where(f => f.DatasetCode == table).ToList();
		}

		/// <summary>
		/// Maps a dataset code to a fixed ORDER BY clause that the caller appends to its query
		/// text. An unknown code returns an empty string, so appending the result changes nothing
		/// and the query keeps the database's default order.
		/// </summary>
		public static string ReturnDefaultOrderBy(string dataset)
		{
			switch (dataset)
			{
				case "ADRRR": return " ORDER BY ADRRR.EntityName, ADRRR.EntityUID, ADRRR.Description";
				case "ARRR": return " ORDER BY ARRR.EntityName, ARRR.EntityUID";
				case "CONRR": return " ORDER BY CONRR.DisplayName, CONRR.EntityUID, CONRR.UID";
				case "EMLRR": return " ORDER BY EMLRR.EntityName, EMLRR.EntityUID, EMLRR.Description";
				case "PHNRR": return " ORDER BY PHNRR.EntityName, PHNRR.EntityUID, PHNRR.Description";
				case "WEBRR": return " ORDER BY WEBRR.EntityName, WEBRR.EntityUID, WEBRR.DisplayName, WEBRR.UID, WEBRR.Website, WEBRR.WebsiteUID";
				case "CUSRR": return " ORDER BY CUSRR.EntityName, CUSRR.EntityUID";
				case "EMLNR": return " ORDER BY EMLNR.EntityName, EMLNR.EntityUID, EMLNR.EntryStamp, EMLNR.Description";
				case "NOTRR": return " ORDER BY NOTRR.EntityName, NOTRR.EntityUID, NOTRR.EntryStamp, NOTRR.Description";
				case "TSKRR": return " ORDER BY TSKRR.EntityName, TSKRR.EntityUID, TSKRR.EntryStamp, TSKRR.Description";
				// DESC on the expiration date lists the latest-expiring policy first within each
				// entity, with the policy number breaking ties.
				case "POLRR": return " ORDER BY POLRR.EntityName, POLRR.EntityUID, POLRR.ExpirationDate DESC, POLRR.PolicyNumber";
				case "PTRMR": return " ORDER BY PTRMR.EntityName, PTRMR.EntityUID, PTRMR.ExpirationDate DESC, PTRMR.PolicyNumber";
				case "PTRNR": return " ORDER BY PTRNR.EntityName, PTRNR.EntityUID, PTRNR.TransactionEffective DESC, PTRNR.PolicyNumber";
				case "PCARR": return " ORDER BY PCARR.DisplayName, PCARR.UID";
				case "CCLRR": return " ORDER BY CCLRR.EntityName, CCLRR.EntityUID";
				case "CCARR": return " ORDER BY CCARR.EntityName, CCARR.EntityUID";
				case "CPARR": return " ORDER BY CPARR.EntityName, CPARR.EntityUID";
				case "CTARR": return " ORDER BY CTARR.EntityName, CTARR.EntityUID";
				case "FILRR": return " ORDER BY FILRR.EntityName, FILRR.EntityUID, FILRR.EntryStamp DESC, Description";
				case "PRDRR": return " ORDER BY PRDRR.DisplayName, PRDRR.ProducerUID";
				case "ProducerCarrierAggragateReport": return " ORDER BY ProducerCarrierAggragateReport.ProducerName, ProducerCarrierAggragateReport.ProducerUID";
				case "PRCLR": return " ORDER BY PRCLR.ProducerName, PRCLR.ProducerUID";
				case "PRLRR": return " ORDER BY PRLRR.ProducerName, PRLRR.ProducerUID";
				case "PTARR": return " ORDER BY PTARR.ProducerName, PTARR.ProducerUID";
				case "ACTRR": return " ORDER BY ACTRR.EntityDisplayName, ACTRR.EntityUID, ACTRR.SectionDescription";
				case "ACDRR": return " ORDER BY ACDRR.Name, ACDRR.UID, ACDRR.EntryStamp";
				case "HLDRR": return " ORDER BY HLDRR.DisplayName, HLDRR.UID";
				case "AADRR": return " ORDER BY AADRR.EntityName, AADRR.EntityUID, AADRR.Description";
				case "AEMLR": return " ORDER BY AEMLR.EntityName, AEMLR.EntityUID, AEMLR.Description";
				case "APHNR": return " ORDER BY APHNR.EntityName, APHNR.EntityUID, APHNR.Description";
				case "AWEBR": return " ORDER BY AWEBR.EntityName, AWEBR.EntityUID";
				case "ACONR": return " ORDER BY ACONR.EntityUID, ACONR.DisplayName, ACONR.UID";
				case "PLARR": return " ORDER BY PLARR.PolicyNumber, PLARR.PolicyUID, PLARR.UID";
				case "CIRR": return "ORDER BY CIRR.CustomerName, CIRR.InvoiceNumber, CIRR.SequenceNumber";
				case "CRRR": return "ORDER BY CRRR.CustomerName, CRRR.ReceiptNumber, CRRR.SequenceNumber";
				case "LIRR":
					return "ORDER BY LIRR.CustomerName, " +
					"LIRR.InvoiceNumber, " +
					"LIRR.SequenceNumber";
				default: return string.Empty;
			}
		}

		public static void AppendSqlConjunction(this StringBuilder builder, bool orConjunction = false)
		{
			string conjunction = orConjunction ? " OR " : " AND ";
			if (builder.Length > 0)
			{
				builder.Append(conjunction);
			}
		}

		/// <summary>
		/// Adds agency, agency-record and folder rights to a complete query. When the global user
		/// has no agencies, the query comes back unchanged and none of the later steps run.
		/// </summary>
		public static string InsertUserAgencyRightsQuerySection(string originalQuery, string resultCode, Entities.User user)
		{
			if (SystemShared.SystemGlobals.User.Agencies.Count < 1)
				return originalQuery;

			// The insertion point is just after the last ')' in the text. If there is no ')',
			// LastIndexOf returns -1 and the insert happens at index 0, at the very start of the
			// query.
			int whereClausePosition = originalQuery.LastIndexOf(')');
			StringBuilder granteeAgencyList = new StringBuilder();

			// get the list of granted user access agencies
			for (int i = 0; i < user.Agencies.Count; i++)
			{
				// Builds a quoted, comma-separated list for an IN clause; two agencies a1 and a2
				// give 'a1','a2', with no comma after the last entry.
				granteeAgencyList.AppendFormat("'{0}'", SystemShared.SystemGlobals.User.Agencies[i].UID);
				if (i != SystemShared.SystemGlobals.User.Agencies.Count - 1)
				{
					granteeAgencyList.Append(",");
				}
			}

			// Different columns or table names for the customer report queries, same with policy queries
			// This section inserts the appropriate additional info so the user can view customer records from the granted agencies
			string fieldName = "AgencyUID";
			string queryAddition = string.Empty;
			string queryAdditionFinalize = string.Empty;

			// Needed to get to the customer ERs
			if (resultCode == "CUSRR" || resultCode == "POLRR")
			{
				// Only these two result codes get an agency column filter. It opens a parenthesis
				// that queryAdditionFinalize closes, so the agency-record clause sits inside it.
				queryAddition = $" AND ({resultCode}.{fieldName} in ({granteeAgencyList})";
				// queryAddition is non-empty at this point, so the finalizer is always ")". For
				// CUSRR with agencies a1 and a2, and no agency-record rights, the inserted text is
				// " AND (CUSRR.AgencyUID in ('a1','a2') AND (CUSRR.EntityUID NOT IN (SELECT
				// EntityUID FROM AgencyRecords))) ".
				queryAdditionFinalize = string.IsNullOrEmpty(queryAddition) ? "" : ")";
			}

			// insert just past the last closing parenthesis
			return InsertFolderRightsQuerySection(originalQuery.Insert(whereClausePosition + 1, $"{queryAddition}{AppendAgencyRecordsRights(resultCode)}{queryAdditionFinalize} "), resultCode, user);
		}

		/// <summary>
		/// Returns an " AND (...)" clause that hides entities listed in AgencyRecords, or an empty
		/// string. The leading AND means it must follow an existing condition. With agency-record
		/// rights, notes, tasks and note emails (NOTRR, TSKRR, EMLNR) are hidden when ShowNotes is
		/// off, and files (FILRR) are hidden when ShowFileCenter is off. Without those rights,
		/// every code except AL3RR is hidden.
		/// </summary>
		public static string AppendAgencyRecordsRights(string datasetcode)
		{
			if (SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights)
			{
				if ((datasetcode == "NOTRR" || datasetcode == "TSKRR" || datasetcode == "EMLNR") && !SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowNotes)
				{
					return $" AND ({datasetcode}.EntityUID NOT IN (SELECT EntityUID FROM AgencyRecords))";
				}
				if (datasetcode == "FILRR" && !SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowFileCenter)
				{
					return $" AND ({datasetcode}.EntityUID NOT IN (SELECT EntityUID FROM AgencyRecords))";
				}
			}
			else if (datasetcode != "AL3RR")
			{
				return $" AND ({datasetcode}.EntityUID NOT IN (SELECT EntityUID FROM AgencyRecords))";
			}
			return string.Empty;
		}

		/// <summary>
		/// Adds a folder restriction for FILRR queries only; any other result code passes through
		/// unchanged.
		/// </summary>
		private static string InsertFolderRightsQuerySection(string originalQuery, string resultCode, Entities.User user)
		{
			if (resultCode != "FILRR")
				return originalQuery;

			// This runs on text that the agency step has already changed, so the last ')' is the
			// one that step inserted, or the original one when it inserted nothing. The folder
			// clause therefore lands after the agency clause.
			int whereClausePosition = originalQuery.LastIndexOf(')');
			StringBuilder grantedFolderList = new StringBuilder();

			// get the list of granted user access folders
			for (int i = 0; i < user.UserFolders.Count; i++)
			{
				// Collects the user's granted folder UIDs as a quoted, comma-separated list, in
				// the same way the agency list is built above.
				grantedFolderList.AppendFormat("'{0}'", SystemShared.SystemGlobals.User.UserFolders[i].FolderUID);
				if (i != SystemShared.SystemGlobals.User.UserFolders.Count - 1)
				{
					grantedFolderList.Append(",");
				}
			}

			string fieldName = "FolderUID";
			string queryAddition = string.Empty;
			string queryAdditionFinalize = string.Empty;

			queryAddition = $" AND ({resultCode}.{fieldName} in ({grantedFolderList})";
			// queryAddition was just set to a non-empty string, so the finalizer is always ")",
			// closing the parenthesis that queryAddition opens.
			queryAdditionFinalize = string.IsNullOrEmpty(queryAddition) ? "" : ")";

			// insert just past the last closing parenthesis
			return originalQuery.Insert(whereClausePosition + 1, $"{queryAddition}{""}{queryAdditionFinalize} ");
		}

		/// <summary>
		/// Appends criteria so customer records assigned to the appropriate agencies for the user are returned
		/// </summary>
		/// <param name="query">Further criteria or where clause as passed in</param>
		/// <param name="filterPageControl">For accessing access workspace identifiers</param>
		/// <param name="policy">Using a policy query that only includes the policy table rather than full join</param>
		/// <returns>WHERE clause with either appended or new query containing agency UIDs the user can access</returns>
		public static string AppendUserAgencyRightsQuerySection(string query, Reports.Filters.Controls.Base.BaseFilterPageControl filterPageControl, bool policy, bool accounting = false)
		{
			// If the global user has no agencies, the query is returned as is, and the page
			// control gets no linked table.
			if (SystemShared.SystemGlobals.User.Agencies.Count < 1)
				return query;

			// A null or empty query starts a new "WHERE " clause; otherwise the existing text is
			// extended with " AND ".
			string additionToQuery = string.IsNullOrEmpty(query) ? "WHERE " : query + " AND ";

			// Get agencies to place in WHERE clause
			StringBuilder granteeAgencyList = new StringBuilder();
			for (int i = 0; i < SystemShared.SystemGlobals.User.Agencies.Count; i++)
			{
				granteeAgencyList.AppendFormat("'{0}'", SystemShared.SystemGlobals.User.Agencies[i].UID);
				if (i != SystemShared.SystemGlobals.User.Agencies.Count - 1)
				{
					granteeAgencyList.Append(",");
				}
			}

			// Different column names for the customer report queries, same with policy queries
			string fieldName = "AgencyUID";
			// Choosing POL or ENT as the alias both qualifies the column and names the linked
			// table that AddLinkedTable is asked to add, so the alias used in the condition also
			// exists in the query that control builds.
			string tableShort = policy ? "POL" : "ENT";
			filterPageControl.AddLinkedTable(tableShort);

			// Accounting queries use the bare column name. With an empty query and agency a1, the
			// result is "WHERE  (AgencyUID in ('a1'))"; otherwise it would be "WHERE
			// (ENT.AgencyUID in ('a1'))" or the same with POL.
			if (accounting)
			{
				return $"{additionToQuery} ({fieldName} in ({granteeAgencyList}))";
			}
			else
			{
				return $"{additionToQuery} ({tableShort}.{fieldName} in ({granteeAgencyList}))";
			}
		}

		/// <summary>
		/// Overload that registers no linked table; the agency column is chosen only from the
		/// dataset code and the policy flag.
		/// </summary>
		public static string AppendUserAgencyRightsQuerySection(string query, string datasetCode, bool policy, bool accounting)
		{
			if (SystemShared.SystemGlobals.User.Agencies.Count < 1)
				return query;

			string additionToQuery = string.IsNullOrEmpty(query) ? "WHERE " : query + " AND ";

			// Get agencies to place in WHERE clause
			StringBuilder granteeAgencyList = new StringBuilder();
			for (int i = 0; i < SystemShared.SystemGlobals.User.Agencies.Count; i++)
			{
				granteeAgencyList.AppendFormat("'{0}'", SystemShared.SystemGlobals.User.Agencies[i].UID);
				if (i != SystemShared.SystemGlobals.User.Agencies.Count - 1)
				{
					granteeAgencyList.Append(",");
				}
			}

			// Policy queries use PolicyAgencyUID. The next line then switches CMMSR and PLASR to
			// CustomerAgencyUID, but only when policy is false. For example, CMMSR with policy
			// true keeps PolicyAgencyUID.
			string fieldName = policy ? "PolicyAgencyUID" : "AgencyUID";
			fieldName = ((datasetCode == "CMMSR" || datasetCode == "PLASR") && !policy) ? "CustomerAgencyUID" : fieldName;

			return $"{additionToQuery} ({fieldName} in ({granteeAgencyList}))";
		}

		/// <summary>
		/// Adds profile-based row exclusions for some search codes. Each condition that applies is
		/// joined to the previous ones with AND. If none applies, the query comes back unchanged,
		/// without a WHERE being added.
		/// </summary>
		public static string AppendUserRightsSection(string query, string datasetCode)
		{
			string additionToQuery = string.IsNullOrEmpty(query) ? "WHERE " : query + " AND ";
			string appendText = string.Empty;

			// Activity Report Special Rules
			if (datasetCode == "ACTSR")
			{
				// Without agency-record rights, every activity tied to an agency record is
				// excluded. With those rights, only the sections the user may not see are
				// excluded.
				if (!SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights) appendText = "(EntityUID not in (Select EntityUID from AgencyRecords))";
				else
				{
					// The ShowNotes check appends to any ShowFileCenter condition already set.
					if (!SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowFileCenter) appendText = "(EntityUID not in (Select EntityUID from AgencyRecords) OR (Section <> 'FILE'))";
					// Each activity condition keeps a row if its entity is outside the restricted
					// set or its Section is not a blocked one. With both ShowFileCenter and
					// ShowNotes off, the two conditions are joined, so both FILE sections and
					// TASK/NOTE sections of agency records are dropped.
					if (!SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowNotes) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from AgencyRecords) OR (Section <> 'TASK' AND Section <> 'NOTE'))";
				}
				// The customer conditions below are checked one by one, and each false flag ANDs
				// another condition onto whatever has been built so far.
				if (!SystemShared.SystemGlobals.User.Profile.HasCustomerRights) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers))";
				if (!SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowFileCenter) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers) OR (Section <> 'FILE'))";
				if (!SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowNotes) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers) OR (Section <> 'TASK' AND Section <> 'NOTE'))";
				// Policy-related activity covers four sections: POL, TERM, TRANS and CLAIM. All
				// four are hidden together when ShowPolicies is off.
				if (!SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowPolicies) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers) OR (Section <> 'POL' AND Section <> 'TERM' AND Section <> 'TRANS' AND Section <> 'CLAIM'))";
				if (!SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowAcord) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers) OR (Section <> 'ACORD'))";
				if (!SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowAccounting) appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers) OR (Section <> 'INV' AND Section <> 'RECPT' AND Section <> 'CRMEM' AND Section <> 'CRPAY'))";
			}
			// For file searches, missing agency-record rights or a hidden file center removes all
			// agency-record entities. The customer check can then add a second exclusion.
			if (datasetCode == "FILSR")
			{
				if (!SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights || !SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowFileCenter)
					appendText = "(EntityUID not in (Select EntityUID from AgencyRecords))";
				if (!SystemShared.SystemGlobals.User.Profile.HasCustomerRights || !SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowFileCenter)
					appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers))";
			}
			// Notes and tasks follow the same pattern as files, but use the ShowNotes flags
			// instead of ShowFileCenter.
			if (datasetCode == "NOTSR" || datasetCode == "TSKSR")
			{
				if (!SystemShared.SystemGlobals.User.Profile.HasAgencyRecordRights || !SystemShared.SystemGlobals.User.Profile.AgencyRecordRights.ShowNotes)
					appendText = "(EntityUID not in (Select EntityUID from AgencyRecords))";
				if (!SystemShared.SystemGlobals.User.Profile.HasCustomerRights || !SystemShared.SystemGlobals.User.Profile.CustomerRights.ShowNotes)
					appendText = $"{(!string.IsNullOrEmpty(appendText) ? appendText + " AND " : "")}(EntityUID not in (Select EntityUID from Customers))";
			}
			// Exposure Data Report - if user is a producer then view their information only
			if (datasetCode == "EXDSR")
			{
				// Users without admin rights are limited to rows whose ProducerUID equals their
				// default producer. The value is written directly into the SQL text, not passed as
				// a parameter.
				if (!SystemShared.SystemGlobals.User.Profile.HasAdminRights)
					appendText = $"(ProducerUID = {SystemShared.SystemGlobals.User.DefaultProducerUID})";
			}

			// no additional rights added to list
			if (string.IsNullOrEmpty(appendText))
				return query;
			else
				return $"{additionToQuery} {appendText}";
		}

		public static string AddParameter(this List<ReportEntities.ParameterItem> listParameters, int parameterStartNumber, object value)
		{
			string parameterName = $"Par{listParameters.Count + parameterStartNumber}";
			ReportEntities.ParameterItem newParameter = new ReportEntities.ParameterItem(parameterName, value);
			listParameters.Add(newParameter);
			return $"@{parameterName}";
		}

		/// <summary>
		/// Useful if you want to filter out the actual pieces to a filter query based off a text contained in it, 
		/// such as ISNULL(UserLink1UID, '#' = @Par11)
		/// </summary>
		/// <returns>Text we are wanting to parse from the string</returns>
		public static List<string> GetQueryPieces(this string originalQuery, string fieldName, bool applyConjunction = false)
		{
			// Splitting on ')' removes every closing parenthesis, so each piece ends just before
			// one. For example, "(A = @Par1) AND (B = @Par2)" gives "(A = @Par1", " AND (B =
			// @Par2" and a trailing empty string.
			string[] pieces = originalQuery.Split(')');

			// Have to handle queries that are combined with OR's differently than ones that are filtering
			// on AND's. We have to filter out the queries properly by looking for the OR's
			if (applyConjunction)
			{
				// In OR mode, only the first non-empty piece is used, split on the text "OR". If
				// every piece is empty, indexing pieces[0] throws.
				pieces = pieces.Where(p => !string.IsNullOrEmpty(p)).ToArray();
				pieces = Regex.Split(pieces[0], "OR");
			}

			// Filter only the query pieces that contain the field we are looking for
			return pieces.Where(p => p.Contains(fieldName)).ToList();
		}

		/// <summary>
		/// Gets a named parameter out of the WHERE clause and returns it 
		/// so we can then compare that name to the parameters list and get the actual parameter value
		/// </summary>
		public static string GetParameterNameFromString(this string original)
		{
			// Extension that returns a parameter name without the '@'. For example, " (X = @Par11
			// " gives "Par11". Text with no '@', or null or empty input, gives an empty string.
			StringBuilder sb = new StringBuilder();

			if (string.IsNullOrEmpty(original)) return "";

			original = original.Trim();

			// Get the parameter (@Par1) by starting at the @ sign and gathering
			// characters until we hit whitespace
			for (int i = 0; i < original.Length; i++)
			{
				char c = original[i];
				// Capture starts at the first '@' and stops at the next whitespace. Any other
				// character, such as a comma, is kept. Pieces from GetQueryPieces have already
				// lost their ')' characters, so none trail the name.
				if (char.IsWhiteSpace(c) && sb.Length > 0)
					break;
				if (c == '@' || sb.Length > 0)
					sb.Append(c);
			}

			return sb.ToString().Trim().Replace("@", "");
		}

		public static DialogResult ValidateFilterSQL(Controls.FilterControl2 filterControl, string resultCode, bool isExecute, out string sqlQuery, bool isActivityReport = false, bool mustHaveEntity = false)
		{
			// GetSqlQuery signals an incomplete filter with the literal text "Invalid". When that
			// happens, the out parameter still holds that text, not usable SQL.
			sqlQuery = filterControl.GetSqlQuery(resultCode, mustHaveEntity, true);
			if (sqlQuery == "Invalid")
			{
				// In simple mode, the incomplete case is cancelled silently, with no message box.
				if (filterControl.CurrentMode == FilterMode.Simple)
				{
					return DialogResult.Cancel;
				}

				// Create and execute a report
				if (isExecute)
				{
					// When running a search, the user is told about the problem and the result is
					// always Cancel; saving is handled by the Yes/No prompt below instead.
					System.Windows.Forms.MessageBox.Show("One of the filter criteria is not complete. Please correct before searching.");
					return DialogResult.Cancel;
				}
				else
				{
					// if they press NO here, we don't want to save the filter
					return System.Windows.Forms.MessageBox.Show("One of the filter criteria is not complete. Do you wish to fix before saving?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				}
			}
			// OK means sqlQuery holds the query the control produced.
			return DialogResult.OK;
		}

		/// <summary>
		/// Based off the section name, get the required field that has also been marked REQ
		/// in the ReportRequiredField list - applies to simple filter only
		/// </summary>
		public static ReportEntities.Reports.ReportRequiredField GetRequiredField(this List<ReportEntities.Reports.ReportRequiredField> requiredFields, string fieldName)
		{
			// Extension that returns the first entry whose FieldName matches exactly, or null when
			// none does.
			return requiredFields.FirstOrDefault(f => f.FieldName == fieldName);
		}

		public static List<ReportEntities.Reports.ReportRequiredField> GetRequiredFieldsBySection(List<ReportEntities.Reports.ReportRequiredField> originalList, string section)
		{
			// FindAll returns a new list of the entries for that section, or an empty list when
			// none match.
			return originalList.FindAll(o => o.Section == section);
		}

		/// <summary>
		/// Builds a new list on each call, with month names as the display text and 1 to 12 as the
		/// values, in calendar order.
		/// </summary>
		public static IList<Entities.Item> BuildMonthListForFilters()
		{
			var months = new List<Entities.Item>();
			months.Add(new Entities.Item("January", 1));
			months.Add(new Entities.Item("February", 2));
			months.Add(new Entities.Item("March", 3));
			months.Add(new Entities.Item("April", 4));
			months.Add(new Entities.Item("May", 5));
			months.Add(new Entities.Item("June", 6));
			months.Add(new Entities.Item("July", 7));
			months.Add(new Entities.Item("August", 8));
			months.Add(new Entities.Item("September", 9));
			months.Add(new Entities.Item("October", 10));
			months.Add(new Entities.Item("November", 11));
			months.Add(new Entities.Item("December", 12));
			return months;
		}

		/// <summary>
		/// Builds a new list on each call with 51 entries, the 50 states and the District of
		/// Columbia, sorted by name, with the two-letter postal code as each value.
		/// </summary>
		public static List<Entities.Item> ReturnStateListForFilters()
		{
			return new List<Entities.Item>
            {
                new Entities.Item("Alabama", "AL"),
                new Entities.Item("Alaska", "AK"),
                new Entities.Item("Arizona", "AZ"),
                new Entities.Item("Arkansas", "AR"),
                new Entities.Item("California", "CA"),
                new Entities.Item("Colorado", "CO"),
                new Entities.Item("Connecticut", "CT"),
                new Entities.Item("Delaware", "DE"),
                new Entities.Item("District of Columbia", "DC"),
                new Entities.Item("Florida", "FL"),
                new Entities.Item("Georgia", "GA"),
                new Entities.Item("Hawaii", "HI"),
                new Entities.Item("Idaho", "ID"),
                new Entities.Item("Illinois", "IL"),
                new Entities.Item("Indiana", "IN"),
                new Entities.Item("Iowa", "IA"),
                new Entities.Item("Kansas", "KS"),
                new Entities.Item("Kentucky", "KY"),
                new Entities.Item("Louisiana", "LA"),
                new Entities.Item("Maine", "ME"),
                new Entities.Item("Maryland", "MD"),
                new Entities.Item("Massachusetts", "MA"),
                new Entities.Item("Michigan", "MI"),
                new Entities.Item("Minnesota", "MN"),
                new Entities.Item("Mississippi", "MS"),
                new Entities.Item("Missouri", "MO"),
                new Entities.Item("Montana", "MT"),
                new Entities.Item("Nebraska", "NE"),
                new Entities.Item("Nevada", "NV"),
                new Entities.Item("New Hampshire", "NH"),
                new Entities.Item("New Jersey", "NJ"),
                new Entities.Item("New Mexico", "NM"),
                new Entities.Item("New York", "NY"),
                new Entities.Item("North Carolina", "NC"),
                new Entities.Item("North Dakota", "ND"),
                new Entities.Item("Ohio", "OH"),
                new Entities.Item("Oklahoma", "OK"),
                new Entities.Item("Oregon", "OR"),
                new Entities.Item("Pennsylvania", "PA"),
                new Entities.Item("Rhode Island", "RI"),
                new Entities.Item("South Carolina", "SC"),
                new Entities.Item("South Dakota", "SD"),
                new Entities.Item("Tennessee", "TN"),
                new Entities.Item("Texas", "TX"),
                new Entities.Item("Utah", "UT"),
                new Entities.Item("Vermont", "VT"),
                new Entities.Item("Virginia", "VA"),
                new Entities.Item("Washington", "WA"),
                new Entities.Item("West Virginia", "WV"),
                new Entities.Item("Wisconsin", "WI"),
                new Entities.Item("Wyoming", "WY"),
            };
		}

		/// <summary>
		/// Attempts to reproduce any filter - simple or advanced
		/// </summary>
		/// <param name="reportPiece">Saved report ReportText</param>
		public static void ParseSqlToFilter(Controls.Base.BaseSimpleFilterControl filterControl, ReportEntities.Reports.ReportPiece reportPiece)
		{
			// Restores a saved filter by passing its SQL text and deserialized parameter list to
			// every filter control found inside filterControl.
			if (reportPiece == null)
				return;

			string sqlText = reportPiece.QueryString;
			// The as cast gives null when the bytes do not deserialize to a parameter list, and
			// the guard below then stops without touching any control.
			var parameters = Common.Methods.DeserializeByteArrayToObject(reportPiece.SerializedData) as List<ReportEntities.ParameterItem>;

			if (parameters == null || string.IsNullOrEmpty(sqlText))
				return;

			// Every control gets the same full text and parameter list, so each must find and
			// ignore the conditions that belong to other controls.
			GetBaseFilterControls(filterControl).ForEach(c => c.ParseSQL(sqlText, parameters));
		}

		public static void AssignRequiredFields(Controls.Base.BaseSimpleFilterControl filterControl, List<ReportEntities.Reports.ReportRequiredField> requiredFields)
		{
			// Passes the whole required-field list to each control, which can then pick out its
			// own entry, for example with GetRequiredField.
			GetBaseFilterControls(filterControl).ForEach(c => c.SetRequiredField(requiredFields));
		}

		public static void ResetBasicFilterValues(Controls.Base.BaseSimpleFilterControl filterControl)
		{
			// Resets each simple filter control found in the container to its empty state.
			GetBaseFilterControls(filterControl).ForEach(c => c.ResetValues());
		}

		public static void AddEnterKeyPressEventsToControls(Controls.Base.BaseSimpleFilterControl filterControl, EventHandler enterEvent)
		{
			// Each call subscribes the handler again, so calling this twice on the same container
			// makes the handler run twice per Enter key.
			GetBaseFilterControls(filterControl).ForEach(c => c.EnterKeyPress += enterEvent);
		}

		/// <summary>
		/// Walks the container's direct child controls. Inside a LayoutControl it descends at most
		/// three levels: top items, items of a group, and items of a nested group. Controls placed
		/// any deeper are not found. The Contains checks keep a control from being listed twice.
		/// </summary>
		public static List<IBaseFilterControl> GetBaseFilterControls(Controls.Base.BaseSimpleFilterControl filterControl)
		{
			var filters = new List<IBaseFilterControl>();

			// Find the correct simple filter search field
			foreach (Control control in filterControl.Controls)
			{
				// Tab-based filter controls contain a layout control
				if (control is DevExpress.XtraLayout.LayoutControl)
				{
					foreach (DevExpress.XtraLayout.BaseLayoutItem layoutControlItem in (control as DevExpress.XtraLayout.LayoutControl).Items)
					{
						// Tab page
						if (layoutControlItem is DevExpress.XtraLayout.LayoutControlGroup)
						{
							// Right and left column layout control groups
							foreach (DevExpress.XtraLayout.BaseLayoutItem baseItem in (layoutControlItem as DevExpress.XtraLayout.LayoutControlGroup).Items)
							{
								if (baseItem is DevExpress.XtraLayout.LayoutControlGroup)
								{
									// Layout control item contains filters
									foreach (DevExpress.XtraLayout.BaseLayoutItem item in (baseItem as DevExpress.XtraLayout.LayoutControlGroup).Items)
									{
										DevExpress.XtraLayout.LayoutControlItem lci = item as DevExpress.XtraLayout.LayoutControlItem;
										if (lci != null)
										{
											// At the innermost level a control is taken only if it
											// is a BaseSimpleFilterControl, not just any
											// IBaseFilterControl.
											if (lci.Control is Controls.Base.BaseSimpleFilterControl && filters.Contains(lci.Control as IBaseFilterControl) == false)
											{
												filters.Add(lci.Control as IBaseFilterControl);
											}
										}
									}
								}
								else if (baseItem is DevExpress.XtraLayout.LayoutControlItem)
								{
									if ((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control is IBaseFilterControl && filters.Contains((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as IBaseFilterControl) == false)
									{
										filters.Add((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as IBaseFilterControl);
									}
								}
							}
						}
						else if (layoutControlItem is DevExpress.XtraLayout.LayoutControlItem)
						{
							if ((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control is IBaseFilterControl && filters.Contains((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as IBaseFilterControl) == false)
							{
								filters.Add((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as IBaseFilterControl);
							}
						}
					}
				}
				// All other simple filter controls subclass from BaseSimpleFilterControl
				else if (control is IBaseFilterControl && filters.Contains(control as IBaseFilterControl) == false)
				{
					filters.Add(control as IBaseFilterControl);
				}
			}

			return filters;
		}


		/// <summary>
		/// Same layout walk as GetBaseFilterControls, but it collects ISimpleFilterControl
		/// instances from a data-container control.
		/// </summary>
		public static List<ISimpleFilterControl> GetSimpleFilterControls(CustomControls.BaseDataContainerControl filterControl)
		{
			var filters = new List<ISimpleFilterControl>();

			// Find the correct simple filter search field
			foreach (Control control in filterControl.Controls)
			{
				// Tab-based filter controls contain a layout control
				if (control is DevExpress.XtraLayout.LayoutControl)
				{
					foreach (DevExpress.XtraLayout.BaseLayoutItem layoutControlItem in (control as DevExpress.XtraLayout.LayoutControl).Items)
					{
						// Tab page
						if (layoutControlItem is DevExpress.XtraLayout.LayoutControlGroup)
						{
							// Right and left column layout control groups
							foreach (DevExpress.XtraLayout.BaseLayoutItem baseItem in (layoutControlItem as DevExpress.XtraLayout.LayoutControlGroup).Items)
							{
								if (baseItem is DevExpress.XtraLayout.LayoutControlGroup)
								{
									// Layout control item contains filters
									foreach (DevExpress.XtraLayout.BaseLayoutItem item in (baseItem as DevExpress.XtraLayout.LayoutControlGroup).Items)
									{
										DevExpress.XtraLayout.LayoutControlItem lci = item as DevExpress.XtraLayout.LayoutControlItem;
										if (lci != null)
										{
											if (lci.Control is ISimpleFilterControl && filters.Contains(lci as ISimpleFilterControl) == false)
											{
												filters.Add(lci.Control as ISimpleFilterControl);
											}
										}
									}
								}
								else if (baseItem is DevExpress.XtraLayout.LayoutControlItem)
								{
									if ((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control is ISimpleFilterControl && filters.Contains((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as ISimpleFilterControl) == false)
									{
										filters.Add((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as ISimpleFilterControl);
									}
								}
							}
						}
						else if (layoutControlItem is DevExpress.XtraLayout.LayoutControlItem)
						{
							if ((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control is ISimpleFilterControl && filters.Contains((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as ISimpleFilterControl) == false)
							{
								filters.Add((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as ISimpleFilterControl);
							}
						}
					}
				}
				// All other simple filter controls subclass from BaseSimpleFilterControl
				else if (control is ISimpleFilterControl && filters.Contains(control as ISimpleFilterControl) == false)
				{
					filters.Add(control as ISimpleFilterControl);
				}
			}

			return filters;
		}

		/// <summary>
		/// Unlike the two walks above, this one expects a TabbedControlGroup at the top level and
		/// goes through its TabPages, one group for each tab, before looking at the items inside.
		/// </summary>
		public static List<Controls.Base.BaseFilterPageControl> GetFilterPageControls(CustomControls.BaseDataContainerControl filterControl)
		{
			var filters = new List<Controls.Base.BaseFilterPageControl>();

			// Find the correct simple filter search field
			foreach (Control control in filterControl.Controls)
			{
				// Tab-based filter controls contain a layout control
				if (control is DevExpress.XtraLayout.LayoutControl)
				{
					foreach (DevExpress.XtraLayout.BaseLayoutItem layoutControlItem in (control as DevExpress.XtraLayout.LayoutControl).Items)
					{
						// Tab page
						if (layoutControlItem is DevExpress.XtraLayout.TabbedControlGroup)
						{
							foreach (DevExpress.XtraLayout.BaseLayoutItem baseItem in (layoutControlItem as DevExpress.XtraLayout.TabbedControlGroup).TabPages)
							{
								if (baseItem is DevExpress.XtraLayout.LayoutControlGroup)
								{
									// Layout control item contains filters
									foreach (DevExpress.XtraLayout.BaseLayoutItem item in (baseItem as DevExpress.XtraLayout.LayoutControlGroup).Items)
									{
										DevExpress.XtraLayout.LayoutControlItem lci = item as DevExpress.XtraLayout.LayoutControlItem;
										if (lci != null)
										{
											if (lci.Control is Controls.Base.BaseFilterPageControl && filters.Contains(lci.Control as Controls.Base.BaseFilterPageControl) == false)
											{
												filters.Add(lci.Control as Controls.Base.BaseFilterPageControl);
											}
										}
									}
								}
								else if (baseItem is DevExpress.XtraLayout.LayoutControlItem)
								{
									if ((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control is IBaseFilterControl && filters.Contains((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as Controls.Base.BaseFilterPageControl) == false)
									{
										filters.Add((baseItem as DevExpress.XtraLayout.LayoutControlItem).Control as Controls.Base.BaseFilterPageControl);
									}
								}
							}
						}
						else if (layoutControlItem is DevExpress.XtraLayout.LayoutControlItem)
						{
							if ((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control is IBaseFilterControl && filters.Contains((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as Controls.Base.BaseFilterPageControl) == false)
							{
								filters.Add((layoutControlItem as DevExpress.XtraLayout.LayoutControlItem).Control as Controls.Base.BaseFilterPageControl);
							}
						}
					}
				}
				// All other filter controls subclass from BaseFilterPageControl
				else if (control is IBaseFilterControl && filters.Contains(control as Controls.Base.BaseFilterPageControl) == false)
				{
					filters.Add(control as Controls.Base.BaseFilterPageControl);
				}
			}

			return filters;
		}

		/// <summary>
		/// Filter editing mode; ValidateFilterSQL compares a control's CurrentMode with Simple to
		/// decide whether to prompt the user.
		/// </summary>
		public enum FilterMode
		{
			Advanced = 0,
			Simple = 1
		}
	}
}
