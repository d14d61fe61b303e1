// Stand-in for DevExpress: the criteria tree of DevExpress.Data.Filtering (operators and operands), as the filter code builds and reads it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        /// <summary>The criteria in the filter language, e.g. [Name] = 'Smith' And [Age] > 30.</summary>
        public abstract override string ToString();

        public static string ToString(CriteriaOperator criteria) => ReferenceEquals(criteria, null) ? string.Empty : Format(criteria);

        /// <summary>An operand as the filter language writes it inside a criteria (dates between #).</summary>
        internal static string Format(CriteriaOperator operand) => operand is OperandValue value && !(operand is OperandParameter) ? value.CriteriaText() : operand?.ToString();

        public static CriteriaOperator Parse(string text) => CriteriaParser.Parse(text);

        public static CriteriaOperator And(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.And, operands);

        public static CriteriaOperator Or(params CriteriaOperator[] operands) => GroupOperator.Combine(GroupOperatorType.Or, operands);
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }

        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> operands) : base(operands) { }
    }

    public enum GroupOperatorType { And, Or }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() : this(GroupOperatorType.And) { }

        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }

        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection(operands.Where(o => !ReferenceEquals(o, null)));
        }

        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            List<CriteriaOperator> present = operands.Where(o => !ReferenceEquals(o, null)).ToList();
            return present.Count == 0 ? null : present.Count == 1 ? present[0] : new GroupOperator(type, present);
        }

        public override string ToString() => "(" + string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(Format)) + ")";
    }

    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }

        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type)
        {
            LeftOperand = left;
            RightOperand = right;
            OperatorType = type;
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), new OperandValue(value), type) { }

        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }

        private static readonly Dictionary<BinaryOperatorType, string> Symbols = new Dictionary<BinaryOperatorType, string>
        {
            { BinaryOperatorType.Equal, "=" }, { BinaryOperatorType.NotEqual, "<>" }, { BinaryOperatorType.Greater, ">" },
            { BinaryOperatorType.Less, "<" }, { BinaryOperatorType.LessOrEqual, "<=" }, { BinaryOperatorType.GreaterOrEqual, ">=" },
            { BinaryOperatorType.Like, "Like" }, { BinaryOperatorType.BitwiseAnd, "&" }, { BinaryOperatorType.BitwiseOr, "|" },
            { BinaryOperatorType.BitwiseXor, "^" }, { BinaryOperatorType.Divide, "/" }, { BinaryOperatorType.Modulo, "%" },
            { BinaryOperatorType.Multiply, "*" }, { BinaryOperatorType.Plus, "+" }, { BinaryOperatorType.Minus, "-" }
        };

        internal static string Symbol(BinaryOperatorType type) => Symbols[type];

        internal static BinaryOperatorType? FromSymbol(string symbol)
        {
            foreach (var pair in Symbols)
                if (string.Equals(pair.Value, symbol, StringComparison.OrdinalIgnoreCase))
                    return pair.Key;
            return null;
        }

        public override string ToString() => Format(LeftOperand) + " " + Symbols[OperatorType] + " " + Format(RightOperand);
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }

        public BetweenOperator(CriteriaOperator test, CriteriaOperator begin, CriteriaOperator end)
        {
            TestExpression = test;
            BeginExpression = begin;
            EndExpression = end;
        }

        public BetweenOperator(string propertyName, object begin, object end)
            : this(new OperandProperty(propertyName), new OperandValue(begin), new OperandValue(end)) { }

        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }

        public override string ToString() => Format(TestExpression) + " Between(" + Format(BeginExpression) + ", " + Format(EndExpression) + ")";
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { Operands = new CriteriaOperatorCollection(); }

        public InOperator(CriteriaOperator left, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = left;
            Operands = new CriteriaOperatorCollection(operands);
        }

        public InOperator(string propertyName, System.Collections.IEnumerable values)
            : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => (CriteriaOperator)new OperandValue(v))) { }

        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString() => Format(LeftOperand) + " In (" + string.Join(", ", Operands.Select(Format)) + ")";
    }

    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }

        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand)
        {
            OperatorType = type;
            Operand = operand;
        }

        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }

        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }

        public override string ToString()
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return "Not " + Format(Operand);
                case UnaryOperatorType.IsNull: return Format(Operand) + " Is Null";
                case UnaryOperatorType.Minus: return "-" + Format(Operand);
                case UnaryOperatorType.Plus: return "+" + Format(Operand);
                default: return "~" + Format(Operand);
            }
        }
    }

    public enum FunctionOperatorType
    {
        None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, Contains, StartsWith, EndsWith,
        IsOutlookIntervalBeyondThisYear, IsOutlookIntervalLaterThisYear, IsOutlookIntervalLaterThisMonth, IsOutlookIntervalNextWeek,
        IsOutlookIntervalLaterThisWeek, IsOutlookIntervalTomorrow, IsOutlookIntervalToday, IsOutlookIntervalYesterday,
        IsOutlookIntervalEarlierThisWeek, IsOutlookIntervalLastWeek, IsOutlookIntervalEarlierThisMonth, IsOutlookIntervalEarlierThisYear,
        IsOutlookIntervalPriorThisYear
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { Operands = new CriteriaOperatorCollection(); }

        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection(operands);
        }

        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString() => OperatorType + "(" + string.Join(", ", Operands.Select(Format)) + ")";
    }

    public class ContainsOperator : CriteriaOperator
    {
        public ContainsOperator() { }

        public ContainsOperator(OperandProperty collectionProperty, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty;
            Condition = condition;
        }

        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator Condition { get; set; }

        public override string ToString() => CollectionProperty + "[" + Format(Condition) + "]";
    }

    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }

        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty;
            Condition = condition;
        }

        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator Condition { get; set; }

        /// <summary>
        /// This stub has no aggregate type, which DevExpress's AggregateOperand has (Exists, Count,
        /// Sum and others); its text is always the plain collection[condition] form.
        /// </summary>
        public override string ToString() => CollectionProperty + "[" + Format(Condition) + "]";
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }

        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override string ToString() => "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }

        public OperandValue(object value)
        {
            Value = value;
        }

        /// <summary>
        /// ToString below writes a DateTime value in the current culture, while DevExpress's
        /// OperandValue.ToString gives the filter-language form #yyyy-MM-dd#, as CriteriaText does
        /// here.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// The value as text: quoted text, {guid}, True, 12.5, ? for none; a date as the current
        /// culture writes it, so that it converts back with Convert.ToDateTime.
        /// </summary>
        public override string ToString() => Value is DateTime ? Convert.ToString(Value, CultureInfo.CurrentCulture) : CriteriaText();

        /// <summary>
        /// The value in the filter language: 'text', #2024-03-05#, {guid}, True, 12.5, ? for none.
        /// </summary>
        internal string CriteriaText()
        {
            if (Value == null) return "?";
            if (Value is string text) return "'" + text.Replace("'", "''") + "'";
            if (Value is DateTime date) return "#" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (Value is Guid guid) return "{" + guid + "}";
            if (Value is bool flag) return flag ? "True" : "False";
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }

    public class OperandParameter : OperandValue
    {
        public OperandParameter() { }

        public OperandParameter(string parameterName) : this(parameterName, null) { }

        public OperandParameter(string parameterName, object value) : base(value)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; set; }

        public override string ToString() => "?" + ParameterName;
    }
}
