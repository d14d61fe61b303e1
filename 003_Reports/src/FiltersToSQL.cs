/*
 * Turns a DevExpress filter criteria tree into the text of a SQL WHERE-style expression, appending
 * to a caller's StringBuilder and recording every literal value in a caller's parameters
 * dictionary under a generated name. ConvertToSQL dispatches on the operator's runtime type, and
 * the Format methods call it back for their children, so the tree is walked depth first and
 * written left to right. The parameter counter and the two BETWEEN flags are instance state shared
 * across the walk. The flags change how dates are written while the bounds of a BETWEEN are being
 * converted. Names found in the formulas dictionary are written as @-names or skipped rather than
 * quoted as columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;

namespace Reports
{
    /// <summary>
    /// Holds a running counter, so one instance keeps numbering parameters across calls; only the
    /// keys of the formulas dictionary are read, never its values.
    /// </summary>
    public class FiltersToSQL
    {
        /// <summary>
        /// Numbers generated parameters; it is never reset, so a second ConvertToSQL call on the
        /// same instance continues from where the first stopped.
        /// </summary>
        private int paramCounter;
        /// <summary>
        /// True only while the lower bound of a BETWEEN is converted, so DateTime values there are
        /// written with a midnight time of day.
        /// </summary>
        private bool _betweenStart = false;
        /// <summary>
        /// True only while the upper bound of a BETWEEN is converted, so DateTime values there are
        /// written with a 23:59:59 time of day, making the range cover the whole last day.
        /// </summary>
        private bool _betweenEnd = false;
        private string paramPrefix = "@___P";
        /// <summary>
        /// Entry point and recursive dispatcher; every emitted fragment starts with a space, so
        /// pieces can be appended back to back without extra separators.
        /// </summary>
        public void ConvertToSQL(StringBuilder query, CriteriaOperator oper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            if (oper is GroupOperator)
            {
                FormatGroupOperator(query, (GroupOperator)oper, parameters, formulas);
                return;
            }
            if (oper is BinaryOperator)
            {
                FormatBinaryOperator(query, (BinaryOperator)oper, parameters, formulas);
                return;
            }
            if (oper is BetweenOperator)
            {
                FormatBetweenOperator(query, (BetweenOperator)oper, parameters, formulas);
                return;
            }
            if (oper is ContainsOperator)
            {
                FormatContainsOperator(query, (ContainsOperator)oper);
                return;
            }
            if (oper is FunctionOperator)
            {
                FormatFunctionOperator(query, (FunctionOperator)oper, parameters, formulas);
                return;
            }
            if (oper is InOperator)
            {
                FormatInOperator(query, (InOperator)oper, parameters, formulas);
                return;
            }
            if (oper is UnaryOperator)
            {
                FormatUnaryOperator(query, (UnaryOperator)oper, parameters, formulas);
                return;
            }
            // OperandParameter is tested before OperandValue because in DevExpress it derives from
            // OperandValue; reversing the order would send parameters down the value path.
            if (oper is OperandParameter)
            {
                FormatOperandParameter(query, (OperandParameter)oper, formulas);
                return;
            }
            if (oper is OperandProperty)
            {
                FormatOperandProperty(query, (OperandProperty)oper, parameters, formulas);
                return;
            }
            if (oper is OperandValue)
            {
                FormatOperandValue(query, (OperandValue)oper, parameters);
                return;
            }
            if (oper is AggregateOperand)
            {
                FormatAggregateOperand(query, (AggregateOperand)oper, parameters, formulas);
                return;
            }
            // Any type not matched above throws, naming the type.
            FormatCriteriaOperator(query, oper);
        }
        private void FormatGroupOperator(StringBuilder query, GroupOperator groupOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            query.Append(" (");
            for (int i = 0; i < groupOper.Operands.Count; ++i)
            {
                CriteriaOperator child = groupOper.Operands[i];
                ConvertToSQL(query, child, parameters, formulas);
                // The joiner goes only between children, so a single child gets no AND or OR.
                if (i < groupOper.Operands.Count - 1)
                {
                    switch (groupOper.OperatorType)
                    {
                        case GroupOperatorType.And:
                            query.Append(" AND");
                            break;
                        case GroupOperatorType.Or:
                            query.Append(" OR");
                            break;
                    }
                }
            }
            query.Append(")");
        }
        /// <summary>
        /// Writes only the aggregate's condition; the collection property and aggregate function
        /// are not written into the query.
        /// </summary>
        private void FormatAggregateOperand(StringBuilder query, AggregateOperand aggOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            ConvertToSQL(query, aggOper.Condition, parameters, formulas);
        }

        /// <summary>
        /// Writes left operand, SQL operator, right operand in that order with no parentheses;
        /// grouping comes only from enclosing group or NOT operators.
        /// </summary>
        private void FormatBinaryOperator(StringBuilder query, BinaryOperator binaryOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            ConvertToSQL(query, binaryOper.LeftOperand, parameters, formulas);
            switch (binaryOper.OperatorType)
            {
                case BinaryOperatorType.BitwiseAnd:
                    query.Append(" &");
                    break;
                case BinaryOperatorType.BitwiseOr:
                    query.Append(" |");
                    break;
                case BinaryOperatorType.BitwiseXor:
                    query.Append(" ^");
                    break;
                case BinaryOperatorType.Divide:
                    query.Append(" /");
                    break;
                case BinaryOperatorType.Equal:
                    query.Append(" =");
                    break;
                case BinaryOperatorType.Greater:
                    query.Append(" >");
                    break;
                case BinaryOperatorType.GreaterOrEqual:
                    query.Append(" >=");
                    break;
                case BinaryOperatorType.Less:
                    query.Append(" <");
                    break;
                case BinaryOperatorType.LessOrEqual:
                    query.Append(" <=");
                    break;
                case BinaryOperatorType.Like:
                    query.Append(" LIKE");
                    break;
                case BinaryOperatorType.Minus:
                    query.Append(" -");
                    break;
                case BinaryOperatorType.Modulo:
                    query.Append(" %");
                    break;
                case BinaryOperatorType.Multiply:
                    query.Append(" *");
                    break;
                case BinaryOperatorType.NotEqual:
                    query.Append(" <>");
                    break;
                case BinaryOperatorType.Plus:
                    query.Append(" +");
                    break;
                // Any binary operator type not listed here stops the conversion with an exception.
                default:
                    throw new NotImplementedException();
            }
            ConvertToSQL(query, binaryOper.RightOperand, parameters, formulas);
        }
        /// <summary>
        /// Produces " test BETWEEN low AND high", setting each flag only around its own bound so
        /// values in the test expression are written unchanged.
        /// </summary>
        private void FormatBetweenOperator(StringBuilder query, BetweenOperator betweenOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            
            ConvertToSQL(query, betweenOper.TestExpression, parameters, formulas);
            query.Append(" BETWEEN");
            // Every OperandValue reached inside the begin expression sees this flag, not just the
            // first one.
            _betweenStart = true;
            ConvertToSQL(query, betweenOper.BeginExpression, parameters, formulas);
            _betweenStart = false;
            query.Append(" AND");
            _betweenEnd = true;
            ConvertToSQL(query, betweenOper.EndExpression, parameters, formulas);
            _betweenEnd = false;
        }
        private void FormatContainsOperator(StringBuilder query, ContainsOperator containsOper)
        {
            throw new NotImplementedException();
        }
        private void FormatCriteriaOperator(StringBuilder query, CriteriaOperator criteriaOper)
        {
            throw new NotImplementedException("Type " + criteriaOper.GetType().ToString() + " not implemented");
        }
        private void FormatOperandProperty(StringBuilder query, OperandProperty operProp,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            if (formulas.ContainsKey(operProp.PropertyName))
            {
                query.AppendFormat(" @{0}", operProp.PropertyName);
            }
            else
            {
                query.AppendFormat(" [{0}]", operProp.PropertyName.Replace("]", "]]").Replace(".", "].["));
            }
        }
        /// <summary>
        /// A parameter whose name is a formula key writes nothing at all; any other becomes a
        /// bracketed identifier with "]" doubled.
        /// </summary>
        private void FormatOperandParameter(StringBuilder query, OperandParameter operParam, Dictionary<string, string> formulas)
        {
            if (!formulas.ContainsKey(operParam.ParameterName))
            {
                query.AppendFormat(" [{0}]", operParam.ParameterName.Replace("]", "]]"));
            }
        }
        /// <summary>
        /// Never writes the literal itself: it writes a placeholder name and stores the value as a
        /// string under that name, so the caller must bind the dictionary entries to the query.
        /// </summary>
        private void FormatOperandValue(StringBuilder query, OperandValue operValue,
          Dictionary<string, string> parameters)
        {
            // Incremented before use, so the first placeholder is @___P1.
            ++paramCounter;
            query.AppendFormat(" {0}{1}", paramPrefix, paramCounter);

            // Inside a BETWEEN lower bound, a DateTime keeps its date in month/day/year order with
            // the time fixed at 00:00:00, formatted with the invariant culture; other types are
            // stored as plain strings.
            if (_betweenStart)
            {
                if (operValue.Value is DateTime)
                {
                    parameters.Add(string.Format("{0}{1}", paramPrefix, paramCounter), Convert.ToDateTime(operValue.Value).ToString("MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture));
                }
                else
                {
                    parameters.Add(string.Format("{0}{1}", paramPrefix, paramCounter), Convert.ToString(operValue.Value));
                }
            }
            else if (_betweenEnd)
            {
                if (operValue.Value is DateTime)
                {
                    parameters.Add(string.Format("{0}{1}", paramPrefix, paramCounter), Convert.ToDateTime(operValue.Value).ToString("MM/dd/yyyy 23:59:59", CultureInfo.InvariantCulture));
                }
                else
                {
                    parameters.Add(string.Format("{0}{1}", paramPrefix, paramCounter), Convert.ToString(operValue.Value));
                }
            }
            else
            {
                // Outside a BETWEEN, values of every type, dates included, go through
                // Convert.ToString with the current culture.
                parameters.Add(string.Format("{0}{1}", paramPrefix, paramCounter), Convert.ToString(operValue.Value));
            }
        }
        /// <summary>
        /// Supports only the relative-date Outlook interval functions and two-operand Concat; every
        /// other function type throws.
        /// </summary>
        private void FormatFunctionOperator(StringBuilder query, FunctionOperator functionOper, Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            // Relies on the Outlook interval members forming one contiguous block in the enum,
            // from BeyondThisYear to PriorThisYear, so this range test picks out exactly those
            // cases; only their first operand is written.
            if (functionOper.OperatorType >= FunctionOperatorType.IsOutlookIntervalBeyondThisYear && functionOper.OperatorType <= FunctionOperatorType.IsOutlookIntervalPriorThisYear)
            {
                ConvertToSQL(query, functionOper.Operands[0], parameters, formulas);
            }
            switch (functionOper.OperatorType)
            {
                // The relative period cases write the comparison against the current date,
                // starting with BETWEEN, >= or <, after their operand, the date written above;
                // GETDATE() is evaluated by the server when the query runs.
                case FunctionOperatorType.IsOutlookIntervalBeyondThisYear:
                    query.Append(" >= DATEADD(YEAR, 1, DATEADD(DAY, -DATEPART(DAYOFYEAR, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalLaterThisYear:
                    query.Append(" BETWEEN GetDate() AND DATEADD(SECOND, -1, DATEADD(YEAR, 1, DATEADD(DAY, -DATEPART(DAYOFYEAR, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE())))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalLaterThisMonth:
                    query.Append(" BETWEEN GETDATE() AND DATEADD(SECOND, -1, DATEADD(MONTH, 1, DATEADD(DAY, -DATEPART(DAY, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE())))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalNextWeek:
                    query.Append(" BETWEEN CONVERT(DATETIME, CONVERT(DATE, DATEADD(WEEK, 1, DATEADD(DAY, -DATEPART(WEEKDAY, GETDATE())+1, GETDATE())))) AND DATEADD(WEEK, 1, DATEADD(SECOND, 86399, CONVERT(DATETIME, CONVERT(DATE, DATEADD(WEEK, 1, DATEADD(DAY, -DATEPART(WEEKDAY, GETDATE()), GETDATE()))))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalLaterThisWeek:
                    query.Append(" BETWEEN GETDATE() AND DATEADD(SECOND, -1, CONVERT(DATETIME, CONVERT(DATE, DATEADD(WEEK, 1, DATEADD(DAY, -DATEPART(WEEKDAY, GETDATE())+1, GETDATE())))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalTomorrow:
                    query.Append(" BETWEEN DATEADD(DAY, 1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))) AND DATEADD(SECOND, -1, DATEADD(DAY, 2, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalToday:
                    query.Append(" BETWEEN CONVERT(DATETIME, CONVERT(DATE, GETDATE())) AND DATEADD(SECOND, 86399, CONVERT(DATETIME, CONVERT(DATE, GETDATE())))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalYesterday:
                    query.Append(" BETWEEN DATEADD(DAY, -1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))) AND DATEADD(SECOND, -1, CONVERT(DATETIME, CONVERT(DATE, GETDATE())))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalEarlierThisWeek:
                    query.Append(" BETWEEN DATEADD(DAY, -DATEPART(WEEKDAY, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))) AND GETDATE()");
                    break;
                case FunctionOperatorType.IsOutlookIntervalLastWeek:
                    query.Append(" BETWEEN DATEADD(DAY, -(DATEPART(WEEKDAY, GETDATE())+6), CONVERT(DATETIME, CONVERT(DATE, GETDATE()))) AND DATEADD(SECOND, -1, DATEADD(DAY, -DATEPART(WEEKDAY, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))))");
                    break;
                case FunctionOperatorType.IsOutlookIntervalEarlierThisMonth:
                    query.Append(" BETWEEN CONVERT(DATETIME, CONVERT(DATE, DATEADD(DAY, -DATEPART(DAY, GETDATE())+1, GETDATE()))) AND GETDATE()");
                    break;
                case FunctionOperatorType.IsOutlookIntervalEarlierThisYear:
                    query.Append(" BETWEEN DATEADD(DAY, -DATEPART(DAYOFYEAR, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))) AND GETDATE()");
                    break;
                case FunctionOperatorType.IsOutlookIntervalPriorThisYear:
                    query.Append(" < DATEADD(DAY, -DATEPART(DAYOFYEAR, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE())))");
                    break;
                // Writes the two operands joined by "+", which SQL Server uses for string
                // concatenation; operands beyond the second are ignored.
                case FunctionOperatorType.Concat:
                    ConvertToSQL(query, functionOper.Operands[0], parameters, formulas);
                    query.Append(" + ");
                    ConvertToSQL(query, functionOper.Operands[1], parameters, formulas);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Writes " left IN ( a, b, ...)", converting each list item, so literal items each get
        /// their own placeholder.
        /// </summary>
        private void FormatInOperator(StringBuilder query, InOperator inOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            // With an empty list nothing is written, not even the left operand.
            if (inOper.Operands.Count <= 0)
            {
                return;
            }
            ConvertToSQL(query, inOper.LeftOperand, parameters, formulas);
            query.Append(" IN (");
            for (int i = 0; i < inOper.Operands.Count; ++i)
            {
                if (i > 0)
                {
                    query.Append(", ");
                }
                ConvertToSQL(query, inOper.Operands[i], parameters, formulas);
            }
            query.Append(")");
        }
        /// <summary>
        /// Handles only NOT and IS NULL; bitwise not, unary minus and unary plus throw.
        /// </summary>
        private void FormatUnaryOperator(StringBuilder query, UnaryOperator unaryOper,
          Dictionary<string, string> parameters, Dictionary<string, string> formulas)
        {
            switch (unaryOper.OperatorType)
            {
                case UnaryOperatorType.BitwiseNot:
                    throw new NotImplementedException();
                // Counts an empty string as null: the operand is wrapped as ISNULL(x, '') = '', so
                // both NULL and '' match.
                case UnaryOperatorType.IsNull:
                    query.Append(" ISNULL(");
                    ConvertToSQL(query, unaryOper.Operand, parameters, formulas);
                    query.Append(", '') = ''");
                    break;
                case UnaryOperatorType.Minus:
                    throw new NotImplementedException();
                // Wraps the operand in parentheses so NOT covers the whole inner expression, e.g.
                // " NOT ( ( [A] = @___P1 OR [B] = @___P2))".
                case UnaryOperatorType.Not:
                    query.Append(" NOT (");
                    ConvertToSQL(query, unaryOper.Operand, parameters, formulas);
                    query.Append(")");
                    break;
                case UnaryOperatorType.Plus:
                    throw new NotImplementedException();
            }
        }
    }

}
