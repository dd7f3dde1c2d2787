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
                Assert.False(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);
                Button add = TestApp.Find<Button>(form, "buttonProtocolAdd");
                TestApp.Answering(add.PerformClick, "P1");
                Assert.Equal(new[] { "Duplicate name: The name selected already exist" }.Prepend("Add new protocol: "), TestApp.Answering(add.PerformClick, "P1"));
                Assert.Equal("P1", form.fieldManager.Layout.ProtocolList.Single().ProtocolName);
                Assert.True(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);

                TestApp.Find<CheckBox>(form, "checkBoxText2").Checked = true;
                var grid = TestApp.Find<DataGridView>(form, "gridProtocolEdit");
                int listColumn = BusinessLogicUtils.GetColumnIndexByName(grid, "Text2");
                Assert.Equal(new[] { "L1", "L2" }, (List<string>)((DataGridViewComboBoxColumn)grid.Columns[listColumn]).DataSource);
                int numberColumn = BusinessLogicUtils.GetColumnIndexByName(grid, "Text3");
                foreach (var row in new[] { ("Manual", "L2", "4"), ("Left", "L1", "9") })
                {
                    int index = grid.Rows.Add();
                    grid.Rows[index].Cells[grid.Columns["Cartridge"].Index].Value = row.Item1;
                    grid.Rows[index].Cells[listColumn].Value = row.Item2;
                    grid.Rows[index].Cells[numberColumn].Value = row.Item3;
                }
                Assert.Equal("New slide", grid.Rows[2].HeaderCell.Value);

                Assert.Equal(new[] { ": Printing protocol saved" }, TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolSave").PerformClick));
                Protocol saved = FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single();
                Assert.Equal(new[] { CartridgeMode.Manual, CartridgeMode.Left }, saved.ProtocolLabelList.Select(l => l.Mode).ToArray());
                Assert.Equal(new[] { "L2", "4" }, saved.ProtocolLabelList[0].ProtocolFields.OrderBy(f => f.VariableName).Select(f => f.Content));

                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRename").PerformClick, "P2");
                Assert.Equal("P2", FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single().ProtocolName);

                // Removing the second of two protocols chooses and shows the first.
                TestApp.Answering(add.PerformClick, "P3");
                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRemove").PerformClick, DialogResult.Yes);
                Assert.Equal("P2", TestApp.Find<ComboBox>(form, "comboBoxProtocolEdit").Text);
                Assert.Equal(2, grid.Rows.Count - 1);
                Assert.Equal("P2", FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList.Single().ProtocolName);

                TestApp.Answering(TestApp.Find<Button>(form, "buttonProtocolRemove").PerformClick, DialogResult.Yes);
                Assert.Empty(FieldManager.GetLayout(TestApp.AppData("default.slbl")).ProtocolList);
                Assert.False(TestApp.Get<Control>(form, "tableLayoutPanel21").Visible);
            }
        }
    }
}
