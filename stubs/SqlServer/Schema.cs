// Stand-in for Microsoft SQL Server: applies the T-SQL schema files to a new SQLite database and keeps the declared column types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    static class Schema
    {
        // table -> column -> declared type, case-insensitive like SQL Server's default collation
        static volatile Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

        public static void Load(SqliteConnection c)
        {
            var all = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var name in Query(c, "select name from sqlite_master where type in ('table','view') and name not like 'sqlite_%'"))
            {
                var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "select name, type from pragma_table_info(@t)";
                    cmd.Parameters.AddWithValue("@t", name);
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read()) cols[r.GetString(0)] = r.GetString(1);
                    }
                }
                all[name] = cols;
            }
            tables = all;
        }

        static List<string> Query(SqliteConnection c, string sql)
        {
            var list = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read()) list.Add(r.GetString(0));
                }
            }
            return list;
        }

        public static string Decl(string table, string col)
        {
            return table != null && col != null && tables.TryGetValue(table, out var cols) && cols.TryGetValue(col, out var d) ? d : null;
        }

        public static string Find(List<string> names, string col)
        {
            return names.Select(n => Decl(n, col)).FirstOrDefault(d => d != null);
        }

        public static void Apply(SqliteConnection c, string folder)
        {
            Exec(c, "BEGIN");
            foreach (var file in Directory.GetFiles(folder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
            {
                foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    foreach (var t in Rewriter.Split(Rewriter.Tokenize(batch)))
                    {
                        string kind = t[0].Text.ToUpperInvariant();
                        // Session SET options, USE, PRINT and CREATE DATABASE are skipped, so
                        // every script lands in the one SQLite file, whereas SQL Server would act
                        // on each of them.
                        if (kind == "SET" || kind == "USE" || kind == "PRINT" || (kind == "CREATE" && t[1].Is("DATABASE"))) continue;
                        if (kind == "CREATE" && t[1].Is("TABLE"))
                        {
                            foreach (var sql in CreateTable(t)) Exec(c, sql);
                            Load(c);
                        }
                        else if (kind == "CREATE" && t.Any(x => x.Is("INDEX")))
                        {
                            // CLUSTERED and NONCLUSTERED are dropped, and everything after the
                            // column list, such as INCLUDE, WHERE or WITH options, is cut off,
                            // whereas SQL Server applies them.
                            var idx = t.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                            int lp = idx.FindIndex(x => x.Kind == T.LP);
                            Exec(c, new Rw(idx.Take(Rewriter.Match(idx, lp) + 1).ToList()).Run().Sql);
                        }
                        else
                        {
                            Exec(c, new Rw(t).Run().Sql);
                        }
                    }
                }
            }
            Exec(c, "COMMIT");
            Load(c);
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        static string Q(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // CREATE TABLE in T-SQL -> the SQLite table (an IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT)
        // plus triggers that convert what is written into non-text columns as SQL Server would.
        static List<string> CreateTable(List<Tok> t)
        {
            int i = 2;
            while (t[i + 1].Kind == T.Dot) i += 2;
            string table = t[i].Text;
            int lp = i + 1, rp = Rewriter.Match(t, lp);
            var parts = new List<List<Tok>>();
            var cur = new List<Tok>();
            for (int k = lp + 1; k < rp; k++)
            {
                if (t[k].Kind == T.LP)
                {
                    int e = Rewriter.Match(t, k);
                    cur.AddRange(t.Skip(k).Take(e - k + 1));
                    k = e;
                }
                else if (t[k].Kind == T.Comma)
                {
                    parts.Add(cur);
                    cur = new List<Tok>();
                }
                else
                {
                    cur.Add(t[k]);
                }
            }
            parts.Add(cur);

            var cols = new List<string>();
            var keys = new List<List<string>>();
            var uniques = new List<List<string>>();
            var typed = new List<string[]>();
            string identity = null;
            long seed = 1;
            foreach (var p in parts.Where(x => x.Count > 0))
            {
                int j = p[0].Is("CONSTRAINT") ? 2 : 0;
                if (p[j].Is("PRIMARY") || p[j].Is("UNIQUE"))
                {
                    int g = p.FindIndex(x => x.Kind == T.LP);
                    var names = p.Skip(g).Take(Rewriter.Match(p, g) - g).Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).Select(x => x.Text).ToList();
                    (p[j].Is("PRIMARY") ? keys : uniques).Add(names);
                    continue;
                }
                // Foreign keys and CHECK constraints are dropped here, and their column-level
                // forms are passed over by the loop below, so nothing enforces them, unlike SQL
                // Server.
                if (p[j].Is("FOREIGN") || p[j].Is("CHECK") || p[j].Is("INDEX")) continue;

                string col = p[0].Text;
                string type = p[1].Text.ToLowerInvariant();
                j = 2;
                if (j < p.Count && p[j].Kind == T.LP)
                {
                    int e = Rewriter.Match(p, j);
                    string args = string.Concat(p.Skip(j).Take(e - j + 1).Select(x => x.Text)).ToLowerInvariant();
                    type = args == "(max)" ? (type.Contains("bin") ? "varbinary" : "ntext") : type + args;
                    j = e + 1;
                }
                string def = "";
                bool notNull = false;
                for (; j < p.Count; j++)
                {
                    if (p[j].Is("IDENTITY"))
                    {
                        identity = col;
                        // Only the seed is read. The IDENTITY increment is ignored, so new values
                        // rise by one, where SQL Server steps by the declared increment.
                        if (j + 2 < p.Count && p[j + 1].Kind == T.LP) seed = long.Parse(p[j + 2].Text);
                        if (j + 1 < p.Count && p[j + 1].Kind == T.LP) j = Rewriter.Match(p, j + 1);
                    }
                    else if (p[j].Is("NOT")) notNull = true;
                    else if (p[j].Is("CONSTRAINT") || p[j].Is("COLLATE")) j++;
                    else if (p[j].Is("PRIMARY")) keys.Add(new List<string> { col });
                    else if (p[j].Is("UNIQUE")) uniques.Add(new List<string> { col });
                    else if (p[j].Is("DEFAULT"))
                    {
                        int s = j + 1, e = s;
                        if (p[s].Kind == T.Op && p.Count > s + 1) e = s + 1;
                        if (p[e].Kind == T.LP) e = Rewriter.Match(p, e);
                        else if (e + 1 < p.Count && p[e + 1].Kind == T.LP) e = Rewriter.Match(p, e + 1);
                        def = " DEFAULT (" + new Rw(p.Skip(s).Take(e - s + 1).ToList()).Run().Sql + ")";
                        j = e;
                    }
                }
                var ct = ColType.FromDecl(type);
                if (col == identity)
                {
                    // The declared type is replaced by INTEGER and the column becomes the primary
                    // key, even where SQL Server would keep it as a plain column.
                    cols.Add(Q(col) + " INTEGER PRIMARY KEY AUTOINCREMENT");
                    continue;
                }
                cols.Add(Q(col) + " " + type + (ct.K == 's' ? " COLLATE NOCASE" : "") + (notNull ? " NOT NULL" : "") + def);
                if (ct.K != 's' && ct.K != 'x') typed.Add(new[] { col, type });
            }
            foreach (var k in keys.Where(k => !(k.Count == 1 && k[0] == identity)))
            {
                if (identity == null) cols.Add("PRIMARY KEY (" + string.Join(", ", k.Select(Q)) + ")");
                else uniques.Add(k);
            }
            cols.AddRange(uniques.Select(u => "UNIQUE (" + string.Join(", ", u.Select(Q)) + ")"));

            var sqls = new List<string> { "CREATE TABLE " + Q(table) + " (" + string.Join(", ", cols) + ")" };
            if (identity != null && seed != 1) sqls.Add("INSERT INTO sqlite_sequence (name, seq) VALUES ('" + table.Replace("'", "''") + "', " + (seed - 1) + ")");
            if (typed.Count > 0)
            {
                string set = " BEGIN UPDATE " + Q(table) + " SET " + string.Join(", ", typed.Select(x => Q(x[0]) + " = tsql_cv(" + Q(x[0]) + ", '" + x[1] + "')")) + " WHERE rowid = NEW.rowid; END";
                sqls.Add("CREATE TRIGGER " + Q("tsql_ins_" + table) + " AFTER INSERT ON " + Q(table) + set);
                sqls.Add("CREATE TRIGGER " + Q("tsql_upd_" + table) + " AFTER UPDATE OF " + string.Join(", ", typed.Select(x => Q(x[0]))) + " ON " + Q(table) + set);
            }
            return sqls;
        }
    }
}
