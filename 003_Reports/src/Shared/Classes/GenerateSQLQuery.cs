/*
 * Builds a SELECT DISTINCT query over a dataset's table, aliased by its code, from the caller's
 * where and order-by text, extra carrier or producer IN filters, and a not-null key filter. The
 * extra filters are built first because they append their GUID values to listParameters, which the
 * caller then uses with the returned SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ReportEntities;
using ReportEntities.Reports;
using Reports.Filters.Classes;

namespace Reports.Shared.Classes
{
		public static class GenerateSQLQuery
		{
				public static string GenerateSQL(ReportDatasetCode resultCode,string whereClause,List<ParameterItem> listParameters,string orderByClause,List<ReportExtraFilter> extraFilters)
				{
						// Every dataset except AGCRR gets a not-null key filter, joined with AND
						// when WHERE already precedes it. Example: Code "CMCRR", Keyfield
						// "UID" gives "WHERE (CMCRR.UID is not null)".
						string extraFilterString = GetExtraFilterQueryString(resultCode,extraFilters,listParameters);
						// Substring(4) strips exactly the leading " AND", so " AND
						// CMCRR.CarrierUID IN (...)" becomes " WHERE CMCRR.CarrierUID IN (...)".
						// The WHERE test is a case-sensitive Contains.
						if (!whereClause.Contains("WHERE") && extraFilterString.StartsWith(" AND"))
						{
								extraFilterString = " WHERE" + extraFilterString.Substring(4);
						}
						string forceUIDsAddition = (resultCode.Code == "AGCRR") ? string.Empty : string.Format("{0} ({2}.{1} is not null)",((whereClause + extraFilterString).Contains("WHERE") ? " AND" : "WHERE"),resultCode.Keyfield,resultCode.Code);

						// The dataset code is used as the table alias, and the extra filters come
						// before the key filter, so they start with " AND", or " WHERE" when the
						// where clause has none.
						return string.Format("SELECT DISTINCT {1}.* FROM {0} {1} {2}{3}{4} {5}",resultCode.Name,resultCode.Code,whereClause,extraFilterString,forceUIDsAddition,orderByClause);
				}

				/// <summary>
				/// Returns an empty string when extraFilters is null or the dataset is not PLPRR,
				/// CMCRR, CMPRR or CPJRR. Otherwise it gathers the distinct UIDs of filters whose
				/// Field mentions carrier or producer, ignoring case; a Field that mentions both
				/// feeds both lists.
				/// </summary>
				private static string GetExtraFilterQueryString(ReportDatasetCode resultCode,List<ReportExtraFilter> extraFilters,List<ParameterItem> listParameters)
				{
						if (extraFilters == null)
						{
								return string.Empty;
						}

						if (resultCode.Code != "PLPRR" &&
						resultCode.Code != "CMCRR" &&
						resultCode.Code != "CMPRR" &&
						resultCode.Code != "CPJRR")
						{
								return string.Empty;
						}

						var carrierUIDs = new List<Guid>();
						var producerUIDs = new List<Guid>();
						StringBuilder sb = new StringBuilder();

						foreach (ReportExtraFilter filter in extraFilters)
						{
								if (filter.Field.ToLower().Contains("carrier"))
								{
										foreach (Guid uid in filter.UidList)
										{
												if (!carrierUIDs.Contains(uid))
												{
														carrierUIDs.Add(uid);
												}
										}
								}
								if (filter.Field.ToLower().Contains("producer"))
								{
										foreach (Guid uid in filter.UidList)
										{
												if (!producerUIDs.Contains(uid))
												{
														producerUIDs.Add(uid);
												}
										}
								}
						}

						// Carrier UIDs filter only CMCRR and producer UIDs only the other three
						// codes, so at most one IN clause is written. For example, two carriers on
						// CMCRR give " AND CMCRR.CarrierUID IN (a,b)", where a and b are the
						// strings AddParameter returns.
						if (resultCode.Code == "CMCRR" && carrierUIDs.Any())
						{
								sb.AppendFormat(" AND {0}.CarrierUID IN ",resultCode.Code);
								sb.Append("(");
								for (int i = 0; i < carrierUIDs.Count; i++)
								{
										// The index passed is the parameter list's count at the
										// moment of each call.
										sb.Append(FilterMethods.AddParameter(listParameters,listParameters.Count,carrierUIDs[i]));
										if (i != carrierUIDs.Count - 1)
										{
												sb.Append(",");
										}
								}
								sb.Append(")");
						}
						if (resultCode.Code != "CMCRR" && producerUIDs.Any())
						{
								FilterMethods.AppendSqlConjunction(sb,false);
								sb.AppendFormat(" AND {0}.ProducerUID IN ",resultCode.Code);
								sb.Append("(");
								for (int j = 0; j < producerUIDs.Count; j++)
								{
										sb.Append(FilterMethods.AddParameter(listParameters,listParameters.Count,producerUIDs[j]));
										if (j != producerUIDs.Count - 1)
										{
												sb.Append(",");
										}
								}
								sb.Append(")");
						}

						return sb.ToString();
				}
		}
}
