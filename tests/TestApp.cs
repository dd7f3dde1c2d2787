using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using BelteNia.Utilities;
using BelteNia.Utils;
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
            Environment.SetEnvironmentVariable("WINSPOOL_OUTPUT", folder);
        }

        public static string AppData(string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvaZa", "Valronix Duo Tools", fileName);
        }
    
        /// <summary>
        /// Creates the main window as Program.Main does, after Reset; the layout, when given, is
        /// the saved default layout, and the printer the one chosen before.
        /// </summary>
        public static MainForm Start(Layout layout = null, string printer = null)
        {
            Reset();
            if (layout != null)
            {
                XMLSerialization.XmlFileSerialize(AppData("default.slbl"), layout);
            }
            if (printer != null)
            {
                Settings settings = Printing.GetPrintersSettings();
                settings.Printer = printer;
                XMLSerialization.XmlFileSerialize(AppData("Settings.config"), settings);
            }
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The labels the spooler stand-in received for the Valronix printer, one string each.
        /// </summary>
        public static List<string> Printed()
        {
            string path = AppData("Valronix.prn");
            if (!File.Exists(path))
            {
                return new List<string>();
            }
            return File.ReadAllText(path).Split(new[] { "OUTR " }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// A layout built with the program's own FieldManager.
        /// </summary>
        public static FieldManager Layout()
        {
            Reset();
            return new FieldManager();
        }

        /// <summary>
        /// Prompt text Text1 and the text list Text2 with the entries L1 and L2.
        /// </summary>
        public static FieldManager PromptAndList()
        {
            FieldManager manager = Layout();
            manager.AddText();
            Field list = manager.AddText();
            list.FieldContent.TextType = TextType.TextList;
            list.FieldContent.ContentList = new List<string> { "L1", "L2" };
            return manager;
        }

        public static T Get<T>(object owner, string name)
        {
            const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo field = owner.GetType().GetField(name, members);
            return (T)(field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, members).GetValue(owner));
        }

        public static void Call(object owner, string handler, object sender = null, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { sender ?? owner, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and answers each dialog it opens with the next answer: a DialogResult
        /// clicks that button, a string is typed into the dialog's text box or file name before
        /// its OK, Save or Open button is clicked (OK when no answer is left). Returns
        /// "caption: text" of each dialog.
        /// </summary>
        public static List<string> Answering(Action action, params object[] answers)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && handled.Add(f)).ToList())
                {
                    bool messageBox = dialog.GetType().Name == "MessageBoxForm";
                    seen.Add(dialog.Text + ": " + (messageBox ? Get<string>(dialog, "msgbox_text") : ""));
                    object answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : DialogResult.OK;
                    if (answer is string typed)
                    {
                        Descendants(dialog).Last(c => c is TextBox || (c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown && !box.GetType().Name.StartsWith("Dir"))).Text = typed;
                        answer = DialogResult.OK;
                    }
                    IEnumerable<Button> buttons = messageBox ? Get<Button[]>(dialog, "buttons") : Descendants(dialog).OfType<Button>();
                    buttons.First(b => b != null && (b.DialogResult.Equals(answer) || (answer.Equals(DialogResult.OK) ? new[] { "OK", "Save", "Open" } : new[] { answer.ToString() }).Contains(b.Text.Replace("&", "")))).PerformClick();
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

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
