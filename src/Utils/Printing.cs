/*
 * Loads the printer and printing settings from XML files in the user's AppData folder and prints a
 * label. It fills placeholders in the saved SlideLabelEdit.prn command file and hands the bytes
 * unchanged to the Windows spooler as a RAW job. GetSettingsFile copies each settings file from
 * the working directory the first time it is asked for, so the shipped copies must be there on
 * first run. SendBytesToPrinter opens the printer, starts a document and a page, writes, then ends
 * and closes them in reverse order.
 */
using BelteNia.Datalayer;
using BelteNia.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BelteNia.Utils
{
    /// <summary>
    /// Reads the printer settings and sends the filled command file raw to the printer through the
    /// Windows print spooler.
    /// </summary>
    public static class Printing
    {
        /// <summary>
        /// Mirrors the Win32 DOC_INFO_1 structure, so the three fields must keep this order; each
        /// string is marshalled as a pointer to an ANSI string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);

        /// <summary>
        /// dwWritten reports how many bytes the spooler accepted, which can be fewer than dwCount.
        /// </summary>
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, byte[] pBytes, int dwCount, out int dwWritten);

        public static Settings GetPrintersSettings()
        {
            return XMLSerialization.XmlFileDeSerialize<Settings>(GetSettingsFile("Settings.config"));
        }

        public static PrintingSettings GetPrintingSettings()
        {
            return XMLSerialization.XmlFileDeSerialize<PrintingSettings>(GetSettingsFile("PrintingSettings.config"));
        }

        /// <summary>
        /// The working copy lives under the user's roaming AppData folder; on first use it is
        /// seeded from the copy shipped in the current directory, as FieldManager.GetLayout does.
        /// </summary>
        private static string GetSettingsFile(string fileName)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\" + fileName;
            if (!File.Exists(path))
            {
                // File.Copy throws when the shipped file is missing from the working directory; an
                // existing copy is never overwritten, so the user's edits survive.
                File.Copy(Environment.CurrentDirectory + "\\" + fileName, path);
            }
            return path;
        }

        public static void PrintSampleLabel(PrintingLabel label)
        {
            PrintSampleLabel(label.PrintingFieldList, (int)label.Mode);
        }

        /// <summary>
        /// Fills the command file written by FieldManager.GeneratePRN: the loader number goes
        /// where &lt;loader&gt; stands and each field's content where &lt;VariableName&gt; stands.
        /// </summary>
        public static void PrintSampleLabel(List<PrintingField> fields, int loaderMode)
        {
            string commands = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvaZa\\Valronix Duo Tools\\SlideLabelEdit.prn"));
            // Every occurrence is replaced; a placeholder whose field is not in the list stays in
            // the commands as literal text.
            commands = commands.Replace("<loader>", loaderMode.ToString());
            foreach (PrintingField field in fields)
            {
                // The closing bracket is part of the key, so a field "Text1" with content "L2"
                // turns "<Text1>" into "L2" without touching "<Text10>".
                commands = commands.Replace("<" + field.VariableName + ">", field.Content);
            }
            // The text is encoded as UTF-8, so any character outside ASCII reaches the printer as
            // several bytes.
            SendBytesToPrinter(GetPrintersSettings().Printer, Encoding.UTF8.GetBytes(commands));
        }

        private static void SendBytesToPrinter(string printerName, byte[] bytes)
        {
            IntPtr printer;
            if (!OpenPrinter(printerName, out printer, IntPtr.Zero))
            {
                // Nothing has been opened yet at this point, so there is no handle to close.
                throw new Exception("Printer \"" + printerName + "\" could not be opened.");
            }
            try
            {
                // The RAW data type makes the spooler pass the commands through unchanged instead
                // of rendering them with the driver; pOutputFile is left null so the job goes to
                // the printer rather than to a file.
                DOCINFOA docInfo = new DOCINFOA { pDocName = "Label", pDataType = "RAW" };
                bool sent = false;
                // Level 1 tells the spooler that docInfo has the DOC_INFO_1 layout.
                if (StartDocPrinter(printer, 1, docInfo))
                {
                    if (StartPagePrinter(printer))
                    {
                        int written;
                        // A partial write counts as a failure, just like a failed call.
                        sent = WritePrinter(printer, bytes, bytes.Length, out written) && written == bytes.Length;
                        // The page and the document are ended even after a failed write, so the
                        // spooler job gets closed.
                        EndPagePrinter(printer);
                    }
                    EndDocPrinter(printer);
                }
                if (!sent)
                {
                    throw new Exception("The label could not be sent to \"" + printerName + "\".");
                }
            }
            finally
            {
                // Runs after the failure exception as well, so the handle is released on every
                // path once OpenPrinter has succeeded.
                ClosePrinter(printer);
            }
        }
    }
}
