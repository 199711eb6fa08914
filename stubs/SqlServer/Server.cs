// Stand-in for Microsoft SQL Server: the listener, one TDS session per client, and statement execution on SQLite.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServer
{
    static class Program
    {
        // SqlServer <port> <database file> <schema folder>
        static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string file = Path.GetFullPath(args.Length > 1 ? args[1] : "cytelio.db");
            string schema = args.Length > 2 ? args[2] : null;
            bool fresh = !File.Exists(file) || new FileInfo(file).Length == 0;
            try
            {
                using (var c = Session.Open(file))
                {
                    if (fresh && schema != null) Schema.Apply(c, schema);
                    Schema.Load(c);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("schema: " + e.Message);
                if (fresh) foreach (var f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
                Environment.Exit(1);
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, file).Run()) { IsBackground = true }.Start();
            }
        }
    }

    class Session
    {
        readonly TcpClient client;
        readonly string file;
        Stream s;
        SqliteConnection db;
        int packetSize = 4096;
        long txId;
        volatile bool busy;
        volatile int attnSeen, attnAcked;

        public Session(TcpClient client, string file)
        {
            this.client = client;
            this.file = file;
        }

        public static SqliteConnection Open(string file)
        {
            var c = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            c.Open();
            Fn.Register(c);
            Exec(c, "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000;");
            return c;
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        bool InTx => db != null && raw.sqlite3_get_autocommit(db.Handle) == 0;

        public void Run()
        {
            // A reader thread queues the client's messages, so that an ATTENTION can interrupt the running statement.
            var inbox = new BlockingCollection<(int, int, byte[])>();
            var reader = new Thread(() => Receive(inbox)) { IsBackground = true };
            try
            {
                using (client)
                {
                    s = client.GetStream();
                    reader.Start();
                    foreach (var (type, status, data) in inbox.GetConsumingEnumerable())
                    {
                        var r = new TdsReader(data);
                        var w = new TdsWriter();
                        // A reset-connection status only rolls back an open transaction here,
                        // while SQL Server also resets the rest of the session state.
                        if ((status & 0x08) != 0 && InTx) Exec(db, "ROLLBACK");
                        if (type == 0x12)
                        {
                            PreLogin(w);
                            w.Send(s, packetSize);
                            continue;
                        }
                        if (type == 0x10)
                        {
                            bool ok = Login(r, w);
                            w.Send(s, packetSize);
                            if (!ok) break;
                            continue;
                        }
                        if (db == null) break;
                        if (type == 0x06 && attnAcked == attnSeen) continue;
                        busy = true;
                        if (type == 0x01)
                        {
                            r.SkipAllHeaders();
                            Batch(r.Str((data.Length - r.P) / 2), null, w, 0xFD);
                        }
                        else if (type == 0x03) Rpc(r, w);
                        else if (type == 0x0E) Tm(r, w);
                        else if (type != 0x06)
                        {
                            w.Error(50000, 16, "TDS message type " + type + " is not supported.");
                            w.Done(0xFD, 2, 0, 0);
                        }
                        busy = false;
                        if (attnAcked != attnSeen)
                        {
                            attnAcked = attnSeen;
                            w = new TdsWriter();
                            w.Done(0xFD, 0x20, 0, 0);
                        }
                        w.Finish();
                        w.Send(s, packetSize);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session: " + e.Message);
            }
            finally
            {
                db?.Dispose();
            }
        }

        void Receive(BlockingCollection<(int, int, byte[])> inbox)
        {
            try
            {
                while (true)
                {
                    var data = TdsReader.Read(s, out int type, out int status);
                    if (data == null) break;
                    if (type == 0x06)
                    {
                        attnSeen++;
                        if (busy) raw.sqlite3_interrupt(db.Handle);
                    }
                    inbox.Add((type, status, data));
                }
            }
            catch (Exception)
            {
            }
            inbox.CompleteAdding();
        }

        void PreLogin(TdsWriter w)
        {
            // VERSION 15.0.2000, ENCRYPTION NOT_SUP, INSTOPT, THREADID, MARS off
            byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.B(i);
                w.B(off >> 8);
                w.B(off);
                w.B(0);
                w.B(opts[i].Length);
                off += opts[i].Length;
            }
            w.B(0xFF);
            foreach (var o in opts) w.Bytes(o);
        }

        bool Login(TdsReader r, TdsWriter w)
        {
            var d = r.D;
            int U(int off) => d[off] | d[off + 1] << 8;
            string Field(int off) => Encoding.Unicode.GetString(d, U(off), U(off + 2) * 2);
            packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
            string user = Field(40), database = Field(68);
            var pw = new byte[U(46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = d[U(44) + i] ^ 0xA5;
                pw[i] = (byte)(b << 4 | b >> 4);
            }
            // One fixed login is accepted, where SQL Server checks the logins configured on the
            // server.
            if (!user.Equals("sa", StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != "YOUR_PASSWORD")
            {
                Console.Error.WriteLine("login failed: " + user);
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 2, 0, 0);
                return false;
            }
            db = Open(file);
            // The database named at login is only echoed back, and every database name maps to the
            // same SQLite file.
            w.EnvChange(1, database == "" ? "master" : database, "master");
            w.EnvChange(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), "4096");
            if ((d[27] & 0x10) != 0)
            {
                w.B(0xAE);
                w.B(0xFF);
            }
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        void Rpc(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            while (r.More)
            {
                int nl = r.U16();
                // Only sp_executesql is recognized, by procedure ID or by name. Any other
                // procedure, such as sp_prepare or sp_execute, gets error 2812 here, while SQL
                // Server runs it.
                string proc = nl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "#") : r.Str(nl);
                r.U16();
                var pars = new List<KeyValuePair<string, object>>();
                while (r.More && r.D[r.P] != 0x80 && r.D[r.P] != 0xFF)
                {
                    var v = r.Param(out string name);
                    pars.Add(new KeyValuePair<string, object>((name.StartsWith("@") ? name : "@" + name).ToLowerInvariant(), v));
                }
                if (r.More) r.P++;
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && pars.Count > 0 && pars[0].Value is string sql)
                {
                    Batch(sql, pars.Skip(2).ToList(), w, 0xFF);
                }
                else
                {
                    w.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
                    w.Done(0xFF, 3, 0, 0);
                }
                w.B(0x79);
                w.I32(0);
                w.Done(0xFE, 1, 0, 0);
            }
        }

        // Transaction manager request: begin, commit or roll back, each answered with its ENVCHANGE.
        void Tm(TdsReader r, TdsWriter w)
        {
            try
            {
                r.SkipAllHeaders();
                int req = r.U16();
                if (req == 5) Begin(w);
                else if (req == 7 || req == 8)
                {
                    if (r.Str(r.B()) != "") throw new Exception("Savepoints are not supported.");
                    if (req == 7) Commit(w);
                    else Rollback(w);
                    if (r.More && r.B() != 0) Begin(w);
                }
                else throw new Exception("Transaction manager request " + req + " is not supported.");
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                Fail(w, e, 0xFD);
            }
        }

        void Begin(TdsWriter w)
        {
            // Transactions do not nest: an inner BEGIN only raises the id, and the first COMMIT
            // commits everything, while SQL Server commits only when the outermost transaction
            // commits.
            if (!InTx) Exec(db, "BEGIN");
            txId++;
            w.EnvChange(8, BitConverter.GetBytes(txId), new byte[0]);
        }

        void Commit(TdsWriter w)
        {
            if (InTx) Exec(db, "COMMIT");
            w.EnvChange(9, new byte[0], BitConverter.GetBytes(txId));
        }

        void Rollback(TdsWriter w)
        {
            if (InTx) Exec(db, "ROLLBACK");
            w.EnvChange(10, new byte[0], BitConverter.GetBytes(txId));
        }

        // Runs the statements of a batch (or of sp_executesql) until the first error.
        void Batch(string sql, List<KeyValuePair<string, object>> pars, TdsWriter w, int done)
        {
            try
            {
                // Execution stops at the first failing statement. In SQL Server, many
                // statement-level errors, such as a constraint violation, let the rest of the
                // batch run.
                foreach (var st in Rewriter.Parse(sql)) Statement(st, pars, w, done);
            }
            catch (Exception e)
            {
                Fail(w, e, done);
            }
        }

        static void Fail(TdsWriter w, Exception e, int done)
        {
            string m = e.Message;
            int number = 50000;
            var x = Regex.Match(m, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
            if (x.Success) m = x.Groups[1].Value;
            // Only these four SQLite messages are mapped to SQL Server error numbers. Any other
            // error is reported as 50000 with severity 16.
            if (m.StartsWith("no such table: "))
            {
                number = 208;
                m = "Invalid object name '" + m.Substring(15) + "'.";
            }
            else if (m.StartsWith("no such column: "))
            {
                number = 207;
                m = "Invalid column name '" + m.Substring(16) + "'.";
            }
            else if (m.StartsWith("UNIQUE constraint failed: "))
            {
                // Duplicates through a unique index also get 2627 here, where SQL Server reports
                // 2601 for those.
                number = 2627;
                m = "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + m.Substring(26) + ").";
            }
            else if (m.StartsWith("NOT NULL constraint failed: "))
            {
                number = 515;
                m = "Cannot insert the value NULL into column '" + m.Substring(28) + "'; column does not allow nulls.";
            }
            Console.Error.WriteLine("error " + number + ": " + m);
            w.Error(number, 16, m);
            w.Done(done, 3, 0, 0);
        }

        void Statement(Stmt st, List<KeyValuePair<string, object>> pars, TdsWriter w, int done)
        {
            switch (st.Kind)
            {
                // SET, USE and PRINT only answer DONE: options are not changed, the database is
                // not switched and PRINT sends no message, unlike SQL Server.
                case "SET":
                case "USE":
                case "PRINT":
                    w.Done(done, 1, 0, 0);
                    return;
                case "BEGIN":
                    Begin(w);
                    w.Done(done, 1, 0, 0);
                    return;
                case "COMMIT":
                    Commit(w);
                    w.Done(done, 1, 0, 0);
                    return;
                case "ROLLBACK":
                    Rollback(w);
                    w.Done(done, 1, 0, 0);
                    return;
            }
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = st.Sql;
                foreach (var p in pars ?? new List<KeyValuePair<string, object>>()) cmd.Parameters.AddWithValue(p.Key, p.Value);
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0)
                    {
                        w.Done(done, 0x11, 0xC1, Result(st, r, w));
                        return;
                    }
                    int id = st.Kind == "INSERT" ? 0xC3 : st.Kind == "UPDATE" ? 0xC5 : st.Kind == "DELETE" ? 0xC4 : 0;
                    if (id != 0)
                    {
                        w.Done(done, 0x11, id, r.RecordsAffected);
                        return;
                    }
                }
                if (st.Kind == "CREATE" || st.Kind == "DROP" || st.Kind == "ALTER") Schema.Load(db);
                w.Done(done, 1, 0, 0);
            }
        }

        // COLMETADATA and ROWs: declared types for table columns, the select list's hint or the values' type for expressions.
        static int Result(Stmt st, SqliteDataReader r, TdsWriter w)
        {
            int n = r.FieldCount;
            var schema = r.GetSchemaTable();
            // Every row is buffered before COLMETADATA is written, because types may be inferred
            // from the values. SQL Server streams rows as they are produced.
            var rows = new List<object[]>();
            while (r.Read())
            {
                var v = new object[n];
                r.GetValues(v);
                rows.Add(v);
            }
            var cols = new List<ColType>();
            var names = new List<string>();
            for (int i = 0; i < n; i++)
            {
                var sr = schema.Rows[i];
                var it = ItemFor(st.Items, i, n);
                bool expr = sr["IsExpression"] as bool? ?? true;
                string bc = sr["BaseColumnName"] as string;
                string name = r.GetName(i);
                var ct = ColType.FromDecl(it?.Hint) ?? (expr ? null : ColType.FromDecl(Schema.Decl(sr["BaseTableName"] as string, bc))) ?? Infer(rows, i);
                if (ct.K == 's' && ct.Size > 0 && rows.Any(x => x[i] is string s && s.Length > 4000)) ct = new ColType { K = 's', Size = -1 };
                if (it != null && it.NoName) name = "";
                else if (!expr && string.Equals(name, bc, StringComparison.OrdinalIgnoreCase)) name = bc;
                cols.Add(ct);
                names.Add(name);
            }
            var rw = new TdsWriter();
            rw.ColMetadata(cols, names);
            foreach (var v in rows) rw.Row(cols, v);
            w.Bytes(rw.ToArray());
            return rows.Count;
        }

        static Item ItemFor(List<Item> items, int i, int n)
        {
            if (items == null) return null;
            int first = items.FindIndex(x => x.Star), last = items.FindLastIndex(x => x.Star);
            if (first < 0) return items.Count == n ? items[i] : null;
            if (i < first) return items[i];
            int fromEnd = n - i;
            return fromEnd <= items.Count - 1 - last ? items[items.Count - fromEnd] : null;
        }

        static ColType Infer(List<object[]> rows, int i)
        {
            var vals = rows.Select(x => x[i]).Where(v => v != null && !(v is DBNull)).ToList();
            if (vals.Any(v => v is byte[])) return ColType.FromDecl("varbinary");
            // Expression columns take their type from the returned values, so the reported type
            // can change with the rows. SQL Server types such a column from the expression itself.
            if (vals.Any(v => v is string)) return ColType.FromDecl(vals.All(v => v is string s && Fn.IsCanon(s)) ? "datetime" : "nvarchar(4000)");
            if (vals.Any(v => v is double)) return ColType.FromDecl("float");
            return ColType.FromDecl(vals.Any(v => (long)v > int.MaxValue || (long)v < int.MinValue) ? "bigint" : "int");
        }
    }
}
