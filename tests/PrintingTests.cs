using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;

namespace BelteNia.Tests
{
    /// <summary>
    /// Shares the "App" collection with LayoutTests, so both run one after another over the same
    /// app data files.
    /// </summary>
    [Collection("App")]
    public class PrintingTests
    {
        /// <summary>
        /// Prompt text Text1 and a Data Matrix Code1 made of Text1, "-" and "X9".
        /// </summary>
        private static Layout TextAndCode()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText();
            // "X9" is no variable name, so it is printed as it stands; see "AB12-X9" below.
            manager.AddCode().FieldContent.ContentList = new List<string> { "Text1", "-", "X9" };
            return manager.Layout;
        }

        [Fact]
        public void ChosenPrinterDirectionAndShiftAreKeptAndPrinted()
        {
            using (MainForm form = TestApp.Start(TextAndCode()))
            {
                TestApp.Answering(() => TestApp.Find<Button>(form, "buttonSelectPrinter").PerformClick());
                Assert.Equal("Valronix", TestApp.Find<Control>(form, "labelPrinterSelected").Text);
                // The chosen printer is written to Settings.config at once, without a separate
                // save.
                Assert.Contains("<Printer>Valronix</Printer>", File.ReadAllText(TestApp.AppData("Settings.config")));

                var tabs = TestApp.Get<TabControl>(form, "tabControl");
                tabs.SelectedIndex = 1;
                TestApp.Find<ComboBox>(form, "comboBoxDirection").SelectedIndex = 0;
                TestApp.Find<ComboBox>(form, "comboBoxShift").SelectedItem = "10";
                tabs.SelectedIndex = 0;
                // This check reads the file only after leaving the second tab.
                Assert.Contains("<Direction>0</Direction><Shift>10</Shift>", File.ReadAllText(TestApp.AppData("PrintingSettings.config")));

                TestApp.Find<Button>(form, "tilePrint").PerformClick();
                string label = TestApp.Printed().Single();
                // Carriage returns are dropped so the check holds for either line ending.
                Assert.Contains("DIRECTION 0\nSHIFT 10\n", label.Replace("\r", ""));
            }
        }

        [Fact]
        public void CopiesPrintTheTypedTextAndTheCodeWithTheChosenCartridge()
        {
            using (MainForm form = TestApp.Start(TextAndCode(), "Valronix"))
            {
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "AB12";
                Button plus = TestApp.Find<Button>(form, "metroTile2");
                plus.PerformClick();
                plus.PerformClick();
                TestApp.Find<Button>(form, "metroTile1").PerformClick();
                // After two presses of metroTile2 and one of metroTile1, two copies remain.
                Assert.Equal("2", TestApp.Find<TextBox>(form, "textBox_labelToPrint").Text);
                TestApp.Find<Button>(form, "tileLeft").PerformClick();

                // F2 prints like the print tile. Each copy arrives as its own label.
                TestApp.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.F2));

