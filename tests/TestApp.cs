using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelteNia.Tests
{
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }

    /// <summary>
    /// Gives each test a fresh AppData folder and runs from the build output, where the program's
    /// shipped defaults lie, as the README's start command does.
    /// </summary>
    public static class TestApp
    {
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "BelteNia.Tests." + System.Diagnostics.Process.GetCurrentProcess().Id);

        public static void Reset()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
            string folder = AppData("");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(folder);
        }

        public static string AppData(string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvaZa", "Valronix Duo Tools", fileName);
        }
    
        /// <summary>
        /// Creates the main window as Program.Main does, after Reset.
        /// </summary>
        public static MainForm Start()
        {
            Reset();
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string handler, object sender = null, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { sender ?? owner, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and answers each message box it opens with the next answer (OK when
        /// none is left); returns "caption: text" of each box.
        /// </summary>
        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && handled.Add(f)).ToList())
                {
                    seen.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
                    DialogResult answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : DialogResult.OK;
                    Get<Button[]>(box, "buttons").First(b => b != null && b.DialogResult == answer).PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }
    }
}
