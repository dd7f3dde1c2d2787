/*
 * Queries and changes the Windows printer list. IsPrinterInstalled compares a name against the
 * installed printers, AddValronixPrinter creates a printer through WMI's Win32_Printer class, and
 * RenamePrinter calls WMI's RenamePrinter method on the printers that match. A printer added here
 * is named after its driver, so a caller renaming it afterwards has to pass "TSC TTP-225" as the
 * old name.
 */
using System.Management;

namespace BelteNia.Utils
{
    /// <summary>
    /// Looks up, adds and renames Windows printers.
    /// </summary>
    public static class PrinterSettings
    {
        public static bool IsPrinterInstalled(string name)
        {
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                // string.Equals is ordinal and case-sensitive, so a name that differs only in
                // letter case counts as not installed.
                if (printer.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a printer on the installed "TSC TTP-225" driver; it takes the driver's name until
        /// it is renamed.
        /// </summary>
        public static void AddValronixPrinter()
        {
            using (ManagementClass printerClass = new ManagementClass("Win32_Printer"))
            using (ManagementObject printer = printerClass.CreateInstance())
            {
                printer["DriverName"] = "TSC TTP-225";
                printer["DeviceID"] = "TSC TTP-225";
                printer["Name"] = "TSC TTP-225";
                printer["PortName"] = "USB001";
                printer["Network"] = false;
                printer["Shared"] = false;
                // Put commits the new instance; until it runs, WMI holds no printer.
                printer.Put();
            }
        }

        public static void RenamePrinter(string oldName, string newName)
        {
            using (ManagementClass printerClass = new ManagementClass("Win32_Printer"))
            {
                foreach (ManagementObject printer in printerClass.GetInstances())
                {
                    // Every printer whose name matches is renamed, not just the first one.
                    if (oldName.Equals(printer["Name"]))
                    {
                        printer.InvokeMethod("RenamePrinter", new object[] { newName });
                    }
                }
            }
        }
    }
}
