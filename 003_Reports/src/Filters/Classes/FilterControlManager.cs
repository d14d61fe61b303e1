/*
 * Connects a DevExpress FilterControl to report field definitions by reshaping its columns and
 * operator menus, and turns the criteria tree a user builds into either a parameterised SQL
 * condition or a readable English sentence. Conversion reads the control's non-public RootNode by
 * reflection and walks groups and clauses recursively. Ordinary clauses are written in place,
 * while clauses whose property text marks them as tag, note text, task count, X Date, note-policy
 * or policy total fields are set aside and written afterwards as subqueries. Every conversion
 * writes into shared instance builders, the parameter list and LinkTables, so SQLString,
 * ParameterList and LinkTables describe only the most recent ConvertFilterToSQL call. TableCode
 * steers most of this behaviour.
 */
namespace Reports.Filters.Classes {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraEditors.Repository;
    using Entities;
    using ReportEntities;
    using ReportEntities.Reports;
    using SystemShared;
    using DevExpress.Utils.Menu;
    using Reports.Shared.Classes;
    using Proxies;

    /// <summary>
    /// Holds one FilterControl for its whole lifetime. All three constructors subscribe to its
    /// PopupMenuShowing and FilterChanged events and set the same default scope; they differ only
    /// in whether TableCode and DataBinding are supplied up front.
    /// </summary>
    public class FilterControlManager {
        /// <summary>
        /// Selects which part of today's year, month or week the date helpers near the end cover:
        /// Before and Beyond are the periods outside the current one, Earlier and Later the parts
        /// of the current one before and after today.
        /// </summary>
        private enum DateRangeType { Beyond, Later, Earlier, Before }
        /// <summary>
        /// Chooses where AppendLikeOperation puts % wildcards around the parameter value: both
        /// sides for Like and NotLike, after it for StartsWith and before it for EndsWith.
        /// </summary>
        private enum LikeType { Like, NotLike, StartsWith, EndsWith }

        /// <summary>
        /// The control whose columns are reshaped and whose tree is read; it is only assigned in
        /// the constructors.
        /// </summary>
        private DevExpress.XtraEditors.FilterControl _filterControl;
        /// <summary>
        /// Field change rows last loaded for TableCode by UpdateColumns; each row's Action decides
        /// what happens to the matching column.
        /// </summary>
        private IList<ReportCustomField> _fieldsList;
        private BindingSource _dataBinding;
        /// <summary>
        /// Main output builder. ConvertFilterToSQL and ConvertFilterToEnglish both clear and fill
        /// it, so SQLString and EnglishString both read whatever the later of the two calls wrote.
        /// </summary>
        private StringBuilder _sqlBuilder = new StringBuilder();
        /// <summary>
        /// Holds the policy totals subquery of the group being processed; ProcessGroupNode moves it
        /// into _sqlBuilder and clears it before closing the group.
        /// </summary>
        private StringBuilder _totalNodesSqlBuilder = new StringBuilder();
        /// <summary>
        /// Scratch builders, one per kind of set-aside clause. Each Process...Nodes method clears
        /// its own builder, fills it and appends it to _sqlBuilder.
        /// </summary>
        private StringBuilder _tagSqlBuilder = new StringBuilder();
        private StringBuilder _noteTextSqlBuilder = new StringBuilder();
        private StringBuilder _taskCountSqlBuilder = new StringBuilder();
        private StringBuilder _xDateCountSqlBuilder = new StringBuilder();
        private StringBuilder _notePolicyLinkSqlBuilder = new StringBuilder();
        /// <summary>
        /// Field name of the clause being written. ProcessProperty and ProcessTagNodes set it, and
        /// ProcessOperation reads it to find the field definition and to name the column in NULL
        /// checks and date rewrites. A clause's property therefore has to be processed before its
        /// operation.
        /// </summary>
        private string _currentFieldName = string.Empty;
        /// <summary>
        /// Parameters in placeholder order. AppendLikeOperation relies on the newest entry being
        /// last so it can add % wildcards to the value it just added.
        /// </summary>
        private List<ParameterItem> _listParameters = new List<ParameterItem>();
        /// <summary>
        /// Deepest group level opened by BuildNewLevel; BuildEndLevel compares it with the closing
        /// group's level to decide how many brackets to write.
        /// </summary>
        private int _currentLevel = 0;
        /// <summary>
        /// Copied in by UpdateColumns and passed to the reporting service when lookup lists for
        /// fields with a SourceUID are loaded.
        /// </summary>
        private bool _activeFiltersOnly;
        /// <summary>
        /// Set by ConvertFilterToSQL; when true, the root group is preceded by Not.
        /// </summary>
        private bool _negative;
        private int _parameterCounter;

        /// <summary>
        /// Same list object as ParameterList. It is cleared at the start of each ConvertFilterToSQL
        /// and filled as placeholders are written.
        /// </summary>
        public List<ParameterItem> ListParameters {
            get { return this._listParameters; }
        }

        /// <summary>
        /// Dataset code that drives most choices here: which field definitions match, which clauses
        /// become subqueries, which tag table is used and whether an entity scope clause is
        /// written.
        /// </summary>
        public string TableCode { get; set; }

        /// <summary>
        /// Read only by BuildSelectSQL, which places it in the FROM clause.
        /// </summary>
        public string TableName { get; set; } 

        /// <summary>
        /// Setting this also makes the binding the filter control's SourceControl.
        /// </summary>
        public BindingSource DataBinding {
            get { return this._dataBinding; }
            set {
                this._dataBinding = value;
                this._filterControl.SourceControl = this._dataBinding;
            }
        }

        public string FilterString {
            get { return _filterControl.FilterString; }
            set { _filterControl.FilterString = value; }
        }

        /// <summary>
        /// Text of the last ConvertFilterToSQL after CleanSqlString, which changes it only when it
        /// contains WHERE And.
        /// </summary>
        public string SQLString {
            get { return CleanSqlString(); }
        }

        public List<ParameterItem> ParameterList {
            get { return _listParameters; }
        }

        /// <summary>
        /// Trimmed contents of the shared builder. It holds the English text after
        /// ConvertFilterToEnglish, but after ConvertFilterToSQL it returns the SQL text instead.
        /// </summary>
        public string EnglishString {
            get { return _sqlBuilder.ToString().Trim(); }
        }

        /// <summary>
        /// Table codes the generated SQL refers to, each added once as clauses are written.
        /// ConvertFilterToSQL clears it at the start; ConvertFilterToEnglish leaves it untouched.
        /// </summary>
        public List<string> LinkTables { get; set; }
        /// <summary>
        /// Reset to true by ConvertFilterToSQL and set to false by ProcessValue when a clause value
        /// is empty. Once it is false, later ordinary clause elements are skipped, so the SQL is
        /// incomplete whenever this is false.
        /// </summary>
        public bool IsFilterValid { get; set; }
        /// <summary>
        /// Limits the entity and customer type lookup lists and, for FILSR, NOTSR and EMLSR, adds
        /// an EntityType condition. The constructors default it to
        /// AgencyAndBrokeredCustomersAndProspects, which adds no condition.
        /// </summary>
        public ReportConstants.EntityScopeType EntityScope { get; set; }

        public FilterControlManager(DevExpress.XtraEditors.FilterControl filter) {
            this._filterControl = filter;
            this.EntityScope = ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects;
            this._filterControl.PopupMenuShowing += new PopupMenuShowingEventHandler(PopUpMenuShowing);
            this._filterControl.FilterChanged += new FilterChangedEventHandler(FilterChanged);
            this.LinkTables = new List<string>();
        }

        public FilterControlManager(DevExpress.XtraEditors.FilterControl filter, string table) {
            this._filterControl = filter;
            this.TableCode = table;
            this.EntityScope = ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects;
            this._filterControl.PopupMenuShowing += new PopupMenuShowingEventHandler(PopUpMenuShowing);
            this._filterControl.FilterChanged += new FilterChangedEventHandler(FilterChanged);
            this.LinkTables = new List<string>();
        }

        public FilterControlManager(DevExpress.XtraEditors.FilterControl filter, string table, BindingSource binding) {
            this._filterControl = filter;
            this.TableCode = table;
            // Assigned through the property, so the control's SourceControl is set here as well.
            this.DataBinding = binding;
            this.EntityScope = ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects;
            this._filterControl.PopupMenuShowing += new PopupMenuShowingEventHandler(PopUpMenuShowing);
            this._filterControl.FilterChanged += new FilterChangedEventHandler(FilterChanged);
            this.LinkTables = new List<string>();
        }

