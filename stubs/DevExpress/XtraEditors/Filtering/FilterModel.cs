// Stand-in for DevExpress: the node tree of a FilterControl (groups, clauses, their editable elements) and its columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data
{
    /// <summary>A field that a filter can test: its name, caption and type.</summary>
    public interface IBoundProperty
    {
        string Name { get; }
        string DisplayName { get; }
        Type Type { get; }
        bool HasChildren { get; }
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public interface INode
    {
        INode ParentNode { get; }
    }

    public enum FilterColumnClauseClass { Generic, String, DateTime, Lookup, Blob }

    public enum ClauseType
    {
        Equals, DoesNotEqual, Greater, GreaterOrEqual, Less, LessOrEqual, Between, NotBetween, Contains, DoesNotContain,
        BeginsWith, EndsWith, Like, NotLike, IsNull, IsNotNull, AnyOf, NoneOf, IsNullOrEmpty, IsNotNullOrEmpty,
        IsBeyondThisYear, IsLaterThisYear, IsLaterThisMonth, IsNextWeek, IsLaterThisWeek, IsTomorrow, IsToday, IsYesterday,
        IsEarlierThisWeek, IsLastWeek, IsEarlierThisMonth, IsEarlierThisYear, IsPriorThisYear
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    public enum ElementType { None, Property, Operation, Value, Group, NodeAction, AddOperandElement }

    public enum FilterControlMenuType { Group, Clause, Column, NodeAction }

    public enum FilterChangedAction { RebuildWholeTree, AddNode, RemoveNode, FieldNameChange, OperationChange, ValueChanged, GroupTypeChange }

    /// <summary>One editable part of a node as the control shows it: the field, the operation or a value.</summary>
    public class NodeEditableElement
    {
        public NodeEditableElement(Node node, ElementType type, int index, string text, CriteriaOperator additionalOperand = null)
        {
            Node = node;
            ElementType = type;
            Index = index;
            Text = text;
            AdditionalOperand = additionalOperand;
        }

        public Node Node { get; private set; }
        public ElementType ElementType { get; private set; }
        public int Index { get; private set; }
        public string Text { get; private set; }
        public CriteriaOperator AdditionalOperand { get; private set; }
    }

    public abstract class Node : INode
    {
        internal FilterControl Owner { get; set; }

        public GroupNode ParentNode { get; internal set; }

        INode INode.ParentNode => ParentNode;

        /// <summary>The columns of the owning control, by field name.</summary>
        public FilterColumnCollection FilterProperties => Owner == null ? new FilterColumnCollection() : Owner.FilterColumns;

        public abstract List<NodeEditableElement> Elements { get; }

        public virtual string Text => string.Join(" ", Elements.Select(e => e.Text));

        public virtual IBoundProperty GetFocusedFilterProperty(int elementIndex)
        {
            throw new InvalidOperationException("A group node has no field.");
        }
    }

    public class GroupNode : Node
    {
        public GroupNode() : this("And") { }

        /// <summary>
        /// The group type is a string here ("And", "Or", "NotAnd" or "NotOr"), where DevExpress
        /// uses the GroupType enum.
        /// </summary>
        public GroupNode(string nodeType)
        {
            NodeType = nodeType;
            SubNodes = new List<INode>();
        }

        /// <summary>And, Or, NotAnd or NotOr.</summary>
        public string NodeType { get; set; }

        public IList<INode> SubNodes { get; private set; }

        public override string Text => NodeType;

        public override List<NodeEditableElement> Elements => new List<NodeEditableElement> { new NodeEditableElement(this, ElementType.Group, 0, NodeType) };

        public void Add(Node node)
        {
            node.ParentNode = this;
            node.Owner = Owner;
            SubNodes.Add(node);
        }
    }

    public class ClauseNode : Node
    {
        public ClauseNode()
        {
            FirstOperand = new OperandProperty();
            AdditionalOperands = new CriteriaOperatorCollection();
        }

        public OperandProperty FirstOperand { get; set; }
        public ClauseType Operation { get; set; }
        public CriteriaOperatorCollection AdditionalOperands { get; private set; }

        public FilterColumn Column => Owner?.FilterColumns[FirstOperand.PropertyName];

        public override IBoundProperty GetFocusedFilterProperty(int elementIndex)
        {
            FilterColumn column = Column;
            if (column == null)
                throw new InvalidOperationException("No column " + FirstOperand.PropertyName + ".");
            return column;
        }

        public override List<NodeEditableElement> Elements
        {
            get
            {
                FilterColumn column = Column;
                var elements = new List<NodeEditableElement>
                {
                    new NodeEditableElement(this, ElementType.Property, 0, "[" + (column != null ? column.ColumnCaption : FirstOperand.PropertyName) + "]"),
                    new NodeEditableElement(this, ElementType.Operation, 1, ClauseTypes.Caption(Operation))
                };
                if (ClauseTypes.TakesValues(Operation))
                {
                    int index = 2;
                    // A clause not yet given a value shows one empty value, as the control's "<enter a value>".
                    foreach (CriteriaOperator operand in AdditionalOperands.Count > 0 ? AdditionalOperands.ToList() : new List<CriteriaOperator> { new OperandValue(null) })
                    {
                        object value = (operand as OperandValue)?.Value;
                        elements.Add(new NodeEditableElement(this, ElementType.Value, index++, column != null ? column.GetDisplayText(value) : Convert.ToString(value), operand));
                    }
                }
                return elements;
            }
        }
    }

    /// <summary>The operations a clause offers, with the captions the control shows for them.</summary>
    public static class ClauseTypes
    {
        private static readonly Dictionary<ClauseType, string> Captions = new Dictionary<ClauseType, string>
        {
            { ClauseType.Equals, "Equals" }, { ClauseType.DoesNotEqual, "Does not equal" },
            { ClauseType.Greater, "Is greater than" }, { ClauseType.GreaterOrEqual, "Is greater than or equal to" },
            { ClauseType.Less, "Is less than" }, { ClauseType.LessOrEqual, "Is less than or equal to" },
            { ClauseType.Between, "Is between" }, { ClauseType.NotBetween, "Is not between" },
            { ClauseType.Contains, "Contains" }, { ClauseType.DoesNotContain, "Does not contain" },
            { ClauseType.BeginsWith, "Begins with" }, { ClauseType.EndsWith, "Ends with" },
            { ClauseType.Like, "Is like" }, { ClauseType.NotLike, "Is not like" },
            { ClauseType.IsNull, "Is null" }, { ClauseType.IsNotNull, "Is not null" },
            { ClauseType.AnyOf, "Is any of" }, { ClauseType.NoneOf, "Is none of" },
            { ClauseType.IsNullOrEmpty, "Is blank" }, { ClauseType.IsNotNullOrEmpty, "Is not blank" },
            { ClauseType.IsBeyondThisYear, "Is beyond this year" }, { ClauseType.IsLaterThisYear, "Is later this year" },
            { ClauseType.IsLaterThisMonth, "Is later this month" }, { ClauseType.IsNextWeek, "Is next week" },
            { ClauseType.IsLaterThisWeek, "Is later this week" }, { ClauseType.IsTomorrow, "Is tomorrow" },
            { ClauseType.IsToday, "Is today" }, { ClauseType.IsYesterday, "Is yesterday" },
            { ClauseType.IsEarlierThisWeek, "Is earlier this week" }, { ClauseType.IsLastWeek, "Is last week" },
            { ClauseType.IsEarlierThisMonth, "Is earlier this month" }, { ClauseType.IsEarlierThisYear, "Is earlier this year" },
            { ClauseType.IsPriorThisYear, "Is prior to this year" }
        };

        private static readonly Dictionary<ClauseType, FunctionOperatorType> Intervals = new Dictionary<ClauseType, FunctionOperatorType>
        {
            { ClauseType.IsBeyondThisYear, FunctionOperatorType.IsOutlookIntervalBeyondThisYear }, { ClauseType.IsLaterThisYear, FunctionOperatorType.IsOutlookIntervalLaterThisYear },
            { ClauseType.IsLaterThisMonth, FunctionOperatorType.IsOutlookIntervalLaterThisMonth }, { ClauseType.IsNextWeek, FunctionOperatorType.IsOutlookIntervalNextWeek },
            { ClauseType.IsLaterThisWeek, FunctionOperatorType.IsOutlookIntervalLaterThisWeek }, { ClauseType.IsTomorrow, FunctionOperatorType.IsOutlookIntervalTomorrow },
            { ClauseType.IsToday, FunctionOperatorType.IsOutlookIntervalToday }, { ClauseType.IsYesterday, FunctionOperatorType.IsOutlookIntervalYesterday },
            { ClauseType.IsEarlierThisWeek, FunctionOperatorType.IsOutlookIntervalEarlierThisWeek }, { ClauseType.IsLastWeek, FunctionOperatorType.IsOutlookIntervalLastWeek },
            { ClauseType.IsEarlierThisMonth, FunctionOperatorType.IsOutlookIntervalEarlierThisMonth }, { ClauseType.IsEarlierThisYear, FunctionOperatorType.IsOutlookIntervalEarlierThisYear },
            { ClauseType.IsPriorThisYear, FunctionOperatorType.IsOutlookIntervalPriorThisYear }
        };

        public static string Caption(ClauseType type) => Captions[type];

        public static ClauseType? FromCaption(string caption)
        {
            foreach (var pair in Captions)
                if (pair.Value == caption)
                    return pair.Key;
            return null;
        }

        public static bool TakesValues(ClauseType type) => !Intervals.ContainsKey(type) && type != ClauseType.IsNull && type != ClauseType.IsNotNull && type != ClauseType.IsNullOrEmpty && type != ClauseType.IsNotNullOrEmpty;

        public static int ValueCount(ClauseType type) => !TakesValues(type) ? 0 : type == ClauseType.Between || type == ClauseType.NotBetween ? 2 : type == ClauseType.AnyOf || type == ClauseType.NoneOf ? -1 : 1;

        /// <summary>The operations offered for a column of this type.</summary>
        public static IEnumerable<ClauseType> For(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
                return Captions.Keys.Where(k => !Intervals.ContainsKey(k));
            if (type == typeof(DateTime))
                return Captions.Keys.Where(k => k <= ClauseType.NotBetween || k == ClauseType.IsNull || k == ClauseType.IsNotNull || k == ClauseType.AnyOf || k == ClauseType.NoneOf || Intervals.ContainsKey(k));
            if (type == typeof(bool) || type == typeof(Guid))
                return new[] { ClauseType.Equals, ClauseType.DoesNotEqual, ClauseType.IsNull, ClauseType.IsNotNull, ClauseType.AnyOf, ClauseType.NoneOf };
            return Captions.Keys.Where(k => k <= ClauseType.NotBetween || k == ClauseType.IsNull || k == ClauseType.IsNotNull || k == ClauseType.AnyOf || k == ClauseType.NoneOf);
        }

        /// <summary>The criteria of one clause: e.g. Between gives [F] Between(a, b), Does not contain gives Not Contains([F], a).</summary>
        public static CriteriaOperator ToCriteria(ClauseNode clause)
        {
            var property = new OperandProperty(clause.FirstOperand.PropertyName);
            CriteriaOperator first = clause.AdditionalOperands.FirstOrDefault();
            CriteriaOperator second = clause.AdditionalOperands.Skip(1).FirstOrDefault();
            FunctionOperatorType interval;
            if (Intervals.TryGetValue(clause.Operation, out interval))
                return new FunctionOperator(interval, property);
            switch (clause.Operation)
            {
                case ClauseType.Equals: return new BinaryOperator(property, first, BinaryOperatorType.Equal);
                case ClauseType.DoesNotEqual: return new BinaryOperator(property, first, BinaryOperatorType.NotEqual);
                case ClauseType.Greater: return new BinaryOperator(property, first, BinaryOperatorType.Greater);
                case ClauseType.GreaterOrEqual: return new BinaryOperator(property, first, BinaryOperatorType.GreaterOrEqual);
                case ClauseType.Less: return new BinaryOperator(property, first, BinaryOperatorType.Less);
                case ClauseType.LessOrEqual: return new BinaryOperator(property, first, BinaryOperatorType.LessOrEqual);
                case ClauseType.Like: return new BinaryOperator(property, first, BinaryOperatorType.Like);
                case ClauseType.NotLike: return new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator(property, first, BinaryOperatorType.Like));
                case ClauseType.Between: return new BetweenOperator(property, first, second);
                case ClauseType.NotBetween: return new UnaryOperator(UnaryOperatorType.Not, new BetweenOperator(property, first, second));
                case ClauseType.Contains: return new FunctionOperator(FunctionOperatorType.Contains, property, first);
                case ClauseType.DoesNotContain: return new UnaryOperator(UnaryOperatorType.Not, new FunctionOperator(FunctionOperatorType.Contains, property, first));
                case ClauseType.BeginsWith: return new FunctionOperator(FunctionOperatorType.StartsWith, property, first);
                case ClauseType.EndsWith: return new FunctionOperator(FunctionOperatorType.EndsWith, property, first);
                case ClauseType.IsNull: return new UnaryOperator(UnaryOperatorType.IsNull, property);
                case ClauseType.IsNotNull: return new UnaryOperator(UnaryOperatorType.Not, new UnaryOperator(UnaryOperatorType.IsNull, property));
                case ClauseType.AnyOf: return new InOperator(property, clause.AdditionalOperands);
                case ClauseType.NoneOf: return new UnaryOperator(UnaryOperatorType.Not, new InOperator(property, clause.AdditionalOperands));
                case ClauseType.IsNullOrEmpty: return new FunctionOperator(FunctionOperatorType.IsNullOrEmpty, property);
                default: return new UnaryOperator(UnaryOperatorType.Not, new FunctionOperator(FunctionOperatorType.IsNullOrEmpty, property));
            }
        }

        /// <summary>The clause a criteria stands for, or null when it is a group.</summary>
        public static ClauseNode FromCriteria(CriteriaOperator criteria)
        {
            bool not = false;
            if (criteria is UnaryOperator unary && unary.OperatorType == UnaryOperatorType.Not && !(unary.Operand is GroupOperator))
            {
                not = true;
                criteria = unary.Operand;
            }
            var clause = new ClauseNode();
            if (criteria is BinaryOperator binary && binary.LeftOperand is OperandProperty left)
            {
                clause.FirstOperand = new OperandProperty(left.PropertyName);
                clause.AdditionalOperands.Add(binary.RightOperand);
                switch (binary.OperatorType)
                {
                    case BinaryOperatorType.Equal: clause.Operation = not ? ClauseType.DoesNotEqual : ClauseType.Equals; break;
                    case BinaryOperatorType.NotEqual: clause.Operation = not ? ClauseType.Equals : ClauseType.DoesNotEqual; break;
                    case BinaryOperatorType.Greater: clause.Operation = not ? ClauseType.LessOrEqual : ClauseType.Greater; break;
                    case BinaryOperatorType.GreaterOrEqual: clause.Operation = not ? ClauseType.Less : ClauseType.GreaterOrEqual; break;
                    case BinaryOperatorType.Less: clause.Operation = not ? ClauseType.GreaterOrEqual : ClauseType.Less; break;
                    case BinaryOperatorType.LessOrEqual: clause.Operation = not ? ClauseType.Greater : ClauseType.LessOrEqual; break;
                    case BinaryOperatorType.Like: clause.Operation = not ? ClauseType.NotLike : ClauseType.Like; break;
                    default: return null;
                }
                return clause;
            }
            if (criteria is BetweenOperator between && between.TestExpression is OperandProperty tested)
            {
                clause.FirstOperand = new OperandProperty(tested.PropertyName);
                clause.AdditionalOperands.Add(between.BeginExpression);
                clause.AdditionalOperands.Add(between.EndExpression);
                clause.Operation = not ? ClauseType.NotBetween : ClauseType.Between;
                return clause;
            }
            if (criteria is InOperator inOperator && inOperator.LeftOperand is OperandProperty listed)
            {
                clause.FirstOperand = new OperandProperty(listed.PropertyName);
                clause.AdditionalOperands.AddRange(inOperator.Operands);
                clause.Operation = not ? ClauseType.NoneOf : ClauseType.AnyOf;
                return clause;
            }
            if (criteria is UnaryOperator isNull && isNull.OperatorType == UnaryOperatorType.IsNull && isNull.Operand is OperandProperty nulled)
            {
                clause.FirstOperand = new OperandProperty(nulled.PropertyName);
                clause.Operation = not ? ClauseType.IsNotNull : ClauseType.IsNull;
                return clause;
            }
            if (criteria is FunctionOperator function && function.Operands.Count > 0 && function.Operands[0] is OperandProperty argument)
            {
                clause.FirstOperand = new OperandProperty(argument.PropertyName);
                clause.AdditionalOperands.AddRange(function.Operands.Skip(1));
                switch (function.OperatorType)
                {
                    case FunctionOperatorType.Contains: clause.Operation = not ? ClauseType.DoesNotContain : ClauseType.Contains; return clause;
                    case FunctionOperatorType.StartsWith: clause.Operation = ClauseType.BeginsWith; return not ? null : clause;
                    case FunctionOperatorType.EndsWith: clause.Operation = ClauseType.EndsWith; return not ? null : clause;
                    case FunctionOperatorType.IsNullOrEmpty: clause.Operation = not ? ClauseType.IsNotNullOrEmpty : ClauseType.IsNullOrEmpty; return clause;
                }
                foreach (var pair in Intervals)
                    if (pair.Value == function.OperatorType && !not)
                    {
                        clause.Operation = pair.Key;
                        return clause;
                    }
            }
            return null;
        }
    }

    /// <summary>A field offered by a filter control: caption, field name, type and the editor of its values.</summary>
    public abstract class FilterColumn : IBoundProperty
    {
        protected FilterColumn()
        {
            Children = new FilterColumnCollection();
        }

        public abstract string ColumnCaption { get; }
        public abstract string FieldName { get; }
        public abstract Type ColumnType { get; }
        public abstract RepositoryItem ColumnEditor { get; }
        public abstract FilterColumnClauseClass ClauseClass { get; }
        public FilterColumnCollection Children { get; private set; }

        public abstract void SetColumnCaption(string caption);

        string IBoundProperty.Name => FieldName;
        string IBoundProperty.DisplayName => ColumnCaption;
        Type IBoundProperty.Type => ColumnType;
        bool IBoundProperty.HasChildren => Children.Count > 0;

        /// <summary>The text a value shows: the lookup's description when the column has a list.</summary>
        public string GetDisplayText(object value)
        {
            if (ColumnEditor is RepositoryItemLookUpEdit lookUp && lookUp.DataSource != null)
            {
                object display = lookUp.GetDisplayValueByKeyValue(value);
                if (display != null)
                    return display.ToString();
            }
            return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A column the caller adds by hand; the columns read from the source are the plain SourceFilterColumn.</summary>
    public class UnboundFilterColumn : SourceFilterColumn
    {
        public UnboundFilterColumn(string caption, string fieldName, Type type, RepositoryItem editor, FilterColumnClauseClass clauseClass)
            : base(caption, fieldName, type, editor, clauseClass) { }
    }

    public class SourceFilterColumn : FilterColumn
    {
        private string _caption;
        private readonly string _fieldName;
        private readonly Type _type;
        private readonly RepositoryItem _editor;
        private readonly FilterColumnClauseClass _clauseClass;

        public SourceFilterColumn(string caption, string fieldName, Type type, RepositoryItem editor, FilterColumnClauseClass clauseClass)
        {
            _caption = caption;
            _fieldName = fieldName;
            _type = type ?? typeof(object);
            _editor = editor;
            _clauseClass = clauseClass;
        }

        public override string ColumnCaption => _caption;
        public override string FieldName => _fieldName;
        public override Type ColumnType => _type;
        public override RepositoryItem ColumnEditor => _editor;
        public override FilterColumnClauseClass ClauseClass => _clauseClass;

        public override void SetColumnCaption(string caption)
        {
            _caption = caption;
        }
    }

    public class FilterColumnCollection : List<FilterColumn>
    {
        public FilterColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public FilterColumn GetFilterColumnByCaption(string caption) => this.FirstOrDefault(c => c.ColumnCaption == caption);

        public new void Sort()
        {
            base.Sort((a, b) => string.Compare(a.ColumnCaption, b.ColumnCaption, StringComparison.CurrentCulture));
        }
    }

    /// <summary>Builds the node tree of a filter control; a control may supply its own.</summary>
    public class WinFilterTreeNodeModel
    {
        public WinFilterTreeNodeModel(FilterControl control)
        {
            Control = control;
        }

        public FilterControl Control { get; private set; }

        /// <summary>The tree for the criteria: the root is always a group.</summary>
        public virtual GroupNode CreateTree(CriteriaOperator criteria)
        {
            GroupNode root = new GroupNode("And") { Owner = Control };
            if (ReferenceEquals(criteria, null))
                return root;
            if (criteria is UnaryOperator not && not.OperatorType == UnaryOperatorType.Not && not.Operand is GroupOperator negated)
            {
                root.NodeType = negated.OperatorType == GroupOperatorType.And ? "NotAnd" : "NotOr";
                Fill(root, negated);
            }
            else if (criteria is GroupOperator group)
            {
                root.NodeType = group.OperatorType == GroupOperatorType.And ? "And" : "Or";
                Fill(root, group);
            }
            else
                AddOperand(root, criteria);
            return root;
        }

        private void Fill(GroupNode node, GroupOperator group)
        {
            foreach (CriteriaOperator operand in group.Operands)
                AddOperand(node, operand);
        }

        private void AddOperand(GroupNode parent, CriteriaOperator operand)
        {
            ClauseNode clause = ClauseTypes.FromCriteria(operand);
            if (clause != null)
            {
                parent.Add(clause);
                return;
            }
            bool negated = operand is UnaryOperator not && not.OperatorType == UnaryOperatorType.Not;
            GroupOperator group = (negated ? ((UnaryOperator)operand).Operand : operand) as GroupOperator;
            if (group == null)
                throw new NotSupportedException("The filter control cannot show " + operand + ".");
            GroupNode child = new GroupNode((negated ? "Not" : string.Empty) + (group.OperatorType == GroupOperatorType.And ? "And" : "Or"));
            parent.Add(child);
            Fill(child, group);
        }

        /// <summary>The criteria of a tree: empty groups drop out.</summary>
        public virtual CriteriaOperator ToCriteria(Node node)
        {
            if (node is ClauseNode clause)
                return ClauseTypes.ToCriteria(clause);
            GroupNode group = (GroupNode)node;
            List<CriteriaOperator> operands = group.SubNodes.Cast<Node>().Select(ToCriteria).Where(c => !ReferenceEquals(c, null)).ToList();
            if (operands.Count == 0)
                return null;
            CriteriaOperator result = operands.Count == 1 && !group.NodeType.StartsWith("Not") ? operands[0]
                : new GroupOperator(group.NodeType.EndsWith("Or") ? GroupOperatorType.Or : GroupOperatorType.And, operands);
            return group.NodeType.StartsWith("Not") ? new UnaryOperator(UnaryOperatorType.Not, result) : result;
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DevExpress.Utils.Menu.DXPopupMenu menu, FilterControlMenuType menuType, Node currentNode)
        {
            Menu = menu;
            MenuType = menuType;
            CurrentNode = currentNode;
        }

        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; private set; }
        public FilterControlMenuType MenuType { get; private set; }
        public Node CurrentNode { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(FilterChangedAction action, Node currentNode)
        {
            Action = action;
            CurrentNode = currentNode;
        }

        public FilterChangedAction Action { get; private set; }
        public Node CurrentNode { get; private set; }
    }

    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
}
