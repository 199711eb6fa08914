using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Screens and message boxes run on the test's own thread, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYTELIO.Tests
{
    /// <summary>
    /// What the tests share: the database connection and login the start would set up, unique codes,
    /// calling a screen's private handlers, and message boxes and input boxes answered and recorded instead of waiting for a click.
    /// </summary>
    public static class TestEnv
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers typed into Main_form's input boxes (Interaction.InputBox), in turn; an empty answer once they run out.
        /// </summary>
        public static readonly Queue<string> Inputs = new Queue<string>();
        public static DialogResult Answer = DialogResult.Yes;
        [ThreadStatic]
        private static Timer timer;

        /// <summary>
        /// Connection string from App.config and the seeded admin as the logged-in user; message boxes shown on this
        /// thread are answered.
        /// </summary>
        public static void Init()
        {
            new DB_MSSQL();
            GenericHelp.UserID = 1;
            GenericHelp.UserCode = "admin";
            GenericHelp.UserName = "管理员";
            Messages.Clear();
            Inputs.Clear();
            Answer = DialogResult.Yes;
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
            }
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Field<string>(form, "msgbox_text")?.Trim());
                    form.DialogResult = Answer;
                    form.Close();
                }
                else if (form.GetType() == typeof(Form) && form.Modal && form.AcceptButton != null)
                {
                    form.Controls.OfType<TextBox>().Single().Text = Inputs.Count > 0 ? Inputs.Dequeue() : "";
                    form.AcceptButton.PerformClick();
                }
            }
        }

        public static string Unique(string prefix)
        {
            return prefix + DateTime.Now.ToString("HHmmssfff") + new Random().Next(100, 999);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(target, args);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Empties the screen's dataGridView1, as a search without hits does, and picks each of the given menu items on it.
        /// </summary>
        public static void ClickOnEmptyGrid(Form form, params string[] handlers)
        {
            var grid = Field<DataGridView>(form, "dataGridView1");
            grid.DataSource = ((System.Data.DataTable)grid.DataSource).Clone();
            foreach (string handler in handlers)
            {
                Click(form, handler);
            }
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            return default(T);
        }
    }
}