        /// <summary>
        /// Reshapes the control's columns for TableCode. Default columns are trimmed first, then
        /// each field change row is applied in list order by its Action, matched case-sensitively
        /// against Remove, Replace and Rename; rows with any other Action are ignored. The flag is
        /// stored first because Replace rows load their lookup lists through it.
        /// </summary>
        public void UpdateColumns(bool activeFiltersOnly) {
            _activeFiltersOnly = activeFiltersOnly;
            RemoveDefaults();

            _fieldsList = FilterMethods.ReturnFilterChangeFields(TableCode);

            foreach (ReportCustomField item in _fieldsList) {
                switch (item.Action) {
                    case "Remove":
                        RemoveColumn(item.FieldName);
                        break;
                    case "Replace":
                        ReplaceColumn(item);
                        break;
                    case "Rename":
                        RenameColumn(item);
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Rebuilds the SQL condition from the control's current tree. Every builder, LinkTables
        /// and the parameter list are emptied first, so results never mix with an earlier call.
        /// parameterStartCount sets the numbering base and negative puts Not before the root group.
        /// Afterwards SQLString, ParameterList, LinkTables and IsFilterValid describe this call.
        /// </summary>
        public void ConvertFilterToSQL(int parameterStartCount, bool negative) {
            IsFilterValid = true;
            _negative = negative;
            _sqlBuilder.Clear();
            _totalNodesSqlBuilder.Clear();
            _tagSqlBuilder.Clear();
            _noteTextSqlBuilder.Clear();
            _taskCountSqlBuilder.Clear();
            _xDateCountSqlBuilder.Clear();
            _notePolicyLinkSqlBuilder.Clear();
            LinkTables.Clear();
            ParameterList.Clear();
            _parameterCounter = parameterStartCount;

            // RootNode is not public on the control, so it is read through reflection; the same
            // lookup is repeated in ConvertFilterToEnglish and DoesContentExist.
            GroupNode fi = _filterControl.GetType().GetProperty("RootNode", 
                BindingFlags.Instance | 
                BindingFlags.NonPublic).GetValue(_filterControl, null) as DevExpress.XtraEditors.Filtering.GroupNode;

            // Level 1 marks the root, which alone gets the leading AND, the entity scope and the
            // Not of a negated conversion.
            ProcessGroupNode(fi, 1);

            // If nothing but brackets, the word WHERE and spaces was written, the builder is
            // cleared so SQLString comes back empty.
            CleanIfEmptySql();
        }

        /// <summary>
        /// Writes a readable description of the tree into the shared builder. Unlike
        /// ConvertFilterToSQL it clears only _sqlBuilder and the totals builder, and it creates no
        /// parameters or link tables. For example, a root with one clause whose elements read
        /// [City], Equals and Boston, with the dataset name Sales, gives Sales -  AND ( City Equals
        /// 'Boston' ) through EnglishString.
        /// </summary>
        public void ConvertFilterToEnglish(string datasetDisplayName) {
            _sqlBuilder.Clear();
            _totalNodesSqlBuilder.Clear();

            GroupNode fi = _filterControl.GetType().GetProperty("RootNode",
                BindingFlags.Instance |
                BindingFlags.NonPublic).GetValue(_filterControl, null) as DevExpress.XtraEditors.Filtering.GroupNode;

            ProcessEnglishGroupNode(fi, 1);

            // The prefix is added only when something was written, so an empty tree keeps
            // EnglishString empty.
            if (_sqlBuilder.Length > 0) {
                _sqlBuilder.Insert(0, string.Format("{0} - ", datasetDisplayName));
            }
        }

        /// <summary>
        /// True only when the control has a root group that holds at least one clause or subgroup.
        /// </summary>
        public bool DoesContentExist() {
            GroupNode fi = _filterControl.GetType().GetProperty("RootNode",
                BindingFlags.Instance |
                BindingFlags.NonPublic).GetValue(_filterControl, null) as DevExpress.XtraEditors.Filtering.GroupNode;

            return fi != null && fi.SubNodes.Any();
        }

        /// <summary>
        /// Matches by caption, not by field name; a caption with no column is ignored.
        /// </summary>
        private void RemoveColumn(string columnName) {
            if (_filterControl.FilterColumns.GetFilterColumnByCaption(columnName) != null) {
                _filterControl.FilterColumns.Remove(_filterControl.FilterColumns.GetFilterColumnByCaption(columnName));
            }
        }

        /// <summary>
        /// The old column is found by a caption equal to FieldName. The new column gets Description
        /// as its caption and FieldName as its field name.
        /// </summary>
        private void ReplaceColumn(ReportCustomField field) {

            RemoveColumn(field.FieldName);

            AddColumn(field);

        }

        /// <summary>
        /// Adds an unbound column whose editor is a lookup list from BuildControlSource; the list
        /// shows Description and stores Value.
        /// </summary>
        private void AddColumn(ReportCustomField field) {

            // CISR fields with Field in their name take free text instead, so AddAdditionalColumn
            // is used in place of the lookup.
            if (field.FieldName.Contains("Field") && field.DatasetCode == "CISR") {
                AddAdditionalColumn(field.FieldName);
                return;
            }

            RepositoryItemLookUpEdit riLookUpEdit = new RepositoryItemLookUpEdit();

            riLookUpEdit.DataSource = BuildControlSource(field);
            // PopulateColumns creates the Value and Description columns from the data source. The
            // indexers below need those columns to exist, so this must run first.
            riLookUpEdit.PopulateColumns();
            riLookUpEdit.DisplayMember = "Description";
            riLookUpEdit.ValueMember = "Value";
            riLookUpEdit.Columns["Value"].Visible = false;
            riLookUpEdit.Columns["Description"].AllowSort = DevExpress.Utils.DefaultBoolean.True;
            riLookUpEdit.Columns["Description"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            riLookUpEdit.ShowFooter = false;
            riLookUpEdit.ShowHeader = false;

            // FieldType is resolved with Type.GetType, so it must be a name that method can find,
            // such as System.Int32. The column type later decides which operators the menu offers
            // and how ProcessValue converts values.
            UnboundFilterColumn unboundColumn = new UnboundFilterColumn(
                //Caption
                field.Description,
                //FieldName
                field.FieldName,
                //Type
                Type.GetType(field.FieldType),
                //RepositoryItem
                riLookUpEdit,
                //ClauseClass
                DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Lookup);

            //Add the Unbound Column to the filter control
            _filterControl.FilterColumns.Add(unboundColumn);
            // Sorting after each add keeps the field list ordered as columns are added one at a
            // time.
            _filterControl.FilterColumns.Sort();
        }

        /// <summary>
        /// Adds a free text column for a CISR additional field, captioned Additional - followed by
        /// the description UtilityMethods returns. When that description is null or empty, no
        /// column is added. PopUpMenuShowing checks the Additional prefix to give these columns the
        /// string operators.
        /// </summary>
        private void AddAdditionalColumn(string fieldName) {

            RepositoryItemTextEdit riTextEdit = new RepositoryItemTextEdit();
            riTextEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            string header = UtilityMethods.ReturnAdditionalDescription(fieldName);

            if (!String.IsNullOrEmpty(header)) {

                UnboundFilterColumn unboundColumn = new UnboundFilterColumn(
                    //Caption
                    string.Format("Additional - {0}", header),
                    //FieldName
                    fieldName,
                    //Type
                    Type.GetType("System.String"),
                    //RepositoryItem
                    riTextEdit,
                    //ClauseClass
                    DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String);

                //Add the Unbound Column to the filter control
                _filterControl.FilterColumns.Add(unboundColumn);
                _filterControl.FilterColumns.Sort();
            }
        }

        /// <summary>
        /// The name is checked as a caption and then used as the FilterColumns key, so this acts on
        /// a column whose caption and field name both equal FieldName, giving it Description as its
        /// caption.
        /// </summary>
        private void RenameColumn(ReportCustomField field) {
            if (_filterControl.FilterColumns.GetFilterColumnByCaption(field.FieldName) != null) {
                _filterControl.FilterColumns[field.FieldName].SetColumnCaption(field.Description);
            }
        }

        /// <summary>
        /// Drops the ChangeTracker column and clears every column's Children, leaving only the
        /// top-level columns in the field list.
        /// </summary>
        private void RemoveDefaults() {
            RemoveColumn("ChangeTracker");

            for (int i = 0; i <= _filterControl.FilterColumns.Count - 1; i++) {
                _filterControl.FilterColumns[i].Children.Clear();
            }
        }

        /// <summary>
        /// Chooses the rows of a lookup editor. Fields with a SourceUID load their rows from the
        /// reporting service. Other fields get a built-in list chosen by exact FieldName, and any
        /// name not listed falls back to True and False.
        /// </summary>
        private IList<Item> BuildControlSource(ReportCustomField field) {
            if (!field.SourceUID.HasValue) {
                switch (field.FieldName) {
                    case "GENDER":
                    case "Gender":
                        // BuildGenderList builds a List<Item>, so this cast always succeeds.
                        return BuildGenderList() as List<Item>;
                    case "LINE":
                        return BuildLineOfBusinessList();
                    case "CustomerState":
                    case "State":
                    case "LicenseState":
                    case "RegistrationState":
                    case "LocationState":
                        return BuildStateList();
                    case "EntityType":
                        return BuildEntityTypeList();
                    case "CustomerType":
                        return BuildCustomerTypeList();
                    case "CustomerSinceMonth":
                    case "DateOfBirthMonth":
                    case "OriginalEffectiveDateMonth":
                    case "TermEffectiveDateMonth":
                    case "TermExpirationDateMonth":
                        return BuildMonthList();
                    case "VerificationStatus":
                        return BuildVerificationStatuses();
                    case "ClaimNoteType":
                        return BuildClaimNoteTypeList();
                    default:
                        return BuildBooleanList();
                }
            }
            else
                return BuildTableList(field);
        }

        /// <summary>
        /// Passes the active-only flag saved by the last UpdateColumns.
        /// </summary>
        private IList<Item> BuildTableList(ReportCustomField field) {
            return ProxyManager.ReportingServiceProxy.GetSourceList(field, _activeFiltersOnly);
        }

        /// <summary>
        /// Shows month names and stores the numbers 1 to 12, so a month field is compared with an
        /// integer.
        /// </summary>
        private IList<Item> BuildMonthList() {
            List<Item> months = new List<Item>();

            months.Add(new Item("January", 1));
            months.Add(new Item("February", 2));
            months.Add(new Item("March", 3));
            months.Add(new Item("April", 4));
            months.Add(new Item("May", 5));
            months.Add(new Item("June", 6));
            months.Add(new Item("July", 7));
            months.Add(new Item("August", 8));
            months.Add(new Item("September", 9));
            months.Add(new Item("October", 10));
            months.Add(new Item("November", 11));
            months.Add(new Item("December", 12));

            return months;
        }

        /// <summary>
        /// Each note type string from the service is both shown and stored.
        /// </summary>
        private IList<Item> BuildClaimNoteTypeList() {
            List<Item> types = new List<Item>();

            foreach (string type in ProxyManager.ReportingServiceProxy.GetClaimNoteTypes()) {
                types.Add(new Item(type, type));
            }

            return types;
        }

        /// <summary>
        /// Rows depend on EntityScope: Agency Record for the agency scopes, and Brokered, Customer
        /// and Prospect for the brokered scopes. The combined scope gets all four rows, and a scope
        /// matching neither test gets an empty list.
        /// </summary>
        private IList<Item> BuildEntityTypeList() {
            IList<Item> types = new List<Item>();

            if (EntityScope == ReportEntities.ReportConstants.EntityScopeType.AgencyOnly ||
                EntityScope == ReportEntities.ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects) {
                types.Add(new Item("Agency Record", "Agency Record"));
            }

            if (EntityScope == ReportEntities.ReportConstants.EntityScopeType.BrokeredCustomersAndProspectsOnly ||
                EntityScope == ReportEntities.ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects) {
                types.Add(new Item("Brokered", "Brokered"));
                types.Add(new Item("Customer", "Customer"));
                types.Add(new Item("Prospect", "Prospect"));
            }

            return types;
        }

        /// <summary>
        /// Stores the single-letter codes B, C and P. Under AgencyOnly the list is empty, because
        /// only the brokered scopes add rows.
        /// </summary>
        private IList<Item> BuildCustomerTypeList() {
            IList<Item> types = new List<Item>();

            if (EntityScope == ReportEntities.ReportConstants.EntityScopeType.BrokeredCustomersAndProspectsOnly ||
                EntityScope == ReportEntities.ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects) {
                types.Add(new Item("Brokered", "B"));
                types.Add(new Item("Customer", "C"));
                types.Add(new Item("Prospect", "P"));
            }

            return types;
        }

        /// <summary>
        /// Shows True and False but stores the letter codes A and U, so the column is compared
        /// against those codes.
        /// </summary>
        private IList<Item> BuildVerificationStatuses() {
            List<Item> months = new List<Item>();

            months.Add(new Item("True", "A"));
            months.Add(new Item("False", "U"));
            
            return months;
        }

        /// <summary>
        /// Default rows for a field with no SourceUID and no listed name; the stored values are
        /// real booleans.
        /// </summary>
        private IList<Item> BuildBooleanList() {
            List<Item> booleans = new List<Item>();

            booleans.Add(new Item("True", true));
            booleans.Add(new Item("False", false));

            return booleans;
        }

        /// <summary>
        /// Stores M and F as values under the shown names.
        /// </summary>
        private IList<Item> BuildGenderList() {
            List<Item> genders = new List<Item>();

            genders.Add(new Item("Male", "M"));
            genders.Add(new Item("Female", "F"));

            return genders;
        }

        /// <summary>
        /// Commercial is stored as true and Personal as false.
        /// </summary>
        private IList<Item> BuildLineOfBusinessList() {
            List<Item> lobs = new List<Item>();

            lobs.Add(new Item("Commercial", true));
            lobs.Add(new Item("Personal", false));

            return lobs;
        }

        /// <summary>
        /// State rows come from FilterMethods rather than from a fixed list.
        /// </summary>
        private IList<Item> BuildStateList() {
            return FilterMethods.ReturnStateListForFilters();
        }

        /// <summary>
        /// Trims the operator menu shown for a clause. Lookup columns, meaning unbound columns
        /// without Additional in the caption, keep only Equals and Does not equal. Other columns
        /// keep the set for their value type. A type with no set, such as System.Int32 or
        /// System.DateTime, keeps the full menu, because an empty keep-list removes nothing.
        /// </summary>
        private void PopUpMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.MenuType == FilterControlMenuType.Clause) {
                ClauseNode node = e.CurrentNode as ClauseNode;
                if (node == null) { return; }

                DevExpress.Data.IBoundProperty property = e.CurrentNode.FilterProperties[node.FirstOperand.PropertyName];
                if (property is UnboundFilterColumn && !property.DisplayName.Contains("Additional")) {
                    RemoveMenuItems(e.Menu, GetMenuItemsToKeep("System.Guid"));

                    return;
                }

                // The value element is preferred, and the property element is used when the clause
                // has no value, so a type is found either way.
                string valueType = ReturnValueType(ReturnElement(e.CurrentNode), e.CurrentNode);

                RemoveMenuItems(e.Menu, GetMenuItemsToKeep(valueType));
            }
        }

        private void FilterChanged(object sender, FilterChangedEventArgs e) {
            SetDefaultOperator(e);
        }

        /// <summary>
        /// Whenever a clause is added or its field is switched, its operator is reset to Equals,
        /// which both trimmed operator sets keep.
        /// </summary>
        private void SetDefaultOperator(FilterChangedEventArgs e) {
            if (e.Action == FilterChangedAction.AddNode ||
                e.Action == FilterChangedAction.FieldNameChange) {

                ClauseNode node = e.CurrentNode as ClauseNode;
                if (node != null) {
                    node.Operation = DevExpress.Data.Filtering.Helpers.ClauseType.Equals;
                }
            }
        }

        /// <summary>
        /// Walks the menu backwards so that removing an item does not shift the items still to be
        /// checked. An empty keep-list leaves the menu unchanged. Captions must match the strings
        /// from GetMenuItemsToKeep exactly.
        /// </summary>
        private void RemoveMenuItems(DXPopupMenu menu, List<string> itemsToKeep) {
            if (itemsToKeep.Count > 0) {
                for (int i = menu.Items.Count - 1; i >= 0; i--) {
                    if (!itemsToKeep.Contains(menu.Items[i].Caption)) {
                        menu.Items.Remove(menu.Items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the operator captions to keep for a type name: sixteen for System.String, two
        /// for System.Guid and System.Boolean, and none for any other name, which RemoveMenuItems
        /// treats as keeping everything.
        /// </summary>
        private List<string> GetMenuItemsToKeep(string value) {
            List<string> itemsToKeep = new List<string>();

            switch (value) {
                case "System.String":
                    itemsToKeep.Add("Equals");
                    itemsToKeep.Add("Does not equal");
                    itemsToKeep.Add("Is between");
                    itemsToKeep.Add("Is not between");
                    itemsToKeep.Add("Is null");
                    itemsToKeep.Add("Is not null");
                    itemsToKeep.Add("Is any of");
                    itemsToKeep.Add("Is not any of");
                    itemsToKeep.Add("Contains");
                    itemsToKeep.Add("Does not contain");
                    itemsToKeep.Add("Begins with");
                    itemsToKeep.Add("Ends with");
                    itemsToKeep.Add("Is like");
                    itemsToKeep.Add("Is not like");
                    itemsToKeep.Add("Is blank");
                    itemsToKeep.Add("Is not blank");
                    break;
                case "System.Guid":
                case "System.Boolean":
                    itemsToKeep.Add("Equals");
                    itemsToKeep.Add("Does not equal");
                    break;

            }

            return itemsToKeep;
        }

        /// <summary>
        /// Writes one group of the tree into _sqlBuilder. Ordinary clauses are written in place,
        /// each followed by the group's conjunction, and subgroups recurse one level deeper.
        /// Clauses on special fields are only collected inside the loop and written after it: tags,
        /// note text, task counts, X Date counts and note-policy links first, policy totals last.
        /// The trailing conjunction is stripped before the totals subquery is joined on and the
        /// group is closed.
        /// </summary>
        private void ProcessGroupNode(GroupNode node, int level) {
            List<Node> policyNodes = new List<Node>();
            List<Node> tagNodes = new List<Node>();
            List<Node> noteTextNodes = new List<Node>();
            List<Node> taskCountNodes = new List<Node>();
            List<Node> xDateCountNodes = new List<Node>();
            List<Node> notePolicyLinkNodes = new List<Node>();

            // NotAnd and NotOr become And and Or here, because their negation is written
            // separately as Not before the group.
            string conjunction = node.Text;

            switch (conjunction) {
                case "NotAnd":
                    conjunction = "And";
                    break;
                case "NotOr":
                    conjunction = "Or";
                    break;
            }
            
            // tempLevel keeps this group's own level for the closing steps after the loop.
            int tempLevel = level;

            // A root with any sub-node starts with AND, so the fragment is written to follow an
            // existing condition rather than to stand alone.
            if (level == 1 && node.SubNodes.Count > 0) {
                BuildSQLString(_sqlBuilder, string.Format(" AND "));
            }

            // The entity scope clause, when TableCode and EntityScope call for one, is written
            // right after that AND and before any Not, so a negated conversion does not negate the
            // scope.
            if (level == 1) {
                ProcessEntityScope(_sqlBuilder, node.SubNodes.Count > 0);
            }

            // Negating a conversion places "Not" in front of the root group only; nested groups
            // keep their own NotAnd/NotOr.
            if (node.Text == "NotAnd" || node.Text == "NotOr" || (_negative && level == 1)) {
                BuildSQLString(_sqlBuilder, string.Format(" Not "));
            }

            // The root gets its own brackets only when it has two or more sub-nodes; for example,
            // one clause gives AND (T.F = @Par1) with no extra bracket. Nested groups always open
            // one through BuildNewLevel.
            if (level == 1) {
                if (node.SubNodes.Count - 1 > 0) {
                    BuildSQLString(_sqlBuilder, string.Format(" ( "));
                }
            }
            else {
                BuildNewLevel(tempLevel, _sqlBuilder);
            }

            foreach (DevExpress.Data.Filtering.Helpers.INode subNode in node.SubNodes) {
                var filterNode = (Node)subNode;
                bool endConjunction;

                // Clause sorting: the first matching test wins. In CISR a clause whose property
                // text starts with [Policy goes to the totals list even if it also mentions Tag,
                // and in NOTSR, TSKSR and EMLSR the Text test runs before the Polic test.
                // Elements[0] is the property element as displayed.
                if (filterNode as GroupNode == null) {
                    if (TableCode == "CISR" || this.TableCode == "PRDSR") {
                        if (filterNode.Elements[0].Text.StartsWith("[Policy")) {
                            policyNodes.Add(filterNode);
                            endConjunction = false;
                            continue;
                        }
                    }

                    if (TableCode == "CISR" && filterNode.Elements[0].Text.Contains("Open Tasks")) {
                        taskCountNodes.Add(filterNode);
                        endConjunction = false;
                        continue;
                    }

                    if (TableCode == "CISR" && filterNode.Elements[0].Text.Contains("X Date")) {
                        xDateCountNodes.Add(filterNode);
                        endConjunction = false;
                        continue;
                    }

                    if (filterNode.Elements[0].Text.Contains("Tag")) {
                        tagNodes.Add(filterNode);
                        endConjunction = false;
                        continue;
                    }

                    if (TableCode == "NOTSR" || TableCode == "TSKSR" || TableCode == "EMLSR") {
                        if (filterNode.Elements[0].Text.Contains("Text")) {
                            noteTextNodes.Add(filterNode);
                            endConjunction = false;
                            continue;
                        }
                    }

                    if (TableCode == "NOTSR" || TableCode == "TSKSR" || TableCode == "EMLSR") {
                        if (filterNode.Elements[0].Text.Contains("Polic")) {
                            notePolicyLinkNodes.Add(filterNode);
                            endConjunction = false;
                            continue;
                        }
                    }

                    // An ordinary clause is written element by element: the property opens a
                    // bracket and names the column, the operation writes the comparison and closes
                    // the bracket, and value elements are read by the operation rather than
                    // written on their own.
                    foreach (NodeEditableElement item in filterNode.Elements) {
                        if (IsFilterValid) {
                            ProcessElement(item, filterNode);
                        }
                    }

                    endConjunction = true;
                }
                else {
                    // Each sibling group gets the level one below this group. tempLevel keeps this
                    // group's own level for the closing parentheses.
                    ProcessGroupNode((GroupNode)subNode, level + 1);

                    endConjunction = true;
                }

                // Every inline clause and subgroup is followed by the conjunction; the last one is
                // stripped after the loop.
                if (endConjunction) {
                    BuildSQLString(_sqlBuilder, string.Format(" {0} ", conjunction));
                }
            }

            string appendConjunction = "";

            // Closes the bracket opened for a root with two or more sub-nodes. It is appended only
            // after the totals subquery, so the totals land inside it.
            if (tempLevel == 1 && node.SubNodes.Count > 0) {
                if (node.SubNodes.Count - 1 > 0) {
                    appendConjunction = ")";
                }
            }
            
            // Set-aside clauses are written in this fixed order after all the inline ones,
            // whatever their position in the group. Each set is joined to the text before it with
            // the group's conjunction.
            ProcessTagNodes(tagNodes, conjunction);
            this.ProcessNoteTextNodes(noteTextNodes, conjunction);
            this.ProcessTaskCountNodes(taskCountNodes, conjunction);
            this.ProcessXDateCountNodes(xDateCountNodes, conjunction);
            this.ProcessNotesPoliciesLinkNodes(notePolicyLinkNodes, conjunction);

            // Strips a trailing conjunction left by the loop or by the set-aside writers.
            // RemoveEndConjunction matches only the exact case of the conjunction.
            if (node.SubNodes.Count > 0) {
                RemoveEndConjunction(conjunction, _sqlBuilder);
            }

            // The third argument is true when every sub-node is a policy clause, which skips the
            // leading conjunction inside the totals builder; a CISR group holding only two policy
            // clauses gives true.
            ProcessTotalsNodes(policyNodes, conjunction, node.SubNodes.Count == policyNodes.Count);

            // Joins the totals subquery with a single conjunction. The conjunction is added only
            // when _sqlBuilder does not already end with it or with an opened and ( or or ( group,
            // and the subquery does not begin with it.
            if (_totalNodesSqlBuilder.Length > 0) {
                if (!_sqlBuilder.ToString().ToLower().TrimEnd().EndsWith(conjunction.ToLower()) && 
                    !_totalNodesSqlBuilder.ToString().ToLower().TrimStart().StartsWith(conjunction.ToLower()) &&
                    !_sqlBuilder.ToString().ToLower().TrimEnd().EndsWith("and (") &&
                    !_sqlBuilder.ToString().ToLower().TrimEnd().EndsWith("or ("))
                {
                    _sqlBuilder.Append(string.Format(" {0} ", conjunction));
                }
                _sqlBuilder.Append(_totalNodesSqlBuilder.ToString().Trim());
                // Collapses doubled conjunctions created by the joins; StringBuilder.Replace works
                // in place and returns the same builder. For example, the carrier-and-line
                // zero-count subquery writes = @Par1 AND  AND  PolicyLineUID, which becomes =
                // @Par1 And  PolicyLineUID.
                this._sqlBuilder = this._sqlBuilder.Replace("And  And", "And").Replace("Or  Or  And", "Or").Replace("AND  AND", "And").Replace("AND And", "AND").Replace("( Or (", "((");
                _totalNodesSqlBuilder.Clear();
            }

            _sqlBuilder.Append(appendConjunction);

            // Closes a nested group's bracket; at the root it writes nothing.
            BuildEndLevel(tempLevel, _sqlBuilder);

            CleanIfEmptySql();
        }

        /// <summary>
        /// English counterpart of ProcessGroupNode. Every clause is written inline in brackets as
        /// property, operator and quoted value, with no set-aside fields, parameters or link
        /// tables, and the conjunction is upper-cased. For NotAnd and NotOr, NOT is written before
        /// each clause's operator rather than before the group, as in NOT Equals.
        /// </summary>
        private void ProcessEnglishGroupNode(GroupNode node, int level) {
            var conjunction = node.Text.ToUpper();
            var negation = string.Empty;

            switch (conjunction) {
                case "NOTAND":
                    conjunction = "AND";
                    negation = "NOT ";
                    break;
                case "NOTOR":
                    conjunction = "OR";
                    negation = "NOT ";
                    break;
            }

            int tempLevel = level;

            if (level == 1 && node.SubNodes.Count > 0) {
                BuildSQLString(_sqlBuilder, string.Format(" AND "));
            }

            // Opens a bracket only for nested levels.
            BuildNewLevel(tempLevel, _sqlBuilder);

            foreach (DevExpress.Data.Filtering.Helpers.INode subNode in node.SubNodes) {
                var filterNode = (Node)subNode;
                
                if (filterNode as GroupNode == null) {
                    BuildSQLString(_sqlBuilder, string.Format("("));
                   
                    foreach (NodeEditableElement element in filterNode.Elements) {
                        switch (element.ElementType) {
                            case ElementType.Property:
                                // Brackets in the shown property text become spaces and are
                                // trimmed, so [City] becomes City.
                                BuildSQLString(_sqlBuilder, string.Format(" " + element.Text.Replace('[', ' ').Replace(']', ' ').Trim() + " "));
                                break;
                            case ElementType.Operation:
                                BuildSQLString(_sqlBuilder, string.Format("{0}{1} ", negation, element.Text));
                                break;
                            case ElementType.Value:
                                // Every value is quoted, whatever its type.
                                BuildSQLString(_sqlBuilder, QuotedString(element.Text) + " ");
                                break;
                        }
                    }

                    BuildSQLString(_sqlBuilder, string.Format(")"));
                }
                else {
                    ProcessEnglishGroupNode((GroupNode)subNode, level + 1);
                }

                // The conjunction follows every clause and subgroup; the last one is stripped
                // after the loop.
                BuildSQLString(_sqlBuilder, string.Format(" {0} ", conjunction));
            }

            if (node.SubNodes.Count > 0) {
                RemoveEndConjunction(conjunction, _sqlBuilder);
            }
            
            BuildEndLevel(tempLevel, _sqlBuilder);
        }

        /// <summary>
        /// Writes note text clauses as (BNTXT.Text followed by the operator) and records BNTXT in
        /// LinkTables. With more than one clause, each is followed by the conjunction and the last
        /// one is left in place, to be seen by the next writer's DoesStringEndWithConjunction test
        /// or stripped by ProcessGroupNode.
        /// </summary>
        private void ProcessNoteTextNodes(List<Node> nodeList, string conjunction) {
            _noteTextSqlBuilder.Clear();

            if (nodeList.Count > 0) {
                foreach (Node filterNode in nodeList) {
                    var element = filterNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault();
                    
                    if (element != null) {
                        if (!LinkTables.Contains("BNTXT")) {
                            LinkTables.Add("BNTXT");
                        }

                        BuildSQLString(_noteTextSqlBuilder, string.Format(" (BNTXT.Text  "));
                        // Writes the operator and a parameter for the clause's value, with NULL
                        // checks on.
                        ProcessOperation(element.Text, filterNode, _noteTextSqlBuilder, true);
                        _noteTextSqlBuilder.Append(")");
                        if (nodeList.Count > 1) {
                            _noteTextSqlBuilder.AppendFormat(" {0} ", conjunction);
                        }
                    }

                }

                // A conjunction goes before the set only when _sqlBuilder does not already end in
                // one, in an open bracket, or in near-empty text.
                if (!DoesStringEndWithConjunction(_sqlBuilder)) {
                    _sqlBuilder.AppendFormat(" {0}", conjunction);
                }
                
                _sqlBuilder.Append(_noteTextSqlBuilder);
            }
        }

        /// <summary>
        /// Turns each Open Tasks clause into a test on ETCV.TaskCount. Equals with the value False
        /// gives &lt;= 0, and every other operator and value gives &gt; 0; for example, Equals True
        /// writes ETCV.TaskCount &gt; 0. With several clauses each is followed by the conjunction,
        /// and the last one is removed before the set is appended.
        /// </summary>
        private void ProcessTaskCountNodes(List<Node> nodeList, string conjunction) {
            _taskCountSqlBuilder.Clear();

            if (nodeList.Count > 0) {
                foreach (Node filterNode in nodeList) {
                    var property = filterNode.Elements.Where(n => n.ElementType == ElementType.Value).FirstOrDefault();
                    var element = filterNode.Elements.Where(n => n.ElementType == ElementType.Operation).FirstOrDefault();
                    
                    if (property != null && element != null) {
                        string boolOperator = ">";
                        if (element.Text == "Equals" && property.AdditionalOperand.ToString() == "False") {
                            boolOperator = "<=";
                        }
                        if (!LinkTables.Contains("ETCV")) {
                            LinkTables.Add("ETCV");
                        }
                        BuildSQLString(_taskCountSqlBuilder, string.Format(" ETCV.TaskCount {1} {0}", 0, boolOperator));
                    }

                    if (nodeList.Count > 1) {
                        _taskCountSqlBuilder.AppendFormat(" {0} ", conjunction);
                    }
                }

                if (!DoesStringEndWithConjunction(_sqlBuilder)) {
                    _sqlBuilder.AppendFormat(" {0}", conjunction);
                }

                RemoveEndConjunction(conjunction, _taskCountSqlBuilder);
                _sqlBuilder.Append(_taskCountSqlBuilder);
            }
        }

        /// <summary>
        /// Same shape as ProcessTaskCountNodes for X Date clauses: it tests EXDCV.XDateCount and
        /// records EXDCV.
        /// </summary>
        private void ProcessXDateCountNodes(List<Node> nodeList, string conjunction) {
            _xDateCountSqlBuilder.Clear();

            if (nodeList.Count > 0) {
                foreach (Node filterNode in nodeList) {
                    var property = filterNode.Elements.Where(n => n.ElementType == ElementType.Value).FirstOrDefault();
                    var element = filterNode.Elements.Where(n => n.ElementType == ElementType.Operation).FirstOrDefault();

                    if (property != null && element != null) {
                        string boolOperator = ">";
                        if (element.Text == "Equals" && property.AdditionalOperand.ToString() == "False") {
                            boolOperator = "<=";
                        }
                        if (!LinkTables.Contains("EXDCV")) {
                            LinkTables.Add("EXDCV");
                        }
                        BuildSQLString(_xDateCountSqlBuilder, string.Format(" EXDCV.XDateCount {1} {0}", 0, boolOperator));
                    }

                    if (nodeList.Count > 1) {
                        _xDateCountSqlBuilder.AppendFormat(" {0} ", conjunction);
                    }
                }

                if (!DoesStringEndWithConjunction(_sqlBuilder)) {
                    _sqlBuilder.AppendFormat(" {0}", conjunction);
                }

                RemoveEndConjunction(conjunction, _xDateCountSqlBuilder);
                _sqlBuilder.Append(_xDateCountSqlBuilder);
            }
        }

        /// <summary>
        /// Turns each note-policy link clause into a membership test on PolicyNotes. Equals with
        /// the value False writes NOTSR.NoteHeaderUID not in (SELECT NoteHeaderUID FROM
        /// PolicyNotes), every other combination writes in, and NOTSR is recorded in LinkTables.
        /// </summary>
        private void ProcessNotesPoliciesLinkNodes(List<Node> nodeList, string conjunction) {
            _notePolicyLinkSqlBuilder.Clear();

            if (nodeList.Count > 0) {
                foreach (Node filterNode in nodeList) {
                    var property = filterNode.Elements.Where(n => n.ElementType == ElementType.Value).FirstOrDefault();
                    var element = filterNode.Elements.Where(n => n.ElementType == ElementType.Operation).FirstOrDefault();

                    if (property != null && element != null) {
                        string boolOperator = "in";
                        if (element.Text == "Equals" && property.AdditionalOperand.ToString() == "False") {
                            boolOperator = "not in";
                        }

                        if (!LinkTables.Contains("NOTSR")) {
                            LinkTables.Add("NOTSR");
                        }

                        BuildSQLString(_notePolicyLinkSqlBuilder, string.Format(" NOTSR.NoteHeaderUID {0} (SELECT NoteHeaderUID FROM PolicyNotes)", boolOperator));
                    }

                    if (nodeList.Count > 1) {
                        _notePolicyLinkSqlBuilder.AppendFormat(" {0} ", conjunction);
                    }
                }

                if (!DoesStringEndWithConjunction(_sqlBuilder)) {
                    _sqlBuilder.AppendFormat(" {0}", conjunction);
                }

                RemoveEndConjunction(conjunction, _notePolicyLinkSqlBuilder);
                _sqlBuilder.Append(_notePolicyLinkSqlBuilder);
            }
        }

        private void ProcessTagNodes(List<Node> nodeList, string conjunction) {
            _tagSqlBuilder.Clear();

            if (nodeList.Count > 0) {
                foreach (Node filterNode in nodeList) {
                    // The column's field name picks the tag table and the keys used below.
                    _currentFieldName = ReturnCurrentColumn(filterNode).Name;
                    string field = ReturnTagField(TableCode, _currentFieldName);
                    string tagTable = ReturnTagTable(TableCode, _currentFieldName);
                    string tagField = string.Empty;

                    // Key selected by the subquery, matched to the tag table; an unknown table
                    // leaves it empty.
                    switch (tagTable) {
                        case "ContactTags":
                            tagField = "ContactUID";
                            break;
                        case "EntityTags":
                            tagField = "EntityUID";
                            break;
                        case "FileTags":
                            tagField = "FileHeaderUID";
                            break;
                        case "NoteTags":
                            tagField = "NoteHeaderUID";
                            break;
                        case "PolicyTags":
                            tagField = "PolicyUID";
                            break;
                    }

                    var element = filterNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault();

                    if (element != null) {
                        string tagOperator = element.Text == "Does not equal" ? "not in" : "in";

                        BuildSQLString(_tagSqlBuilder, string.Format("({0}.{1} ", TableCode, field));
                        BuildSQLString(_tagSqlBuilder, string.Format(" {0} (select {1} FROM {2} WHERE TagUID ", tagOperator, tagField, tagTable));
                        this.AppendSingleOperation("=", filterNode, _tagSqlBuilder);
                        _tagSqlBuilder.Append("))");
                        // Records TableCode itself, because the outer column is written with
                        // TableCode as its prefix.
                        if (!LinkTables.Contains(TableCode)) {
                            LinkTables.Add(TableCode);
                        }
                        if (nodeList.Count > 1) {
                            _tagSqlBuilder.AppendFormat(" {0} ", conjunction);
                        }
                    }
                }

                if (!DoesStringEndWithConjunction(_sqlBuilder)) {
                    _sqlBuilder.AppendFormat(" {0}", conjunction);
                }

                _sqlBuilder.Append(_tagSqlBuilder);
            }
        }

        /// <summary>
        /// Maps a dataset code to its tag table. In ACNSR, CONSR and POLSR the EntityTagUID field
        /// uses EntityTags, while other tag fields use the dataset's own tag table. Unknown codes
        /// give an empty string.
        /// </summary>
        private string ReturnTagTable(string table, string fieldName) {
            switch (table) {
                case "ARSR":
                case "CISR":
                    return "EntityTags";
                case "ACNSR":
                case "CONSR":
                    return fieldName == "EntityTagUID" ? "EntityTags" : "ContactTags";
                case "EMLSR":
                case "NOTSR":
                case "TSKSR":
                    return "NoteTags";
                case "FILSR":
                    return "FileTags";
                case "POLSR":
                    return fieldName == "EntityTagUID" ? "EntityTags" : "PolicyTags";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Column of the dataset that is compared with the subquery's key. It mostly mirrors the
        /// key chosen from the tag table, while TSKSR compares UID against NoteHeaderUID.
        /// </summary>
        private string ReturnTagField(string table, string fieldName) {
            switch (table) {
                case "ARSR":
                case "CISR":
                    return "EntityUID";
                case "ACNSR":
                case "CONSR":
                    return fieldName == "EntityTagUID" ? "EntityUID" : "ContactUID";
                case "EMLSR":
                case "NOTSR":
                    return "NoteHeaderUID";
                case "FILSR":
                    return "FileHeaderUID";
                case "TSKSR":
                    return "UID";
                case "POLSR":
                    return fieldName == "EntityTagUID" ? "EntityUID" : "PolicyUID";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds one subquery for a group's policy clauses into _totalNodesSqlBuilder. The
        /// aggregate view is chosen by TableCode and by whether carrier and line clauses are
        /// present. The outer key is tested with in or not in, and count and premium clauses become
        /// conditions inside the subquery. A count that means no policies becomes an exclusion
        /// through AppendZeroCountNode, and several clauses on one field are split by
        /// ProcessDuplicateNodes.
        /// </summary>
        private void ProcessTotalsNodes(List<Node> nodeList, string conjunction, bool skipInitialConjunction = false) {
            string tableName = string.Empty;
            string uidField = string.Empty;
            string sqlTableName = string.Empty;
            Node carrierNode = null;
            Node lineNode = null;
            Node policyCountNode = null;
            Node premiumCountNode = null;

            if (nodeList.Count == 0) {
                return;
            }

            if (ProcessDuplicateNodes(nodeList, conjunction)) {
                return;
            }

            // With nothing written yet, the subquery starts with WHERE; otherwise it is joined
            // with the conjunction unless the caller asked to skip it.
            if (_sqlBuilder.Length == 0 && _totalNodesSqlBuilder.Length == 0) {
                _totalNodesSqlBuilder.Append(" WHERE ");
            }
            else {
                if (!skipInitialConjunction)
                    _totalNodesSqlBuilder.AppendFormat(" {0} ", conjunction);
            }

            // Sorts the clauses by field name. A later clause on the same field replaces an
            // earlier one, and clauses on other fields are not used below.
            foreach (var node in nodeList) {
                switch (ReturnCurrentColumn(node).Name) {
                    case "PolicyCarrierUID":
                        carrierNode = node;
                        break;
                    case "PolicyLineUID":
                        lineNode = node;
                        break;
                    case "PolicyCount":
                        policyCountNode = node;
                        break;
                    case "PolicyPremium":
                        premiumCountNode = node;
                        break;
                }
            }

            //Special scenario when only Premium is being searched this can not be a subquery
            if (nodeList.Count == 1 && carrierNode == null && lineNode == null && ReturnCurrentColumn(nodeList.FirstOrDefault()).Name != "PolicyPremium") {
                policyCountNode = nodeList.FirstOrDefault();
            }
            
            // Selects the outer key compared against the aggregate subquery and the key column
            // the subquery selects.
            switch (TableCode) {
                case "CISR":
                    tableName = "ENT.UID";
                    uidField = "entityUID";
                    break;
                case "PRDSR":
                    tableName = "producerUID";
                    uidField = "producerUID";
                    break;
            }

            // Opens the outer bracket with the outer key, such as (ENT.UID for CISR; each branch
            // below closes it with )).
            BuildSQLString(_totalNodesSqlBuilder, string.Format("({0} ", tableName));

            // Neither carrier nor line, so the totals view is used. For example, CISR with
            // PolicyCount Is greater than 2 gives (ENT.UID  in (select entityUID FROM
            // CustomerTotalPolicyAggragatesResultsReport WHERE  PolicyCount  > @Par1 )).
            if (carrierNode == null && lineNode == null) {
                switch (TableCode) {
                    case "CISR":
                        sqlTableName = "CustomerTotalPolicyAggragatesResultsReport";
                        break;
                    case "PRDSR":
                        sqlTableName = "ProducerTotalAggragateReport";
                        break;

                }

                if (!this.AppendZeroCountNode(policyCountNode, sqlTableName, uidField, string.Empty, string.Empty, carrierNode, lineNode)) {
                    BuildSQLString(_totalNodesSqlBuilder, string.Format(" in (select {0} FROM {1} WHERE ", uidField, sqlTableName));
                    AppendTotalPolicyCount(policyCountNode, "PolicyCount", conjunction);
                    this.AppendTotalPremium(premiumCountNode, "FullTermPremium", conjunction);
                    RemoveEndConjunction(conjunction, _totalNodesSqlBuilder);
                    _totalNodesSqlBuilder.Append("))");
                }
            }

            // Carrier only: the carrier view is searched with CarrierUID = parameter, and a
            // carrier clause whose operator is not Equals turns the outer test into not in, so the
            // negation is expressed outside the subquery.
            if (carrierNode != null && lineNode == null) {
                switch (TableCode) {
                    case "CISR":
                        sqlTableName = "CustomerCarrierPolicyAggragatesResultsReport";
                        break;
                    case "PRDSR":
                        sqlTableName = "ProducerCarrierAggragateReport";
                        break;
                }

                if (!this.AppendZeroCountNode(policyCountNode, sqlTableName, uidField, "CarrierUID", string.Empty, carrierNode, lineNode)) {
                    string negation = carrierNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault().Text == "Equals" ? string.Empty : "not ";
                    BuildSQLString(_totalNodesSqlBuilder, string.Format(" {2}in (select {0} FROM {1} WHERE ", uidField, sqlTableName, negation));
                    AppendCarrierAndLine(carrierNode, "CarrierUID", conjunction);
                    AppendTotalPolicyCount(policyCountNode, "PolicyCount", conjunction);
                    this.AppendTotalPremium(premiumCountNode, "FullTermPremium", conjunction);
                    RemoveEndConjunction(conjunction, _totalNodesSqlBuilder);
                    _totalNodesSqlBuilder.Append("))");
                }
            }

            // Line only: the count condition uses the PolicyTypeCount column instead of
            // PolicyCount.
            if (carrierNode == null && lineNode != null) {
                switch (TableCode) {
                    case "CISR":
                        sqlTableName = "CustomerLinePolicyAggragatesResultsReport";
                        break;
                    case "PRDSR":
                        sqlTableName = "ProducerLineAggragateReport";
                        break;
                }

                if (!this.AppendZeroCountNode(policyCountNode, sqlTableName, uidField, string.Empty, "PolicyLineUID", carrierNode, lineNode)) {
                    string negation = lineNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault().Text == "Equals" ? string.Empty : "not ";
                    BuildSQLString(_totalNodesSqlBuilder, string.Format(" {2}in (select {0} FROM {1} WHERE ", uidField, sqlTableName, negation));
                    AppendCarrierAndLine(lineNode, "PolicyLineUID", conjunction);
                    AppendTotalPolicyCount(policyCountNode, "PolicyTypeCount", conjunction);
                    this.AppendTotalPremium(premiumCountNode, "FullTermPremium", conjunction);
                    RemoveEndConjunction(conjunction, _totalNodesSqlBuilder);
                    _totalNodesSqlBuilder.Append("))");
                }
            }

            // Carrier and line: if the line clause is not Equals, the outer test is not in;
            // otherwise the carrier clause decides. For example, carrier Equals with line Does not
            // equal gives not in.
            if (carrierNode != null && lineNode != null) {
                switch (TableCode) {
                    case "CISR":
                        sqlTableName = "CustomerCarrierLinePolicyAggragatesResultsReport";
                        break;
                    case "PRDSR":
                        sqlTableName = "ProducerCarrierLineAggragateReport";
                        break;
                }

                if (!this.AppendZeroCountNode(policyCountNode, sqlTableName, uidField, "CarrierUID", "PolicyLineUID", carrierNode, lineNode)) {
                    string negation = lineNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault().Text == "Equals" ? string.Empty : "not ";
                    if (string.IsNullOrEmpty(negation)) {
                        negation = carrierNode.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault().Text == "Equals" ? string.Empty : "not ";
                    }
                    BuildSQLString(_totalNodesSqlBuilder, string.Format(" {2}in (select {0} FROM {1} WHERE ", uidField, sqlTableName, negation));
                    AppendCarrierAndLine(carrierNode, "CarrierUID", conjunction);
                    AppendCarrierAndLine(lineNode, "PolicyLineUID", conjunction);
                    AppendTotalPolicyCount(policyCountNode, "PolicyCount", conjunction);
                    this.AppendTotalPremium(premiumCountNode, "FullTermPremium", conjunction);
                    RemoveEndConjunction(conjunction, _totalNodesSqlBuilder);
                    _totalNodesSqlBuilder.Append("))");
                }
            }
        }

        /// <summary>
        /// Handles two or more policy clauses that are all on one field by writing each through its
        /// own ProcessTotalsNodes call, so each gets its own subquery joined by the conjunction. It
        /// returns false at once for a single clause, or as soon as a second field name appears.
        /// </summary>
        private bool ProcessDuplicateNodes(List<Node> nodeList, string conjunction) {
            if (nodeList.Count <= 1) {
                return false;
            }

            List<string> fieldNames = new List<string>();
            foreach (var node in nodeList) {
                var fieldName = this.ReturnCurrentColumn(node).Name;
                if (!fieldNames.Contains(fieldName)) {
                    fieldNames.Add(fieldName);
                }

                if (fieldNames.Count > 1) {
                    return false;
                }
            }

            foreach (var node in nodeList) {
                // The first clause skips its leading conjunction when _sqlBuilder already holds
                // text. For example, PolicyCount Is greater than 1 and PolicyCount Is less than 5
                // in a CISR And group give two (ENT.UID  in (...)) subqueries, the second preceded
                // by And.
                ProcessTotalsNodes(new List<Node>() { node }, conjunction, (_sqlBuilder.ToString().Length > 0 && node == nodeList[0]));
            }

            //Return True as this method controls the creation of the sql for this method
            return true;
        }

        private bool AppendZeroCountNode(Node countNode, string tableName, string uidField, string carrierField, string lineField, Node carrierNode, Node lineNode) {
            bool exclusionNodeAppended = false;

            if (countNode != null) {
                string boolOperator = string.Empty;
                string boolValue = string.Empty;

                NodeEditableElement property = countNode.Elements.Where(n => n.ElementType == ElementType.Value).FirstOrDefault();
                NodeEditableElement element = countNode.Elements.Where(n => n.ElementType == ElementType.Operation).FirstOrDefault();

                // When the count clause is the carrier or line clause itself, only Does not equal
                // takes effect, and it is treated as Equals 0.
                if (countNode == carrierNode || countNode == lineNode) {
                    if (element != null && element.Text == "Does not equal") {
                        boolOperator = "Equals";
                        boolValue = "0";
                    }
                }
                else {
                    boolOperator = element != null ? element.Text : boolOperator;
                    // The value is compared as text, so the count must print as 0 or 1 to match.
                    boolValue = property != null ? property.AdditionalOperand.ToString() : boolValue;
                }

                if (!string.IsNullOrEmpty(boolOperator) && !string.IsNullOrEmpty(boolValue)) {
                    if ((boolOperator == "Equals" && boolValue == "0") || (boolOperator == "Is less than or equal to" && boolValue == "1")) {
                        BuildSQLString(_totalNodesSqlBuilder, string.Format("not in (select {0} FROM {1}", uidField, tableName));
                        switch (tableName) {
                            case "CustomerCarrierLinePolicyAggragatesResultsReport":
                            case "ProducerCarrierLineAggragateReport":
                                BuildSQLString(_totalNodesSqlBuilder, " WHERE ");
                                AppendCarrierAndLine(carrierNode, carrierField, "AND", true);
                                BuildSQLString(_totalNodesSqlBuilder, " AND ");
                                AppendCarrierAndLine(lineNode, lineField, string.Empty, true);
                                break;
                            case "CustomerCarrierPolicyAggragatesResultsReport":
                            case "ProducerCarrierAggragateReport":
                                BuildSQLString(_totalNodesSqlBuilder, " WHERE ");
                                AppendCarrierAndLine(carrierNode, carrierField, string.Empty, true);
                                break;
                            case "CustomerLinePolicyAggragatesResultsReport":
                            case "ProducerLineAggragateReport":
                                BuildSQLString(_totalNodesSqlBuilder, " WHERE ");
                                AppendCarrierAndLine(lineNode, lineField, string.Empty, true);
                                break;
                        }
                        BuildSQLString(_totalNodesSqlBuilder, "))");
                        exclusionNodeAppended = true;
                    }
                }
            }

            return exclusionNodeAppended;
        }

        /// <summary>
        /// Writes the field, then = and a parameter, then the conjunction. The operator is always
        /// =, because callers express Does not equal through not in around the subquery.
        /// </summary>
        private void AppendCarrierAndLine(Node node, string fieldName, string conjunction, bool ignoreOperation = false) {
            var element = node.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault();

            BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", fieldName));

            if (element != null) {
                AppendSingleOperation("=", node, _totalNodesSqlBuilder);
            }

            BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", conjunction));
        }

        /// <summary>
        /// Writes the count column and the clause's own operator and parameter, with NULL checks
        /// off, followed by the conjunction; a null node writes nothing.
        /// </summary>
        private void AppendTotalPolicyCount(Node node, string fieldName, string conjunction) {
            if (node != null) {
                BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", fieldName));

                var element = node.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault();
                if (element != null) {
                    ProcessOperation(element.Text, node, _totalNodesSqlBuilder, false);
                }

                BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", conjunction));
            }
        }

        /// <summary>
        /// Same as AppendTotalPolicyCount, for the premium column.
        /// </summary>
        private void AppendTotalPremium(Node node, string fieldName, string conjunction) {
            if (node != null) {
                BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", fieldName));

                var element = node.Elements.Where(q => q.ElementType == ElementType.Operation).FirstOrDefault();
                if (element != null) {
                    ProcessOperation(element.Text, node, _totalNodesSqlBuilder, false);
                }

                BuildSQLString(_totalNodesSqlBuilder, string.Format(" {0} ", conjunction));
            }
        }

        /// <summary>
        /// The property opens the bracket that the operation closes, so NULL alternatives added by
        /// ProcessOperation stay inside it.
        /// </summary>
        private void ProcessElement(NodeEditableElement element, Node node) {

            switch (element.ElementType) {
                case ElementType.Property:
                    BuildSQLString(_sqlBuilder, string.Format("("));
                    ProcessProperty(element, node, this._sqlBuilder);
                    break;
                case ElementType.Operation:
                    ProcessOperation(element.Text, node, this._sqlBuilder, true);
                    BuildSQLString(_sqlBuilder, ")");
                    break;
            }
        }

        /// <summary>
        /// All text passes through here. It appends without adding spaces, so callers supply their
        /// own.
        /// </summary>
        private void BuildSQLString(StringBuilder builderToUse, string text) {
            builderToUse.Append(text);
        }

        /// <summary>
        /// Looks up the field definition for TableCode and the clause's field, records the
        /// definition's TableCode in LinkTables, and writes the column as TableCode.FieldName, for
        /// example T.Status for a definition in table T.
        /// </summary>
        private void ProcessProperty(NodeEditableElement element, Node node, StringBuilder builderToUse) {
            _currentFieldName = ReturnCurrentColumn(node).Name;

            var dataField = SystemTypes.ReportCustomFields
                .Where(f => f.DatasetCode == this.TableCode &&
                            f.FieldName == _currentFieldName)
                            .FirstOrDefault();

            if (!LinkTables.Contains(dataField.TableCode)) {
                LinkTables.Add(dataField.TableCode);
            }

            BuildSQLString(builderToUse, string.Format("{0}.{1}", dataField.TableCode, _currentFieldName));
        }

        /// <summary>
        /// Writes the SQL for a displayed operator name after a column already in builderToUse.
        /// Comparison, range, list and text operators add parameters through the Append helpers,
        /// and blank and null tests write literals. Date operators either append a right-hand side
        /// that uses GETDATE or rewrite the column already written. An operator name that is not
        /// listed writes nothing.
        /// </summary>
        private void ProcessOperation(string operation, Node node, StringBuilder builderToUse, bool checkNull = true) {
            StringBuilder tempBuilder = null;
            string nullableColumn = "";
            // nullableColumn is the qualified column, such as T.Due, which the date rewrites below
            // search for; the definition's table is also recorded in LinkTables.
            var dataField = SystemTypes.ReportCustomFields.Where(f => f.DatasetCode == this.TableCode && f.FieldName == _currentFieldName).FirstOrDefault();

            if (dataField != null) {
                nullableColumn = dataField.TableCode + "." + _currentFieldName;

                if (!LinkTables.Contains(dataField.TableCode)) {
                    LinkTables.Add(dataField.TableCode);
                }
            }

            switch (operation) {
                case "Equals":
                    AppendSingleOperation("=", node, builderToUse);
                    break;
                case "Does not equal":
                    AppendSingleOperation("<>", node, builderToUse);
                    // With checkNull, rows where the column is NULL also match, as in (T.Status <>
                    // @Par1 OR T.Status is NULL); the bracket ProcessElement closes afterwards
                    // keeps the OR inside the clause.
                    if (checkNull) {
                        BuildSQLString(builderToUse, string.Format(" OR {1}.{0} is NULL", _currentFieldName, dataField.TableCode));
                    }
                    break;
                case "Is greater than":
                    AppendSingleOperation(">", node, builderToUse);
                    break;
                case "Is greater than or equal to":
                    AppendSingleOperation(">=", node, builderToUse);
                    break;
                case "Is less than":
                    AppendSingleOperation("<", node, builderToUse);
                    break;
                case "Is less than or equal to":
                    AppendSingleOperation("<=", node, builderToUse);
                    break;
                case "Is between":
                    AppendBetweenOperation("BETWEEN", node, builderToUse);
                    break;
                case "Is not between":
                    AppendBetweenOperation("NOT BETWEEN", node, builderToUse);
                    break;
                case "Is blank":
                    // Blank means an empty string, or NULL when checkNull is set; Is not blank
                    // excludes both when checkNull is set.
                    BuildSQLString(builderToUse, string.Format(" = ''"));
                    if (checkNull) {
                        BuildSQLString(builderToUse, string.Format(" OR {1}.{0} is NULL", _currentFieldName, dataField.TableCode));
                    }
                    break;
                case "Is not blank":
                    BuildSQLString(builderToUse, string.Format(" <> ''"));
                    if (checkNull) {
                        BuildSQLString(builderToUse, string.Format(" AND {1}.{0} is not NULL", _currentFieldName, dataField.TableCode));
                    }
                    break;
                case "Is null":
                    BuildSQLString(builderToUse, string.Format(" is NULL"));
                    break;
                case "Is not null":
                    BuildSQLString(builderToUse, string.Format(" is not NULL"));
                    break;
                case "Is any of":
                    AppendCollectionOperation("IN", node, builderToUse);
                    break;
                case "Is none of":
                    AppendCollectionOperation("NOT IN", node, builderToUse);
                    break;
                case "Contains":
                    AppendLikeOperation(LikeType.Like, node, builderToUse);
                    break;
                case "Does not contain":
                    AppendLikeOperation(LikeType.NotLike, node, builderToUse);
                    break;
                case "Begins with":
                    AppendLikeOperation(LikeType.StartsWith, node, builderToUse);
                    break;
                case "Ends with":
                    AppendLikeOperation(LikeType.EndsWith, node, builderToUse);
                    break;
                // Is like and Is not like get % on both sides, the same as Contains.
                case "Is like":
                    AppendLikeOperation(LikeType.Like, node, builderToUse);
                    break;
                case "Is not like":
                    AppendLikeOperation(LikeType.NotLike, node, builderToUse);
                    break;
                case "Is beyond this year":
                    // Date operators that need a function on the column rewrite the last
                    // occurrence of the column already in the builder. For example, (T.Due becomes
                    // (year(T.Due) > year(GetDate()), and ProcessElement's bracket closes it. This
                    // depends on the column being the last one written.
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" > year(GetDate())");
                    break;
                case "Is later this year":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" = year(GETDATE()) AND " + nullableColumn + " >  CONVERT(date,GETDATE())");
                    break;
                case "Is later this month":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" = year(GetDate()) AND month(" + nullableColumn + ") = month(GetDate()) AND " + nullableColumn + " >  CONVERT(date,GETDATE())");
                    break;
                case "Is next week":
                    // Here the column is replaced by a whole predicate, giving
                    // (dbo.IsDateNextWeek(T.Due) = 1 with nothing appended after it.
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "dbo.IsDateNextWeek(" + nullableColumn + ") = 1"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder);
                    break;
                case "Is later this week":
                    // Operators that compare the bare column just append the right-hand side.
                    // DATEDIFF(day, 0, getdate())/7 counts whole weeks since SQL Server's day 0, a
                    // Monday, and DATEADD adds that many weeks to day 5, so the upper bound is the
                    // Saturday of the current Monday-based week.
                    builderToUse.AppendLine(" BETWEEN  CONVERT(date,GETDATE()+1) AND DATEADD(week, DATEDIFF(day, 0, getdate())/7, 5) ");
                    break;
                case "Is tomorrow":
                    builderToUse.AppendLine(" = DateAdd(Day, 1,  CONVERT(date,GETDATE()))");
                    break;
                case "Is today":
                    builderToUse.AppendLine(" = CONVERT(date,GETDATE())");
                    break;
                case "Is yesterday":
                    builderToUse.AppendLine("= DateAdd(day, -1, CONVERT(date,GETDATE()))");
                    break;
                case "Is earlier this week":
                    builderToUse.AppendLine("  BETWEEN DATEADD(wk, DATEDIFF(wk,0,GETDATE()), 0) - 1 AND CONVERT(date,GETDATE() -1) ");
                    break;
                case "Is last week":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "dbo.IsDateLastWeek(" + nullableColumn + ") = 1"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder);
                    break;
                case "Is earlier this month":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" = year(GetDate()) AND month(" + nullableColumn + ") = month(GetDate()) AND " + nullableColumn + " <  CONVERT(date,GETDATE())");
                    break;
                case "Is earlier this year":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" = year(GetDate()) AND " + nullableColumn + " <  CONVERT(date,GETDATE())");
                    break;
                case "Is prior to this year":
                    tempBuilder = new StringBuilder(this.ReplaceLastInstance(builderToUse.ToString(), nullableColumn, "year(" + nullableColumn + ")"));
                    builderToUse.Clear();
                    builderToUse.Append(tempBuilder).AppendLine(" < year(GetDate())");
                    break;
            }

        }

        /// <summary>
        /// Replaces only the last occurrence: source (T.Due with item T.Due and newItem year(T.Due)
        /// gives (year(T.Due). Without a match, the source is returned unchanged.
        /// </summary>
        private string ReplaceLastInstance(string source, string item, string newItem) {
            int place = source.LastIndexOf(item);
            if (place == -1)
                return source;
            return source.Remove(place, item.Length).Insert(place, newItem);
        }

        /// <summary>
        /// Converts a value element into a parameter value based on the column type. An element
        /// without an OperandValue gives null.
        /// </summary>
        private object ProcessValue(NodeEditableElement element, Node node) {
            OperandValue operand = element.AdditionalOperand as OperandValue;

            if (operand == null) {
                return null;
            }

            // An empty editor value marks the whole filter invalid and returns an empty string as
            // the parameter value.
            if (operand.Value == null) {
                this.IsFilterValid = false;
                return string.Empty;
            }

            string valueType = ReturnValueType(element, node);

            // Strings, decimals and doubles keep the editor's value. Int32, DateTime and Guid are
            // parsed from the operand's text, and Boolean stays text through BuildBoolean. Any
            // other type gives an empty string.
            switch (valueType) {
                case "System.String":
                    return operand.Value;
                case "System.Int32":
                    return Convert.ToInt32(element.AdditionalOperand.ToString());
                case "System.Boolean":
                    return BuildBoolean(element.AdditionalOperand.ToString());
                case "System.DateTime":
                    return Convert.ToDateTime(element.AdditionalOperand.ToString());
                case "System.Guid":
                    return Guid.Parse(element.AdditionalOperand.ToString());
                case "System.Decimal":
                case "System.Double":
                    return (element.AdditionalOperand as OperandValue).Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Opens a bracket for nested levels and records the level as the current depth, even at
        /// the root.
        /// </summary>
        private void BuildNewLevel(int level, StringBuilder builderToUse) {
            if (level > 1) {
                BuildSQLString(builderToUse, "(");
            }

            _currentLevel = level;
        }

        /// <summary>
        /// Closes _currentLevel - level + 1 brackets and steps the depth back by one. For example,
        /// a level 2 group whose level 3 child has already closed sees depth 2 and writes one
        /// bracket; the root writes none.
        /// </summary>
        private void BuildEndLevel(int level, StringBuilder builderToUse) {
            if (level > 1) {
                for (int i = 0; i <= _currentLevel - level; i++) {
                    BuildSQLString(builderToUse, ")");
                }

                _currentLevel--;
            }
        }

        /// <summary>
        /// When the text ends with the conjunction and a space, it removes the conjunction and the
        /// space before it, keeping the final space: " A And " becomes " A ". The match is
        /// case-sensitive.
        /// </summary>
        private void RemoveEndConjunction(string conjunction, StringBuilder builderToUse) {
            string testConjunction = conjunction + " ";

            if (builderToUse.ToString().EndsWith(testConjunction)) {
                builderToUse.Remove(builderToUse.Length - 1 - (conjunction.Length + 1), (conjunction.Length + 1));
            }
        }

        /// <summary>
        /// Tries the focused property's type first and falls back to the column's type if that
        /// throws. rType only decides whether to unwrap Nullable; the name returned always comes
        /// from the column's own type, so Nullable&lt;Int32&gt; gives System.Int32.
        /// </summary>
        private string ReturnValueType(NodeEditableElement element, Node node) {
            string valueType;
            Type rType;

            try {
                rType = node.GetFocusedFilterProperty(element.Index).Type;
            }
            catch {
                rType = ReturnCurrentColumn(node).Type;
            }

            if (rType.IsGenericType && rType.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                valueType = Nullable.GetUnderlyingType(ReturnCurrentColumn(node).Type).ToString();
            }
            else {
                valueType = ReturnCurrentColumn(node).Type.ToString();
            }

            return valueType;
        }

        /// <summary>
        /// Wraps text in single quotes as it stands; it is used for English values and for the
        /// literal date strings below.
        /// </summary>
        private string QuotedString(string line) {
            return string.Format("'{0}'", line);
        }

        /// <summary>
        /// Maps the text ? to false and returns anything else unchanged, so Boolean parameter
        /// values are strings.
        /// </summary>
        private string BuildBoolean(string line) {
            switch (line) {
                case "?":
                    return "false";
                default:
                    return line;
            }
        }

        private void AppendSingleOperation(string operation, Node node, StringBuilder builderToUse) {
            string parameter = AddParameter(ReturnElement(node), node);

            BuildSQLString(builderToUse, string.Format(" {0} {1}", operation, parameter));
        }

        private void AppendLikeOperation(LikeType type, Node node, StringBuilder builderToUse) {
            string parameter = AddParameter(ReturnElement(node), node);

            switch (type) {
                case LikeType.Like:
                    BuildSQLString(builderToUse, string.Format(" LIKE {0}", parameter));
                    _listParameters[_listParameters.Count - 1].Value = string.Format("%{0}%", _listParameters[_listParameters.Count - 1].Value);
                    break;
                case LikeType.NotLike:
                    BuildSQLString(builderToUse, string.Format(" NOT LIKE {0}", parameter));
                    _listParameters[_listParameters.Count - 1].Value = string.Format("%{0}%", _listParameters[_listParameters.Count - 1].Value);
                    break;
                case LikeType.StartsWith:
                    BuildSQLString(builderToUse, string.Format(" LIKE {0}", parameter));
                    _listParameters[_listParameters.Count - 1].Value = string.Format("{0}%", _listParameters[_listParameters.Count - 1].Value);
                    break;
                case LikeType.EndsWith:
                    BuildSQLString(builderToUse, string.Format(" LIKE {0}", parameter));
                    _listParameters[_listParameters.Count - 1].Value = string.Format("%{0}", _listParameters[_listParameters.Count - 1].Value);
                    break;
            }
        }

        private void AppendBetweenOperation(string operation, Node node, StringBuilder builderToUse) {
            List<string> parameters = new List<string>();

            foreach (var element in ReturnElements(node)) {
                parameters.Add(AddParameter(element, node));
            }

            BuildSQLString(builderToUse, string.Format(" {0} {1} AND {2}", operation, parameters[0], parameters[1]));
        }

        private void AppendCollectionOperation(string operation, Node node, StringBuilder builderToUse) {
            List<string> parameters = new List<string>();

            foreach (var element in ReturnElements(node)) {
                parameters.Add(AddParameter(element, node));
            }

            BuildSQLString(builderToUse, string.Format(" {0} (", operation));

            for (int i = 0; i <= parameters.Count - 1; i++) {
                BuildSQLString(builderToUse, parameters[i]);

                if (i == parameters.Count - 1) {
                    BuildSQLString(builderToUse, ")");
                }
                else {
                    BuildSQLString(builderToUse, ", ");
                }
            }
        }

        /// <summary>
        /// Returns the first value element, or the property element when the clause has no value.
        /// </summary>
        private NodeEditableElement ReturnElement(Node node) {
            var element = node.Elements.Where(e => e.ElementType == ElementType.Value).FirstOrDefault();

            if (element == null) {
                element = node.Elements.Where(e => e.ElementType == ElementType.Property).FirstOrDefault();
            }

            return element;
        }

        private List<NodeEditableElement> ReturnElements(Node node) {
            return node.Elements.Where(e => e.ElementType == ElementType.Value).ToList();
        }

        /// <summary>
        /// Creates the next ParN parameter, converts the element's value through ProcessValue,
        /// records both and returns the placeholder with @. The counter is incremented first, so
        /// numbers never repeat within a conversion.
        /// </summary>
        private string AddParameter(NodeEditableElement element, Node node) {
            var parameter = string.Format("Par{0}", ++_parameterCounter);
            var parameterItem = new ParameterItem(parameter, ProcessValue(element, node));
            _listParameters.Add(parameterItem);

            return string.Format("@{0}", parameter);
        }

        private DateTime ReturnYesterday() {
            return DateTime.Today.AddDays(-1);
        }

        private DateTime ReturnTomorrow() {
            return DateTime.Today.AddDays(1);
        }

        private DateTime ReturnFirstDayOfYear(DateTime date) {
            return new DateTime(date.Year, 1, 1);
        }

        private DateTime ReturnLastDayOfYear(DateTime date) {
            return new DateTime(date.Year, 12, 31);
        }

        /// <summary>
        /// Weeks run Sunday to Saturday here. DayOfWeek counts Sunday as 0, so a Wednesday (3) goes
        /// back three days, and ReturnLastDayOfWeek goes forward three.
        /// </summary>
        private DateTime ReturnFirstDayOfWeek(DateTime date) {
            return date.AddDays(0 - (int)date.DayOfWeek);
        }

        private DateTime ReturnLastDayOfWeek(DateTime date) {
            return date.AddDays(6 - (int)date.DayOfWeek);
        }

        /// <summary>
        /// Stepping back Day - 1 days reaches the 1st; for example, the 15th goes back 14 days.
        /// </summary>
        private DateTime ReturnFirstDayOfMonth(DateTime date) {
            return date.AddDays(-(date.Day - 1));
        }

        /// <summary>
        /// Moves one month forward and then back by Day days: the 15th of a 30-day month goes to
        /// the 15th of the next month and back 15 days to the 30th.
        /// </summary>
        private DateTime ReturnLastDayOfMonth(DateTime date) {
            return date.AddMonths(1).AddDays(-date.Day);
        }

        /// <summary>
        /// Writes a condition against literal dates for the current year. Before is earlier than
        /// the year's first day, Beyond is after its last day, Earlier runs from the first day to
        /// yesterday and Later from tomorrow to the last day. ToShortDateString follows the current
        /// culture, so the literal's format does too.
        /// </summary>
        private void AppendYearOperation(DateRangeType range, StringBuilder builderToUse) {
            switch (range) {
                case DateRangeType.Before:
                    BuildSQLString(builderToUse, string.Format(" < {0}", QuotedString(ReturnFirstDayOfYear(DateTime.Today).ToShortDateString())));
                    break;
                case DateRangeType.Beyond:
                    BuildSQLString(builderToUse, string.Format(" > {0}", QuotedString(ReturnLastDayOfYear(DateTime.Today).ToShortDateString())));
                    break;
                case DateRangeType.Earlier:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnFirstDayOfYear(DateTime.Today).ToShortDateString()), QuotedString(ReturnYesterday().ToShortDateString())));
                    break;
                case DateRangeType.Later:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnTomorrow().ToShortDateString()), QuotedString(ReturnLastDayOfYear(DateTime.Today).ToShortDateString())));
                    break;
            }
        }

