// Stands in for SQL Server (System.Data.SqlClient) on SQLite: turns a T-SQL batch, as EF's SqlProviderServices
// (manifest token 2008), the program's raw SQL and its TableSQL.txt/DataSQL*.txt scripts write it, into SQLite
// statements run one after another, with IF ... [ELSE ...] kept as steps whose condition is asked when reached.
// Only what those send is rewritten: [dbo]./dbo. dropped; statements split where T-SQL needs no ';';
// INSERT/DELETE given INTO/FROM; TOP (n) moved to LIMIT n at the end of its SELECT; N'..' -> '..'; 0x.. -> X'..';
// @@ROWCOUNT -> changes(); scope_identity()/@@IDENTITY -> last_insert_rowid(); CAST(x AS t) and CONVERT(t, x[, s])
// -> CONVERT('t', x[, s]); the date part of DATEADD/DATEPART/DATEDIFF quoted; ISNULL -> IFNULL; 'true'/'false'
// compared or assigned -> 1/0; + beside a string -> ||; TRUNCATE TABLE -> DELETE (identity reset); SET/USE/PRINT
// dropped; CREATE TABLE as SSMS scripts it -> SQLite (identity -> INTEGER PRIMARY KEY AUTOINCREMENT, text COLLATE NOCASE);
// the catalog tables sysobjects/syscolumns -> sqlite_master/pragma_table_info, OBJECT_ID(name) -> the name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs.SqlServer
{
    public static class TSqlRewriter
    {
        /// <summary>A SQLite statement, or an IF: Condition (a SELECT giving 0 or 1) with its Then and Else steps.</summary>
        public sealed class Step
        {
            public string Sql;
            public string Condition;
            public List<Step> Then;
            public List<Step> Else;
        }

        public static List<Step> Rewrite(string tsql)
        {
            return new Parser(Tokenize(tsql ?? string.Empty)).Batch();
        }

        private enum Kind { Space, Word, Name, Text, Number, Param, Symbol }

        private sealed class Tok
        {
            public Kind Kind;
            public string Text;
            public string Upper { get { return Text.ToUpperInvariant(); } }
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        private static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                char next = i + 1 < n ? s[i + 1] : '\0';
                int j = i + 1;
                Kind kind;
                string text = null;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    kind = Kind.Space;
                }
                else if (c == '-' && next == '-')
                {
                    while (j < n && s[j] != '\n') j++;
                    kind = Kind.Space;
                    text = " ";
                }
                else if (c == '/' && next == '*')
                {
                    j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    j = j < 0 ? n : j + 2;
                    kind = Kind.Space;
                    text = " ";
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && next == '\'' && (i == 0 || !IsWordChar(s[i - 1]))))
                {
                    int start = c == '\'' ? i : i + 1;
                    j = start + 1;
                    while (j < n && (s[j] != '\'' || (j + 1 < n && s[j + 1] == '\''))) j += s[j] == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, n);
                    kind = Kind.Text;
                    text = s.Substring(start, j - start);
                }
                else if (c == '[' || c == '"')
                {
                    char end = c == '[' ? ']' : '"';
                    while (j < n && (s[j] != end || (j + 1 < n && s[j + 1] == end))) j += s[j] == end ? 2 : 1;
                    j = Math.Min(j + 1, n);
                    kind = Kind.Name;
                }
                else if (c == '0' && (next == 'x' || next == 'X'))
                {
                    j = i + 2;
                    while (j < n && Uri.IsHexDigit(s[j])) j++;
                    kind = Kind.Number;
                    text = "X'" + s.Substring(i + 2, j - i - 2) + "'";
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next)))
                {
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.' || ((s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+'))))
                        j += s[j] == 'e' || s[j] == 'E' ? 2 : 1;
                    kind = Kind.Number;
                }
                else if (c == '@')
                {
                    while (j < n && (s[j] == '@' || IsWordChar(s[j]))) j++;
                    kind = Kind.Param;
                }
                else if (IsWordChar(c))
                {
                    while (j < n && IsWordChar(s[j])) j++;
                    kind = Kind.Word;
                }
                else
                {
                    if ("<>!|".IndexOf(c) >= 0 && "=<>|".IndexOf(next) >= 0) j++;
                    kind = Kind.Symbol;
                }
                list.Add(new Tok { Kind = kind, Text = text ?? s.Substring(i, j - i) });
                i = j;
            }
            return list;
        }

        private sealed class Parser
        {
            private static readonly HashSet<string> StatementWords = new HashSet<string>
            {
                "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "TRUNCATE", "CREATE", "ALTER", "DROP", "DECLARE", "USE",
                "EXEC", "EXECUTE", "IF", "BEGIN", "END", "ELSE", "WHILE", "PRINT", "RETURN"
            };
            private static readonly HashSet<string> TextTypes = new HashSet<string>
            {
                "char", "nchar", "varchar", "nvarchar", "text", "ntext", "xml", "sysname", "uniqueidentifier"
            };
            private static readonly HashSet<string> StringFunctions = new HashSet<string>
            {
                "LTRIM", "RTRIM", "UPPER", "LOWER", "SUBSTRING", "LEFT", "RIGHT", "REPLACE", "REVERSE", "STUFF", "REPLICATE", "SPACE", "CHAR", "NCHAR"
            };

            private readonly List<Tok> t;
            private int pos;

            public Parser(List<Tok> tokens)
            {
                t = tokens;
            }

            public List<Step> Batch()
            {
                return Block(false);
            }

            // ---- token helpers ----

            private int Next(int i)
            {
                while (i < t.Count && t[i].Kind == Kind.Space) i++;
                return i;
            }

            private int Prev(int i)
            {
                i--;
                while (i >= 0 && t[i].Kind == Kind.Space) i--;
                return i;
            }

            private bool IsWord(int i, string word)
            {
                return i >= 0 && i < t.Count && t[i].Kind == Kind.Word && t[i].Upper == word;
            }

            private bool IsSymbol(int i, string symbol)
            {
                return i >= 0 && i < t.Count && t[i].Kind == Kind.Symbol && t[i].Text == symbol;
            }

            private string Upper(int i)
            {
                return i >= 0 && i < t.Count && t[i].Kind == Kind.Word ? t[i].Upper : null;
            }

            /// <summary>The ')' that closes the '(' at open.</summary>
            private int Close(int open)
            {
                int depth = 0;
                for (int i = open; i < t.Count; i++)
                {
                    if (IsSymbol(i, "(")) depth++;
                    else if (IsSymbol(i, ")") && --depth == 0) return i;
                }
                return t.Count;
            }

            /// <summary>The '(' that the ')' at close closes.</summary>
            private int Open(int close)
            {
                int depth = 0;
                for (int i = close; i >= 0; i--)
                {
                    if (IsSymbol(i, ")")) depth++;
                    else if (IsSymbol(i, "(") && --depth == 0) return i;
                }
                return -1;
            }

            private string TypeName(int i)
            {
                return i < t.Count ? t[i].Text.Trim('[', ']', '"').ToLowerInvariant() : string.Empty;
            }

            // ---- statements and control flow ----

            private int SkipSeparators(int i)
            {
                i = Next(i);
                while (IsSymbol(i, ";")) i = Next(i + 1);
                return i;
            }

            private List<Step> Block(bool untilEnd)
            {
                var steps = new List<Step>();
                while (true)
                {
                    pos = SkipSeparators(pos);
                    if (pos >= t.Count) break;
                    if (untilEnd && IsWord(pos, "END"))
                    {
                        pos++;
                        break;
                    }
                    steps.AddRange(One());
                }
                return steps;
            }

            private List<Step> One()
            {
                pos = SkipSeparators(pos);
                if (pos >= t.Count) return new List<Step>();
                if (IsWord(pos, "BEGIN"))
                {
                    pos++;
                    return Block(true);
                }
                if (IsWord(pos, "IF"))
                {
                    int end = StatementEnd(pos);
                    var step = new Step { Condition = "SELECT " + Expr(pos + 1, end).Trim() };
                    pos = end;
                    step.Then = One();
                    int next = SkipSeparators(pos);
                    if (IsWord(next, "ELSE"))
                    {
                        pos = next + 1;
                        step.Else = One();
                    }
                    else
                    {
                        step.Else = new List<Step>();
                    }
                    return new List<Step> { step };
                }
                int stop = StatementEnd(pos);
                var steps = Statement(pos, stop);
                pos = stop;
                return steps;
            }

            /// <summary>Where the statement that starts at start ends: a ';' or the first word that starts another.</summary>
            private int StatementEnd(int start)
            {
                string first = Upper(start);
                int depth = 0, cases = 0;
                bool selected = false;
                for (int i = start; i < t.Count; i++)
                {
                    if (IsSymbol(i, "(")) depth++;
                    else if (IsSymbol(i, ")")) depth--;
                    else if (IsSymbol(i, ";") && depth == 0) return i;
                    if (t[i].Kind != Kind.Word || depth > 0 || i == start) continue;
                    var word = t[i].Upper;
                    if (word == "CASE") cases++;
                    else if (word == "END" && cases > 0) cases--;
                    else if (cases > 0) continue;
                    else if (word == "VALUES") selected = true;
                    else if (StatementWords.Contains(word))
                    {
                        if (word == "SELECT")
                        {
                            var before = Upper(Prev(i));
                            if (before == "UNION" || before == "ALL" || before == "EXCEPT" || before == "INTERSECT") continue;
                            if ((first == "INSERT" || first == "WITH") && !selected)
                            {
                                selected = true;
                                continue;
                            }
                        }
                        if (word == "SET" && first == "UPDATE") continue;
                        return i;
                    }
                }
                return t.Count;
            }

            private List<Step> Statement(int start, int end)
            {
                var steps = new List<Step>();
                int first = Next(start);
                switch (Upper(first))
                {
                    case "SET":
                    case "USE":
                    case "PRINT":
                        return steps;
                    case "TRUNCATE":
                        var table = Expr(Next(first + 1) + 1, end).Trim();
                        steps.Add(new Step { Sql = "DELETE FROM " + table });
                        steps.Add(new Step { Sql = "DELETE FROM sqlite_sequence WHERE name = '" + table.Trim('[', ']', '"').Replace("'", "''") + "'" });
                        return steps;
                    case "CREATE":
                        if (IsWord(Next(first + 1), "TABLE"))
                        {
                            steps.Add(new Step { Sql = CreateTable(first, end) });
                            return steps;
                        }
                        break;
                }
                var sql = Expr(first, end).Trim();
                if (sql.Length > 0) steps.Add(new Step { Sql = sql });
                return steps;
            }

            // ---- expressions ----

            private string Expr(int from, int to)
            {
                var sb = new StringBuilder();
                for (int i = from; i < to; i++)
                {
                    var k = t[i];
                    switch (k.Kind)
                    {
                        case Kind.Word:
                            i = Word(sb, i, to);
                            break;
                        case Kind.Name:
                            if (k.Upper == "[DBO]" && IsSymbol(i + 1, ".")) i++;
                            else sb.Append(k.Text);
                            break;
                        case Kind.Param:
                            if (k.Upper == "@@ROWCOUNT") sb.Append("changes()");
                            else if (k.Upper == "@@IDENTITY") sb.Append("last_insert_rowid()");
                            else sb.Append(k.Text);
                            break;
                        case Kind.Text:
                            var bare = k.Text.Trim('\'').ToLowerInvariant();
                            if ((bare == "true" || bare == "false") && (IsComparison(Prev(i)) || IsComparison(Next(i + 1))))
                                sb.Append(bare == "true" ? "1" : "0");
                            else
                                sb.Append(k.Text);
                            break;
                        case Kind.Symbol:
                            if (k.Text == "+" && (StringBefore(Prev(i)) || StringAfter(Next(i + 1)))) sb.Append("||");
                            else sb.Append(k.Text);
                            break;
                        default:
                            sb.Append(k.Text);
                            break;
                    }
                }
                return sb.ToString();
            }

            /// <summary>Writes the word at i (and what it takes with it); returns the last index used.</summary>
            private int Word(StringBuilder sb, int i, int to)
            {
                var word = t[i].Upper;
                int next = Next(i + 1);
                bool call = IsSymbol(next, "(");
                if (word == "DBO" && IsSymbol(i + 1, ".")) return i + 1;
                if (word == "SELECT") return Select(sb, i, to);
                if (word == "INSERT" && !IsWord(next, "INTO"))
                {
                    sb.Append("INSERT INTO");
                    return i;
                }
                if (word == "DELETE" && !IsWord(next, "FROM"))
                {
                    sb.Append("DELETE FROM");
                    return i;
                }
                if (call && word == "CAST")
                {
                    int close = Close(next), asAt = -1, depth = 0;
                    for (int j = next + 1; j < close; j++)
                    {
                        if (IsSymbol(j, "(")) depth++;
                        else if (IsSymbol(j, ")")) depth--;
                        else if (depth == 0 && IsWord(j, "AS")) asAt = j;
                    }
                    sb.Append("CONVERT('").Append(TypeName(Next(asAt + 1))).Append("', ").Append(Expr(next + 1, asAt).Trim()).Append(")");
                    return close;
                }
                if (call && word == "CONVERT")
                {
                    int close = Close(next), comma = next + 1, depth = 0;
                    for (; comma < close; comma++)
                    {
                        if (IsSymbol(comma, "(")) depth++;
                        else if (IsSymbol(comma, ")")) depth--;
                        else if (depth == 0 && IsSymbol(comma, ",")) break;
                    }
                    sb.Append("CONVERT('").Append(TypeName(Next(next + 1))).Append("', ").Append(Expr(comma + 1, close).Trim()).Append(")");
                    return close;
                }
                if (call && (word == "DATEADD" || word == "DATEPART" || word == "DATEDIFF"))
                {
                    int part = Next(next + 1);
                    sb.Append(word).Append("('").Append(TypeName(part)).Append("'");
                    return part;
                }
                if (call && word == "ISNULL")
                {
                    sb.Append("IFNULL");
                    return i;
                }
                if (word == "SYSOBJECTS")
                {
                    sb.Append("(SELECT name, name AS id, 'U' AS type, 'U' AS xtype FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')");
                    return i;
                }
                if (word == "SYSCOLUMNS")
                {
                    sb.Append("(SELECT c.name AS name, m.name AS id, c.cid + 1 AS colid, CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) AS length")
                      .Append(" FROM sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table')");
                    return i;
                }
                if (call && word == "OBJECT_ID") return i;
                if (call && word == "SCOPE_IDENTITY")
                {
                    sb.Append("last_insert_rowid");
                    return i;
                }
                sb.Append(t[i].Text);
                return i;
            }

            /// <summary>SELECT [DISTINCT] TOP (n) ... : the TOP goes to LIMIT n at the end of this SELECT.</summary>
            private int Select(StringBuilder sb, int i, int to)
            {
                sb.Append(t[i].Text);
                int distinct = Next(i + 1);
                int top = IsWord(distinct, "DISTINCT") || IsWord(distinct, "ALL") ? Next(distinct + 1) : distinct;
                if (!IsWord(top, "TOP")) return i;
                int end = to, depth = 0;
                for (int j = top; j < to; j++)
                {
                    if (IsSymbol(j, "(")) depth++;
                    else if (IsSymbol(j, ")") && depth-- == 0)
                    {
                        end = j;
                        break;
                    }
                }
                int x = Next(top + 1), after;
                string limit;
                if (IsSymbol(x, "("))
                {
                    int close = Close(x);
                    limit = Expr(x + 1, close).Trim();
                    after = close + 1;
                }
                else
                {
                    limit = t[x].Text;
                    after = x + 1;
                }
                if (top != distinct) sb.Append(' ').Append(t[distinct].Text);
                sb.Append(Expr(after, end).TrimEnd()).Append(" LIMIT ").Append(limit);
                return end - 1;
            }

            private bool IsComparison(int i)
            {
                return IsSymbol(i, "=") || IsSymbol(i, "<>") || IsSymbol(i, "!=");
            }

            private bool IsTextCast(int open)
            {
                if (IsWord(Prev(open), "CONVERT")) return TextTypes.Contains(TypeName(Next(open + 1)));
                int close = Close(open), type = -1;
                for (int j = open + 1; j < close; j++)
                    if (IsWord(j, "AS")) type = Next(j + 1);
                return type > 0 && TextTypes.Contains(TypeName(type));
            }

            private bool CaseHasText(int from, int to)
            {
                for (int j = from; j < to; j++)
                    if (t[j].Kind == Kind.Text && (IsWord(Prev(j), "THEN") || IsWord(Prev(j), "ELSE"))) return true;
                return false;
            }

            /// <summary>Whether the operand that ends at i (left of a +) is a string.</summary>
            private bool StringBefore(int i)
            {
                if (i < 0) return false;
                if (t[i].Kind == Kind.Text) return true;
                if (IsSymbol(i, ")"))
                {
                    int open = Open(i), fn = Prev(open);
                    var name = Upper(fn);
                    return name != null && (StringFunctions.Contains(name) || ((name == "CAST" || name == "CONVERT") && IsTextCast(open)));
                }
                if (IsWord(i, "END"))
                {
                    int depth = 0;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (IsWord(j, "END")) depth++;
                        else if (IsWord(j, "CASE") && depth-- == 0) return CaseHasText(j, i);
                    }
                }
                return false;
            }

            /// <summary>Whether the operand that starts at i (right of a +) is a string.</summary>
            private bool StringAfter(int i)
            {
                if (i >= t.Count) return false;
                if (t[i].Kind == Kind.Text) return true;
                var name = Upper(i);
                int open = Next(i + 1);
                if (name != null && IsSymbol(open, "("))
                    return StringFunctions.Contains(name) || ((name == "CAST" || name == "CONVERT") && IsTextCast(open));
                if (name == "CASE")
                {
                    int depth = 0;
                    for (int j = i + 1; j < t.Count; j++)
                    {
                        if (IsWord(j, "CASE")) depth++;
                        else if (IsWord(j, "END") && depth-- == 0) return CaseHasText(i, j);
                    }
                }
                return false;
            }

            // ---- CREATE TABLE ----

            /// <summary>CREATE TABLE as SSMS scripts it, in SQLite's form.</summary>
            private string CreateTable(int create, int end)
            {
                int table = Next(create + 1), open = table;
                while (open < end && !IsSymbol(open, "(")) open++;
                int close = Close(open);
                var name = Expr(Next(table + 1), open).Trim();

                var parts = new List<KeyValuePair<int, int>>();
                int from = open + 1, depth = 0;
                for (int i = open + 1; i <= close; i++)
                {
                    if (IsSymbol(i, "(")) depth++;
                    else if (IsSymbol(i, ")") && i < close) depth--;
                    if ((depth == 0 && IsSymbol(i, ",")) || i == close)
                    {
                        if (Next(from) < i) parts.Add(new KeyValuePair<int, int>(from, i));
                        from = i + 1;
                    }
                }

                string identity = null;
                foreach (var part in parts)
                    for (int i = part.Key; i < part.Value; i++)
                        if (IsWord(i, "IDENTITY")) identity = t[Next(part.Key)].Text;

                var defs = new List<string>();
                foreach (var part in parts)
                {
                    int first = Next(part.Key);
                    var word = Upper(first);
                    if (word == "CONSTRAINT" || word == "PRIMARY" || word == "UNIQUE" || word == "FOREIGN" || word == "CHECK" || word == "INDEX")
                    {
                        int k = word == "CONSTRAINT" ? Next(Next(first + 1) + 1) : first;
                        if (!IsWord(k, "PRIMARY") && !IsWord(k, "UNIQUE")) continue;
                        int o = k;
                        while (o < part.Value && !IsSymbol(o, "(")) o++;
                        var columns = new List<string>();
                        for (int j = o + 1; j < Close(o); j++)
                            if ((t[j].Kind == Kind.Name || t[j].Kind == Kind.Word) && !IsWord(j, "ASC") && !IsWord(j, "DESC")) columns.Add(t[j].Text);
                        bool primary = IsWord(k, "PRIMARY");
                        if (primary && identity != null && columns.Count == 1 && Same(columns[0], identity)) continue;
                        defs.Add((primary ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", columns) + ")");
                        continue;
                    }
                    defs.Add(Column(first, part.Value));
                }
                return "CREATE TABLE " + name + " (\n  " + string.Join(",\n  ", defs) + "\n)";
            }

            private string Column(int first, int end)
            {
                int typeAt = Next(first + 1), j = Next(typeAt + 1);
                var type = TypeName(typeAt);
                string size = null;
                if (IsSymbol(j, "("))
                {
                    int close = Close(j);
                    size = string.Concat(t.Skip(j + 1).Take(close - j - 1).Where(k => k.Kind != Kind.Space).Select(k => k.Text));
                    j = Next(close + 1);
                }
                bool identity = false;
                var rest = new StringBuilder();
                while (j < end)
                {
                    var word = Upper(j);
                    int next = Next(j + 1);
                    if (word == "IDENTITY")
                    {
                        identity = true;
                        j = IsSymbol(next, "(") ? Next(Close(next) + 1) : next;
                    }
                    else if (word == "NOT" && IsWord(next, "NULL"))
                    {
                        rest.Append(" NOT NULL");
                        j = Next(next + 1);
                    }
                    else if (word == "NULL")
                    {
                        rest.Append(" NULL");
                        j = next;
                    }
                    else if (word == "CONSTRAINT" || word == "COLLATE")
                    {
                        j = Next(next + 1);
                    }
                    else if (word == "DEFAULT")
                    {
                        int last = IsSymbol(next, "(") ? Close(next) : IsSymbol(next, "-") ? Next(next + 1) : next;
                        rest.Append(" DEFAULT ").Append(Expr(next, last + 1).Trim());
                        j = Next(last + 1);
                    }
                    else if (word == "PRIMARY" || word == "UNIQUE")
                    {
                        if (!identity) rest.Append(word == "PRIMARY" ? " PRIMARY KEY" : " UNIQUE");
                        j = word == "PRIMARY" ? Next(next + 1) : next;
                    }
                    else
                    {
                        // CLUSTERED, ROWGUIDCOL, CHECK (...), REFERENCES t (c) ...: nothing SQLite needs.
                        j = IsSymbol(next, "(") ? Next(Close(next) + 1) : next;
                    }
                }
                var sb = new StringBuilder(t[first].Text).Append(' ');
                sb.Append(identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : SqliteType(type, size));
                if (TextTypes.Contains(type)) sb.Append(" COLLATE NOCASE");
                return sb.Append(rest).ToString();
            }

            /// <summary>A declared type that Mono.Data.Sqlite reads back as the CLR type SQL Server's gives.</summary>
            private static string SqliteType(string type, string size)
            {
                switch (type)
                {
                    case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset":
                        return "datetime";
                    case "char": case "nchar": case "varchar": case "nvarchar": case "decimal": case "numeric": case "float":
                        return size == null || size.Equals("max", StringComparison.OrdinalIgnoreCase) ? type : type + "(" + size + ")";
                    case "sysname":
                        return "nvarchar";
                    case "text": case "ntext": case "xml":
                        return "ntext";
                    case "smallmoney":
                        return "money";
                    case "image": case "binary": case "varbinary": case "timestamp": case "rowversion":
                        return "varbinary";
                    default:
                        return type;
                }
            }

            private static bool Same(string a, string b)
            {
                return string.Equals(a.Trim('[', ']', '"'), b.Trim('[', ']', '"'), StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
