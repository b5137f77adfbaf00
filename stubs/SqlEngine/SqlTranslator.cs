// STAND-IN part of the SQL engine stand-in (see SqlEngineProvider.cs): turns the T-SQL (SQL Server) and
// Access SQL forms this program sends into SQLite's. Forms it does not know go to SQLite unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlEngine
{
    internal sealed class SqlTranslator
    {
        private enum Kind { Space, Str, Word, Num, Op }

        private sealed class Tok
        {
            public Kind Kind;
            public string Text;
            public bool IsText; // a rewritten expression known to give text
            public Tok(Kind kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) { return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
            public override string ToString() { return Text; }
        }

        private sealed class Node
        {
            public string Sql;
            public string Condition;
            public List<Node> Then, Else;
        }

        private static readonly HashSet<string> TableContext = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "from", "join", "into", "update", "table", "view", "exists" };
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "as", "when", "then", "else", "end", "case", "on", "like", "in", "is",
            "between", "set", "values", "by", "having", "group", "order", "union", "join", "inner", "left", "right", "full", "cross",
            "outer", "natural", "using", "distinct", "top", "exists", "return", "print", "if", "begin", "into", "limit", "asc", "desc",
            "except", "intersect", "with", "all", "null", "escape", "collate"
        };
        private static readonly HashSet<string> StatementStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "insert", "update", "delete", "drop", "create", "alter", "declare", "set", "while", "if", "begin", "exec",
            "execute", "print", "return", "break", "continue", "truncate", "merge"
        };
        private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "upper", "lower", "ltrim", "rtrim", "trim", "substr", "substring", "replace", "left", "right", "strftime", "date", "datetime" };
        /// <summary>
        /// LEN becomes LENGTH, which counts trailing spaces. SQL Server's LEN leaves them out, so
        /// LEN('ab  ') is 2 there and 4 here.
        /// </summary>
        private static readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            { { "isnull", "IFNULL" }, { "len", "LENGTH" }, { "substring", "SUBSTR" } };
        private static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            { "101", "%m/%d/%Y" }, { "103", "%d/%m/%Y" }, { "105", "%d-%m-%Y" }, { "112", "%Y%m%d" }, { "23", "%Y-%m-%d" },
            { "108", "%H:%M:%S" }, { "120", "%Y-%m-%d %H:%M:%S" }, { "121", "%Y-%m-%d %H:%M:%f" }, { "126", "%Y-%m-%dT%H:%M:%f" }
        };

        private readonly Func<string, bool> hasTable;

        public SqlTranslator(Func<string, bool> hasTable)
        {
            this.hasTable = hasTable;
        }

        /// <summary>
        /// Adds to output the SQLite statements the batch comes to. A batch with IF statements is run as a
        /// T-SQL batch: each condition is decided by isTrue when it is reached, and only its branch is added.
        /// Returns whether any condition was decided.
        /// </summary>
        public bool Run(string sql, List<string> output, Func<string, bool> isTrue)
        {
            List<Tok> toks = Tokenize(sql);
            RenameSchemaObjects(toks);
            Rewrite(toks);
            bool hasIf = toks.Where((t, i) => t.Is("if") && !IsAny(Prev(toks, i), "table", "index", "view", "trigger")).Any();
            if (!hasIf)
            {
                output.Add(Join(toks, 0, toks.Count));
                return false;
            }
            int pos = 0;
            Execute(ParseBlock(toks, ref pos, false), output, isTrue);
            return true;
        }

        /// <summary>Whether the statement returns rows (and so must stay in the final command).</summary>
        public static bool IsQuery(string statement)
        {
            string first = statement.TrimStart().Split(new[] { ' ', '\t', '\r', '\n', '(' }, 2)[0];
            return new[] { "select", "with", "values", "pragma" }.Contains(first.ToLowerInvariant());
        }

        // ---------------------------------------------------------------- tokens

        private static List<Tok> Tokenize(string s)
        {
            List<Tok> toks = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                char next = i + 1 < n ? s[i + 1] : '\0';
                int j = i + 1;
                Kind kind;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    kind = Kind.Space;
                }
                else if (c == '-' && next == '-')
                {
                    while (j < n && s[j] != '\n') j++;
                    kind = Kind.Space;
                }
                else if (c == '/' && next == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    j = end < 0 ? n : end + 2;
                    kind = Kind.Space;
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && next == '\''))
                {
                    if (c != '\'') i++; // N'..' is just text here
                    j = i + 1;
                    while (j < n && !(s[j] == '\'' && (j + 1 >= n || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, n);
                    kind = Kind.Str;
                }
                else if (c == '[' || c == '"')
                {
                    int end = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    j = end < 0 ? n : end + 1;
                    kind = Kind.Word;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                    kind = Kind.Word;
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next)))
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++;
                    kind = Kind.Num;
                }
                else
                {
                    if (new[] { "<=", ">=", "<>", "!=", "||", "==" }.Contains(s.Substring(i, Math.Min(2, n - i)))) j = i + 2;
                    kind = Kind.Op;
                }
                toks.Add(new Tok(kind, s.Substring(i, j - i)));
                i = j;
            }
            return toks;
        }

        private static string Join(List<Tok> toks, int start, int end)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < end; i++) sb.Append(toks[i].Text);
            return sb.ToString().Trim();
        }

        private static int Next(List<Tok> toks, int i)
        {
            do i++; while (i < toks.Count && toks[i].Kind == Kind.Space);
            return i;
        }

        private static int PrevIndex(List<Tok> toks, int i)
        {
            do i--; while (i >= 0 && toks[i].Kind == Kind.Space);
            return i;
        }

        private static Tok At(List<Tok> toks, int i) { return i >= 0 && i < toks.Count ? toks[i] : new Tok(Kind.Space, ""); }
        private static Tok Prev(List<Tok> toks, int i) { return At(toks, PrevIndex(toks, i)); }
        private static bool IsAny(Tok tok, params string[] words) { return words.Any(tok.Is); }
        private static bool IsOp(Tok tok, string op) { return tok.Kind == Kind.Op && tok.Text == op; }

        /// <summary>The index of the parenthesis that closes the one at open.</summary>
        private static int Match(List<Tok> toks, int open)
        {
            int depth = 0;
            for (int i = open; i < toks.Count; i++)
            {
                if (IsOp(toks[i], "(")) depth++;
                else if (IsOp(toks[i], ")") && --depth == 0) return i;
            }
            return toks.Count;
        }

        private static string Unquote(string name)
        {
            return name.Length > 1 && (name[0] == '[' || name[0] == '"') ? name.Substring(1, name.Length - 2) : name;
        }

        // ---------------------------------------------------------------- schema-qualified names

        /// <summary>
        /// schema.table (any letter case, brackets or not) is the table schema_table; dbo.table is table.
        /// A name counts as schema.table where a table name stands (after FROM, JOIN, INTO, ...) or when
        /// such a table exists; in a FROM clause it keeps its bare name as alias, as SQL Server allows.
        /// </summary>
        private void RenameSchemaObjects(List<Tok> toks)
        {
            for (int i = 0; i + 2 < toks.Count; i++)
            {
                if (toks[i].Kind != Kind.Word || !IsOp(toks[i + 1], ".") || toks[i + 2].Kind != Kind.Word || IsOp(At(toks, i - 1), ".")) continue;
                int parts = IsOp(At(toks, i + 3), ".") && At(toks, i + 4).Kind == Kind.Word ? 3 : 2;
                if (IsOp(At(toks, i + 5), ".")) continue;
                Tok before = Prev(toks, i);
                bool tableContext = TableContext.Contains(before.Text);
                string a = Unquote(toks[i].Text), b = Unquote(toks[i + 2].Text), c = parts == 3 ? Unquote(toks[i + 4].Text) : null;
                string replacement;
                if (parts == 3 && TableContext.Contains(before.Text)) replacement = Name(b, c); // database.schema.table
                else if (a.Equals("dbo", StringComparison.OrdinalIgnoreCase)) replacement = parts == 3 ? Quote(b) + "." + Quote(c) : Quote(b);
                else if (parts == 3) replacement = hasTable(a + "_" + b) ? Quote(b) + "." + Quote(c) : null;
                else replacement = tableContext || hasTable(a + "_" + b) ? Name(a, b) : null;
                if (replacement == null) continue;
                toks[i].Text = replacement;
                toks.RemoveRange(i + 1, parts == 3 ? 4 : 2);
                int open = Next(toks, i);
                if (parts == 2 && (before.Is("from") || before.Is("join")) && IsOp(At(toks, open), "("))
                {
                    TableFunction(toks, i, open, b);
                    continue;
                }
                if (parts == 2 && (before.Is("from") || before.Is("join") || IsOp(before, ",")) && !Prev(toks, PrevIndex(toks, i)).Is("delete") && !IsOp(Prev(toks, PrevIndex(toks, i)), "*"))
                {
                    Tok after = At(toks, Next(toks, i));
                    bool hasAlias = after.Is("as") || (after.Kind == Kind.Word && !Keywords.Contains(after.Text)) || IsOp(after, "(");
                    if (!hasAlias) toks.Insert(i + 1, new Tok(Kind.Word, " AS " + Quote(b)));
                }
            }
        }

        /// <summary>
        /// SQLite has no table-valued functions of its own: schema.fName(x, y) reads the table or view
        /// schema_fName, whose columns Arg1, Arg2, ... hold the arguments each row answers.
        /// </summary>
        private static void TableFunction(List<Tok> toks, int name, int open, string alias)
        {
            int close = Match(toks, open), arg = 1, depth = 0;
            bool empty = Next(toks, open) == close;
            toks[name].Text = "(SELECT * FROM " + toks[name].Text + (empty ? "" : " WHERE");
            for (int i = open; i < close && i < toks.Count; i++)
            {
                if (i > open && IsOp(toks[i], "(")) depth++;
                else if (IsOp(toks[i], ")")) depth--;
                else if (depth == 0 && IsOp(toks[i], ",")) toks[i] = new Tok(Kind.Op, ") AND Arg" + ++arg + " = (");
            }
            toks[open] = new Tok(Kind.Op, empty ? "" : " Arg1 = (");
            if (close >= toks.Count) return;
            Tok after = At(toks, Next(toks, close));
            bool hasAlias = after.Is("as") || (after.Kind == Kind.Word && !Keywords.Contains(after.Text));
            toks[close] = new Tok(Kind.Op, (empty ? ")" : "))") + (hasAlias ? "" : " AS " + Quote(alias)));
        }

        private static string Name(string schema, string table)
        {
            return schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) ? Quote(table) : Quote(schema + "_" + table);
        }

        private static string Quote(string name)
        {
            return name.All(ch => char.IsLetterOrDigit(ch) || ch == '_') ? name : "[" + name + "]";
        }

        // ---------------------------------------------------------------- expressions

        private void Rewrite(List<Tok> toks)
        {
            for (int i = toks.Count - 1; i >= 0; i--)
            {
                Tok t = toks[i];
                if (t.Kind != Kind.Word) continue;
                int open = Next(toks, i);
                bool call = IsOp(At(toks, open), "(");
                if (t.Is("delete") && IsOp(At(toks, open), "*") && At(toks, Next(toks, open)).Is("from"))
                {
                    toks[open].Text = "";
                }
                else if (call && Functions.ContainsKey(t.Text))
                {
                    t.Text = Functions[t.Text];
                }
                else if (call && (t.Is("getdate") || t.Is("getutcdate") || t.Is("scope_identity")) && IsOp(At(toks, Next(toks, open)), ")"))
                {
                    // last_insert_rowid() gives 0 when the connection has inserted no row, whereas
                    // SCOPE_IDENTITY() and @@IDENTITY give NULL in that case.
                    Collapse(toks, i, Next(toks, open), t.Is("getdate") ? "datetime('now', 'localtime')" : t.Is("getutcdate") ? "datetime('now')" : "last_insert_rowid()", false);
                }
                else if (call && (t.Text.EndsWith("char", StringComparison.OrdinalIgnoreCase) || t.Is("varbinary")) && At(toks, Next(toks, open)).Is("max"))
                {
                    Collapse(toks, i, Match(toks, open), t.Text, false);
                }
                else if (t.Is("@@identity"))
                {
                    t.Text = "last_insert_rowid()";
                }
                else if (t.Is("with") && IsOp(At(toks, open), "(") && At(toks, Next(toks, open)).Is("nolock"))
                {
                    Collapse(toks, i, Match(toks, open), "", false);
                }
                else if (call && (t.Is("cstr") || t.Is("convert")))
                {
                    int close = Match(toks, open);
                    List<List<Tok>> args = Arguments(toks, open, close);
                    string text;
                    bool isText;
                    if (t.Is("cstr") && args.Count == 1)
                    {
                        text = "CAST(" + Join(args[0], 0, args[0].Count) + " AS TEXT)";
                        isText = true;
                    }
                    else if (t.Is("convert") && args.Count >= 2)
                    {
                        text = Convert(args, out isText);
                    }
                    else continue;
                    Collapse(toks, i, close, text, isText);
                }
                else if (call && t.Is("cast"))
                {
                    int close = Match(toks, open);
                    int @as = PrevIndex(toks, close);
                    while (@as > open && !At(toks, @as).Is("as")) @as--;
                    if (@as <= open) continue;
                    string type = Join(toks, @as + 1, close);
                    List<Tok> expr = toks.GetRange(open + 1, @as - open - 1);
                    Rewrite(expr);
                    string text = CastTo(Join(expr, 0, expr.Count), type, null, out bool isText);
                    Collapse(toks, i, close, text, isText);
                }
            }
            RewriteTop(toks);
            RewritePlus(toks);
        }

        private static void Collapse(List<Tok> toks, int start, int end, string text, bool isText)
        {
            toks.RemoveRange(start + 1, Math.Min(end, toks.Count - 1) - start);
            toks[start] = new Tok(Kind.Word, text) { IsText = isText };
        }

        private List<List<Tok>> Arguments(List<Tok> toks, int open, int close)
        {
            List<List<Tok>> args = new List<List<Tok>>();
            int depth = 0, start = open + 1;
            for (int i = open + 1; i <= close && i < toks.Count; i++)
            {
                if (IsOp(toks[i], "(")) depth++;
                else if (IsOp(toks[i], ")") && depth > 0) depth--;
                else if (depth == 0 && (i == close || IsOp(toks[i], ",")))
                {
                    List<Tok> arg = toks.GetRange(start, i - start);
                    Rewrite(arg);
                    args.Add(arg);
                    start = i + 1;
                }
            }
            return args;
        }

        /// <summary>CONVERT(type, expression [, style]).</summary>
        private static string Convert(List<List<Tok>> args, out bool isText)
        {
            string style = args.Count > 2 ? Join(args[2], 0, args[2].Count) : null;
            return CastTo(Join(args[1], 0, args[1].Count), Join(args[0], 0, args[0].Count), style, out isText);
        }

        private static string CastTo(string expr, string type, string style, out bool isText)
        {
            string name = Unquote(type.Split('(')[0].Trim()).ToLowerInvariant();
            isText = name.Contains("char") || name == "text" || name == "ntext";
            // SQLite's date() and datetime() give NULL for text they cannot read, whereas SQL
            // Server's CAST or CONVERT to a date type raises a conversion error.
            if (name == "date") return "date(" + expr + ")";
            if (name.Contains("datetime")) return "datetime(" + expr + ")";
            // Only the styles listed in DateStyles are honoured. Any other style with a char type
            // falls through to a plain CAST AS TEXT, whereas SQL Server formats the value by that
            // style.
            if (isText && style != null && DateStyles.ContainsKey(style)) return "strftime('" + DateStyles[style] + "', " + expr + ")";
            // The length in a char type is dropped, so CAST('abcdef' AS varchar(3)) stays 'abcdef'
            // here, whereas SQL Server cuts it to 'abc'. CONVERT(varchar, x) is not cut to 30
            // characters here either, as SQL Server does when no length is given.
            if (isText) return "CAST(" + expr + " AS TEXT)";
            // The CASE gives 1 for any value not listed, 'abc' included, whereas SQL Server's
            // conversion to bit rejects a string that is neither a number nor TRUE or FALSE.
            if (name == "bit") return "(CASE WHEN " + expr + " IS NULL THEN NULL WHEN " + expr + " IN (0, '0', 'false', 'False', 'FALSE') THEN 0 ELSE 1 END)";
            return "CAST(" + expr + " AS " + type + ")";
        }

        /// <summary>SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n.</summary>
        private static void RewriteTop(List<Tok> toks)
        {
            for (int s = 0; s < toks.Count; s++)
            {
                if (!toks[s].Is("select")) continue;
                int top = Next(toks, s);
                if (At(toks, top).Is("distinct") || At(toks, top).Is("all")) top = Next(toks, top);
                if (!At(toks, top).Is("top")) continue;
                int count = Next(toks, top), last = count;
                if (IsOp(At(toks, count), "("))
                {
                    last = Match(toks, count);
                    count = Next(toks, count);
                }
                // A TOP with a variable, such as TOP (@n), is left as it stands and SQLite rejects
                // it, whereas SQL Server accepts it.
                if (At(toks, count).Kind != Kind.Num) continue;
                string n = toks[count].Text;
                toks.RemoveRange(top, last - top + 1);
                int end = EndOfStatement(toks, s);
                toks.Insert(end, new Tok(Kind.Word, " LIMIT " + n + " "));
            }
        }

        /// <summary>Where the statement or subquery starting at start ends (a closing parenthesis, ';', or the next statement).</summary>
        private static int EndOfStatement(List<Tok> toks, int start)
        {
            int depth = 0, cases = 0;
            for (int i = start + 1; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (IsOp(t, "(")) depth++;
                else if (IsOp(t, ")") && depth-- == 0) return i;
                else if (depth > 0) continue;
                else if (IsOp(t, ";")) return i;
                else if (t.Is("case")) cases++;
                else if (t.Is("end") && cases > 0) cases--;
                else if ((t.Is("end") || t.Is("else")) && cases == 0) return i;
                else if (StatementStart.Contains(t.Text) && t.Kind == Kind.Word
                    && !(t.Is("select") && IsAny(Prev(toks, i), "union", "all", "except", "intersect"))
                    && !(t.Is("if") && IsAny(Prev(toks, i), "table", "index", "view", "trigger"))) return i;
            }
            return toks.Count;
        }

        /// <summary>+ between operands of which one is text (a literal, cStr, CONVERT to a char type) joins text: ||.</summary>
        private static void RewritePlus(List<Tok> toks)
        {
            // A + becomes || only when one operand is shown to be text, such as a literal, cStr or
            // CONVERT. Two text columns joined with + are added as numbers here, whereas SQL
            // Server joins them as text.
            List<int> chain = new List<int>();
            bool chainIsText = false;
            int chainRightStart = -1;
            for (int p = 0; p <= toks.Count; p++)
            {
                if (p < toks.Count && !IsOp(toks[p], "+")) continue;
                int leftStart = p < toks.Count ? OperandStart(toks, p) : -2;
                if (chain.Count > 0 && leftStart != chainRightStart)
                {
                    if (chainIsText) foreach (int q in chain) toks[q].Text = "||";
                    chain.Clear();
                    chainIsText = false;
                }
                if (p == toks.Count) break;
                if (chain.Count == 0) chainIsText = IsTextOperand(toks, leftStart, p);
                int rightEnd = OperandEnd(toks, p);
                chainRightStart = Next(toks, p);
                chainIsText |= IsTextOperand(toks, chainRightStart, rightEnd + 1);
                chain.Add(p);
            }
        }

        private static bool IsBoundary(Tok t)
        {
            return (t.Kind == Kind.Op && t.Text != "." && t.Text != "(" && t.Text != ")") || (t.Kind == Kind.Word && Keywords.Contains(t.Text));
        }

        private static int OperandStart(List<Tok> toks, int p)
        {
            int start = p;
            for (int i = p - 1; i >= 0; i--)
            {
                Tok t = toks[i];
                if (t.Kind == Kind.Space) continue;
                if (IsOp(t, ")"))
                {
                    int depth = 0;
                    for (; i >= 0; i--)
                    {
                        if (IsOp(toks[i], ")")) depth++;
                        else if (IsOp(toks[i], "(") && --depth == 0) break;
                    }
                    start = Math.Max(i, 0);
                    continue;
                }
                if (IsOp(t, "(") || IsBoundary(t)) break;
                start = i;
            }
            return start;
        }

        private static int OperandEnd(List<Tok> toks, int p)
        {
            int end = p;
            for (int i = p + 1; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.Kind == Kind.Space) continue;
                if (IsOp(t, "("))
                {
                    i = Math.Min(Match(toks, i), toks.Count - 1);
                    end = i;
                    continue;
                }
                if (IsOp(t, ")") || IsBoundary(t)) break;
                end = i;
            }
            return end;
        }

        private static bool IsTextOperand(List<Tok> toks, int start, int end)
        {
            List<Tok> operand = toks.Skip(start).Take(end - start).Where(t => t.Kind != Kind.Space).ToList();
            if (operand.Count == 0) return false;
            if (operand.Count == 1) return operand[0].Kind == Kind.Str || operand[0].IsText;
            if (IsOp(operand[0], "(") && IsOp(operand[operand.Count - 1], ")"))
                return operand.Count == 3 && (operand[1].Kind == Kind.Str || operand[1].IsText);
            return operand[0].Kind == Kind.Word && TextFunctions.Contains(operand[0].Text) && IsOp(operand[1], "(");
        }

        // ---------------------------------------------------------------- IF ... BEGIN ... END batches

        private List<Node> ParseBlock(List<Tok> toks, ref int pos, bool inBlock)
        {
            List<Node> nodes = new List<Node>();
            while (true)
            {
                while (pos < toks.Count && (toks[pos].Kind == Kind.Space || IsOp(toks[pos], ";"))) pos++;
                if (pos >= toks.Count) break;
                if (inBlock && toks[pos].Is("end"))
                {
                    pos++;
                    break;
                }
                if (toks[pos].Is("else") || toks[pos].Is("end"))
                {
                    throw new FormatException("Incorrect syntax near '" + toks[pos].Text + "'.");
                }
                nodes.AddRange(ParseOne(toks, ref pos));
            }
            return nodes;
        }

        private List<Node> ParseOne(List<Tok> toks, ref int pos)
        {
            while (pos < toks.Count && (toks[pos].Kind == Kind.Space || IsOp(toks[pos], ";"))) pos++;
            if (pos >= toks.Count) return new List<Node>();
            Tok first = toks[pos];
            if (first.Is("begin") && !IsAny(At(toks, Next(toks, pos)), "tran", "transaction"))
            {
                pos++;
                return ParseBlock(toks, ref pos, true);
            }
            if (first.Is("if"))
            {
                int start = ++pos, depth = 0;
                for (; pos < toks.Count; pos++)
                {
                    if (IsOp(toks[pos], "(")) depth++;
                    else if (IsOp(toks[pos], ")")) depth--;
                    else if (depth == 0 && toks[pos].Kind == Kind.Word && StatementStart.Contains(toks[pos].Text)) break;
                }
                Node node = new Node { Condition = Join(toks, start, pos) };
                node.Then = ParseOne(toks, ref pos);
                int next = Next(toks, pos - 1);
                if (At(toks, next).Is("else"))
                {
                    pos = next + 1;
                    node.Else = ParseOne(toks, ref pos);
                }
                return new List<Node> { node };
            }
            int begin = pos;
            pos = EndOfStatement(toks, begin);
            while (first.Is("insert") || first.Is("create") || (first.Is("update") && At(toks, pos).Is("set")))
            {
                if (pos >= toks.Count || !(toks[pos].Is("select") || toks[pos].Is("set"))) break;
                if (first.Is("insert") && toks.Skip(begin).Take(pos - begin).Any(t => t.Is("values"))) break;
                pos = EndOfStatement(toks, pos);
            }
            return new List<Node> { new Node { Sql = Join(toks, begin, pos) } };
        }

        private static void Execute(List<Node> nodes, List<string> output, Func<string, bool> isTrue)
        {
            foreach (Node node in nodes)
            {
                if (node.Sql != null)
                {
                    if (node.Sql.Length > 0) output.Add(node.Sql);
                }
                else if (isTrue(node.Condition))
                {
                    Execute(node.Then, output, isTrue);
                }
                else if (node.Else != null)
                {
                    Execute(node.Else, output, isTrue);
                }
            }
        }
    }
}
