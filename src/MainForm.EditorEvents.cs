/*
 * Event handlers for the label layout editor. They cover the field list in tableEditor, dragging
 * and selecting the on-canvas GKlabel and GKpictureBox controls in panelLayout, and the size,
 * rotation, hidden and padding inputs. They also handle layout and settings files, the list,
 * function and protocol grids, and scanner input that fills fields and can start printing. Editor
 * controls are found by names built from a prefix plus a field's VariableName, so each handler
 * converts between control names and fields in fieldManager.Layout.Fields. A drag is split over
 * three events: mouse-down stores MouseDownLocation, mouse-move shifts the control by the offset
 * from it, and mouse-up selects the field and stores its position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using BelteNia.Datalayer;
using BelteNia.BusinessLogic;
using MetroFramework.Controls;
using BelteNia;
using BelteNia.Utilities;
using BelteNia.Utils;
using System.Linq;

namespace BelteNia
{
    public partial class MainForm : MetroForm
    {

        /// <summary>
        /// Hiding a text field blanks both Text and NewText on its canvas label. Unhiding sets only
        /// NewText, to a sample value picked by the field's text type. Static and prompt text
        /// restore DisplayText, and a list restores its first entry, which is null if the list is
        /// empty. A number range shows "1", an incrementing letter shows "A", and a date shows the
        /// current time in the field's DateFormat. Code fields are left unchanged.
        /// </summary>
        private void checkBoxHidden_CheckedChanged(object sender, EventArgs e)
        {

            Field currentField = GetCurrentField();

            if (currentField.FieldType.Equals(FieldType.Text))
            {
                GKlabel editingLabel = (GKlabel)panelLayout.Controls.Find(currentField.VariableName, true).FirstOrDefault();
                if (checkBoxHidden.Checked)
                {
                    editingLabel.Text = "";
                    editingLabel.NewText = "";
                }
                else
                {
                    if(currentField.FieldContent.TextType.Equals(TextType.StaticText))
                        editingLabel.NewText = currentField.DisplayText;
                    else if(currentField.FieldContent.TextType.Equals(TextType.PromptText))
                        editingLabel.NewText = currentField.DisplayText;
                    else if (currentField.FieldContent.TextType.Equals(TextType.TextList))
                        editingLabel.NewText = currentField.FieldContent.ContentList.FirstOrDefault();
                    else if (currentField.FieldContent.TextType.Equals(TextType.NumberRange))
                        editingLabel.NewText = "1";
                    else if (currentField.FieldContent.TextType.Equals(TextType.IncrementingLetter))
                        editingLabel.NewText = "A";
                    else if (currentField.FieldContent.TextType.Equals(TextType.Date))
                        editingLabel.NewText = DateTime.Now.ToString(currentField.FieldRender.DateFormat);
                }
            }

            else if (currentField.FieldType.Equals(FieldType.Code))
            {

            }
        }

        /// <summary>
        /// After confirmation, removes the field from the layout, removes its three editor controls
        /// and its canvas label, and strips references to it from code fields.
        /// UpdateScannerComboBoxes runs whether or not the user confirmed.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure to delete this item?", "Confirm Delete", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                MetroButton button = (MetroButton)sender;
                // Drops the first 12 characters of the delete button's name; the rest must be
                // exactly the field's VariableName.
                string varName = button.Name.Substring(12);

                Field fieldToRemove = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(varName)).FirstOrDefault();

                fieldManager.Layout.Fields.Remove(fieldToRemove);

                tableEditor.Controls.Remove(button);
                var foundControls = this.Controls.Find("textBox"+fieldToRemove.VariableName, true);
                MetroTextBox textBox = (MetroTextBox) foundControls.FirstOrDefault();

                tableEditor.Controls.Remove(textBox);

                foundControls = this.Controls.Find("buttonEdit" + fieldToRemove.VariableName, true);
                MetroButton buttonEdit = (MetroButton) foundControls.FirstOrDefault();

                tableEditor.Controls.Remove(buttonEdit);

                if (fieldToRemove.FieldType.Equals(FieldType.Code))
                {
                    // A code field was removed, so the "Code" choice is offered again;
                    // buttonAdd_Click removes it once two code fields exist.
                    if (!comboBoxAdd.Items.Contains("Code"))
                        comboBoxAdd.Items.Add("Code");
                }

                DeleteLabelFromField(fieldToRemove);

                // Every entry equal to the deleted variable name is removed from each code field's
                // content list, so no code field keeps a reference to a field that is gone.
                for (int i = 0; i < fieldManager.Layout.Fields.Count; i++)
                {
                    if (fieldManager.Layout.Fields[i].FieldType.Equals(FieldType.Code))
                    {
                        fieldManager.Layout.Fields[i].FieldContent.ContentList.RemoveAll(x => x.Equals(varName));
                    }
                }

            }

            UpdateScannerComboBoxes();
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            UnselectFields();
            MetroButton button = (MetroButton)sender;
            // Drops the 10-character prefix, which matches the "buttonEdit" + VariableName names
            // looked up in ButtonDelete_Click.
            String varName = button.Name.Substring(10);
            SelectField(varName);
            EditField(varName);
            UpdateScannerComboBoxes();
        }

        /// <summary>
        /// The pending size and position inputs are committed before the selection is cleared and
        /// the edit panel is confirmed.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ConfirmEditSize();
            ConfirmEditPosition();
            UnselectFields();
            ConfirmEdit();
            UpdateScannerComboBoxes();
        }

        private void comboBoxContentType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SwitchFieldToProperties(true);
        }

        private void comboBoxDateFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetDateFormat();
        }

        /// <summary>
        /// Ends a drag or click on a code image. The dropped control becomes the selected field,
        /// and its computed coordinates are divided by 3 (integer division) for both the stored
        /// location and the X/Y text boxes. For example, x = 100 and y = 47 are stored and shown as
        /// 33 and 15.
        /// </summary>
        private void PictureBoxMouseUp(object sender, MouseEventArgs e)
        {
            UnselectFields();
            GKpictureBox codeSelected = (GKpictureBox)sender;
            SelectField(codeSelected.Name);
            EditField(codeSelected.Name);

            int x, y;
            codeSelected.CalculateCoordinates(out x, out y);
            fieldManager.setLocation(codeSelected.Name, x/3, y/3);
            textBoxX.Text = (x / 3).ToString();
            textBoxY.Text = (y / 3).ToString();
        }

        /// <summary>
        /// e.X/e.Y are relative to the control, so adding e.X - MouseDownLocation.X to Left keeps
        /// the grab point under the cursor. For example, grabbed at (10,5) with the mouse now at
        /// (14,5), Left grows by 4. The next event is measured from the moved control, so the
        /// offset does not build up.
        /// </summary>
        private void PictureBoxMouseMove(object sender, MouseEventArgs e)
        {
            GKpictureBox codeToMove = (GKpictureBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                codeToMove.Left = e.X + codeToMove.Left - MouseDownLocation.X;
                codeToMove.Top = e.Y + codeToMove.Top - MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// MouseDownLocation is a single form-wide value shared by picture boxes, labels and
        /// dragged buttons; only a left-button press updates it.
        /// </summary>
        private void PictureBoxMouseDown(object sender, MouseEventArgs e)
        {
            GKpictureBox codeToMove = (GKpictureBox)sender;

            if (e.Button == MouseButtons.Left)
            {

                MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// The label counterpart of PictureBoxMouseUp, with the same division by 3 for the stored
        /// and displayed position.
        /// </summary>
        private void LabelMouseUp(object sender, MouseEventArgs e)
        {
            UnselectFields();
            GKlabel labelSelected = (GKlabel)sender;
            SelectField(labelSelected.Name);
            EditField(labelSelected.Name);

            int x,y;
            labelSelected.CalculateCoordinates(out x, out y);
            fieldManager.setLocation(labelSelected.Name, x/3, y/3);
            textBoxX.Text = (x / 3).ToString();
            textBoxY.Text = (y /3 ).ToString();
        }

        private void LabelMouseMove(object sender, MouseEventArgs e)
        {
            GKlabel labelToMove = (GKlabel)sender;
            if (e.Button == MouseButtons.Left)
            {
                labelToMove.Left = e.X + labelToMove.Left - MouseDownLocation.X;
                labelToMove.Top = e.Y + labelToMove.Top - MouseDownLocation.Y;
            }

        }

        private void LabelMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }         
        }

        /// <summary>
        /// DragMouseDown and DragMouseMove apply the same grab-offset drag to a MetroButton sender.
        /// </summary>
        private void DragMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        private void DragMouseMove(object sender, MouseEventArgs e)
        {
            MetroButton draggingElement = (MetroButton) sender;
            if (e.Button == MouseButtons.Left)
            {
                draggingElement.Left = e.X + draggingElement.Left - MouseDownLocation.X;
                draggingElement.Top = e.Y + draggingElement.Top - MouseDownLocation.Y;
            }
        }

        private void DragMouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Enter or leaving the X/Y boxes commits the typed position, so moving focus away also
        /// applies it.
        /// </summary>
        private void textBoxPositioning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ConfirmEditPosition();
            }
        }

        private void textBoxPositioning_Leave(object sender, EventArgs e)
        {
            ConfirmEditPosition();
        }

        /// <summary>
        /// Sets the selected label's font to Arial at four times the chosen size and stores the
        /// chosen value as both XSize and YSize. For example, picking "8" gives a 32-point font and
        /// XSize = YSize = 8.
        /// </summary>
        private void comboBoxSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxSize.SelectedIndex != -1)
            {
                GKlabel editingLabel = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                editingLabel.Font = new System.Drawing.Font("Arial", Int32.Parse(comboBoxSize.SelectedItem.ToString()) * 4); // *4 factor
                editingLabel.CheckSize();
                Field editedField = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(selectionName)).FirstOrDefault();
                editedField.FieldRender.XSize = Int32.Parse(comboBoxSize.SelectedItem.ToString());
                editedField.FieldRender.YSize = Int32.Parse(comboBoxSize.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Enter, leaving the box, or a new compression factor all commit the size input through
        /// ConfirmEditSize.
        /// </summary>
        private void textBoxSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ConfirmEditSize();
            }
        }

        private void textBoxSize_Leave(object sender, EventArgs e)
        {
            ConfirmEditSize();
        }

        private void comboBoxCompressionFactor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ConfirmEditSize();
        }

        /// <summary>
        /// The angle is parsed from the item's text, but the stored FieldOrientation is cast from
        /// the item's index. The combo box items must therefore be in the same order as the enum
        /// values.
        /// </summary>
        private void comboBoxRotation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxRotation.SelectedIndex != -1)
            {
                if (currentField.FieldType.Equals(FieldType.Text))
                {
                    GKlabel labelSelected = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                    labelSelected.RotateAngle = Int32.Parse(comboBoxRotation.SelectedItem.ToString());
                    labelSelected.CheckSize();
                    labelSelected.Refresh();

                    int x, y;
                    // Rotation changes the label's bounds, so its coordinates are computed again
                    // and the shown and stored position use the same divide-by-3 values.
                    labelSelected.CalculateCoordinates(out x, out y);
                    textBoxX.Text = (x / 3).ToString();
                    textBoxY.Text = (y / 3).ToString();

                    Field editedField = fieldManager.Layout.Fields.Where(t => t.VariableName.Equals(selectionName)).FirstOrDefault();
                    editedField.FieldRender.Orientation = (FieldOrientation)comboBoxRotation.SelectedIndex;
                    fieldManager.setLocation(labelSelected.Name, x/3, y/3);
                }

                else if (currentField.FieldType.Equals(FieldType.Code))
                {
                    // Code images are re-rendered with the placeholder text "example" through the
                    // renderer for the field's CodeType. A CodeType outside the four listed keeps
                    // its current image.
                    GKpictureBox codeSelected = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKpictureBox;
                    Field editedField = fieldManager.Layout.Fields.Where(t => t.VariableName.Equals(codeSelected.Name)).FirstOrDefault();
                    if (editedField.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    {
                        codeSelected.Image = RenderManager.RenderDatamatrix(codeSelected, "example");
                    }
                    else if (editedField.FieldContent.CodeType.Equals(CodeType.Code128))
                    {
                        codeSelected.Image = RenderManager.Render128code(codeSelected, "example");
                    }
                    else if (editedField.FieldContent.CodeType.Equals(CodeType.QrCode))
                    {
                        codeSelected.Image = RenderManager.RenderQrCode(codeSelected, "example");
                    }
                    else if (editedField.FieldContent.CodeType.Equals(CodeType.ITF25))
                    {
                        codeSelected.Image = RenderManager.RenderItf25code(codeSelected, "example");
                    }
                    // Update the position and render values before rendering again
                    codeSelected.RotateAngle = Int32.Parse(comboBoxRotation.SelectedItem.ToString());
                    int x, y;
                    codeSelected.CalculateCoordinates(out x, out y);
                    codeSelected.CheckRotation();
                    textBoxX.Text = (x / 3).ToString();
                    textBoxY.Text = (y / 3).ToString();

                    codeSelected.Refresh();
                    editedField.FieldRender.Orientation = (FieldOrientation)comboBoxRotation.SelectedIndex;
                }
                // Runs after either branch so the current X/Y box values are committed.
                ConfirmEditPosition();
            }
        }


        /// <summary>
        /// Clicking empty canvas commits size and position, clears the selection, and confirms the
        /// edit. Any exception from ConfirmEdit is discarded, so this click never reports an error.
        /// </summary>
        private void panelLayout_MouseClick(object sender, MouseEventArgs e)
        {
            ConfirmEditSize();
            ConfirmEditPosition();
            UnselectFields();
            try
            {
                ConfirmEdit();
            } catch { }
        }

        #region Button_Save_Events

        /// <summary>
        /// After confirmation, writes the current layout to a fixed default.slbl path under the
        /// roaming application-data folder, replacing any file there.
        /// </summary>
        private void buttonSaveDefault_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure to overwrite the current default layout?", "Confirm Overwrite", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                fieldManager.SaveLayout(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\default.slbl");
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = "newtemplate.slbl";
            saveFileDialog.Filter = "SLBL files (*.slbl)|*.slbl|All files (*.*)|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fieldManager.SaveLayout(System.IO.Path.GetFullPath(saveFileDialog.FileName));

            }
        }

        #endregion


        #region Button_Load_Events

        /// <summary>
        /// The chosen name is checked for ".slbl" before ".config" using Contains, so a name
        /// holding both substrings loads as a layout.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            
            openFileDialog.Filter = "SLBL files (*.slbl)|*.slbl|Config files (*.config)|*.config";
            DialogResult result = openFileDialog.ShowDialog(); // Show the dialog.
            if (result == DialogResult.OK) 
            {
                if (openFileDialog.FileName.Contains(".slbl"))
                {

                    // Each field's editor text box and button are removed, and its canvas label is
                    // deleted, while the old field names can still be used to find them; the field
                    // list is cleared only afterwards.
                    foreach (Field field in fieldManager.Layout.Fields)
                    {
                        var foundControls = this.Controls.Find("textBox" + field.VariableName, true);
                        MetroTextBox editBox = (MetroTextBox)foundControls.FirstOrDefault();
                        tableEditor.Controls.Remove(editBox);

                        foundControls = this.Controls.Find("button" + field.VariableName, true);
                        Button editButton = (Button)foundControls.FirstOrDefault();

                        tableEditor.Controls.Remove(editButton);

                        DeleteLabelFromField(field);
                    }

                    fieldManager.Layout.Fields.Clear();
                    // Clearing tableEditor also removes the add controls, so buttonAdd is put back
                    // at column 1, row 0 and comboBoxAdd at column 0, row 0.
                    tableEditor.Controls.Clear();

                    tableEditor.Controls.Add(buttonAdd, 1, 0);
                    tableEditor.Controls.Add(comboBoxAdd, 0, 0);

                    // The new layout replaces the old one before its fields and controls are
                    // rebuilt and the protocol combo boxes are refreshed.
                    fieldManager.Layout = FieldManager.GetLayout(openFileDialog.FileName);
                    CreateFields();
                    ResetFields();
                    RefreshProtocolComboBoxes();
                    PopulateFields();
                }
                else if (openFileDialog.FileName.Contains(".config"))
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure to overwrite the current default settings?", "Confirm Overwrite", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Overwrites the stored Settings.config with the chosen file, then reloads
                        // printer settings and the field manager's settings from it.
                        System.IO.File.Copy(openFileDialog.FileName, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\Settings.config", true);
                        settings = Printing.GetPrintersSettings();
                        fieldManager.GetSettings();
                    }
                }
            }
        }

        #endregion


        #region Scanner_Auto_Fill_Add_Event

        /// <summary>
        /// Adds nothing once GetFields() reaches maxNumFields. Combo index 0 adds a text field and
        /// index 1 adds a code field.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {

            if (fieldManager.GetFields() < maxNumFields) 
            {
                if (comboBoxAdd.SelectedIndex == 0) //label
                {

                    Field insertedField = fieldManager.AddText();
                    AddFieldTextBox(insertedField);
                    UpdateScannerComboBoxes();

                }

                else if (comboBoxAdd.SelectedIndex == 1) //code
                {

                    Field insertedField = fieldManager.AddCode();
                    AddFieldCode(insertedField);

                    // When two or more code fields exist, the "Code" choice is removed;
                    // ButtonDelete_Click adds it back when a code field is deleted.
                    if(fieldManager.Layout.Fields.Where(x => x.FieldType.Equals(FieldType.Code)).Count() >= 2)
                    {
                        if (comboBoxAdd.Items.Contains("Code"))
                            comboBoxAdd.Items.Remove("Code");
                    }

                }
            }
        }

        #endregion

        #region Content_type_select_Events

        private void buttonAddStaticText_Click(object sender, EventArgs e)
        {
            if (fieldManager.GetFields() < maxNumFields)
            {
                Field insertedField = fieldManager.AddStaticText();
                AddFieldTextBox(insertedField);
            }
        }

        private void buttonAddTextList_Click(object sender, EventArgs e)
        {
            if (fieldManager.GetFields() < maxNumFields)
            {
                Field insertedField = fieldManager.AddTextList();
                AddFieldTextBox(insertedField);
            }
        }

        #endregion


        #region ButtonRemove_Events

        /// <summary>
        /// Reacts only to button-column cells in data rows, because header clicks report RowIndex
        /// -1. Removing the grid's uncommitted new row throws, and the empty catch discards that
        /// exception and any other.
        /// </summary>
        private void removeRowFromGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;

            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // ignore clicks that are not in our row header cells  
                if (e.RowIndex < 0) 
                    return;
                try
                {
                    dataGridView.Rows.RemoveAt(e.RowIndex);
                    dataGridView.PerformLayout();
                }
                catch { }

            }
        }

        /// <summary>
        /// A row-header click reports ColumnIndex -1 and returns before Columns is indexed.
        /// ResetCounterLabelsEdit runs after every other cell click, whether or not a row was
        /// removed.
        /// </summary>
        private void removeRowFromGridProtocols_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            MetroGrid dataGridView = sender as MetroGrid;
            if (e.ColumnIndex == -1)
            {
                return;
            }

            if (dataGridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                try
                {
                    dataGridView.Rows.RemoveAt(e.RowIndex);
                }
                catch { }
            }
            ResetCounterLabelsEdit(dataGridView);

        }


        #endregion 


        #region Grid_Actions


        /// <summary>
        /// When attached, this empty handler replaces the grid's default data-error dialog, so bad
        /// cell values are ignored silently.
        /// </summary>
        private void gridList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        /// <summary>
        /// Delete removes the row of each selected cell, but row 0 is skipped. Enter adds one new
        /// row for each selected cell outside row 0, and add or remove failures are discarded.
        /// </summary>
        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataGridView dataGridView = sender as DataGridView;
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex > 0)
                    {
                        try
                        {
                            dataGridView.Rows.RemoveAt(cell.RowIndex);
                        }
                        catch { }
                    }
                }
            }

            else if (e.KeyCode == Keys.Return)
            {
                DataGridView dataGridView = sender as DataGridView;
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex > 0)
                    {
                        try
                        {
                            dataGridView.Rows.Add();
                        }
                        catch { }
                    }
                }

            }
        }

        /// <summary>
        /// Same keys as gridList_KeyDown, except that Delete also removes row 0.
        /// </summary>
        private void gridFunctionList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DataGridView dataGridView = sender as DataGridView;
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    try
                    {
                        dataGridView.Rows.RemoveAt(cell.RowIndex);
                    }
                    catch { }
                }
            }

            else if (e.KeyCode == Keys.Return)
            {
                DataGridView dataGridView = sender as DataGridView;
                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    if (cell.RowIndex > 0)
                    {
                        try
                        {
                            dataGridView.Rows.Add();
                        }
                        catch { }
                    }
                }

            }
        }


        /// <summary>
        /// ResetFields runs on every value change, including header changes with RowIndex -1,
        /// before the row is checked. Only a "Separator" action in column 0 leaves column 1
        /// editable with a white background; any other non-null action makes it read-only and light
        /// gray. A null action leaves column 1 as it is.
        /// </summary>
        private void gridFunctionList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ResetFields();

            if (e.RowIndex == -1)
            {
                return;
            }
            var actionCell = (DataGridViewComboBoxCell)gridFunctionList.Rows[e.RowIndex].Cells[0];

            if (actionCell.Value != null)
            {
                if (!actionCell.Value.Equals("Separator"))
                {
                    gridFunctionList.Rows[e.RowIndex].Cells[1].ReadOnly = true;
                    gridFunctionList.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.LightGray;
                }
                else
                {
                    try
                    {
                        gridFunctionList.Rows[e.RowIndex].Cells[1].ReadOnly = false;
                    }
                    catch { }
                    try
                    {
                        gridFunctionList.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.White;
                    }
                    catch { } //somehow error can get thrown

                }
            }
           
        }

        #endregion

        #region Protocol_Grid_Actions

        /// <summary>
        /// Each time rows are added, the counter labels of the protocol grid, or of the edit grid
        /// below, are recomputed.
        /// </summary>
        private void metroGridProtocols_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            MetroGrid dataGridView = sender as MetroGrid;
            ResetCounterLabels(dataGridView);

        }

        private void gridProtocolEdit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            MetroGrid dataGridView = sender as MetroGrid;
            ResetCounterLabelsEdit(dataGridView);
        }

        /// <summary>
        /// The chosen printer name is shown on both printer labels, stored in settings, and
        /// serialized to the same Settings.config file that buttonLoad_Click can overwrite.
        /// </summary>
        private void buttonSelectPrinter_Click(object sender, EventArgs e)
        {
            printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                labelPrinterSelected.Text = printDialog.PrinterSettings.PrinterName;
                labelPrinterSelectedProtocol.Text = printDialog.PrinterSettings.PrinterName;
                settings.Printer = printDialog.PrinterSettings.PrinterName;
                XMLSerialization.XmlFileSerialize(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\Settings.config", settings);
            }

        }


        #endregion

        private void checkBoxZeroPadding_CheckedChanged(object sender, EventArgs e)
        {
            Field currentField = GetCurrentField();
            currentField.FieldRender.ZeroPadding = checkBoxZeroPadding.Checked;
        }

        /// <summary>
        /// Setting ActiveControl to null moves focus off the current control and raises its Leave
        /// event, so a pending X/Y or size entry is committed when the user clicks these panels.
        /// </summary>
        private void tableLayoutPanel11_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void tableLayoutEdit_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void gridList_Click(object sender, EventArgs e)
        {

        }

        private void tableLabel_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;

        }

        private void tableEditor_Click(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// On Enter, fields and protocol combo boxes are reset and repopulated, and the protocol
        /// selected on the printing page is loaded. Any failure there is discarded and the scan is
        /// still applied. The scanned text goes through CompileFields, the buffer and text box are
        /// cleared, and printing starts at once if scan-and-print is checked.
        /// </summary>
        private void textBoxScannerAutoFill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    ResetFields();
                    RefreshProtocolComboBoxes();
                    PopulateFields();
                    // The printing preview is reloaded with the protocol chosen on the printing
                    // page's combo box.
                    ValueSelectedProtocol = comboBoxProtocolEdit.SelectedValue;
                    if (comboBoxProtocol.SelectedIndex >= 0)
                    {
                        Protocol protocol = fieldManager.Layout.ProtocolList.ElementAt(comboBoxProtocol.SelectedIndex);
                        LoadProtocol(protocol);
                    }
                }
                catch { }

                scannerCharacter = textBoxScannerAutoFill.Text;
                CompileFields(scannerCharacter);

                // Cleaning all the values
                scannerCharacter = "";
                textBoxScannerAutoFill.Text = "";

                if (checkBoxScanAndPrint.Checked)
                {
                    button_print_Click(sender, e);
                }

            }
        }

        /// <summary>
        /// Loads the protocol at the printing combo's SelectedIndex, which can be -1 with nothing
        /// selected. It then compiles the scanned text into the protocol fields, clears the input,
        /// and prints when scan-and-print for protocols is checked.
        /// </summary>
        private void textBoxScannerAutoFillProtocol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadProtocolPrinting(comboBoxProtocol.SelectedIndex);
                scannerCharacter = textBoxScannerAutoFillProtocol.Text;
                CompileFieldsProtocol(scannerCharacter);

                // Cleaning all the values
                scannerCharacter = "";
                textBoxScannerAutoFillProtocol.Text = "";
                
                if(checkBoxScanAndPrintProtocol.Checked)
                {
                    button_print_protocol_Click(sender, e);
                }
            }
        }
    }
}
