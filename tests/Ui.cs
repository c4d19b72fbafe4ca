using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DMS.DBCommon;
using DMS.Log;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DMS.Tests
{
    /// <summary>
    /// Drives the plug-in windows as a user would: the host's menu, the forms' own menu items,
    /// and the message boxes and dialogs they open.
    /// </summary>
    static class Ui
    {
        public static readonly ConnInfo Cnn = new ConnInfo { ConnectionString = ConfigurationManager.AppSettings["ConnectionString"] };

        public static DMSHost.MainForm Host()
        {
            Reset();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            return new DMSHost.MainForm();
        }

        public static void Reset()
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(Cnn.ConnectionString))
            {
                conn.Open();
                new NpgsqlCommand("TRUNCATE dms_foldertree, dms_notelist, dms_note RESTART IDENTITY", conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Clicks the host's menu item and returns the plug-in window it shows.
        /// </summary>
        public static T Open<T>(DMSHost.MainForm host, string menuText) where T : Form
        {
            host.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == menuText).PerformClick();
            Pump();
            return Application.OpenForms.OfType<T>().Last();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs act and returns the texts of the message boxes it shows, each answered Yes; any
        /// other modal window is handed to answer.
        /// </summary>
        public static List<string> Messages(Action act, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = DialogResult.Yes;
                    }
                    else
                        answer(f);
                }
            };
            timer.Start();
            try
            {
                act();
                Pump();
            }
            finally
            {
                timer.Stop();
            }
            return messages;
        }

        /// <summary>
        /// Types name into the label editor that the tree has open and ends the edit.
        /// </summary>
        public static List<string> EditLabel(TreeView tree, string name)
        {
            Pump();
            tree.Controls.OfType<TextBox>().First().Text = name;
            return Messages(() => tree.SelectedNode.EndEdit(false));
        }

        public static string[] Log()
        {
            return File.Exists(WriteLog.LogFile) ? File.ReadAllLines(WriteLog.LogFile) : new string[0];
        }
    }
}