        /// <summary>
        /// Month version of the same helper; only Later and Earlier are handled, and other ranges
        /// write nothing.
        /// </summary>
        private void AppendMonthOperation(DateRangeType range, StringBuilder builderToUse) {
            switch (range) {
                case DateRangeType.Later:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnTomorrow().ToShortDateString()), QuotedString(ReturnLastDayOfMonth(DateTime.Today).ToShortDateString())));
                    break;
                case DateRangeType.Earlier:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnFirstDayOfMonth(DateTime.Today).ToShortDateString()), QuotedString(ReturnYesterday().ToShortDateString())));
                    break;
            }
        }

        /// <summary>
        /// Week version built on the Sunday-to-Saturday helpers. Before is the whole previous week,
        /// Beyond the whole next week, Earlier runs from this week's Sunday to yesterday and Later
        /// from tomorrow to Saturday.
        /// </summary>
        private void AppendWeekOperation(DateRangeType range, StringBuilder builderToUse) {
            switch (range) {
                case DateRangeType.Before:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnFirstDayOfWeek(DateTime.Today).AddDays(-7).ToShortDateString()), QuotedString(ReturnLastDayOfWeek(DateTime.Today).AddDays(-7).ToShortDateString())));
                    break;
                case DateRangeType.Beyond:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnFirstDayOfWeek(DateTime.Today).AddDays(7).ToShortDateString()), QuotedString(ReturnLastDayOfWeek(DateTime.Today).AddDays(7).ToShortDateString())));
                    break;
                case DateRangeType.Earlier:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnFirstDayOfWeek(DateTime.Today).ToShortDateString()), QuotedString(ReturnYesterday().ToShortDateString())));
                    break;
                case DateRangeType.Later:
                    BuildSQLString(builderToUse, string.Format(" BETWEEN {0} AND {1}", QuotedString(ReturnTomorrow().ToShortDateString()), QuotedString(ReturnLastDayOfWeek(DateTime.Today).ToShortDateString())));
                    break;

            }
        }

        /// <summary>
        /// Returns the bound column of a clause's first operand, or null for anything that is not a
        /// clause.
        /// </summary>
        private IBoundProperty ReturnCurrentColumn(Node node) {
            var clauseNode = node as ClauseNode;
            if (clauseNode == null) {
                return null;
            }

            return node.FilterProperties[clauseNode.FirstOperand.PropertyName];
        }

        /// <summary>
        /// Strips brackets and spaces from the shown property text, so [Open Tasks] becomes
        /// OpenTasks.
        /// </summary>
        private string ReturnPropertyText(Node node) {
            return node.Elements[0].Text.Replace("[", "").Replace("]", "").Replace(" ", "");
        }

        /// <summary>
        /// Without distinct, this writes SELECT * FROM TableName. With distinct, it lists the
        /// display fields for TableCode from distinct_client_view and limits them by an ID subquery
        /// on TableName.
        /// </summary>
        private string BuildSelectSQL(bool distinct) {
            StringBuilder sqlBuilder = new StringBuilder();
            string conjunction = ",";

            if (!distinct) {
                sqlBuilder.AppendFormat("SELECT * FROM {0}", TableName);
            }
            else {
                List<ReportDisplayField> displayFields = DatasourceMethods.GetDisplayFields(TableCode, distinct, false);

                sqlBuilder.Append("SELECT DISTINCT ");

                foreach (ReportDisplayField field in displayFields) {
                    // The comma is dropped at the field whose name equals the last field's name,
                    // so the list ends without one.
                    if (field.FieldName == displayFields[displayFields.Count - 1].FieldName) {
                        conjunction = string.Empty;
                    }

                    sqlBuilder.AppendFormat("{0}{1} ", field.FieldName, conjunction);
                }

                // The IN subquery is left open after TableName.
                sqlBuilder.AppendFormat("FROM {0} WHERE ID IN (SELECT ID FROM {1} ", "distinct_client_view", TableName);
            }
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Treats text made only of brackets, the word WHERE and spaces as empty; for example, ( )
        /// leaves an empty builder.
        /// </summary>
        private void CleanIfEmptySql() {
            if (string.IsNullOrEmpty(_sqlBuilder.ToString().Replace("(", string.Empty).Replace(")", string.Empty).Replace("WHERE", string.Empty).Trim())) {
                _sqlBuilder.Clear();
            }
        }

        /// <summary>
        /// Applies only to FILSR, NOTSR and EMLSR. AgencyOnly and BrokeredCustomersAndProspectsOnly
        /// add an EntityType test, and the combined scope adds nothing. AND follows the test only
        /// when the root has sub-nodes, so a scope written on its own is not left with a dangling
        /// AND.
        /// </summary>
        private void ProcessEntityScope(StringBuilder builderToUse, bool includeConjunction) {
            if (TableCode == "FILSR" || TableCode == "NOTSR" || TableCode == "EMLSR") {
                switch (EntityScope) {
                    case ReportConstants.EntityScopeType.AgencyOnly:
                        BuildSQLString(builderToUse, "(EntityType = 'Agency Record') ");
                        break;
                    case ReportConstants.EntityScopeType.BrokeredCustomersAndProspectsOnly:
                        BuildSQLString(builderToUse, "(EntityType <> 'Agency Record') ");
                        break;
                }

                if (includeConjunction && EntityScope != ReportConstants.EntityScopeType.AgencyAndBrokeredCustomersAndProspects) {
                    BuildSQLString(builderToUse, "AND ");
                }
            }
        }

        /// <summary>
        /// When WHERE And appears, it becomes WHERE and the final character of the whole text is
        /// dropped, so x WHERE And y followed by a space becomes x WHERE y.
        /// </summary>
        private string CleanSqlString() {
            if (_sqlBuilder.ToString().Contains("WHERE And")) {
                string cleanString = _sqlBuilder.ToString().Replace("WHERE And", "WHERE");

                return cleanString.Remove(cleanString.Length - 1);
            }

            return _sqlBuilder.ToString();
        }

        private static bool DoesStringEndWithConjunction(StringBuilder builder) {
            string cleanString = builder.ToString().Replace("WHERE", "").Trim();
            if (string.IsNullOrEmpty(cleanString)) {
                return true;
            }
            else if (cleanString.Length <= 5){
                return true;
            }
            string check = cleanString.Substring(cleanString.Length - 5, 5).ToLower();

            return check.EndsWith("(") || //Endswith "(": a group just opened, as in "AND  (" 
                    check.Contains(" and ") || //Endswith " and " 
                    check.Contains("and (") || //Endswith "and ("
                    check.Contains(" and")  || //Endswith " and" 
                    check.Contains(" or ") || //Endswith " or " 
                    check.Contains("or (") ||  //Endswith "or ("
                    check.Contains(" or"); //Endswith " or" 
        }

    }
}
