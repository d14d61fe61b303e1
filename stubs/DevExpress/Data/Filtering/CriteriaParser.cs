// Stand-in for DevExpress: reads the filter language (CriteriaOperator.Parse) back into a criteria tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Recursive descent over: Or, And, Not, comparisons (= &lt;&gt; &lt; &lt;= &gt; &gt;= Like),
    /// Between(a, b), In (a, b, ...), Is Null, functions, [properties] and literal values.
    /// </summary>
    internal class CriteriaParser
    {
        private readonly string _text;
        private int _pos;

        private CriteriaParser(string text)
        {
            _text = text;
        }

        public static CriteriaOperator Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            var parser = new CriteriaParser(text);
            CriteriaOperator result = parser.ParseOr();
            parser.SkipSpaces();
            if (parser._pos < text.Length)
                throw new FormatException("Unexpected text in criteria at " + parser._pos + ": " + text.Substring(parser._pos));
            return result;
        }

        private CriteriaOperator ParseOr()
        {
            var operands = new List<CriteriaOperator> { ParseAnd() };
            while (Keyword("Or")) operands.Add(ParseAnd());
            return operands.Count == 1 ? operands[0] : new GroupOperator(GroupOperatorType.Or, operands);
        }

        private CriteriaOperator ParseAnd()
        {
            var operands = new List<CriteriaOperator> { ParseNot() };
            while (Keyword("And")) operands.Add(ParseNot());
            return operands.Count == 1 ? operands[0] : new GroupOperator(GroupOperatorType.And, operands);
        }

        private CriteriaOperator ParseNot()
        {
            if (Keyword("Not")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
            return ParseComparison();
        }

        private CriteriaOperator ParseComparison()
        {
            CriteriaOperator left = ParsePrimary();
            if (Keyword("Between"))
            {
                Expect('(');
                CriteriaOperator begin = ParseOr();
                Expect(',');
                CriteriaOperator end = ParseOr();
                Expect(')');
                return new BetweenOperator(left, begin, end);
            }
            if (Keyword("In"))
            {
                Expect('(');
                var values = new List<CriteriaOperator> { ParseOr() };
                while (Accept(',')) values.Add(ParseOr());
                Expect(')');
                return new InOperator(left, values);
            }
            if (Keyword("Is"))
            {
                bool not = Keyword("Not");
                if (!Keyword("Null")) throw new FormatException("Null expected at " + _pos);
                CriteriaOperator isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
                return not ? new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
            }
            SkipSpaces();
            // Only comparisons and Like may follow an operand. Arithmetic such as [A] + 1, which
            // the DevExpress criteria language accepts, is not parsed by this stub, so the
            // leftover text makes Parse throw FormatException.
            foreach (string symbol in new[] { "<>", "<=", ">=", "!=", "==", "=", "<", ">" })
            {
                if (string.CompareOrdinal(_text, _pos, symbol, 0, symbol.Length) == 0)
                {
                    _pos += symbol.Length;
                    BinaryOperatorType type = symbol == "!=" ? BinaryOperatorType.NotEqual : symbol == "==" ? BinaryOperatorType.Equal : BinaryOperator.FromSymbol(symbol).Value;
                    return new BinaryOperator(left, ParsePrimary(), type);
                }
            }
            if (Keyword("Like")) return new BinaryOperator(left, ParsePrimary(), BinaryOperatorType.Like);
            return left;
        }

        private CriteriaOperator ParsePrimary()
        {
            SkipSpaces();
            if (_pos >= _text.Length) throw new FormatException("Criteria ends too early.");
            char c = _text[_pos];
            if (c == '(')
            {
                _pos++;
                CriteriaOperator inner = ParseOr();
                Expect(')');
                return inner;
            }
            if (c == '[') return new OperandProperty(ReadUntil('[', ']'));
            if (c == '\'') return new OperandValue(ReadQuoted());
            if (c == '#') return new OperandValue(DateTime.Parse(ReadUntil('#', '#'), CultureInfo.InvariantCulture));
            if (c == '{') return new OperandValue(Guid.Parse(ReadUntil('{', '}')));
            if (c == '?')
            {
                _pos++;
                string name = ReadWord();
                return string.IsNullOrEmpty(name) ? new OperandValue(null) : new OperandParameter(name);
            }
            if (char.IsDigit(c) || c == '-' || c == '.')
            {
                int start = _pos++;
                while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) _pos++;
                string number = _text.Substring(start, _pos - start);
                if (_pos < _text.Length && char.ToLowerInvariant(_text[_pos]) == 'm') { _pos++; return new OperandValue(decimal.Parse(number, CultureInfo.InvariantCulture)); }
                return number.Contains(".") ? new OperandValue(double.Parse(number, CultureInfo.InvariantCulture)) : new OperandValue(int.Parse(number, CultureInfo.InvariantCulture));
            }
            string word = ReadWord();
            if (word.Equals("True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
            if (word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
            if (word.Length > 0 && Accept('('))
            {
                var arguments = new List<CriteriaOperator>();
                if (!Accept(')'))
                {
                    arguments.Add(ParseOr());
                    while (Accept(',')) arguments.Add(ParseOr());
                    Expect(')');
                }
                return new FunctionOperator((FunctionOperatorType)Enum.Parse(typeof(FunctionOperatorType), word, true), arguments.ToArray());
            }
            if (word.Length > 0) return new OperandProperty(word);
            throw new FormatException("Unexpected '" + c + "' in criteria at " + _pos);
        }

        private string ReadQuoted()
        {
            var sb = new StringBuilder();
            _pos++;
            while (_pos < _text.Length)
            {
                if (_text[_pos] == '\'')
                {
                    if (_pos + 1 < _text.Length && _text[_pos + 1] == '\'') { sb.Append('\''); _pos += 2; continue; }
                    _pos++;
                    return sb.ToString();
                }
                sb.Append(_text[_pos++]);
            }
            throw new FormatException("Unclosed string in criteria.");
        }

        private string ReadUntil(char open, char close)
        {
            _pos++;
            int end = _text.IndexOf(close, _pos);
            if (end < 0) throw new FormatException("Missing '" + close + "' after '" + open + "' in criteria.");
            string inner = _text.Substring(_pos, end - _pos);
            _pos = end + 1;
            return inner;
        }

        private string ReadWord()
        {
            int start = _pos;
            while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_' || _text[_pos] == '.')) _pos++;
            return _text.Substring(start, _pos - start);
        }

        private bool Keyword(string word)
        {
            SkipSpaces();
            if (_pos + word.Length > _text.Length || string.Compare(_text, _pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
                return false;
            if (_pos + word.Length < _text.Length && char.IsLetterOrDigit(_text[_pos + word.Length]))
                return false;
            _pos += word.Length;
            return true;
        }

        private bool Accept(char c)
        {
            SkipSpaces();
            if (_pos < _text.Length && _text[_pos] == c) { _pos++; return true; }
            return false;
        }

        private void Expect(char c)
        {
            if (!Accept(c)) throw new FormatException("'" + c + "' expected in criteria at " + _pos);
        }

        private void SkipSpaces()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
        }
    }
}
