/*
 * Resolves report metadata (datasets, dataset codes, categories and layouts) by taking the first
 * match on a code or UID. Nearly all lookups read the shared lists in SystemShared.SystemTypes at
 * call time, and layouts come from DatasourceMethods. A section code such as "CUST" maps to a
 * category's DefaultSection, and GetResultDatasetCodeFromCategory maps that DefaultSection to a
 * result dataset code that GetDatasetCode resolves. A dataset code's Name or AlternativeName then
 * picks a type in the ReportEntities assembly, which reflection can instantiate or wrap in
 * List<T>. Other helpers turn user rights into an entity scope, read customer additional-field
 * captions and run the order-by dialog, and no state is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI.PivotGrid;
using Entities;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Shared.Classes {
    public static class UtilityMethods {
        /// <summary>
        /// Searches the caller's list rather than the shared one and returns the first entry whose
        /// Code matches, or null when none does; a null list makes the LINQ call throw.
        /// </summary>
        public static ReportDatasetCode GetDatasetCode(List<ReportDatasetCode> datasetCodeList,
            string datasetCode) {
            return datasetCodeList.Where(s => s.Code == datasetCode).FirstOrDefault();
        }

        /// <summary>
        /// Walks every dataset code in the given section and keeps overwriting the result on each
        /// hit, so the dataset for the last matching code in list order wins, not the first. For
        /// example, if a section holds codes A and B and both have a dataset, B's dataset is
        /// returned. The method returns null when no code in the section has a dataset.
        /// </summary>
        public static ReportDataset GetDatasetFromSectionCode(string code, string entityType) {
            ReportDataset ret = null;
            foreach (string dc in (from d in SystemShared.SystemTypes.ReportDatasetCodes
                where d.SectionCode == code
                select d.Code).ToList()) {
                // Entity type "U" drops the EntityTypes filter and accepts any dataset with the
                // result code; any other value must be contained in the dataset's EntityTypes.
                if (entityType != "U") {
                    ReportDataset resultDataset = (from d in SystemShared.SystemTypes.ReportDatasets
                        where d.ResultCode == dc && d.EntityTypes.Contains(entityType)
                        select d).FirstOrDefault();
                    if (resultDataset != null) {
                        ret = resultDataset;
                    }
                }
                else {
                    ReportDataset resultDataset = (from d in SystemShared.SystemTypes.ReportDatasets
                        where d.ResultCode == dc
                        select d).FirstOrDefault();
                    if (resultDataset != null) {
                        ret = resultDataset;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same match as the list overload but against the shared dataset codes;
        /// GetResultDatasetCodeFromCategory ends with this call.
        /// </summary>
        public static ReportDatasetCode GetDatasetCode(string code) {
            ReportDatasetCode ret = (from d in SystemShared.SystemTypes.ReportDatasetCodes
                where d.Code == code
                select d).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Returns the first dataset whose SearchCode matches, or null.
        /// </summary>
        public static ReportDataset GetDatasetFromSearchCode(string code) {
            ReportDataset ret = (from d in SystemShared.SystemTypes.ReportDatasets
                where d.SearchCode == code
                select d).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Returns the first dataset whose ResultCode matches, or null; it applies no entity-type
        /// filter, unlike GetDatasetFromSectionCode.
        /// </summary>
        public static ReportDataset GetDatasetFromResultCode(string code) {
            ReportDataset ret = (from d in SystemShared.SystemTypes.ReportDatasets
                where d.ResultCode == code
                select d).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Returns the first dataset with this UID, or null.
        /// </summary>
        public static ReportDataset GetDatasetFromUID(Guid datasetUID) {
            return (from d in SystemShared.SystemTypes.ReportDatasets
                where d.UID == datasetUID
                select d).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first category with this UID, or null.
        /// </summary>
        public static ReportCategory GetCategory(Guid categoryUID) {
            ReportCategory ret = (from c in SystemShared.SystemTypes.ReportCategories
                where c.UID == categoryUID
                select c).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Only the four sections listed have letter-data categories, and "CUST" yields up to two.
        /// The result holds only those fixed UIDs that actually exist in the shared category list.
        /// </summary>
        public static List<ReportCategory> GetLetterDataCategoriesFromSection(string section) {
            switch (section) {
                case "CUST":
                    return (from c in SystemShared.SystemTypes.ReportCategories
                        where
                            c.UID == Guid.Parse("DF693DD4-DEF3-4938-83F8-266814783860") ||
                            c.UID == Guid.Parse("E97C06B1-3525-4AB1-BEC0-AE7F5AE9B1C2")
                        select c).ToList();
                case "CON":
                    return (from c in SystemShared.SystemTypes.ReportCategories
                        where c.UID == Guid.Parse("D871E7CD-2DB7-44E8-8631-3596053C57DD")
                        select c).ToList();
                case "POL":
                    return (from c in SystemShared.SystemTypes.ReportCategories
                        where c.UID == Guid.Parse("B5B9E2BD-5A3F-4044-B8C3-22EAC961056E")
                        select c).ToList();
                case "AREC":
                    return (from c in SystemShared.SystemTypes.ReportCategories
                        where c.UID == Guid.Parse("B7E2EAB2-6754-48A0-993F-C8D47BF92D11")
                        select c).ToList();
            }

            // An unknown or null section gets an empty list rather than null, so callers can
            // enumerate the result without a check.
            return new List<ReportCategory>();
        }

        /// <summary>
        /// Maps an entity section to the DefaultSection code of its search category, then returns
        /// the first category carrying that code. For example, "POL" becomes "POLSR", and the
        /// method returns the category whose DefaultSection is "POLSR".
        /// </summary>
        public static ReportCategory GetCategoryFromSection(string section) {
            string defaultSection = string.Empty;
            switch (section) {
                case "CUST":
                    defaultSection = "CISR"; //Customer
                    break;
                case "CON":
                    defaultSection = "CONSR"; //Contacts
                    break;
                case "ACT":
                    defaultSection = "ACTSR"; //Activity
                    break;
                case "FILE":
                    defaultSection = "FILSR"; //File
                    break;
                case "NOTE":
                    defaultSection = "NOTSR"; //Notes
                    break;
                case "POL":
                    defaultSection = "POLSR"; //Policy
                    break;
                case "TASK":
                    defaultSection = "TSKSR"; //Tasks
                    break;
                case "AL3TR":
                    defaultSection = "AL3SR"; //Transaction
                    break;
                case "ACORD":
                    defaultSection = "ACDSR"; //ACORD
                    break;
                case "AREC":
                    defaultSection = "ARSR";
                    break;
                case "XDATE":
                    defaultSection = "EXDSR";
                    break;
            }

            // An unmapped section, including null (which matches no case), leaves defaultSection
            // empty and returns null without querying.
            if (string.IsNullOrEmpty(defaultSection)) {
                return null;
            }

            ReportCategory category = (from c in SystemShared.SystemTypes.ReportCategories
                where c.DefaultSection == defaultSection
                select c).FirstOrDefault();

            return category;
        }

        /// <summary>
        /// The parameter is compared with DefaultSection, the same field GetCategoryFromSection
        /// matches, not with a separate search-code field.
        /// </summary>
        public static ReportCategory GetCategoryFromSearchCode(string searchCode) {
            ReportCategory ret = (from c in SystemShared.SystemTypes.ReportCategories
                where c.DefaultSection == searchCode
                select c).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Matches ResultCode, and only categories whose AvailableArea is "B" or "R" qualify, so a
        /// category with the code but another area gives null.
        /// </summary>
        public static ReportCategory GetCategoryFromResultCode(string searchCode) {
            ReportCategory ret = (from c in SystemShared.SystemTypes.ReportCategories
                where c.ResultCode == searchCode && (c.AvailableArea == "B" || c.AvailableArea == "R")
                select c).FirstOrDefault();
            return ret;
        }

        /// <summary>
        /// Second step of the section chain. For example, GetCategoryFromSection("POL") gives
        /// DefaultSection "POLSR", which maps here to "POLRR", and that code is resolved through
        /// GetDatasetCode. "VEHSR" and "CLCSR" have no section entry in GetCategoryFromSection, so
        /// they are reached only with categories obtained some other way.
        /// </summary>
        public static ReportDatasetCode GetResultDatasetCodeFromCategory(ReportCategory category) {
            string defaultDatasetCode = string.Empty;

            if (category == null) {
                return null;
            }

            switch (category.DefaultSection) {
                case "AL3SR":
                    defaultDatasetCode = "AL3RR"; // Transactions
                    break;
                case "ACTSR":
                    defaultDatasetCode = "ACTRR"; // Activities
                    break;
                case "ARSR":
                    defaultDatasetCode = "ARRR";
                    break;
                case "CISR":
                    defaultDatasetCode = "CUSRR"; // Customers
                    break;
                case "CONSR":
                    defaultDatasetCode = "CONRR"; // Contacts
                    break;
                case "FILSR":
                    defaultDatasetCode = "FILRR"; // Files
                    break;
                case "NOTSR":
                    defaultDatasetCode = "NOTRR"; // Notes
                    break;
                case "POLSR":
                    defaultDatasetCode = "POLRR"; // Policies
                    break;
                case "TSKSR":
                    defaultDatasetCode = "TSKRR"; // Tasks
                    break;
                case "VEHSR":
                    defaultDatasetCode = "VEHRR"; // Vehicles
                    break;
                case "ACDSR":
                    defaultDatasetCode = "ACDRR"; // ACORD Forms
                    break;
                case "EXDSR":
                    defaultDatasetCode = "EXPRR";
                    break;
                case "CLCSR":
                    defaultDatasetCode = "CLCRR";
                    break;
            }

            // An unmapped DefaultSection returns null instead of looking up an empty code.
            if (string.IsNullOrEmpty(defaultDatasetCode)) {
                return null;
            }

            return GetDatasetCode(defaultDatasetCode);
        }

        /// <summary>
        /// Turns a column name "Field1" to "Field12" into the caption configured for customer
        /// additional fields. Any other name, or missing configuration, gives an empty string; a
        /// mapped property is returned as it stands, whatever it holds.
        /// </summary>
        public static string ReturnAdditionalDescription(string fieldName) {
            AdditionalFieldNames additionalFieldNames = SystemShared.SystemTypes.CustomerAdditionalFieldNames;

            if (additionalFieldNames == null) {
                return string.Empty;
            }
            switch (fieldName) {
                case "Field1":
                    return additionalFieldNames.Field1Name;
                case "Field2":
                    return additionalFieldNames.Field2Name;
                case "Field3":
                    return additionalFieldNames.Field3Name;
                case "Field4":
                    return additionalFieldNames.Field4Name;
                case "Field5":
                    return additionalFieldNames.Field5Name;
                case "Field6":
                    return additionalFieldNames.Field6Name;
                case "Field7":
                    return additionalFieldNames.Field7Name;
                case "Field8":
                    return additionalFieldNames.Field8Name;
                case "Field9":
                    return additionalFieldNames.Field9Name;
                case "Field10":
                    return additionalFieldNames.Field10Name;
                case "Field11":
                    return additionalFieldNames.Field11Name;
                case "Field12":
                    return additionalFieldNames.Field12Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Both agency-record and customer rights give All; agency-record rights alone give
        /// AgencyOnly; customer rights alone or no rights give UserOnly. Both user and user.Profile
        /// must be non-null.
        /// </summary>
        public static ReportConstants.EntityScopeType ReturnEntityScopeFromUserRights(User user) {
            if (user.Profile.HasAgencyRecordRights && user.Profile.HasCustomerRights) {
                return ReportConstants.EntityScopeType.All;
            }
            if (user.Profile.HasAgencyRecordRights) {
                return ReportConstants.EntityScopeType.AgencyOnly;
            }
            return ReportConstants.EntityScopeType.UserOnly;
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor. If the type lookup
        /// finds nothing it returns null, and CreateInstance then throws.
        /// </summary>
        public static object CreateReportClass(string entityAssembly, string entityNameSpace, string className) {
            var t = GetTypeFromClass(entityAssembly, entityNameSpace, className);
            return Activator.CreateInstance(t);
        }

        /// <summary>
        /// A set AlternativeName selects ReportEntities.Classes.&lt;AlternativeName&gt;; otherwise
        /// the type is ReportEntities.ReportViews.&lt;Name&gt;. This rule is repeated in
        /// GetTypeFromDatasetCode, so both must change together.
        /// </summary>
        public static object CreateReportClass(ReportDatasetCode datasetCode) {
            Assembly assemblyDll = Assembly.Load("ReportEntities");
            Type t;
            if (string.IsNullOrEmpty(datasetCode.AlternativeName)) {
                t = assemblyDll.GetType(string.Format("{0}.{1}", "ReportEntities.ReportViews", datasetCode.Name));
            }
            else {
                t = assemblyDll.GetType(string.Format("{0}.{1}", "ReportEntities.Classes",
                    datasetCode.AlternativeName));
            }
            return Activator.CreateInstance(t);
        }

        /// <summary>
        /// Assembly.Load resolves the assembly by name and throws if it cannot be found. A missing
        /// type only gives null from GetType, so callers must handle that case.
        /// </summary>
        public static Type GetTypeFromClass(string assemblyName, string nameSpace, string className) {
            Assembly assemblyDll = Assembly.Load(assemblyName);
            return assemblyDll.GetType(string.Format("{0}.{1}", nameSpace, className));
        }

        /// <summary>
        /// Uses the same Name or AlternativeName rule as CreateReportClass and returns null when
        /// the type does not exist.
        /// </summary>
        public static Type GetTypeFromDatasetCode(ReportDatasetCode datasetCode) {
            Assembly assemblyDll = Assembly.Load("ReportEntities");
            if (string.IsNullOrEmpty(datasetCode.AlternativeName)) {
                return assemblyDll.GetType(string.Format("{0}.{1}", "ReportEntities.ReportViews", datasetCode.Name));
            }
            else {
                return assemblyDll.GetType(string.Format("{0}.{1}", "ReportEntities.Classes",
                    datasetCode.AlternativeName));
            }
        }

        /// <summary>
        /// Builds the closed list type for a dataset row type. For example, Name "X" with no
        /// AlternativeName gives List&lt;ReportEntities.ReportViews.X&gt;, which can be passed to
        /// Activator to make a typed collection.
        /// </summary>
        public static Type GetListTypeFromDatasetCode(ReportDatasetCode datasetCode) {
            Type listType;
            Type genericType = GetTypeFromDatasetCode(datasetCode);
            listType = GetListForType(genericType);
            return listType;
        }

        /// <summary>
        /// MakeGenericType throws if the row type is null, so an unresolved dataset code fails here
        /// rather than returning null.
        /// </summary>
        private static Type GetListForType(Type t) {
            var listType = typeof(List<>);
            return listType.MakeGenericType(new[] {t});
        }

        /// <summary>
        /// Creates the dialog when none is passed, and returns the SQL the form builds only when
        /// the user confirms with OK. Cancel or any other result gives an empty string, which
        /// callers cannot tell apart from an empty order.
        /// </summary>
        public static string GetOrderBySQL(Reports.Shared.Forms.OrderByForm form, Report report,
            string datasetCode) {
            if (form == null) {
                form = new Reports.Shared.Forms.OrderByForm();
            }
            if (form.Open(report, datasetCode) == DialogResult.OK) {
                return form.OrderBySql;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first layout from DatasourceMethods.GetReportLayouts with this UID, or null.
        /// </summary>
        public static ReportLayout GetReportLayout(Guid layoutUID)
        {
            return (from l in DatasourceMethods.GetReportLayouts()
                    where l.UID == layoutUID
                    select l).FirstOrDefault();
        }
    }
}
