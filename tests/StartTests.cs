/*
 * Opens the main window as the program starts and checks its first state: three tabs with printing
 * selected, three default text fields with one text box each, no printer, and the scanner off.
 */
using BelteNia.Datalayer;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelteNia.Tests
{
    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensOnPrintingWithTheDefaultLayout()
        {
            using (MainForm form = TestApp.Start())
            {
                var tabs = TestApp.Get<TabControl>(form, "tabControl");
                Assert.Equal(new[] { "tabPagePrinting", "tabPageLabelLayout", "tabPageProtocolEdit" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.Equal(new[] { "Text1", "Text2", "Text3" }, form.fieldManager.Layout.Fields.Select(f => f.VariableName));
                var table = TestApp.Get<TableLayoutPanel>(form, "tableLabel");
                Assert.All(form.fieldManager.Layout.Fields, f => Assert.Single(table.Controls.Find("textBoxLabel" + f.VariableName, false)));
                // Start saved no printer in the freshly emptied AppData folder, so the label shows
                // N/A.
                Assert.Equal("N/A", TestApp.Get<Control>(form, "labelPrinterSelected").Text);
                Assert.Equal("OFF", form.metroTileScannerStatus.Text);

                // Each tab opens without an exception, and coming back rebuilds the printing page.
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 2;
                tabs.SelectedIndex = 0;
                // Find without child search looks only at the table's direct children, so the text
                // box must sit there again after returning to tab 0.
                Assert.Single(table.Controls.Find("textBoxLabelText3", false));
            }
        }
    }
}