                List<string> labels = TestApp.Printed();
                Assert.Equal(2, labels.Count);
                Assert.All(labels, label =>
                {
                    // The left cartridge gives loader 1. In the protocol tests, right gives 0 and
                    // manual gives 3.
                    Assert.StartsWith("\"<L1>\"", label);
                    Assert.Contains("DIRECTION 1", label);
                    Assert.Contains("SHIFT 0", label);
                    Assert.Contains("TEXT 10,15,\"3\",0,6,7,1,\"AB12\"", label);
                    Assert.Contains("DMATRIX 50,50,10,10,c126,x1,r0,0,0,\"AB12-X9\"", label);
                });
            }
        }

        [Fact]
        public void HiddenCounterAndListOnlyFeedTheCode()
        {
            FieldManager manager = TestApp.PromptAndList();
            manager.Layout.Fields[0].FieldContent.TextType = TextType.NumberRange;
            // Hidden fields print no TEXT line, but their values still go into the code: "5-L2".
            manager.Layout.Fields.ForEach(field => field.Hidden = true);
            manager.AddCode().FieldContent.ContentList = new List<string> { "Text1", "-", "Text2" };

            using (MainForm form = TestApp.Start(manager.Layout, "Valronix"))
            {
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "5";
                TestApp.Find<ComboBox>(form, "comboBoxLabelText2").SelectedIndex = 1;
                TestApp.Find<Button>(form, "tilePrint").PerformClick();

                string label = TestApp.Printed().Single();
                Assert.DoesNotContain("TEXT", label);
                Assert.Contains("DMATRIX 50,50,10,10,c126,x1,r0,0,0,\"5-L2\"", label);
            }
        }

        [Fact]
        public void CountersPrintEveryValueZeroPaddedAndInReverse()
        {
            FieldManager manager = TestApp.Layout();
            Field number = manager.AddText();
            number.FieldContent.TextType = TextType.NumberRange;
            number.FieldRender.ZeroPadding = true;
            Field letter = manager.AddText();
            letter.FieldContent.TextType = TextType.IncrementingLetter;

            using (MainForm form = TestApp.Start(manager.Layout, "Valronix"))
            {
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "3";
                TestApp.Find<CheckBox>(form, "checkBoxText1").Checked = true;
                TestApp.Find<NumericUpDown>(form, "numericUpDownText1").Value = 4;
                TestApp.Find<NumericUpDown>(form, "numericUpDownText2").Value = 2;
                // The copies box is hidden while a counter is active.
                Assert.False(TestApp.Find<Control>(form, "tableLayoutPrintingCopies").Visible);

                TestApp.Find<Button>(form, "tilePrint").PerformClick();
                // Text1 counts 3 to 6 with zero padding and Text2 gives A and B. The letter
                // changes fastest, giving 4 × 2 = 8 labels.
                Assert.Equal(new[] { "03A", "03B", "04A", "04B", "05A", "05B", "06A", "06B" }, Values(TestApp.Printed()));

                // Deleting Valronix.prn before each print limits TestApp.Printed to the labels of
                // that print.
                File.Delete(TestApp.AppData("Valronix.prn"));
                TestApp.Find<CheckBox>(form, "checkBoxPrintingReverse").Checked = true;
                TestApp.Find<Button>(form, "tilePrint").PerformClick();
                Assert.Equal(new[] { "06B", "06A", "05B", "05A", "04B", "04A", "03B", "03A" }, Values(TestApp.Printed()));

                File.Delete(TestApp.AppData("Valronix.prn"));
                TestApp.Find<CheckBox>(form, "checkBoxText1").Checked = false;
                TestApp.Find<Button>(form, "tilePrint").PerformClick();
                // With the counter off, one label prints with the start values.
                Assert.Equal(new[] { "03A" }, Values(TestApp.Printed()));
            }
        }

        [Fact]
        public void EveryFilledCounterIsCombinedAndABadStartPrintsNothing()
        {
            FieldManager manager = TestApp.Layout();
            for (int i = 0; i < 4; i++)
            {
                manager.AddText().FieldContent.TextType = TextType.NumberRange;
            }

            using (MainForm form = TestApp.Start(manager.Layout, "Valronix"))
            {
                TestApp.Find<CheckBox>(form, "checkBoxText1").Checked = true;
                TestApp.Find<NumericUpDown>(form, "numericUpDownText1").Value = 2;
                TestApp.Find<NumericUpDown>(form, "numericUpDownText4").Value = 2;
                Button print = TestApp.Find<Button>(form, "tilePrint");
                Assert.Empty(TestApp.Answering(print.PerformClick));
                // Counters combine in field order, with the last field changing fastest. Text1 and
                // Text4 take two values each, while Text2 and Text3 stay at 1, giving 2 × 2 = 4
                // labels.
                Assert.Equal(new[] { "1111", "1112", "2111", "2112" }, Values(TestApp.Printed()));

                File.Delete(TestApp.AppData("Valronix.prn"));
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "";
                Assert.Empty(TestApp.Answering(print.PerformClick));
                // Text1 with an empty start prints nothing, so only Text4's two values remain,
                // each three digits long.
                Assert.Equal(new[] { "111", "112" }, Values(TestApp.Printed()));

                File.Delete(TestApp.AppData("Valronix.prn"));
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "x";
                new[] { "Text2", "Text3", "Text4" }.ToList().ForEach(name => TestApp.Find<MetroTextBox>(form, "textBoxLabel" + name).Text = "");
                // A non-numeric start with the other counters emptied shows this message and
                // prints nothing.
                Assert.Equal(new[] { ": Please insert all the required fields" }, TestApp.Answering(print.PerformClick));
                Assert.Empty(TestApp.Printed());
            }
        }

        /// <summary>
        /// The TEXT values of each label, joined.
        /// </summary>
        private static IEnumerable<string> Values(List<string> labels)
        {
            // Splitting TEXT 10,15,"3",0,6,7,1,"AB12" on quotes puts AB12 at index 3. Content
            // holding a quote would shift this.
            return labels.Select(label => string.Concat(label.Split('\n').Where(l => l.StartsWith("TEXT")).Select(l => l.Split('"')[3])));
        }

        /// <summary>
        /// Prompt texts Text1 and Text3 around a number range Text2, and a protocol P1 whose two
        /// rows print Text2 5 on the right cartridge and 7 by hand.
        /// </summary>
        private static Layout WithProtocol()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText();
            manager.AddText().FieldContent.TextType = TextType.NumberRange;
            manager.AddText();
            var protocol = new Protocol { ProtocolName = "P1" };
            foreach (var row in new[] { (CartridgeMode.Right, "5"), (CartridgeMode.Manual, "7") })
            {
                var label = new ProtocolLabel { Mode = row.Item1 };
                label.ProtocolFields.Add(new ProtocolField { VariableName = "Text2", Content = row.Item2 });
                protocol.ProtocolLabelList.Add(label);
            }
            manager.Layout.ProtocolList.Add(protocol);
            manager.Layout.Delimiter = ";";
            manager.Layout.ScannerList.AddRange(new[] { "Text1", "Text3" });
            return manager.Layout;
        }

        private static void ChooseProtocol(MainForm form)
        {
            TestApp.Get<TabControl>(form, "tabControlPrinting").SelectedIndex = 1;
            var protocols = TestApp.Find<ComboBox>(form, "comboBoxProtocol");
            protocols.SelectedIndex = 0;
            TestApp.Call(form, "comboBoxProtocol_SelectionChangeCommitted", protocols);
        }

        [Fact]
        public void ProtocolPrintsOneLabelPerRowWithItsCartridge()
        {
            using (MainForm form = TestApp.Start(WithProtocol(), "Valronix"))
            {
                ChooseProtocol(form);
                var tabs = TestApp.Get<TabControl>(form, "tabControl");
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.Equal(2, TestApp.Find<DataGridView>(form, "gridProtocolPrintingPreview").Rows.Count);
                TestApp.Get<TableLayoutPanel>(form, "tableLineProtocol").Controls.Find("textBoxLabelText1", false).Single().Text = "AB";

                TestApp.Find<Button>(form, "tilePrintProtocol").PerformClick();

                List<string> labels = TestApp.Printed();
                Assert.Equal(2, labels.Count);
                // The right cartridge prints as loader 0, and manual as loader 3 below.
                Assert.StartsWith("\"<L0>\"", labels[0]);
                Assert.Contains("\"AB\"", labels[0]);
                Assert.Contains("\"5\"", labels[0]);
                Assert.StartsWith("\"<L3>\"", labels[1]);
                Assert.Contains("\"7\"", labels[1]);
            }
        }

        [Fact]
        public void ProtocolScanFillsEveryRowAndPrintsAtOnce()
        {
            using (MainForm form = TestApp.Start(WithProtocol(), "Valronix"))
            {
                ChooseProtocol(form);
                var scan = TestApp.Find<MetroTextBox>(form, "textBoxScannerAutoFillProtocol");
                TestApp.Find<CheckBox>(form, "checkBoxScanAndPrintProtocol").Checked = true;
                scan.Text = "AB;CD";
                // With scan and print checked, Return both fills the rows and prints them.
                TestApp.Call(form, "textBoxScannerAutoFillProtocol_KeyDown", scan, new KeyEventArgs(Keys.Return));

                var prompts = TestApp.Get<TableLayoutPanel>(form, "tableLineProtocol").Controls.OfType<MetroTextBox>();
                // Only the prompt texts get boxes. The number range Text2 takes its value from
                // each protocol row.
                Assert.Equal(new[] { "textBoxLabelText1", "textBoxLabelText3" }, prompts.Select(box => box.Name));
                var columns = TestApp.Find<DataGridView>(form, "gridProtocolPrintingPreview").Columns.Cast<DataGridViewColumn>();
                // Tags are sorted, so column order is not part of the check.
                Assert.Equal(new[] { "Cartridge", "Text1", "Text2", "Text3" }, columns.Select(column => (string)column.Tag).OrderBy(tag => tag));
                List<string> labels = TestApp.Printed();
                Assert.Equal(2, labels.Count);
                Assert.All(labels, label => Assert.Contains("\"AB\"", label));
                Assert.All(labels, label => Assert.Contains("\"CD\"", label));
                Assert.Contains("\"7\"", labels[1]);
            }
        }

        [Fact]
        public void ScanFillsThePromptFieldsAndPrintsAtOnce()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText();
            manager.AddText();
            manager.Layout.Delimiter = ";";
            manager.Layout.ScannerList.AddRange(new[] { "Text1", "Text2" });

            using (MainForm form = TestApp.Start(manager.Layout, "Valronix"))
            {
                var scan = TestApp.Find<MetroTextBox>(form, "textBoxScannerAutoFill");
                Assert.True(scan.Visible);
                TestApp.Find<CheckBox>(form, "checkBoxScanAndPrint").Checked = true;
                scan.Text = "AB12;XY";
                TestApp.Call(form, "textBoxScannerAutoFill_KeyDown", scan, new KeyEventArgs(Keys.Return));

                Assert.Equal("AB12", TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text);
                Assert.Equal("XY", TestApp.Find<MetroTextBox>(form, "textBoxLabelText2").Text);
                // The scan box is emptied after filling, ready for the next scan.
                Assert.Equal("", scan.Text);
                string label = TestApp.Printed().Single();
                Assert.Contains("\"AB12\"", label);
                Assert.Contains("\"XY\"", label);
            }
        }

        [Fact]
        public void NothingIsPrintedWithoutPrinterOrCopies()
        {
            using (MainForm form = TestApp.Start(TextAndCode()))
            {
                // Without a chosen printer, nothing prints and this message appears.
                Assert.Equal(new[] { "Select printer: Select printer" }, TestApp.Answering(TestApp.Find<Button>(form, "tilePrint").PerformClick));
            }
            using (MainForm form = TestApp.Start(TextAndCode(), "Valronix"))
            {
                // An empty copy count blocks printing in the same way as a missing field.
                TestApp.Find<TextBox>(form, "textBox_labelToPrint").Text = "";
                Assert.Equal(new[] { ": Please insert all the required fields" }, TestApp.Answering(TestApp.Find<Button>(form, "tilePrint").PerformClick));
                Assert.Empty(TestApp.Printed());
            }
        }

        [Fact]
        public void PreviewFollowsTypedAndChosenValuesAndRedrawsTheCode()
        {
            FieldManager manager = TestApp.PromptAndList();
            manager.AddConcatenateText().FieldContent.ContentList = new List<string> { "Text1" };
            manager.AddCode().FieldContent.ContentList = new List<string> { "Text1", "-", "Text2", "Text3" };

            using (MainForm form = TestApp.Start(manager.Layout))
            {
                var preview = TestApp.Get<Control>(form, "panelLabel");
                TestApp.Find<MetroTextBox>(form, "textBoxLabelText1").Text = "AB";
                TestApp.Find<ComboBox>(form, "comboBoxLabelText2").SelectedIndex = 1;

                Assert.Equal("AB", TestApp.Get<string>(preview.Controls["Text1"], "NewText"));
                Assert.Equal("L2", TestApp.Get<string>(preview.Controls["Text2"], "NewText"));
                var code = (System.Drawing.Bitmap)((PictureBox)preview.Controls["Code1"]).Image;
                // PureBarcode tells ZXing the image holds only the code. Decoding it proves the
                // code was redrawn with the typed values.
                var reader = new ZXing.BarcodeReader { Options = { PureBarcode = true, TryHarder = true } };
                Assert.Equal("AB-L2<Code>", reader.Decode(code).Text);
                Assert.Equal("AB", TestApp.Get<string>(preview.Controls["Text3"], "NewText"));
            }
        }

        [Fact]
        public void ClearEmptiesThePromptFieldsOnBothPages()
        {
            using (MainForm form = TestApp.Start())
            {
                var standard = TestApp.Find<MetroTextBox>(form, "textBoxLabelText1");
                // The protocol page has its own prompt boxes in tableLineProtocol.
                var protocol = TestApp.Get<TableLayoutPanel>(form, "tableLineProtocol").Controls.Find("textBoxLabelText2", false).Single();
                standard.Text = "AB";
                protocol.Text = "CD";

                TestApp.Find<Button>(form, "buttonClearForms").PerformClick();

                Assert.Equal("", standard.Text);
                Assert.Equal("", protocol.Text);
            }
        }

        [Fact]
        public void ScannerDialogStoresTheFieldOrderOrSwitchesTheScannerOff()
        {
            using (MainForm form = TestApp.Start())
            {
                TestApp.Find<Button>(form, "buttonScanner").PerformClick();
                var scanner = Application.OpenForms.OfType<ScannerForm>().Single();
                // The main form stays disabled while the scanner dialog is open.
                Assert.False(form.Enabled);
                var first = TestApp.Get<ComboBox>(scanner, "comboBoxOrder1");
                var third = TestApp.Get<ComboBox>(scanner, "comboBoxOrder3");
                // The empty first item lets a position in the scan order stay unused.
                Assert.Equal(new[] { "", "Text1", "Text2", "Text3" }, first.Items.Cast<string>());
                TestApp.Get<TextBox>(scanner, "textBoxSeparator").Text = ";";
                first.SelectedIndex = 3;
                TestApp.Get<ComboBox>(scanner, "comboBoxOrder2").SelectedIndex = 0;
                third.SelectedIndex = 1;
                TestApp.Call(scanner, "comboBoxOrder_SelectionChangeCommitted", third);
                // An empty slot leaves nothing between its delimiters: "Text3;;Text1".
                Assert.Equal("Text3;;Text1", TestApp.Get<Label>(scanner, "metroLabelPreview").Text);

                TestApp.Get<Button>(scanner, "metroTileApply").PerformClick();

                Assert.True(form.Enabled);
                Assert.Equal(";", form.fieldManager.Layout.Delimiter);
                Assert.Equal(new[] { "Text3", "", "Text1" }, form.fieldManager.Layout.ScannerList);
                Assert.Equal("ON", form.metroTileScannerStatus.Text);
                var table = TestApp.Get<TableLayoutPanel>(form, "tableLabel");
                Assert.All(new[] { "Text1", "Text2", "Text3" }, name => Assert.Single(table.Controls.Find("textBoxLabel" + name, false)));
                var scan = TestApp.Find<MetroTextBox>(form, "textBoxScannerAutoFill");
                scan.Text = "a;b;c";
                TestApp.Call(form, "textBoxScannerAutoFill_KeyDown", scan, new KeyEventArgs(Keys.Return));
                // The scan is split by ScannerList order: "a" goes to Text3, "b" falls on the
                // empty slot and is dropped, and "c" goes to Text1.
                Assert.Equal(new[] { "c", "", "a" }, new[] { "Text1", "Text2", "Text3" }.Select(name => table.Controls["textBoxLabel" + name].Text));

                TestApp.Find<Button>(form, "buttonScanner").PerformClick();
                scanner = Application.OpenForms.OfType<ScannerForm>().Single();
                // The reopened dialog shows the stored order.
                Assert.Equal(new[] { 3, 0, 1 }, new[] { "1", "2", "3" }.Select(box => TestApp.Get<ComboBox>(scanner, "comboBoxOrder" + box).SelectedIndex));
                // Cancel answered with No keeps the scanner on and the order unchanged.
                TestApp.Answering(TestApp.Get<Button>(scanner, "metroTileCancel").PerformClick, DialogResult.No);
                Assert.True(form.Enabled);
                Assert.Equal("ON", form.metroTileScannerStatus.Text);

                TestApp.Find<Button>(form, "buttonScanner").PerformClick();
                scanner = Application.OpenForms.OfType<ScannerForm>().Single();
                // Cancel answered with Yes clears ScannerList and switches the scanner off.
                Assert.Equal(new[] { "Warning: Do you want to disable the scanner?" },
                    TestApp.Answering(TestApp.Get<Button>(scanner, "metroTileCancel").PerformClick, DialogResult.Yes));

                Assert.True(form.Enabled);
                Assert.Empty(form.fieldManager.Layout.ScannerList);
                Assert.Equal("OFF", form.metroTileScannerStatus.Text);
            }
        }

        [Fact]
        public void InstallingSaysSoWhenTheValronixPrinterExists()
        {
            using (MainForm form = TestApp.Start())
            {
                TestApp.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
                // When a Valronix printer already exists, this tile only reports that the drivers
                // are installed.
                Assert.Equal(new[] { ": Drivers already installed" }, TestApp.Answering(TestApp.Find<Button>(form, "metroTile7").PerformClick));
            }
        }
    }
}
