// Stand-in for Microsoft SQL Server: splits T-SQL batches into statements and rewrites each into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    enum T { Word, Quoted, Str, Num, Var, Op, LP, RP, Comma, Semi, Dot }

    class Tok
    {
        public T Kind;
        public string Text;
        public bool Space;

        public bool Is(string word)
        {
            return Kind == T.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsName => Kind == T.Word || Kind == T.Quoted;
    }

    // One statement: its kind (first keyword), the SQLite text and, for a SELECT, its select-list items.
    class Stmt
    {
        public string Kind;
        public string Sql;
        public List<Item> Items;
    }

    class Item
    {
        public bool Star;
        public bool NoName;
        public string Hint;
    }

    static class Rewriter
    {
        public static List<Stmt> Parse(string sql)
        {
            return Split(Tokenize(sql)).Select(t => new Rw(t).Run()).ToList();
        }

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            bool space = false;
            while (i < s.Length)
            {
                char c = s[i];
                char n = i + 1 < s.Length ? s[i + 1] : '\0';
                if (char.IsWhiteSpace(c))
                {
                    space = true;
                    i++;
                    continue;
                }
                if (c == '-' && n == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    space = true;
                    continue;
                }
                if (c == '/' && n == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    space = true;
                    continue;
                }
                var t = new Tok { Space = space };
                space = false;
                // The N prefix is dropped, so N'x' and 'x' give the same token, while SQL Server
                // types the first as nvarchar and the second as varchar.
                if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
                {
                    if (c != '\'') i++;
                    t.Kind = T.Str;
                    t.Text = Delimited(s, ref i, '\'');
                }
                else if (c == '[')
                {
                    t.Kind = T.Quoted;
                    t.Text = Delimited(s, ref i, ']');
                }
                else if (c == '"')
                {
                    t.Kind = T.Quoted;
                    t.Text = Delimited(s, ref i, '"');
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
                {
                    int st = i;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                    {
                        i++;
                        if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    t.Kind = T.Num;
                    t.Text = s.Substring(st, i - st);
                }
                else if (c == '@' || IsWordChar(c))
                {
                    int st = i;
                    i++;
                    while (i < s.Length && (IsWordChar(s[i]) || char.IsDigit(s[i]) || s[i] == '@' || s[i] == '$')) i++;
                    t.Kind = c == '@' ? T.Var : T.Word;
                    t.Text = s.Substring(st, i - st);
                }
                else
                {
                    i++;
                    t.Text = c.ToString();
                    t.Kind = c == '(' ? T.LP : c == ')' ? T.RP : c == ',' ? T.Comma : c == ';' ? T.Semi : c == '.' ? T.Dot : T.Op;
                    if (t.Kind == T.Op && i < s.Length && "<>=!|".IndexOf(c) >= 0 && "<>=|".IndexOf(s[i]) >= 0) t.Text += s[i++];
                }
                list.Add(t);
            }
            return list;
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetter(c) || c == '_' || c == '#';
        }

        /// <summary>
        /// A string or bracketed name that is never closed runs to the end of the text without
        /// error, whereas SQL Server reports an unclosed quotation mark.
        /// </summary>
        static string Delimited(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close)
                    {
                        sb.Append(close);
                        i += 2;
                        continue;
                    }
                    i++;
                    break;
                }
                sb.Append(s[i++]);
            }
            return sb.ToString();
        }

        // T-SQL lets statements follow each other without ';': a new one starts at a statement keyword at depth 0.
        public static List<List<Tok>> Split(List<Tok> all)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            bool sel = false, vals = false;
            for (int i = 0; i < all.Count; i++)
            {
                var k = all[i];
                if (k.Kind == T.LP) depth++;
                if (k.Kind == T.RP) depth--;
                if (depth == 0 && k.Kind == T.Semi)
                {
                    Flush();
                    continue;
                }
                if (depth == 0 && k.Kind == T.Word && cur.Count > 0 && Starts(all, i, cur[0].Text.ToUpperInvariant(), sel, vals)) Flush();
                if (depth == 0 && k.Is("SELECT")) sel = true;
                if (depth == 0 && k.Is("VALUES")) vals = true;
                cur.Add(k);
            }
            Flush();
            return res;

            void Flush()
            {
                if (cur.Count > 0) res.Add(cur);
                cur = new List<Tok>();
                sel = vals = false;
            }
        }

        static bool Starts(List<Tok> all, int i, string first, bool sel, bool vals)
        {
            var k = all[i];
            var prev = all[i - 1];
            if (k.Is("SELECT"))
            {
                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) return false;
                return !((first == "INSERT" && !sel && !vals) || (first == "WITH" && !sel) || first == "CREATE");
            }
            if (k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE")) return !(first == "WITH" && !sel);
            if (k.Is("SET")) return first != "UPDATE";
            if (k.Is("WITH")) return i + 2 < all.Count && all[i + 1].IsName && (all[i + 2].Is("AS") || all[i + 2].Kind == T.LP);
            string[] starts = { "BEGIN", "COMMIT", "ROLLBACK", "DECLARE", "IF", "CREATE", "DROP", "ALTER", "TRUNCATE", "EXEC", "EXECUTE", "USE", "PRINT" };
            return first != "ALTER" && starts.Any(k.Is);
        }

        public static int Match(List<Tok> t, int lp)
        {
            int depth = 0;
            for (int i = lp; i < t.Count; i++)
            {
                if (t[i].Kind == T.LP) depth++;
                if (t[i].Kind == T.RP && --depth == 0) return i;
            }
            throw new Exception("Incorrect syntax: missing ')'.");
        }
    }

    // Rewrites one statement.
    class Rw
    {
        const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        readonly List<Tok> t;
        readonly List<string> tables = new List<string>();
        readonly StringBuilder sb = new StringBuilder();

        public Rw(List<Tok> toks)
        {
            t = toks;
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (!(t[i].Is("FROM") || t[i].Is("JOIN") || t[i].Is("UPDATE") || t[i].Is("INTO") || t[i].Is("DELETE"))) continue;
                int j = i + 1;
                while (j + 2 < t.Count && t[j + 1].Kind == T.Dot) j += 2;
                if (t[j].IsName) tables.Add(t[j].Text);
            }
        }

        public Stmt Run()
        {
            string kind = t[0].Text.ToUpperInvariant();
            if (kind == "WITH") kind = MainVerb();
            // Only BEGIN TRAN and BEGIN TRANSACTION pass here. BEGIN ... END, BEGIN TRY and any
            // other BEGIN throw, although SQL Server runs them.
            if (kind == "BEGIN" && !(t.Count > 1 && (t[1].Is("TRAN") || t[1].Is("TRANSACTION")))) throw new Exception("BEGIN ... END blocks are not supported.");
            var s = new Stmt { Kind = kind };
            if (kind == "SELECT") s.Items = SelectItems();
            Emit(0, t.Count);
            s.Sql = sb.ToString();
            return s;
        }

        // The statement that follows a WITH's common table expressions.
        string MainVerb()
        {
            int depth = 0;
            foreach (var k in t)
            {
                if (k.Kind == T.LP) depth++;
                if (k.Kind == T.RP) depth--;
                if (depth == 0 && (k.Is("SELECT") || k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE"))) return k.Text.ToUpperInvariant();
            }
            return "WITH";
        }

        int Match(int lp)
        {
            return Rewriter.Match(t, lp);
        }

        void Put(Tok k, string s)
        {
            if (sb.Length > 0 && (k.Space || (IsAlnum(sb[sb.Length - 1]) && IsAlnum(s[0])))) sb.Append(' ');
            sb.Append(s);
        }

        static bool IsAlnum(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        static string Quote(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        void Emit(int a, int b)
        {
            string limit = null;
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                if (k.Kind == T.LP)
                {
                    int j = Match(i);
                    Put(k, "(");
                    Emit(i + 1, j);
                    sb.Append(')');
                    i = j;
                }
                else if (k.Is("TOP") && i > a && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT")))
                {
                    int save = sb.Length;
                    int e = t[i + 1].Kind == T.LP ? Match(i + 1) : i + 1;
                    Emit(i + 1, e + 1);
                    limit = sb.ToString(save, sb.Length - save);
                    sb.Length = save;
                    i = e;
                }
                else if (k.IsName && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < b && t[i + 1].Kind == T.Dot)
                {
                    i++;
                    if (i + 1 < b) t[i + 1].Space = k.Space;
                }
                else if (k.Kind == T.Word && i + 1 < b && t[i + 1].Kind == T.LP && Function(i, out int end))
                {
                    i = end;
                }
                else if (k.Kind == T.Word)
                {
                    if (i == 0 && k.Is("DELETE") && t.Count > 1 && !t[1].Is("FROM")) Put(k, "DELETE FROM");
                    else if (i == 0 && k.Is("INSERT") && t.Count > 1 && !t[1].Is("INTO")) Put(k, "INSERT INTO");
                    else if (k.Is("CURRENT_TIMESTAMP")) Put(k, Now);
                    else Put(k, k.Text);
                }
                else if (k.Kind == T.Quoted)
                {
                    Put(k, "\"" + k.Text.Replace("\"", "\"\"") + "\"");
                }
                else if (k.Kind == T.Str)
                {
                    string v = k.Text;
                    if (IsDateColumn(CmpColumn(i)) && Fn.TryDate(v, out DateTime d)) v = Fn.Canon(d);
                    Put(k, Quote(v));
                }
                else if (k.Kind == T.Var)
                {
                    string v = k.Text.ToLowerInvariant();
                    if (v == "@@identity") v = "last_insert_rowid()";
                    else if (v == "@@rowcount") v = "changes()";
                    else if (IsDateColumn(CmpColumn(i))) v = "tsql_dt(" + v + ")";
                    Put(k, v);
                }
                else if (k.Kind == T.Op && k.Text == "+")
                {
                    Put(k, Concat(i) ? "||" : "+");
                }
                else
                {
                    Put(k, k.Text);
                }
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
        }

        bool Function(int i, out int end)
        {
            var k = t[i];
            int j = Match(i + 1);
            end = j;
            switch (k.Text.ToUpperInvariant())
            {
                case "GETDATE":
                // SYSDATETIME gives the same text as GETDATE, with milliseconds from SQLite's %f,
                // and Hint gives it no type, whereas SQL Server returns datetime2(7) for it.
                case "SYSDATETIME":
                    Put(k, Now);
                    return true;
                case "ISNULL":
                    Put(k, "ifnull");
                    end = i;
                    return true;
                case "LEN":
                    Put(k, "tsql_len");
                    end = i;
                    return true;
                // SCOPE_IDENTITY() here, like @@IDENTITY in Emit, becomes SQLite's
                // last_insert_rowid(). The two therefore give the same value, whereas SQL Server's
                // @@IDENTITY also counts identity values made by triggers and SCOPE_IDENTITY does
                // not.
                case "SCOPE_IDENTITY":
                    Put(k, "last_insert_rowid");
                    end = i;
                    return true;
                case "CONVERT":
                case "DATEDIFF":
                case "DATEADD":
                {
                    int c = FirstComma(i + 2, j);
                    string name = k.Is("CONVERT") ? "tsql_convert" : "tsql_" + k.Text.ToLowerInvariant();
                    Put(k, name + "(" + Quote(Raw(i + 2, c)) + ", ");
                    Emit(c + 1, j);
                    sb.Append(')');
                    return true;
                }
                case "CAST":
                {
                    int a = LastAs(i + 2, j);
                    Put(k, "tsql_convert(" + Quote(Raw(a + 1, j)) + ", ");
                    Emit(i + 2, a);
                    sb.Append(')');
                    return true;
                }
            }
            return false;
        }

        int FirstComma(int a, int b)
        {
            for (int i = a; i < b; i++)
            {
                if (t[i].Kind == T.LP) i = Match(i);
                else if (t[i].Kind == T.Comma) return i;
            }
            throw new Exception("Incorrect syntax near '" + t[a - 2].Text + "'.");
        }

        int LastAs(int a, int b)
        {
            int r = -1;
            for (int i = a; i < b; i++)
            {
                if (t[i].Kind == T.LP) i = Match(i);
                else if (t[i].Is("AS")) r = i;
            }
            if (r < 0) throw new Exception("Incorrect syntax near 'CAST'.");
            return r;
        }

        string Raw(int a, int b)
        {
            return string.Concat(t.Skip(a).Take(b - a).Select(x => x.Text)).ToLowerInvariant();
        }

        // The column a literal or variable at i is compared with: col = x, col BETWEEN x AND y, x = col.
        Tok CmpColumn(int i)
        {
            bool Cmp(int j) => j >= 0 && j < t.Count && t[j].Kind == T.Op && "= < > <= >= <> !=".Split(' ').Contains(t[j].Text);
            if (i >= 2 && (Cmp(i - 1) || t[i - 1].Is("BETWEEN"))) return t[i - 2];
            if (i >= 4 && t[i - 1].Is("AND") && t[i - 3].Is("BETWEEN")) return t[i - 4];
            if (i + 2 < t.Count && Cmp(i + 1)) return i + 4 < t.Count && t[i + 3].Kind == T.Dot ? t[i + 4] : t[i + 2];
            return null;
        }

        bool IsDateColumn(Tok c)
        {
            return c != null && c.IsName && ColType.FromDecl(Schema.Find(tables, c.Text))?.K == 't';
        }

        // '+' joins text when any operand of its chain (a + b + c) is text.
        bool Concat(int i)
        {
            int p = i;
            while (p > 0 && t[p].Text == "+")
            {
                int s = OperandLeft(p - 1);
                if (s < 0) break;
                if (IsText(s)) return true;
                p = s - 1;
            }
            p = i;
            while (p + 1 < t.Count && t[p].Text == "+")
            {
                if (IsText(p + 1)) return true;
                p = OperandRight(p + 1);
                if (p >= t.Count) break;
            }
            return false;
        }

        int OperandLeft(int e)
        {
            if (t[e].Kind == T.RP)
            {
                int depth = 0;
                for (int i = e; i >= 0; i--)
                {
                    if (t[i].Kind == T.RP) depth++;
                    if (t[i].Kind == T.LP && --depth == 0) return i > 0 && t[i - 1].Kind == T.Word ? i - 1 : i;
                }
                return -1;
            }
            int s = e;
            while (s >= 2 && t[s - 1].Kind == T.Dot && t[s - 2].IsName) s -= 2;
            return s;
        }

        int OperandRight(int s)
        {
            if (t[s].Kind == T.LP) return Match(s) + 1;
            int e = s + 1;
            while (e + 1 < t.Count && t[e].Kind == T.Dot && t[e + 1].IsName) e += 2;
            if (e < t.Count && t[e].Kind == T.LP && t[s].Kind == T.Word) e = Match(e) + 1;
            return e;
        }

        bool IsText(int s)
        {
            var k = t[s];
            if (k.Kind == T.Str) return true;
            if (!k.IsName) return false;
            if (s + 1 < t.Count && t[s + 1].Kind == T.LP)
            {
                string f = k.Text.ToUpperInvariant();
                if (f == "CONVERT" || f == "CAST") return Raw(s + 2, Match(s + 1)).Contains("char");
                return "LTRIM RTRIM UPPER LOWER SUBSTRING REPLACE LEFT RIGHT".Split(' ').Contains(f);
            }
            int e = s;
            while (e + 2 < t.Count && t[e + 1].Kind == T.Dot) e += 2;
            return ColType.FromDecl(Schema.Find(tables, t[e].Text))?.K == 's';
        }

        // The items of the outermost SELECT, for column names and types that SQLite does not give.
        List<Item> SelectItems()
        {
            int depth = 0, s = -1;
            for (int i = 0; i < t.Count && s < 0; i++)
            {
                if (t[i].Kind == T.LP) depth++;
                if (t[i].Kind == T.RP) depth--;
                if (depth == 0 && t[i].Is("SELECT")) s = i;
            }
            if (s < 0) return null;
            int a = s + 1;
            if (a < t.Count && (t[a].Is("DISTINCT") || t[a].Is("ALL"))) a++;
            if (a < t.Count && t[a].Is("TOP")) a = (t[a + 1].Kind == T.LP ? Match(a + 1) : a + 1) + 1;
            var items = new List<Item>();
            string[] ends = { "FROM", "WHERE", "UNION", "ORDER", "GROUP", "INTO", "HAVING", "EXCEPT", "INTERSECT" };
            int start = a;
            depth = 0;
            for (int i = a; i <= t.Count; i++)
            {
                bool end = i == t.Count || (depth == 0 && ends.Any(t[i].Is));
                if (end || (depth == 0 && t[i].Kind == T.Comma))
                {
                    if (i > start) items.Add(ItemOf(start, i));
                    start = i + 1;
                    if (end) break;
                    continue;
                }
                if (t[i].Kind == T.LP) depth++;
                if (t[i].Kind == T.RP) depth--;
            }
            return items;
        }

        Item ItemOf(int a, int b)
        {
            var it = new Item();
            if (t[b - 1].Text == "*" && (b - a == 1 || t[b - 2].Kind == T.Dot))
            {
                it.Star = true;
                return it;
            }
            var last = t[b - 1];
            var before = b - a >= 2 ? t[b - 2] : null;
            bool alias = before != null && (last.IsName || last.Kind == T.Str)
                && !"END NULL AND OR NOT THEN ELSE".Split(' ').Any(last.Is)
                && (before.Is("AS") || before.Kind == T.RP || before.IsName || before.Kind == T.Str || before.Kind == T.Num || before.Kind == T.Var);
            int e = alias ? (before.Is("AS") ? b - 2 : b - 1) : b;
            bool colref = (e - a) % 2 == 1 && !t[e - 1].Is("NULL");
            for (int i = a; i < e && colref; i++) colref = (i - a) % 2 == 0 ? t[i].IsName : t[i].Kind == T.Dot;
            it.NoName = !alias && !colref;
            it.Hint = Hint(a, e);
            return it;
        }

        string Hint(int a, int e)
        {
            var k = t[a];
            string f = k.Text.ToUpperInvariant();
            if (k.Kind == T.Var) return f == "@@IDENTITY" ? "decimal(38,0)" : null;
            if (k.Kind != T.Word || a + 1 >= e || t[a + 1].Kind != T.LP || Match(a + 1) != e - 1) return null;
            switch (f)
            {
                case "SCOPE_IDENTITY":
                    return "decimal(38,0)";
                case "COUNT":
                // LEN is always hinted int, while SQL Server returns bigint when its argument is
                // varchar(max) or nvarchar(max).
                case "LEN":
                case "DATEDIFF":
                    return "int";
                // DATEADD is always hinted datetime, whereas SQL Server returns the type of its
                // date argument, such as date or datetime2, and uses datetime only for a string
                // literal.
                case "GETDATE":
                case "DATEADD":
                    return "datetime";
                case "CONVERT":
                    return Raw(a + 2, FirstComma(a + 2, e - 1));
                case "CAST":
                    return Raw(LastAs(a + 2, e - 1) + 1, e - 1);
                case "SUM":
                case "AVG":
                case "MAX":
                case "MIN":
                case "ISNULL":
                {
                    int z = a + 2;
                    while (z + 2 < e && t[z + 1].Kind == T.Dot) z += 2;
                    if (!t[z].IsName || !(z + 1 == e - 1 || t[z + 1].Kind == T.Comma)) return null;
                    string decl = Schema.Find(tables, t[z].Text);
                    var ct = ColType.FromDecl(decl);
                    // AVG gets the same decimal(38, ...) hint as SUM. SQL Server types SUM over
                    // decimal(p, s) as decimal(38, s) but AVG as decimal(38, max(s, 6)).
                    if (ct != null && ct.K == 'd' && (f == "SUM" || f == "AVG")) return "decimal(38," + ct.Scale + ")";
                    return decl;
                }
            }
            return null;
        }
    }
}
