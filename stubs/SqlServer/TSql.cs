// Part of the SQL Server stand-in (stubs/SqlServer): rewrites the T-SQL that the program sends, and
// the DDL of db/schema.sql, into MariaDB's dialect (run with sql_mode MSSQL, so || concatenates).
// It works on tokens, so nothing inside a string literal is touched. The dbo. and [dbo]. prefixes stay:
// the MariaDB database is named dbo, so they name the same objects there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public enum Kind { Word, Str, Quoted, Param, Number, Op }

    public class Tok
    {
        public Kind K;
        public string T;
        public Tok(Kind k, string t) { K = k; T = t; }
        public bool Is(string s) => (K == Kind.Word || K == Kind.Op) && string.Equals(T, s, StringComparison.OrdinalIgnoreCase);
        public override string ToString() => T;
    }

    public static class TSql
    {
        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "SUBSTRING", "LEFT", "RIGHT", "LTRIM", "RTRIM", "UPPER", "LOWER", "REPLACE", "CONCAT", "CHAR", "NCHAR", "STR", "FORMAT", "TRIM" };
        static readonly HashSet<string> StringTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "varchar", "nvarchar", "char", "nchar", "text", "ntext" };

        public static List<Tok> Lex(string sql)
        {
            var toks = new List<Tok>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') { while (i < sql.Length && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 2; continue; }
                if (c == '\'' || (c == 'N' && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    // An N prefix is dropped, so N'x' and 'x' lex to the same Str token; the text
                    // keeps its quotes and doubled quotes.
                    int s = c == 'N' ? i + 1 : i;
                    int j = s + 1;
                    var sb = new StringBuilder("'");
                    while (j < sql.Length)
                    {
                        if (sql[j] == '\'') { if (j + 1 < sql.Length && sql[j + 1] == '\'') { sb.Append("''"); j += 2; continue; } break; }
                        // T-SQL gives a backslash in a literal no special meaning, so it is
                        // doubled here to stay a plain backslash wherever MariaDB reads backslash
                        // escapes.
                        if (sql[j] == '\\') sb.Append('\\');
                        sb.Append(sql[j]); j++;
                    }
                    sb.Append('\'');
                    toks.Add(new Tok(Kind.Str, sb.ToString()));
                    i = j + 1; continue;
                }
                if (c == '[' || c == '"' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    int j = sql.IndexOf(close, i + 1);
                    if (j < 0) j = sql.Length;
                    toks.Add(new Tok(Kind.Quoted, sql.Substring(i + 1, j - i - 1)));
                    i = j + 1; continue;
                }
                if (c == '@')
                {
                    int j = i + 1;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '@')) j++;
                    toks.Add(new Tok(Kind.Param, sql.Substring(i, j - i))); i = j; continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1])))
                {
                    int j = i;
                    if (c == '0' && i + 1 < sql.Length && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                    {
                        j = i + 2;
                        while (j < sql.Length && Uri.IsHexDigit(sql[j])) j++;
                    }
                    else
                    {
                        while (j < sql.Length && (char.IsDigit(sql[j]) || sql[j] == '.')) j++;
                    }
                    toks.Add(new Tok(Kind.Number, sql.Substring(i, j - i))); i = j; continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int j = i;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '$' || sql[j] == '#')) j++;
                    toks.Add(new Tok(Kind.Word, sql.Substring(i, j - i))); i = j; continue;
                }
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||") { toks.Add(new Tok(Kind.Op, two)); i += 2; continue; }
                toks.Add(new Tok(Kind.Op, c.ToString())); i++;
            }
            return toks;
        }

        public static string Emit(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var t in toks)
            {
                bool tight = prev != null && ((t.Is(".") || prev.Is(".")) || (t.Is("(") && prev.K == Kind.Word) || t.Is(",") || t.Is(")") || prev.Is("("));
                if (prev != null && !tight) sb.Append(' ');
                // Bracketed, double-quoted and backticked names all come out backticked, whatever
                // quote they were written with.
                sb.Append(t.K == Kind.Quoted ? "`" + t.T + "`" : t.T);
                prev = t;
            }
            return sb.ToString();
        }

        /// <summary>Splits a batch at the semicolons outside parentheses and BEGIN...END blocks.</summary>
        public static List<List<Tok>> Statements(List<Tok> toks)
        {
            var list = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0, block = 0, cases = 0;
            foreach (var t in toks)
            {
                if (t.Is("(")) depth++;
                else if (t.Is(")")) depth--;
                else if (t.Is("BEGIN")) block++;
                else if (t.Is("CASE")) cases++;
                else if (t.Is("END")) { if (cases > 0) cases--; else if (block > 0) block--; }
                if (t.Is(";") && depth == 0 && block == 0) { if (cur.Count > 0) list.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t);
            }
            if (cur.Count > 0) list.Add(cur);
            return list;
        }

        /// <summary>
        /// Translates a batch. stringParams names the parameters that are bound to text, so that a
        /// '+' next to them is a concatenation.
        /// </summary>
        public static string Translate(string sql, ICollection<string> stringParams = null)
        {
            var toks = Lex(sql);
            toks = Common(toks, stringParams ?? new string[0]);
            var parts = new List<string>();
            foreach (var st in Statements(toks))
            {
                var s = Statement(st, stringParams ?? new string[0]);
                if (s != null && s.Count > 0) parts.Add(Emit(s));
            }
            return string.Join(";\n", parts);
        }

        static List<Tok> Common(List<Tok> toks, ICollection<string> stringParams)
        {
            var o = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                // table hints: (nolock), WITH (NOLOCK)
                if (t.Is("(") && i + 2 < toks.Count && toks[i + 1].Is("nolock") && toks[i + 2].Is(")"))
                {
                    if (o.Count > 0 && o[o.Count - 1].Is("WITH")) o.RemoveAt(o.Count - 1);
                    i += 2; continue;
                }
                if (t.K == Kind.Word && i + 1 < toks.Count && toks[i + 1].Is("("))
                {
                    // GETDATE() becomes NOW(3), the current time to the millisecond.
                    if (t.Is("GETDATE") && i + 2 < toks.Count && toks[i + 2].Is(")")) { o.Add(new Tok(Kind.Word, "NOW")); o.Add(new Tok(Kind.Op, "(")); o.Add(new Tok(Kind.Number, "3")); o.Add(new Tok(Kind.Op, ")")); i += 2; continue; }
                    if (t.Is("ISNULL")) { o.Add(new Tok(Kind.Word, "IFNULL")); continue; }
                    // SQL Server's LEN ignores trailing spaces, but CHAR_LENGTH counts them, so
                    // 'ab  ' gives 2 in SQL Server and 4 here.
                    if (t.Is("LEN")) { o.Add(new Tok(Kind.Word, "CHAR_LENGTH")); continue; }
                    // Unlike SCOPE_IDENTITY, which gives the last identity value of the scope,
                    // MariaDB's LAST_INSERT_ID gives the id of the first row of a multi-row insert
                    // and is not limited to a scope.
                    if (t.Is("SCOPE_IDENTITY")) { o.Add(new Tok(Kind.Word, "LAST_INSERT_ID")); continue; }
                }
                // 'True' / 'False' against a bit
                if (t.K == Kind.Str && (t.T.Equals("'True'", StringComparison.OrdinalIgnoreCase) || t.T.Equals("'False'", StringComparison.OrdinalIgnoreCase)))
                {
                    bool cmp = (o.Count > 0 && IsCompare(o[o.Count - 1])) || (i + 1 < toks.Count && IsCompare(toks[i + 1]));
                    // 'True' or 'False' becomes 1 or 0 only beside =, <> or !=; elsewhere the
                    // string stays as written.
                    if (cmp) { o.Add(new Tok(Kind.Number, t.T.Equals("'True'", StringComparison.OrdinalIgnoreCase) ? "1" : "0")); continue; }
                }
                o.Add(t);
            }
            Concat(o, stringParams);
            return o;
        }

        static bool IsCompare(Tok t) => t.Is("=") || t.Is("<>") || t.Is("!=");

        // ---- string concatenation: '+' beside text becomes '||' ----

        static void Concat(List<Tok> t, ICollection<string> stringParams)
        {
            var concat = new bool[t.Count];
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("+") || i == 0 || i + 1 >= t.Count) continue;
                int ps = OperandStart(t, i - 1);
                int ne = OperandEnd(t, i + 1);
                concat[i] = IsText(t, ps, i - 1, stringParams) || IsText(t, i + 1, ne, stringParams);
            }
            // a chain a + b + 'c' concatenates throughout
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 0; i < t.Count; i++)
                {
                    if (!t[i].Is("+") || concat[i] || i == 0 || i + 1 >= t.Count) continue;
                    int ps = OperandStart(t, i - 1);
                    int ne = OperandEnd(t, i + 1);
                    if ((ps > 0 && t[ps - 1].Is("+") && concat[ps - 1]) || (ne + 1 < t.Count && t[ne + 1].Is("+") && concat[ne + 1]))
                    { concat[i] = true; changed = true; }
                }
            }
            for (int i = 0; i < t.Count; i++) if (concat[i]) t[i] = new Tok(Kind.Op, "||");
        }

        static int OperandStart(List<Tok> t, int end)
        {
            if (t[end].Is(")"))
            {
                int d = 0, j = end;
                for (; j >= 0; j--) { if (t[j].Is(")")) d++; else if (t[j].Is("(")) { d--; if (d == 0) break; } }
                if (j > 0 && t[j - 1].K == Kind.Word) j--;
                return Math.Max(0, j);
            }
            int k = end;
            while (k >= 2 && t[k - 1].Is(".")) k -= 2;
            return k;
        }

        static int OperandEnd(List<Tok> t, int start)
        {
            int j = start;
            if (t[j].K == Kind.Word && j + 1 < t.Count && t[j + 1].Is("(")) j++;
            if (t[j].Is("("))
            {
                int d = 0;
                for (; j < t.Count; j++) { if (t[j].Is("(")) d++; else if (t[j].Is(")")) { d--; if (d == 0) break; } }
                return Math.Min(j, t.Count - 1);
            }
            while (j + 2 < t.Count && t[j + 1].Is(".")) j += 2;
            return j;
        }

        static bool IsText(List<Tok> t, int s, int e, ICollection<string> stringParams)
        {
            if (s == e)
            {
                if (t[s].K == Kind.Str) return true;
                if (t[s].K == Kind.Param) return stringParams.Contains(t[s].T, StringComparer.OrdinalIgnoreCase);
                return false;
            }
            if (t[s].K == Kind.Word && e > s && t[e].Is(")"))
            {
                if (StringFunctions.Contains(t[s].T)) return true;
                if (t[s].Is("CAST"))
                    for (int k = s; k < e; k++) if (t[k].Is("AS") && k + 1 <= e && StringTypes.Contains(t[k + 1].T)) return true;
                if (t[s].Is("CONVERT") && s + 2 <= e && StringTypes.Contains(t[s + 2].T)) return true;
            }
            if (t[s].Is("(") && e > s) return IsText(t, s + 1, e - 1, stringParams);
            return false;
        }

        // ---- statements ----

        static List<Tok> Statement(List<Tok> t, ICollection<string> stringParams)
        {
            if (t.Count == 0) return t;
            if (t[0].Is("GO")) return null;
            // These SET options are dropped rather than translated, so they have no effect here.
            if (t[0].Is("SET") && t.Count > 1 && (t[1].Is("IDENTITY_INSERT") || t[1].Is("NOCOUNT") || t[1].Is("ANSI_NULLS") || t[1].Is("QUOTED_IDENTIFIER"))) return null;
            if (t[0].Is("CREATE") && t.Count > 1 && (t[1].Is("FUNCTION") || t[1].Is("PROCEDURE") || t[1].Is("PROC"))) return Routine(t, stringParams);
            if (t[0].Is("CREATE") && t.Count > 1 && t[1].Is("TABLE")) return Types(t);
            // Only the WHEN NOT MATCHED ... INSERT branch of a MERGE is carried over; any WHEN
            // MATCHED or other branch is left out of the result.
            if (t[0].Is("MERGE")) t = Merge(t);
            if (t[0].Is("UPDATE")) t = UpdateFrom(t);
            return Top(t);
        }

        /// <summary>SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n, also inside a subquery.</summary>
        static List<Tok> Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int k = i + 1;
                if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
                if (k + 1 >= t.Count || !t[k].Is("TOP")) continue;
                Tok n;
                int remove;
                if (t[k + 1].Is("(")) { n = t[k + 2]; remove = 4; } else { n = t[k + 1]; remove = 2; }
                t.RemoveRange(k, remove);
                int depth = 0, j = i + 1;
                for (; j < t.Count; j++)
                {
                    if (t[j].Is("(")) depth++;
                    else if (t[j].Is(")")) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && (t[j].Is("UNION") || t[j].Is(";"))) break;
                }
                t.Insert(j, new Tok(Kind.Word, "LIMIT"));
                t.Insert(j + 1, n);
            }
            return t;
        }

        static int Find(List<Tok> t, string word, int from)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }

        /// <summary>UPDATE a SET ... FROM t a [JOIN ...] WHERE ... becomes UPDATE t a [JOIN ...] SET ... WHERE ...</summary>
        static List<Tok> UpdateFrom(List<Tok> t)
        {
            int set = Find(t, "SET", 1);
            if (set < 0) return t;
            int from = Find(t, "FROM", set);
            if (from < 0) return t;
            int where = Find(t, "WHERE", from);
            int end = where < 0 ? t.Count : where;
            var o = new List<Tok> { t[0] };
            o.AddRange(t.GetRange(from + 1, end - from - 1));
            // In T-SQL the columns set belong to the target, so they are named with it.
            int depth = 0;
            for (int i = set; i < from; i++)
            {
                var w = t[i];
                if (w.Is("(")) depth++;
                else if (w.Is(")")) depth--;
                bool start = depth == 0 && (t[i - 1].Is("SET") || t[i - 1].Is(",")) && i > set;
                if (start && (w.K == Kind.Word || w.K == Kind.Quoted) && i + 1 < from && t[i + 1].Is("="))
                {
                    o.Add(t[1]);
                    o.Add(new Tok(Kind.Op, "."));
                }
                o.Add(w);
            }
            if (where >= 0) o.AddRange(t.GetRange(where, t.Count - where));
            return o;
        }

        /// <summary>
        /// MERGE INTO t AS a USING (src) AS s ON cond WHEN NOT MATCHED THEN INSERT (cols) VALUES (vals)
        /// becomes INSERT INTO t (cols) SELECT vals FROM (src) AS s WHERE NOT EXISTS (SELECT 1 FROM t AS a WHERE cond).
        /// </summary>
        static List<Tok> Merge(List<Tok> t)
        {
            int k = 1;
            if (t[k].Is("INTO")) k++;
            var target = new List<Tok> { t[k++] };
            while (t[k].Is(".")) { target.Add(t[k++]); target.Add(t[k++]); }
            if (t[k].Is("AS")) k++;
            Tok targetAlias = t[k].Is("USING") ? null : t[k++];
            if (!t[k].Is("USING")) return t;
            int srcStart = k + 1, srcEnd = Close(t, srcStart);
            k = srcEnd + 1;
            if (t[k].Is("AS")) k++;
            Tok sourceAlias = t[k++];
            if (!t[k].Is("ON")) return t;
            int when = Find(t, "WHEN", k);
            var cond = t.GetRange(k + 1, when - k - 1);
            int ins = Find(t, "INSERT", when);
            int colsEnd = Close(t, ins + 1);
            var cols = t.GetRange(ins + 1, colsEnd - ins);
            int values = colsEnd + 1;
            int valsEnd = Close(t, values + 1);
            var vals = t.GetRange(values + 2, valsEnd - values - 2);
            var o = new List<Tok> { new Tok(Kind.Word, "INSERT"), new Tok(Kind.Word, "INTO") };
            o.AddRange(target); o.AddRange(cols);
            o.Add(new Tok(Kind.Word, "SELECT")); o.AddRange(vals);
            o.Add(new Tok(Kind.Word, "FROM")); o.AddRange(t.GetRange(srcStart, srcEnd - srcStart + 1));
            o.Add(new Tok(Kind.Word, "AS")); o.Add(sourceAlias);
            o.Add(new Tok(Kind.Word, "WHERE")); o.Add(new Tok(Kind.Word, "NOT")); o.Add(new Tok(Kind.Word, "EXISTS")); o.Add(new Tok(Kind.Op, "("));
            o.Add(new Tok(Kind.Word, "SELECT")); o.Add(new Tok(Kind.Number, "1")); o.Add(new Tok(Kind.Word, "FROM")); o.AddRange(target);
            if (targetAlias != null) { o.Add(new Tok(Kind.Word, "AS")); o.Add(targetAlias); }
            o.Add(new Tok(Kind.Word, "WHERE")); o.AddRange(cond); o.Add(new Tok(Kind.Op, ")"));
            return Top(o);
        }

        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")")) { d--; if (d == 0) return i; } }
            return t.Count - 1;
        }

        // ---- DDL ----

        /// <summary>Column types and IDENTITY of a CREATE TABLE, or of routine parameters.</summary>
        static List<Tok> Types(List<Tok> t)
        {
            var o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var w = t[i];
                bool max = i + 3 < t.Count && t[i + 1].Is("(") && t[i + 2].Is("max") && t[i + 3].Is(")");
                // SQL Server's bit stores any nonzero value as 1, while TINYINT(1) keeps the
                // value, so 5 is read back as 5 here.
                if (w.Is("bit")) { o.Add(new Tok(Kind.Word, "TINYINT(1)")); continue; }
                if (w.Is("tinyint")) { o.Add(new Tok(Kind.Word, "TINYINT UNSIGNED")); continue; }
                if (w.Is("datetime") || w.Is("datetime2") || w.Is("smalldatetime"))
                {
                    // Any precision argument is dropped, so datetime2, which SQL Server keeps to
                    // 100 ns, is held only to milliseconds, and smalldatetime, which SQL Server
                    // rounds to the minute, keeps seconds and milliseconds.
                    o.Add(new Tok(Kind.Word, "DATETIME(3)"));
                    if (i + 1 < t.Count && t[i + 1].Is("(")) i = Close(t, i + 1);
                    continue;
                }
                if ((w.Is("nvarchar") || w.Is("varchar")) && max) { o.Add(new Tok(Kind.Word, "LONGTEXT")); i += 3; continue; }
                if (w.Is("varbinary") && max) { o.Add(new Tok(Kind.Word, "LONGBLOB")); i += 3; continue; }
                if (w.Is("image")) { o.Add(new Tok(Kind.Word, "LONGBLOB")); continue; }
                // Unlike nvarchar, VARCHAR takes the table's character set rather than a fixed
                // Unicode one.
                if (w.Is("nvarchar")) { o.Add(new Tok(Kind.Word, "VARCHAR")); continue; }
                if (w.Is("nchar")) { o.Add(new Tok(Kind.Word, "CHAR")); continue; }
                if (w.Is("CLUSTERED") || w.Is("NONCLUSTERED")) continue;
                if (w.Is("IDENTITY"))
                {
                    if (i + 1 < t.Count && t[i + 1].Is("(")) i = Close(t, i + 1);
                    // A seed and increment given to IDENTITY are discarded, so numbering follows
                    // MariaDB's AUTO_INCREMENT settings instead.
                    o.Add(new Tok(Kind.Word, "AUTO_INCREMENT"));
                    continue;
                }
                o.Add(w);
            }
            return o;
        }

        /// <summary>
        /// CREATE FUNCTION name (@a int) RETURNS int AS BEGIN ... END, or CREATE PROCEDURE name @a int AS
        /// BEGIN ... END, in MariaDB's form: parameters and variables lose the '@' and get a p_ prefix,
        /// so that they cannot shadow a column.
        /// </summary>
        static List<Tok> Routine(List<Tok> t, ICollection<string> stringParams)
        {
            bool function = t[1].Is("FUNCTION");
            // Parameters and variables turn into p_ names throughout the routine, including uses
            // in the body; @@ system variables are kept.
            var r = t.Select(x => x.K == Kind.Param && !x.T.StartsWith("@@") ? new Tok(Kind.Word, "p_" + x.T.Substring(1)) : x).ToList();
            int nameEnd = 2;
            while (nameEnd + 2 < r.Count && r[nameEnd + 1].Is(".")) nameEnd += 2;
            int asIdx = -1;
            int depth = 0;
            for (int i = nameEnd + 1; i < r.Count; i++)
            {
                if (r[i].Is("(")) depth++;
                else if (r[i].Is(")")) depth--;
                else if (depth == 0 && r[i].Is("AS") && (i + 1 < r.Count) && (r[i + 1].Is("BEGIN") || !function)) { asIdx = i; break; }
            }
            var head = new List<Tok> { new Tok(Kind.Word, "CREATE"), new Tok(Kind.Word, function ? "FUNCTION" : "PROCEDURE") };
            head.AddRange(r.GetRange(2, nameEnd - 1));
            var rest = r.GetRange(nameEnd + 1, asIdx - nameEnd - 1);
            if (function)
            {
                head.AddRange(Types(rest));
            }
            else
            {
                if (rest.Count > 0 && rest[0].Is("(")) rest = rest.GetRange(1, rest.Count - 2);
                head.Add(new Tok(Kind.Op, "("));
                var ps = Types(rest);
                bool start = true;
                foreach (var p in ps)
                {
                    // Each procedure parameter is declared IN, so a value assigned inside the
                    // procedure is not passed back to the caller as a T-SQL OUTPUT parameter would
                    // be.
                    if (start) { head.Add(new Tok(Kind.Word, "IN")); start = false; }
                    head.Add(p);
                    if (p.Is(",")) start = true;
                }
                head.Add(new Tok(Kind.Op, ")"));
            }
            var body = r.GetRange(asIdx + 1, r.Count - asIdx - 1);
            if (body.Count > 0 && body[0].Is("BEGIN") && body[body.Count - 1].Is("END")) body = body.GetRange(1, body.Count - 2);
            head.Add(new Tok(Kind.Word, "BEGIN"));
            foreach (var st in Statements(body))
            {
                var s = st[0].Is("DECLARE") ? Types(st) : Statement(st, stringParams);
                if (s == null || s.Count == 0) continue;
                head.AddRange(s);
                head.Add(new Tok(Kind.Op, ";"));
            }
            head.Add(new Tok(Kind.Word, "END"));
            return head;
        }
    }
}
