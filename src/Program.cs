using System;
using System.IO;
using System.Windows.Forms;

namespace BelteNia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // FieldManager and Printing copy their defaults into this folder and GeneratePRN
            // writes there, so it has to exist before the main window is built.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
