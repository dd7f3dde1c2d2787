/*
 * xUnit tests for the protocol tab of MainForm. A protocol is added through a name prompt and
 * filled in a grid with one row per label and one column per chosen field; saving, renaming and
 * removing write it to default.slbl in AppData, which the tests read back with
 * FieldManager.GetLayout. The second test checks that a field deleted in the editor loses its
 * protocol column while the other values still reach the printed label. TestApp.Answering answers
 * the dialogs a click opens and returns the messages they showed.
 */
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using BelteNia.Utils;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelteNia.Tests
{
    [Collection("App")]
    public class ProtocolTests
    {
        [Fact]
        public void ProtocolsAreAddedEditedSavedRenamedAndRemoved()
        {
            FieldManager manager = TestApp.PromptAndList();
            manager.AddText().FieldContent.TextType = TextType.NumberRange;

            using (MainForm form = TestApp.Start(manager.Layout))
            {
                TestApp.Get<TabControl>(form, "tabControl").SelectedIndex = 2;
                // The protocol edit panel stays hidden until a protocol exists.
                Assert.False(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);
                Button add = TestApp.Find<Button>(form, "buttonProtocolAdd");
                TestApp.Answering(add.PerformClick, "P1");
                // A repeated name is rejected after the prompt, and the list still holds one
                // protocol.
                Assert.Equal(new[] { "Duplicate name: The name selected already exist" }.Prepend("Add new protocol: "), TestApp.Answering(add.PerformClick, "P1"));
                Assert.Equal("P1", form.fieldManager.Layout.ProtocolList.Single().ProtocolName);
                Assert.True(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);

                // Ticking a field's box adds its column to the grid, found by its Tag; Text2 is a
                // list field with L1 and L2.
                TestApp.Find<CheckBox>(form, "checkBoxText2").Checked = true;
                var grid = TestApp.Find<DataGridView>(form, "gridProtocolEdit");
                int listColumn = BusinessLogicUtils.GetColumnIndexByName(grid, "Text2");
                Assert.Equal(new[] { "L1", "L2" }, (List<string>)((DataGridViewComboBoxColumn)grid.Columns[listColumn]).DataSource);
                int numberColumn = BusinessLogicUtils.GetColumnIndexByName(grid, "Text3");
                // Each row is one label: its cartridge mode, the list value for Text2 and the
                // number for Text3.
                foreach (var row in new[] { ("Manual", "L2", "4"), ("Left", "L1", "9") })
                {
                    int index = grid.Rows.Add();
                    grid.Rows[index].Cells[grid.Columns["Cartridge"].Index].Value = row.Item1;
                    grid.Rows[index].Cells[listColumn].Value = row.Item2;
                    grid.Rows[index].Cells[numberColumn].Value = row.Item3;
                }
                // Row 2 is the grid's row for new entries, headed "New slide".
                Assert.Equal("New slide", grid.Rows[2].HeaderCell.Value);

                Assert.Equal(new[] { ": Printing protocol saved" }, TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolSave").PerformClick));
                Protocol saved = FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single();
                // Labels are saved in row order, each with its cartridge mode.
                Assert.Equal(new[] { CartridgeMode.Manual, CartridgeMode.Left }, saved.ProtocolLabelList.Select(l => l.Mode).ToArray());
                // Sorted by variable name, the first label's values are Text2 "L2" and Text3 "4".
                Assert.Equal(new[] { "L2", "4" }, saved.ProtocolLabelList[0].ProtocolFields.OrderBy(f => f.VariableName).Select(f => f.Content));

                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRename").PerformClick, "P2");
                Assert.Equal("P2", FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single().ProtocolName);

                // Removing the second of two protocols chooses and shows the first.
                TestApp.Answering(add.PerformClick, "P3");
                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRemove").PerformClick, DialogResult.Yes);
                Assert.Equal("P2", TestApp.Find<ComboBox>(form, "comboBoxProtocolEdit").Text);
                // Two label rows plus the row for new entries.
                Assert.Equal(2, grid.Rows.Count - 1);
                Assert.Equal("P2", FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single().ProtocolName);

                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRemove").PerformClick, DialogResult.Yes);
                Assert.Empty(FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList);
                // Removing the last protocol empties the saved list and hides the edit panel
                // again.
                Assert.False(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);
            }
        }

        [Fact]
        public void FieldDeletedFromTheLayoutIsLeftOutOfItsProtocol()
        {
            FieldManager manager = TestApp.PromptAndList();
            Field other = manager.AddText();
            other.FieldContent.TextType = TextType.TextList;
            other.FieldContent.ContentList = new List<string> { "M1" };
            var label = new ProtocolLabel { Mode = CartridgeMode.Left };
            label.ProtocolFields.Add(new ProtocolField { VariableName = "Text2", Content = "L2", IsEditableInProtocol = true });
            label.ProtocolFields.Add(new ProtocolField { VariableName = "Text3", Content = "M1" });
            var protocol = new Protocol { ProtocolName = "P1" };
            protocol.ProtocolLabelList.Add(label);
            manager.Layout.ProtocolList.Add(protocol);

            using (MainForm form = TestApp.Start(manager.Layout, "Valronix"))
            {
                var tabs = TestApp.Get<TabControl>(form, "tabControl");
                tabs.SelectedIndex = 1;
                TestApp.Answering(TestApp.Find<Button>(form, "buttonDeleteText3").PerformClick, DialogResult.Yes);
                tabs.SelectedIndex = 2;
                var grid = TestApp.Find<DataGridView>(form, "gridProtocolEdit");
                // Text3 was deleted in the editor, so the grid has no column with that Tag.
                Assert.Equal(-1, BusinessLogicUtils.GetColumnIndexByName(grid, "Text3"));
                Assert.Equal("L2", grid.Rows[0].Cells[BusinessLogicUtils.GetColumnIndexByName(grid, "Text2")].Value);

                tabs.SelectedIndex = 0;
                TestApp.Get<TabControl>(form, "tabControlPrinting").SelectedIndex = 1;
                var protocols = TestApp.Find<ComboBox>(form, "comboBoxProtocol");
                // The protocol's labels are loaded in the SelectionChangeCommitted handler, which
                // setting a value in code would not raise.
                TestApp.Call(form, "comboBoxProtocol_SelectionChangeCommitted", protocols);
                Assert.Empty(TestApp.Answering(TestApp.Find<Button>(form, "tilePrintProtocol").PerformClick));
                // Printing shows no message, and the protocol's value for Text2 reaches the
                // printed commands.
                Assert.Contains("\"L2\"", TestApp.Printed().Single());
            }
        }
    }
}
