// Stands in for ActiveReports (DataDynamics.ActiveReports, commercial, not served): the "= ..." expressions
// that the project's controls give as DataField (fields, literals, + - * /, comparisons, ?:, and the string
// methods ToString(format), ToUpper(), ToLower(), Trim(), Replace(a, b)).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DataDynamics.ActiveReports
{
    internal class Expression
    {
        private readonly List<string> _t;
        private int _p;
        private readonly Func<string, object> _field;

        private Expression(string text, Func<string, object> field) { _t = Tokens(text); _field = field; }

        public static object Evaluate(string text, Func<string, object> field)
        {
            var e = new Expression(text.Trim().TrimEnd(';'), field);
            var v = e.Conditional();
            if (e._p != e._t.Count) throw new FormatException("expression: " + text);
            return v;
        }

        private static List<string> Tokens(string s)
        {
            var t = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '"')
                {
                    var sb = new StringBuilder("\"");
                    i++;
                    while (i < s.Length && s[i] != '"')
                    {
                        if (s[i] == '\\' && i + 1 < s.Length) { i++; sb.Append(s[i] == 'n' ? '\n' : s[i]); i++; continue; }
                        sb.Append(s[i++]);
                    }
                    i++;
                    t.Add(sb.ToString());
                    continue;
                }
                if (char.IsDigit(c))
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    t.Add(s.Substring(st, i - st));
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int st = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    t.Add(s.Substring(st, i - st));
                    continue;
                }
                if (i + 1 < s.Length)
                {
                    var two = s.Substring(i, 2);
                    if (two == "==" || two == "!=" || two == "<=" || two == ">=" || two == "&&" || two == "||") { t.Add(two); i += 2; continue; }
                }
                t.Add(c.ToString());
                i++;
            }
            return t;
        }

        private string Peek { get { return _p < _t.Count ? _t[_p] : null; } }
        private void Expect(string s) { if (Peek != s) throw new FormatException("expected " + s); _p++; }

        private object Conditional()
        {
            var c = Or();
            if (Peek != "?") return c;
            _p++;
            var a = Conditional();
            Expect(":");
            var b = Conditional();
            return Truth(c) ? a : b;
        }

        private object Or()
        {
            var l = And();
            while (Peek == "||") { _p++; var r = And(); l = Truth(l) || Truth(r); }
            return l;
        }

        private object And()
        {
            var l = Compare();
            while (Peek == "&&") { _p++; var r = Compare(); l = Truth(l) && Truth(r); }
            return l;
        }

        private object Compare()
        {
            var l = Additive();
            var op = Peek;
            if (op == "=" || op == "==" || op == "!=" || op == "<" || op == ">" || op == "<=" || op == ">=")
            {
                _p++;
                var r = Additive();
                int c = CompareValues(l, r);
                switch (op)
                {
                    case "!=": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    case ">=": return c >= 0;
                    default: return c == 0;
                }
            }
            return l;
        }

        private object Additive()
        {
            var l = Term();
            while (Peek == "+" || Peek == "-")
            {
                var op = _t[_p++];
                var r = Term();
                if (op == "+" && (l is string || r is string || !IsNumber(l) || !IsNumber(r))) l = Text(l) + Text(r);
                else l = op == "+" ? Num(l) + Num(r) : Num(l) - Num(r);
            }
            return l;
        }

        private object Term()
        {
            var l = Unary();
            while (Peek == "*" || Peek == "/")
            {
                var op = _t[_p++];
                var r = Unary();
                l = op == "*" ? Num(l) * Num(r) : (Num(r) == 0 ? 0m : Num(l) / Num(r));
            }
            return l;
        }

        private object Unary()
        {
            if (Peek == "!") { _p++; return !Truth(Unary()); }
            if (Peek == "-") { _p++; return -Num(Unary()); }
            return Postfix(Primary());
        }

        private object Primary()
        {
            var tok = Peek;
            if (tok == null) throw new FormatException("end of expression");
            _p++;
            if (tok == "(") { var v = Conditional(); Expect(")"); return v; }
            if (tok.StartsWith("\"")) return tok.Substring(1);
            if (char.IsDigit(tok[0])) return decimal.Parse(tok, CultureInfo.InvariantCulture);
            if (tok == "true") return true;
            if (tok == "false") return false;
            if (tok == "null") return null;
            // A field, maybe with a dotted path; a path step followed by '(' is a method.
            string name = tok;
            while (Peek == "." && _p + 2 <= _t.Count && (_p + 2 >= _t.Count || _t[_p + 2] != "(")) { name += "." + _t[_p + 1]; _p += 2; }
            return _field(name);
        }

        private object Postfix(object v)
        {
            while (Peek == ".")
            {
                var method = _t[_p + 1];
                _p += 2;
                var args = new List<object>();
                if (Peek == "(")
                {
                    _p++;
                    while (Peek != ")") { args.Add(Conditional()); if (Peek == ",") _p++; }
                    _p++;
                }
                v = Call(v, method, args);
            }
            return v;
        }

        private static object Call(object v, string method, List<object> args)
        {
            switch (method)
            {
                case "ToString":
                    if (args.Count > 0 && v is IFormattable) return ((IFormattable)v).ToString(Text(args[0]), null);
                    return Text(v);
                case "ToUpper": return Text(v).ToUpper();
                case "ToLower": return Text(v).ToLower();
                case "Trim": return Text(v).Trim();
                case "TrimStart": return Text(v).TrimStart();
                case "TrimEnd": return Text(v).TrimEnd();
                case "Replace": return Text(v).Replace(Text(args[0]), Text(args[1]));
                case "Length": return Text(v).Length;
                default: throw new FormatException("method " + method);
            }
        }

        private static bool IsNumber(object v) { return v is decimal || v is int || v is long || v is double || v is float || v is short || v is byte; }
        private static string Text(object v) { return v == null ? "" : Convert.ToString(v); }
        private static decimal Num(object v)
        {
            if (v == null) return 0m;
            if (v is string) { decimal d; return decimal.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0m; }
            return Convert.ToDecimal(v);
        }

        private static bool Truth(object v)
        {
            if (v is bool) return (bool)v;
            if (v == null) return false;
            if (v is string) return string.Equals((string)v, "true", StringComparison.OrdinalIgnoreCase);
            return Num(v) != 0;
        }

        private static int CompareValues(object l, object r)
        {
            if (IsNumber(l) && IsNumber(r)) return Num(l).CompareTo(Num(r));
            if (l is bool || r is bool) return Truth(l) == Truth(r) ? 0 : 1;
            if (IsNumber(l) || IsNumber(r))
            {
                decimal a, b;
                if (decimal.TryParse(Text(l), NumberStyles.Any, CultureInfo.CurrentCulture, out a) && decimal.TryParse(Text(r), NumberStyles.Any, CultureInfo.CurrentCulture, out b)) return a.CompareTo(b);
            }
            return string.Compare(Text(l), Text(r), StringComparison.OrdinalIgnoreCase);
        }
    }
}
