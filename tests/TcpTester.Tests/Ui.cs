using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TcpTester.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TcpTester.Tests
{
    /// <summary>Drives the program's forms as a user would: controls by name, designer-wired handlers.</summary>
    static class Ui
    {
        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a handler that the designer wires, with the form as sender.</summary>
        public static void Raise(Form form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        /// <summary>Pumps the form's thread until the condition holds, at most ten seconds.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static string Status(Form form)
        {
            return Get<TextBox>(form, "txtStatus").Text;
        }

        /// <summary>Types text into a cell's editor and presses Enter, which moves down a row.</summary>
        public static void Type(Form form, int row, int column, string text)
        {
            DataGridView grid = Get<DataGridView>(form, "dgvList");
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            ((TextBox)grid.EditingControl).SelectedText = text;
            grid.CurrentCell = grid.Rows[row + 1].Cells[column];
        }

        /// <summary>Types ASCII text into a row's column 0, then selects the row's first hex cell.</summary>
        public static void TypeRow(Form form, int row, string ascii)
        {
            Type(form, row, 0, ascii);
            DataGridView grid = Get<DataGridView>(form, "dgvList");
            grid.CurrentCell = grid.Rows[row].Cells[1];
        }

        /// <summary>A new main window from the default settings with maxColumn hex columns, shown.</summary>
        public static TcpTester NewWindow(int maxColumn = 100)
        {
            Settings.Default.Reset();
            Settings.Default.MAX_COLUMN = maxColumn;
            TcpTester form = new TcpTester();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the action while a timer hands each dialog that opens to onDialog (the settings
        /// dialog) or, for a message box, records its text and closes it as a user would.
        /// </summary>
        public static List<string> WithDialogs(Action action, Action<Form> onDialog = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !seen.Add(f)) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                            f.Close();
                        }
                        else if (f is ConfigForm && onDialog != null)
                        {
                            // Later, so that this tick ends and the timer can close a message box
                            // that the dialog opens.
                            Form dialog = f;
                            dialog.BeginInvoke((MethodInvoker)delegate { onDialog(dialog); });
                        }
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
