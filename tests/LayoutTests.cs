/*
 * xUnit tests that drive the layout editor of MainForm through its named controls. They add
 * fields, open a field's edit panel, change its settings and then check the FieldManager's field
 * list, the controls drawn on the editor canvas and the printing tab. The helpers use TestApp to
 * start the form, find controls and call the form's handlers by name, because setting a value in
 * code does not raise the event that a user's selection or focus change would. The "App"
 * collection makes xUnit run these tests one at a time with the rest of that collection rather
 * than in parallel.
 */
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using MetroFramework.Controls;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelteNia.Tests
{
    [Collection("App")]
    public class LayoutTests
    {
        private static MainForm OpenEditor(Layout layout = null)
        {
            MainForm form = TestApp.Start(layout);
            // Index 1 is the editor tab, which holds panelLayout, the add controls and the edit
            // panel the helpers below use.
            TestApp.Get<TabControl>(form, "tabControl").SelectedIndex = 1;
            return form;
        }

        private static void Add(MainForm form, string type)
        {
            TestApp.Find<ComboBox>(form, "comboBoxAdd").SelectedItem = type;
            TestApp.Find<Button>(form, "buttonAdd").PerformClick();
        }

        private static void Choose(MainForm form, string comboBox, int index)
        {
            var box = TestApp.Find<ComboBox>(form, comboBox);
            box.SelectedIndex = index;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the form's
            // handler is invoked directly with the combo box as sender.
            TestApp.Call(form, comboBox + "_SelectionChangeCommitted", box);
        }

        [Fact]
        public void AddsTextsAndTwoCodesUpToTenFields()
        {
            using (MainForm form = OpenEditor())
            {
                Add(form, "Text");
                Add(form, "Code");
                Add(form, "Code");
                // After a second code the "Code" choice is removed from the add list, so a layout
                // holds at most two codes.
                Assert.DoesNotContain("Code", TestApp.Find<ComboBox>(form, "comboBoxAdd").Items.Cast<string>());
                for (int i = 0; i < 6; i++)
                {
                    Add(form, "Text");
                }

                // The starting layout already holds Text1 to Text3, so the first added text is
                // Text4. Texts and codes are numbered separately and the list keeps the order of
                // adding: 4 texts, 2 codes and 4 more texts make ten fields.
                Assert.Equal(new[] { "Text1", "Text2", "Text3", "Text4", "Code1", "Code2", "Text5", "Text6", "Text7", "Text8" },
                    form.fieldManager.Layout.Fields.Select(f => f.VariableName));
                var canvas = TestApp.Get<Control>(form, "panelLayout");
                // Code fields are drawn on the canvas by a control of type GKpictureBox; the check
                // compares its type name.
                Assert.Equal("GKpictureBox", canvas.Controls["Code2"].GetType().Name);
                // A visible text field's canvas control shows its variable name as its NewText.
                Assert.Equal("Text8", TestApp.Get<string>(canvas.Controls["Text8"], "NewText"));
                // Find with true searches nested containers as well, where each field gets its own
                // edit button.
                Assert.Single(form.Controls.Find("buttonEditText8", true));
            }
        }
    
        private static void Edit(MainForm form, string variableName)
        {
            TestApp.Find<Button>(form, "buttonEdit" + variableName).PerformClick();
            Assert.True(TestApp.Get<Control>(form, "panelLayoutEdit").Visible);
        }

        private static void Close(MainForm form)
        {
            TestApp.Find<Button>(form, "buttonClose").PerformClick();
            Assert.False(TestApp.Get<Control>(form, "panelLayoutEdit").Visible);
        }

        [Fact]
        public void EditedFieldsKeepTheirPropertiesAndRebuildThePrintingTab()
        {
            using (MainForm form = OpenEditor())
            {
                List<Field> fields = form.fieldManager.Layout.Fields;
                var canvas = TestApp.Get<Control>(form, "panelLayout");

                Edit(form, "Text1");
                TestApp.Find<MetroTextBox>(form, "textBoxLabelName").Text = "Lot";
                // Setting Text does not raise Leave, and the label name is taken over in the Leave
                // handler.
                TestApp.Call(form, "textBoxLabelName_Leave", TestApp.Find<MetroTextBox>(form, "textBoxLabelName"));
                Choose(form, "comboBoxContentType", (int)TextType.TextList);
                var list = TestApp.Find<DataGridView>(form, "gridList");
                Assert.True(list.Visible);
                list.Rows.Add("L1");
                list.Rows.Add("L2");
                // Index 2 of the size list gives XSize 3, as the assertion below checks.
                Choose(form, "comboBoxSize", 2);
                Choose(form, "comboBoxRotation", 1);
                TestApp.Find<MetroTextBox>(form, "textBoxX").Text = "40";
                TestApp.Find<MetroTextBox>(form, "textBoxY").Text = "30";
                // Both position boxes share this one Leave handler, which is called here without a
                // sender.
                TestApp.Call(form, "textBoxPositioning_Leave");
                Close(form);
                Assert.Equal("Lot", fields[0].LabelName);
                Assert.Equal(TextType.TextList, fields[0].FieldContent.TextType);
                Assert.Equal(new[] { "L1", "L2" }, fields[0].FieldContent.ContentList);
                Assert.Equal(3, fields[0].FieldRender.XSize);
                Assert.Equal(FieldOrientation.Deg90, fields[0].FieldRender.Orientation);
                Assert.Equal(new[] { 40, 30 }, new[] { fields[0].FieldRender.XPosition, fields[0].FieldRender.YPosition });
                // The canvas draws at three times layout units: Y 30 becomes top 90, and with the
                // 90-degree rotation X 40 marks the right edge at 120, so the left edge is 120
                // minus the control's width.
                Assert.Equal(new System.Drawing.Point(120 - canvas.Controls["Text1"].Width, 90), canvas.Controls["Text1"].Location);

                Edit(form, "Text2");
                Choose(form, "comboBoxContentType", (int)TextType.Date);
                // Index 6 of the date format list is "yyyy-MM-dd".
                Choose(form, "comboBoxDateFormat", 6);
                TestApp.Find<CheckBox>(form, "checkBoxHidden").Checked = true;
                Close(form);
                Assert.Equal("yyyy-MM-dd", fields[1].FieldRender.DateFormat);
                Assert.True(fields[1].Hidden);
                // A hidden field keeps its canvas control but shows empty text.
                Assert.Equal("", TestApp.Get<string>(canvas.Controls["Text2"], "NewText"));

                Edit(form, "Text3");
                Choose(form, "comboBoxContentType", (int)TextType.NumberRange);
                TestApp.Find<CheckBox>(form, "checkBoxZeroPadding").Checked = true;
                Choose(form, "comboBoxRotation", 2);
                TestApp.Find<MetroTextBox>(form, "textBoxX").Text = "40";
                TestApp.Find<MetroTextBox>(form, "textBoxY").Text = "30";
                TestApp.Call(form, "textBoxPositioning_Leave");
                Close(form);
                // Opening and closing the panel again without changes must leave zero padding and
                // the position as they were.
                Edit(form, "Text3");
                Close(form);
                Assert.True(fields[2].FieldRender.ZeroPadding);
                Assert.Equal(new[] { 40, 30 }, new[] { fields[2].FieldRender.XPosition, fields[2].FieldRender.YPosition });

                Add(form, "Text");
                Edit(form, "Text4");
                Choose(form, "comboBoxContentType", (int)TextType.ConcatenateText);
                var parts = TestApp.Find<DataGridView>(form, "gridFunctionList");
                // The parts column offers the fields by label name, so Text1 appears as "Lot"; the
                // stored part is the variable name.
                Assert.Contains("Lot", ((DataGridViewComboBoxColumn)parts.Columns[0]).Items.Cast<string>());
                parts.Rows.Add("Lot");
                parts.Rows.Add("Separator", "/");
                parts.Rows.Add("Separator");
                Close(form);
                // A part row keeps its variable name, and a separator row keeps its second cell,
                // so "Lot", "/" and an empty separator give "Text1", "/" and "".
                Assert.Equal(new[] { "Text1", "/", "" }, fields[3].FieldContent.ContentList);

                Add(form, "Code");
                Edit(form, "Code1");
                Choose(form, "comboBoxContentType", (int)CodeType.QrCode);
                // Switching to QR sets the default compression index 2, so XSize is 21 × 3 = 63.
                Assert.Equal(63, fields[4].FieldRender.XSize);
                Choose(form, "comboBoxCompressionFactor", 4);
                // The same parts grid serves codes too, so the "Lot" row becomes "Text1" in the
                // code's content.
                parts.Rows.Add("Lot");
                Close(form);
                Assert.Equal(CodeType.QrCode, fields[4].FieldContent.CodeType);
                // Compression index 4 gives 21 × 5 = 105, and the canvas draws that at 105 × 3 =
                // 315 pixels wide.
                Assert.Equal(105, fields[4].FieldRender.XSize);
                Assert.Equal(new[] { "Text1" }, fields[4].FieldContent.ContentList);
                Assert.Equal(315, canvas.Controls["Code1"].Width);

                Add(form, "Code");
                Edit(form, "Code2");
                Choose(form, "comboBoxContentType", (int)CodeType.Code128);
                Choose(form, "comboBoxRotation", 1);
                Close(form);
                Assert.Equal(FieldOrientation.Deg90, fields[5].FieldRender.Orientation);

                TestApp.Get<TabControl>(form, "tabControl").SelectedIndex = 0;
                var code = TestApp.Get<Control>(form, "panelLabel").Controls["Code2"];
                // On the printing tab a barcode rotated by 90 degrees swaps its axes: width is
                // YSize × 3 and height is XSize × 3.
                Assert.Equal(new[] { fields[5].FieldRender.YSize * 3, fields[5].FieldRender.XSize * 3 }, new[] { code.Width, code.Height });
                Assert.NotEqual(code.Width, code.Height);
                Assert.True(form.Visible);
                var table = TestApp.Get<TableLayoutPanel>(form, "tableLabel");
                // Find with false searches only direct children. A list field becomes a combo box
                // filled with its list, a number range becomes a numeric up-down, and the hidden
                // Text2 is not drawn on panelLabel.
                Assert.Equal(new[] { "L1", "L2" }, table.Controls.Find("comboBoxLabelText1", false).OfType<ComboBox>().Single().Items.Cast<string>());
                Assert.Single(table.Controls.Find("numericUpDownText3", false));
                Assert.Empty(TestApp.Get<Control>(form, "panelLabel").Controls.Find("Text2", false));
            }
        }
    
        [Fact]
        public void DeletedFieldLeavesEditorCanvasAndCodeParts()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText();
            manager.AddText();
            manager.AddCode().FieldContent.ContentList = new List<string> { "Text1", "-", "Text2" };
            using (MainForm form = OpenEditor(manager.Layout))
            {
                var delete = TestApp.Find<Button>(form, "buttonDeleteText1");
                // Answering returns the messages the click showed, as caption and text joined;
                // answering No leaves all three fields in place.
                Assert.Equal(new[] { "Confirm Delete: Are you sure to delete this item?" }, TestApp.Answering(delete.PerformClick, DialogResult.No));
                Assert.Equal(3, form.fieldManager.Layout.Fields.Count);

                TestApp.Answering(delete.PerformClick, DialogResult.Yes);

                Assert.Equal(new[] { "Text2", "Code1" }, form.fieldManager.Layout.Fields.Select(f => f.VariableName));
                Assert.Empty(form.Controls.Find("textBoxText1", true));
                Assert.Empty(form.Controls.Find("buttonEditText1", true));
                Assert.Empty(form.Controls.Find("buttonDeleteText1", true));
                Assert.Empty(TestApp.Get<Control>(form, "panelLayout").Controls.Find("Text1", false));
                // Deleting Text1 also drops it from Code1's parts and keeps the separator and
                // Text2 in their order.
                Assert.Equal(new[] { "-", "Text2" }, form.fieldManager.Layout.Fields[1].FieldContent.ContentList);
            }
        }

        [Fact]
        public void LayoutsAreSavedLoadedAndMadeDefault()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText();
            manager.AddCode();
            manager.Layout.ProtocolList.Add(new Protocol { ProtocolName = "P1" });
            string file = TestApp.AppData("saved.slbl");
            using (MainForm form = OpenEditor(manager.Layout))
            {
                // The save dialog is answered with the file path.
                TestApp.Answering(TestApp.Find<Button>(form, "buttonSave").PerformClick, file);
                Assert.True(File.Exists(file));

                TestApp.Answering(TestApp.Find<Button>(form, "buttonDeleteCode1").PerformClick, DialogResult.Yes);
                // Loading the saved file brings back Code1 in the field list, in the editor and on
                // the canvas.
                TestApp.Answering(TestApp.Find<Button>(form, "buttonLoad").PerformClick, file);
                Assert.Equal(new[] { "Text1", "Code1" }, form.fieldManager.Layout.Fields.Select(f => f.VariableName));
                Assert.Equal("P1", form.fieldManager.Layout.ProtocolList.Single().ProtocolName);
                Assert.Single(form.Controls.Find("buttonEditCode1", true));
                Assert.Single(TestApp.Get<Control>(form, "panelLayout").Controls.Find("Code1", false));

                Add(form, "Text");
                TestApp.Answering(TestApp.Find<Button>(form, "buttonSaveDefault").PerformClick, DialogResult.Yes);

                string config = TestApp.AppData("other.config");
                // A settings copy with font 3 changed to 2, which the load button accepts as a
                // .config file after a Yes.
                File.WriteAllText(config, File.ReadAllText(TestApp.AppData("Settings.config")).Replace("<Font>3</Font>", "<Font>2</Font>"));
                TestApp.Answering(TestApp.Find<Button>(form, "buttonLoad").PerformClick, config, DialogResult.Yes);
                Assert.Contains("<Font>2</Font>", File.ReadAllText(TestApp.AppData("Settings.config")));
                // The loaded settings replace Settings.config, so Text1's command now carries font
                // "2".
                Assert.StartsWith("TEXT 10,15,\"2\"", form.fieldManager.GenerateLine(form.fieldManager.Layout.Fields[0]));
            }
            // A new form loads the layout that was made default, including Text2, which was added
            // after the load.
            using (var form = new MainForm())
            {
                Assert.Equal(new[] { "Text1", "Code1", "Text2" }, form.fieldManager.Layout.Fields.Select(f => f.VariableName));
            }
        }
    
        [Fact]
        public void HiddenFieldOfASavedLayoutCanBeShownAgain()
        {
            FieldManager manager = TestApp.Layout();
            manager.AddText().Hidden = true;
            using (MainForm form = OpenEditor(manager.Layout))
            {
                var label = TestApp.Get<Control>(form, "panelLayout").Controls["Text1"];
                // A field saved as hidden opens with empty text on the canvas.
                Assert.Equal("", TestApp.Get<string>(label, "NewText"));

                Edit(form, "Text1");
                var hidden = TestApp.Find<CheckBox>(form, "checkBoxHidden");
                Assert.True(hidden.Checked);
                hidden.Checked = false;
                Close(form);

                Assert.False(form.fieldManager.Layout.Fields[0].Hidden);
                // Unchecking Hidden restores the label's text on the same canvas control.
                Assert.Equal("Text1", TestApp.Get<string>(label, "NewText"));
            }
        }
    }
}
