// Stand-in for the Grid++Report 6 engine (gregn6Lib, COM interop): keeps the parameters, fields and rows it is
// given and, on Print, writes them to "<template>.txt" beside the template instead of printing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace gregn6Lib
{
    public delegate void InitializeEventHandler();

    public delegate void FetchRecordEventHandler();

    public class GridppReport
    {
        private HashSet<string> names = new HashSet<string>();
        private Dictionary<string, string> parameters = new Dictionary<string, string>();
        private Dictionary<string, GridppReport> subReports = new Dictionary<string, GridppReport>();
        private string path;

        public event InitializeEventHandler Initialize;
        public event FetchRecordEventHandler FetchRecord;

        public GridppReport()
        {
            DetailGrid = new DetailGrid();
        }

        public DetailGrid DetailGrid { get; private set; }

        /// <summary>
        /// Reads the template; the names it declares (Name='x' or "Name":"x") are the known parameters, fields and controls.
        /// </summary>
        public bool LoadFromFile(string pathFile)
        {
            path = pathFile;
            names.Clear();
            parameters.Clear();
            subReports.Clear();
            if (!File.Exists(pathFile))
            {
                return false;
            }
            foreach (Match m in Regex.Matches(File.ReadAllText(pathFile), "\\bName['\"]?\\s*[=:]\\s*['\"]([^'\"]*)['\"]"))
            {
                names.Add(m.Groups[1].Value);
            }
            return true;
        }

        public Parameter ParameterByName(string name)
        {
            return new Parameter(parameters, Known(name, "parameter"));
        }

        public Field FieldByName(string name)
        {
            return new Field(DetailGrid.Recordset, Known(name, "field"));
        }

        public Control ControlByName(string name)
        {
            Known(name, "control");
            if (!subReports.TryGetValue(name, out GridppReport sub))
            {
                sub = new GridppReport();
                sub.names = names;
                subReports.Add(name, sub);
            }
            return new Control(sub);
        }

        /// <summary>
        /// The showPrintDialog argument is ignored here, while the library shows a print dialog
        /// when it is true.
        /// </summary>
        public void Print(bool showPrintDialog)
        {
            Clear();
            Generate();
            var sb = new StringBuilder();
            foreach (var p in parameters)
            {
                sb.AppendLine(p.Key + "=" + p.Value);
            }
            Write(sb, "DetailGrid", this);
            foreach (var s in subReports)
            {
                Write(sb, s.Key, s.Value);
            }
            File.WriteAllText(path + ".txt", sb.ToString(), new UTF8Encoding(false));
        }

        private void Clear()
        {
            DetailGrid.Recordset.Rows.Clear();
            foreach (var sub in subReports.Values)
            {
                sub.Clear();
            }
        }

        private void Generate()
        {
            Initialize?.Invoke();
            FetchRecord?.Invoke();
            foreach (var sub in subReports.Values.ToList())
            {
                sub.Generate();
            }
        }

        private static void Write(StringBuilder sb, string title, GridppReport report)
        {
            sb.AppendLine("[" + title + "]");
            foreach (var row in report.DetailGrid.Recordset.Rows)
            {
                sb.AppendLine(string.Join("\t", row.Select(f => f.Key + "=" + f.Value)));
            }
        }

        private string Known(string name, string what)
        {
            if (name == null || !names.Contains(name))
            {
                throw new ArgumentException("The report template has no " + what + " named '" + name + "'.", "name");
            }
            return name;
        }
    }

    public class DetailGrid
    {
        public Recordset Recordset { get; } = new Recordset();
    }

    public class Recordset
    {
        internal List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();
        internal Dictionary<string, string> Current = new Dictionary<string, string>();

        public void Append()
        {
            Current = new Dictionary<string, string>();
        }

        public void Post()
        {
            Rows.Add(Current);
            Current = new Dictionary<string, string>();
        }
    }

    public class Parameter
    {
        private Dictionary<string, string> values;
        private string name;

        internal Parameter(Dictionary<string, string> values, string name)
        {
            this.values = values;
            this.name = name;
        }

        public string AsString
        {
            get { return values.TryGetValue(name, out string v) ? v : ""; }
            set { values[name] = value ?? ""; }
        }
    }

    public class Field
    {
        private Recordset recordset;
        private string name;

        internal Field(Recordset recordset, string name)
        {
            this.recordset = recordset;
            this.name = name;
        }

        public string AsString
        {
            get { return recordset.Current.TryGetValue(name, out string v) ? v : ""; }
            set { recordset.Current[name] = value ?? ""; }
        }
    }

    public class Control
    {
        internal Control(GridppReport report)
        {
            AsSubReport = new SubReport(report);
        }

        public SubReport AsSubReport { get; private set; }
    }

    public class SubReport
    {
        internal SubReport(GridppReport report)
        {
            Report = report;
        }

        public GridppReport Report { get; private set; }
    }
}
