using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syvetix.Tests
{
    /// <summary>
    /// The SQL Server stand-in that the test run starts, from the same settings.
    /// </summary>
    public static class Db
    {
        private static string Setting(string name, string fallback)
        {
            return Environment.GetEnvironmentVariable(name) ?? fallback;
        }

        public static string Server { get { return "127.0.0.1," + Setting("STANDIN_PORT", "14330"); } }
        public static string User { get { return Setting("STANDIN_USER", "sa"); } }
        public static string Password { get { return Setting("STANDIN_PASSWORD", "StandIn#1"); } }

        public static string ConnectionString(string database, string user = null, string password = null)
        {
            return new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = database, UserID = user ?? User, Password = password ?? Password }.ConnectionString;
        }

        public static SqlConnection Open(string database)
        {
            return GreatPlains.GetSqlConnection(Server, database, User, Password);
        }

        public static object Scalar(string database, string sql)
        {
            using (var con = Open(database))
            using (var cmd = new SqlCommand(sql, con))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static void Exec(string database, string sql)
        {
            using (var con = Open(database))
            using (var cmd = new SqlCommand(sql, con))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Drives Windows Forms as a user would: hosts controls in a shown form, reaches the designer's
    /// fields, and answers message boxes.
    /// </summary>
    public static class Ui
    {
        public static Form Host(Control control)
        {
            var form = new Form { Width = 1000, Height = 700 };
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action and hands each form that it opens, a modal one too, to the handler once.
        /// </summary>
        public static void OnOpen(Action action, Action<Form> handle)
        {
            var seen = new System.Collections.Generic.HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    handle(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
        }

        /// <summary>
        /// Runs the action and closes each message box it shows, returning the title and text of
        /// the message boxes in order.
        /// </summary>
        public static string[] Messages(Action action)
        {
            var shown = new System.Collections.Generic.List<string>();
            OnOpen(action, box =>
            {
                shown.Add(box.Text + ": " + Field<string>(box, "msgbox_text"));
                box.Close();
            });
            return shown.ToArray();
        }

        /// <summary>
        /// Presses and releases the left mouse button at a point of the control, as a click there does.
        /// </summary>
        public static void Click(Control control, System.Drawing.Point point)
        {
            var args = new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                control.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
            }
        }

        public static void Invoke(object owner, string handler, params object[] arguments)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }
    }
}
