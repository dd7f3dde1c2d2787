/*
 * Wires the main form's editing screens to a shared layout held in fieldManager.Layout, whose
 * Fields and ProtocolList back every lookup here. Print protocols are added, renamed, removed and
 * switched from a combo box, and protocolsModifiedFlag and ValueSelectedProtocol decide which
 * protocol a save applies to. The designer builds an editor row and a preview control for each
 * field, drawing previews at three times the field's stored coordinates and sizes. A field's
 * VariableName is also the name of its preview control, so selectionName, the control lookups and
 * the field lookups all meet on that one string.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using BelteNia.Properties;
using BelteNia.Utils;

namespace BelteNia
{
    public partial class MainForm : MetroForm
    {
        #region TAB DATE
        /// <summary>
        /// Blanks the entry boxes of every visible PromptText field in both the label table and the
        /// line-protocol table. Each table is expected to hold a box named "textBoxLabel" plus the
        /// field's variable name.
        /// </summary>
        private void buttonClearForms_Click(object sender, EventArgs e)
        {          
            foreach (var field in fieldManager.Layout.Fields)
            {
                if (!field.Hidden)
                {
                    // Hidden fields and fields that are not text keep their content.
                    if (field.FieldType == FieldType.Text)
                    {
                        if (field.FieldContent.TextType.Equals(TextType.PromptText))
                        {
                            var labelTextBox = (MetroTextBox)tableLabel.Controls
                                .Find("textBoxLabel" + field.VariableName, true)
                                .FirstOrDefault();
                            labelTextBox.Text = "";

                            var protocolTextBox = (MetroTextBox)
                                tableLineProtocol.Controls
                                    .Find("textBoxLabel" + field.VariableName, true)
                                    .FirstOrDefault();
                            protocolTextBox.Text = "";
                        }
                    }
                }
            }
        }
        #endregion

        #region TAB CARICAMENTO ETICHETTE
        private void metroButton_loadTCF_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region GENERICO
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 prints only while the first tab is selected; on any other tab the key is ignored
            // here.
            if (tabControl.SelectedIndex.Equals(0))
            {
                if (e.KeyCode == Keys.F2)
                {
                    button_print_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Adds or removes a drop-down column in the protocol edit grid for the field tied to the
        /// ticked box. Either change sets protocolsModifiedFlag, so switching protocols later asks
        /// whether to save.
        /// </summary>
        private void CheckBoxEditable_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as MetroCheckBox;
            // The eight-character "checkBox" prefix is cut off, so a box named "checkBoxLot" maps
            // to the field "Lot".
            var varName = cb.Name.Substring(8);
            var field = fieldManager.Layout.Fields
                .Where(x => x.VariableName.Equals(varName))
                .FirstOrDefault();

            if (cb.Checked)
            {
                int column = BusinessLogicUtils.GetColumnIndexByName(gridProtocolEdit, field.VariableName);
                // An index of -1 means the grid has no column for the field yet, which keeps
                // repeated ticks from adding duplicates.
                if (column == -1)
                {
                    var listColumn = new DataGridViewComboBoxColumn();
                    listColumn.HeaderText = field.LabelName;
                    listColumn.Tag = field.VariableName;
                    listColumn.DataPropertyName = field.VariableName;
                    listColumn.CellTemplate = new DataGridViewComboBoxCell();
                    // The column's choices are the field's own content list, so a cell can hold
                    // only one of those values.
                    listColumn.DataSource = field.FieldContent.ContentList;
                    // Inserting at position 1 leaves column 0, which holds the cartridge mode
                    // given to new rows, in first place.
                    gridProtocolEdit.Columns.Insert(1, listColumn);
                    protocolsModifiedFlag = true;
                }
            }
            else
            {
                int columnEdit = BusinessLogicUtils.GetColumnIndexByName(gridProtocolEdit, field.VariableName);
                // Nothing happens when the column is already gone, and the flag stays unchanged in
                // that case.
                if (columnEdit >= 0)
                {
                    protocolsModifiedFlag = true;
                    gridProtocolEdit.Columns.RemoveAt(columnEdit);
                }
            }
        }

        #endregion

        #region DESIGNER
        /// <summary>
        /// Each tile passes its CartridgeMode value to SetTileCartridge as an int.
        /// </summary>
        private void tileLeft_Click(object sender, EventArgs e)
        {
            SetTileCartridge((int)CartridgeMode.Left);
        }

        private void tileBoth_Click(object sender, EventArgs e)
        {
            SetTileCartridge((int)CartridgeMode.Both);
        }
        private void tileRight_Click(object sender, EventArgs e)
        {
            SetTileCartridge((int)CartridgeMode.Right);
        }
        private void tileManual_Click(object sender, EventArgs e)
        {
            SetTileCartridge((int)CartridgeMode.Manual);
        }
        #endregion

        #region EDITOR PROTOCOLLI DI STAMPA
        private void buttonProtocolAdd_Click(object sender, EventArgs e)
        {
            // Interaction.InputBox returns an empty string when the user cancels, which the next
            // check treats as "do nothing". Accepting the prompt unchanged names the protocol
            // "Insert Name".
            string name = Interaction.InputBox("Insert protocol name ", "Add new protocol", "Insert Name", -1, -1);
            if (!name.Equals(""))
            {
                var newProtocol = new Protocol();
                newProtocol.ProtocolName = name;
                // CheckName must accept the name before the protocol joins the list, so a rejected
                // name never reaches ProtocolList.
                if (CheckName(name))
                {
                    fieldManager.Layout.ProtocolList.Add(newProtocol);
                    // The combo boxes are refreshed before the new protocol is selected, so it is
                    // already among their items.
                    RefreshProtocolComboBoxes();
                    comboBoxProtocolEdit.SelectedItem = newProtocol;
                    LoadProtocolEdit(newProtocol);
                }
                else
                {
                    MessageBox.Show("The name selected already exist", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void comboBoxProtocol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The printing grid is loaded by position, so the combo's order must match
            // ProtocolList's order.
            LoadProtocolPrinting(comboBoxProtocol.SelectedIndex);
        }

        private void buttonProtocolSave_Click(object sender, EventArgs e)
        {
            SaveProtocol();
        }

        private void comboBoxProtocolEdit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // ValueSelectedProtocol still holds the protocol shown before this change, because the
            // click handler recorded it and it is only updated further down. A "Yes" therefore
            // saves the protocol being left, not the one just picked.
            if (protocolsModifiedFlag)
            {
                var res = MessageBox.Show("Do you want to save the protocol?", "Warning", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    SaveProtocol();
                }
                else if (res == DialogResult.No)
                {
                    protocolsModifiedFlag = false;
                }
            }
            ValueSelectedProtocol = comboBoxProtocolEdit.SelectedValue;
            // Looked up by index, so the combo items must stay in ProtocolList order.
            Protocol protocol = fieldManager.Layout.ProtocolList.ElementAt(comboBoxProtocolEdit.SelectedIndex);
            LoadProtocolEdit(protocol);
        }

        private void buttonProtocolRemove_Click(object sender, EventArgs e)
        {
            // Removal needs a selected protocol; otherwise an error box is shown and nothing
            // changes.
            if (!(comboBoxProtocolEdit.SelectedIndex == -1))
            {
                var res = MessageBox.Show("Are you sure to delete this printing protocol?", "Confirm Delete", MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    // The protocol to remove is found by matching its name against the combo's
                    // selected value.
                    Protocol protocol = fieldManager.Layout.ProtocolList
                        .Where(x => x.ProtocolName.Equals(comboBoxProtocolEdit.SelectedValue))
                        .FirstOrDefault();
                    fieldManager.Layout.ProtocolList.Remove(protocol);
                    // The whole layout is written at once to default.slbl under the user's roaming
                    // application data folder, so the deletion lasts beyond this session.
                    fieldManager.SaveLayout(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\default.slbl");
                    RefreshProtocolComboBoxes();
                    // Selection falls back to the first remaining protocol. When the list is now
                    // empty, FirstOrDefault yields null for both calls.
                    comboBoxProtocolEdit.SelectedItem = fieldManager.Layout.ProtocolList
                        .FirstOrDefault();
                    LoadProtocolEdit(fieldManager.Layout.ProtocolList
                        .FirstOrDefault());
                }
                else
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("No printing protocol selected", "ERROR:");
            }
        }

        private void buttonProtocolRename_Click(object sender, EventArgs e)
        {
            // An empty combo text and a missing selection are checked separately, but only the
            // empty text shows the error box.
            if (!comboBoxProtocolEdit.Text.Equals(""))
            {
                if (!(comboBoxProtocolEdit.SelectedIndex == -1))
                {
                    Protocol protocol = fieldManager.Layout.ProtocolList
                        .Where(x => x.ProtocolName.Equals(comboBoxProtocolEdit.SelectedValue))
                        .FirstOrDefault();
                    // The current name is the prompt's default text; cancelling returns an empty
                    // string and leaves the protocol unchanged.
                    string newName = Interaction.InputBox("Rename protocol ", "Rename protocol", protocol.ProtocolName, -1, -1);
                    if (!newName.Equals(""))
                    {
                        if (CheckName(newName))
                        {
                            protocol.ProtocolName = newName;
                            // The combo boxes are refreshed before saving so they show the new
                            // name; the save looks the protocol up by that new name.
                            RefreshProtocolComboBoxes();
                            comboBoxProtocolEdit.SelectedItem = protocol;
                            // Setting ValueSelectedProtocol to the new name before SaveProtocol
                            // makes the save target the renamed protocol.
                            ValueSelectedProtocol = newName;
                            SaveProtocol();
                        }
                        else
                        {
                            MessageBox.Show("The name selected already exist", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No printing protocol selected", "ERROR:");
            }
        }

        /// <summary>
        /// Copies the value chosen in a preview combo box into every row of the matching column of
        /// the printing preview grid.
        /// </summary>
        private void metroComboBox_SelectionChangeCommited(object sender, EventArgs e)
        {
            var cb = sender as MetroComboBox;
            // The thirteen-character "metroComboBox" prefix is cut off to get the column name, so
            // "metroComboBoxLot" fills the "Lot" column.
            int column =
                BusinessLogicUtils.GetColumnIndexByName(gridProtocolPrintingPreview,
                    cb.Name.Substring(13));
            foreach (DataGridViewRow row in gridProtocolPrintingPreview.Rows)
            {
                row.Cells[column].Value = cb.SelectedValue.ToString();
            }
        }

        private void comboBoxProtocolEdit_Click(object sender, EventArgs e)
        {
            // Records the selection when the combo is clicked, before any new choice is committed.
            // SelectionChangeCommitted can then still reach the protocol that was shown before.
            ValueSelectedProtocol = comboBoxProtocolEdit.SelectedValue;
        }

        private void gridProtocolEdit_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Every new row starts with the Right cartridge mode in its first column.
            e.Row.Cells[0].Value = CartridgeMode.Right;
        }

        private void gridProtocolEdit_Click(object sender, EventArgs e)
        {
            // Any click on the grid marks the protocols as modified, even when no cell is changed.
            protocolsModifiedFlag = true;
        }
        #endregion

        #region BARCODE SCANNER
        /// <summary>
        /// Opens the barcode scanner form and hands it the current variable list.
        /// </summary>
        private void buttonScanner_Click(object sender, EventArgs e)
        {
            var scanner = new ScannerForm(this);
            // Fields are rebuilt before the scanner form receives the variable list, so the list
            // it shows is current; the chosen protocol is loaded again into the rebuilt grid.
            LoadProtocolPrinting(comboBoxProtocol.SelectedIndex);
            // Show returns at once, so the main form is disabled to keep input on the scanner form
            // while it is open.
            scanner.Show();
            Enabled = false;
            scanner.scannerVariableList = scannerVariableList;
            scanner.ResetComboBoxesScanner();
        }
        #endregion

        #region RENDERING DESIGNER
        /// <summary>
        /// Text fields get an editor row plus a label preview; code fields get the same row plus a
        /// barcode picture box.
        /// </summary>
        private void AddFieldTextBox(Field field)
        {
            AddFieldLineInEditor(field);
            CreateLabelFromField(field);
        }
        private void AddFieldCode(Field field)
        {
            AddFieldLineInEditor(field);
            CreateCodeFromField(field);
        }
        /// <summary>
        /// Adds three controls to the editor table for one field: a text box holding the label
        /// name, then an edit button and a delete button. Each control's name ends with the field's
        /// variable name.
        /// </summary>
        private void AddFieldLineInEditor(Field field)
        {
            var textBoxEdit = new MetroTextBox
            {
                Name = "textBox" + field.VariableName,
                Text = field.LabelName,
                Dock = DockStyle.Fill,
                FontSize = MetroTextBoxSize.Medium,
            };

            // Key presses and leaving the box both reach handlers, so an edit can be taken either
            // from the keyboard or when focus moves on.
            textBoxEdit.KeyDown += textBoxEdit_KeyDown;
            textBoxEdit.Leave += TextBoxEdit_Leave;
            tableEditor.Controls.Add(textBoxEdit);

            var buttonEdit = new MetroButton()
            {
                Name = "buttonEdit" + field.VariableName,
                Text = "",
                Dock = DockStyle.Right,
                BackgroundImage = Resources.baseline_edit_black_48dp,
                BackgroundImageLayout = ImageLayout.Stretch,
                Size = new Size(35, 35)
            };
            buttonEdit.Click += ButtonEdit_Click;
            tableEditor.Controls.Add(buttonEdit);

            var buttonDelete = new MetroButton()
            {
                Name = "buttonDelete" + field.VariableName,
                Text = "",
                Dock = DockStyle.Right,
                BackgroundImage = Resources.baseline_remove_circle_outline_black_48dp,
                BackgroundImageLayout = ImageLayout.Stretch,
                Size = new Size(35, 35)
            };
            buttonDelete.Click += ButtonDelete_Click;
            tableEditor.Controls.Add(buttonDelete);
        }
        /// <summary>
        /// Builds the barcode preview for a code field, named after the field's variable name so
        /// later lookups by that name find it.
        /// </summary>
        private void CreateCodeFromField(Field field)
        {
            var pictureBox = new GKpictureBox
            {
                Name = field.VariableName,
                Location = FieldManager.getLocation(field),
                ImageWidth = field.FieldRender.XSize * 3,
                ImageHeight = field.FieldRender.YSize * 3,
                Visible = true
            };

            // The preview encodes the fixed text "example" with the renderer for the field's code
            // type. A code type outside these four leaves Image unset.
            if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
            {
                pictureBox.Image = RenderManager.RenderDatamatrix(pictureBox, "example");
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
            {
                pictureBox.Image = RenderManager.Render128code(pictureBox, "example");
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
            {
                pictureBox.Image =RenderManager.RenderQrCode(pictureBox, "example");
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
            {
                pictureBox.Image = RenderManager.RenderItf25code(pictureBox, "example");
            }

            // getOrientation returns text; when it does not parse as a number, orientation stays 0
            // and the preview is drawn unrotated.
            int.TryParse(BusinessLogicUtils.getOrientation(field.FieldRender.Orientation), out var orientation);
            pictureBox.RotateAngle = orientation;
            pictureBox.CheckRotation();
            // Stored positions are scaled by three as well, so XPosition 40 and YPosition 20 place
            // the preview near (120, 60) on the panel.
            pictureBox.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);

            // The three mouse handlers let the user drag the preview around the layout panel.
            pictureBox.MouseDown += PictureBoxMouseDown;
            pictureBox.MouseMove += PictureBoxMouseMove;
            pictureBox.MouseUp += PictureBoxMouseUp;
            panelLayout.Controls.Add(pictureBox);

        }
        /// <summary>
        /// Builds the text preview for a text field, named after its variable name like the barcode
        /// previews.
        /// </summary>
        private void CreateLabelFromField(Field field)
        {
            var myLabel = new GKlabel
            {
                NewText = field.LabelName,
                ForeColor = Color.Black,
                Name = field.VariableName
            };

            int.TryParse(BusinessLogicUtils.getOrientation(field.FieldRender.Orientation), out int orientation);
            // Font size comes from XSize times four points; an XSize of 5 gives 20-point Arial.
            myLabel.Font = new Font("Arial", field.FieldRender.XSize * 4, GraphicsUnit.Point);
            myLabel.RotateAngle = orientation;
            myLabel.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
            myLabel.MouseDown += LabelMouseDown;
            myLabel.MouseMove += LabelMouseMove;
            myLabel.MouseUp += LabelMouseUp;

            // A hidden text field's label shows nothing, as after ticking Hidden, but stays on the
            // panel so the field can still be selected and edited.
            if (field.Hidden)
            {
                myLabel.NewText = "";
            }
            panelLayout.Controls.Add(myLabel);
        }
        /// <summary>
        /// Finds the preview by the field's variable name and casts it by field type before
        /// removing and disposing it. Any exception is swallowed, including the one raised when no
        /// control has that name, so a missing preview leaves the panel unchanged.
        /// </summary>
        private void DeleteLabelFromField(Field field)
        {
            try
            {
                var ctrl = panelLayout.Controls.Find(field.VariableName, true);
                if (field.FieldType == FieldType.Text)
                {
                    var label = (GKlabel)ctrl.FirstOrDefault();
                    panelLayout.Controls.Remove(label);
                    label.Dispose();
                }
                else if (field.FieldType == FieldType.Code)
                {
                    var myPictureBox = (GKpictureBox)ctrl.FirstOrDefault();
                    panelLayout.Controls.Remove(myPictureBox);
                    myPictureBox.Dispose();
                }
            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// CONFIRMS THE EDITED POSITION OF THE OBJECT
        /// </summary>
        private void ConfirmEditPosition()
        {
            try
            {
                Field field;
                // Text fields are told apart only by the "Text" prefix of selectionName. Because
                // that name is also the control name and the variable name, a text field's
                // variable name must start with "Text" to reach the label branch.
                if (selectionName.StartsWith("Text"))
                {
                    var selection = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                    // The field is found through the control's name, so control and field must
                    // share the same variable name.
                    field = fieldManager.Layout.Fields
                        .Where(t => t.VariableName.Equals(selection.Name))
                        .FirstOrDefault();
                    // A non-numeric X or Y throws and the catch leaves the field unchanged; Y is
                    // read first so X is not saved alone.
                    int yPosition = int.Parse(textBoxY.Text);
                    field.FieldRender.XPosition = int.Parse(textBoxX.Text);
                    field.FieldRender.YPosition = yPosition;
                    // The field keeps unscaled coordinates while the preview is moved to three
                    // times those values.
                    selection.CalculateLocationPreview(field.FieldRender.XPosition * 3,
                        field.FieldRender.YPosition * 3);
                }
                else
                {
                    // Every selection not starting with "Text" is treated as a barcode picture
                    // box.
                    var selection = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKpictureBox;
                    field = fieldManager.Layout.Fields
                        .Where(x => x.VariableName.Equals(selection.Name))
                        .FirstOrDefault();
                    int yPosition = int.Parse(textBoxY.Text);
                    field.FieldRender.XPosition = int.Parse(textBoxX.Text);
                    field.FieldRender.YPosition = yPosition;
                    selection.CalculateLocationPreview(field.FieldRender.XPosition * 3,
                        field.FieldRender.YPosition * 3);
                }
            }
            catch { }

        }
        /// <summary>
        /// CONFIRMS THE EDITED SIZE OF THE OBJECT
        /// </summary>
        private void ConfirmEditSize()
        {
            try
            {
                // Only barcode previews are resized. For a label selection the as-cast yields
                // null, and the method leaves through the catch without changes.
                var selectedPictureBox = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKpictureBox;
                if (selectedPictureBox.Name != "")
                {
                    var field = fieldManager.Layout.Fields
                        .Where(x => x.VariableName.Equals(selectedPictureBox.Name))
                        .FirstOrDefault();
                    // The rotation index is cast straight to FieldOrientation. It is stored before
                    // any size is parsed, so a bad size entry still keeps the new rotation.
                    field.FieldRender.Orientation = (FieldOrientation)comboBoxRotation.SelectedIndex;

                    // Code128 keeps its XSize and takes only the height from textBoxSizeY; a
                    // height of 50 gives a 150-pixel image.
                    if (field.FieldContent.CodeType.Equals(CodeType.Code128))
                    {
                        field.FieldRender.YSize = int.Parse(textBoxSizeY.Text);
                        selectedPictureBox.ImageWidth = field.FieldRender.XSize * 3;
                        selectedPictureBox.ImageHeight = field.FieldRender.YSize * 3;
                        selectedPictureBox.Image = RenderManager.Render128code(selectedPictureBox, "example");
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    {
                        // Datamatrix takes its module size from the compression-factor list and is
                        // made square by copying it into YSize.
                        field.FieldRender.XSize = BusinessLogicUtils.getCompressionXDatamatrix(comboBoxCompressionFactor.SelectedIndex);
                        field.FieldRender.YSize = field.FieldRender.XSize;
                        selectedPictureBox.ImageWidth = field.FieldRender.XSize * 3;
                        selectedPictureBox.ImageHeight = selectedPictureBox.ImageWidth;
                        selectedPictureBox.Image = RenderManager.RenderDatamatrix(selectedPictureBox, "example");
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
                    {
                        // QR codes follow the same square rule as Datamatrix, using their own
                        // compression-factor lookup.
                        field.FieldRender.XSize = BusinessLogicUtils.getCompressionXQrCode(comboBoxCompressionFactor.SelectedIndex);
                        field.FieldRender.YSize = field.FieldRender.XSize;
                        selectedPictureBox.ImageWidth = field.FieldRender.XSize * 3;
                        selectedPictureBox.ImageHeight = selectedPictureBox.ImageWidth;
                        selectedPictureBox.Image = RenderManager.RenderQrCode(selectedPictureBox, "example");
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
                    {
                        // ITF25 is handled like Code128: its height comes from the text box and
                        // its width is unchanged.
                        field.FieldRender.YSize = int.Parse(textBoxSizeY.Text);
                        selectedPictureBox.ImageWidth = field.FieldRender.XSize * 3;
                        selectedPictureBox.ImageHeight = field.FieldRender.YSize * 3;
                        selectedPictureBox.Image = RenderManager.RenderItf25code(selectedPictureBox, "example");
                    }
                    // Rotation is checked again after the new image is drawn, so the resized
                    // preview keeps its orientation.
                    selectedPictureBox.CheckRotation();
                }
            }
            catch { }

        }
        /// <summary>
        /// UNSELECTS THE FIELDS 
        /// </summary>
        private void UnselectFields()
        {
            // An empty selectionName means nothing is selected, and then the size combo is left as
            // it is too.
            if (!selectionName.Equals(""))
            {
                if (selectionName.StartsWith("Text"))
                {
                    try
                    {
                        // Removing the border and restoring black text undoes the selection
                        // highlight. A failed lookup is ignored.
                        var label = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                        label.BorderStyle = BorderStyle.None;
                        label.ForeColor = Color.Black;
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        var pictureBox = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKpictureBox;
                        pictureBox.BorderStyle = BorderStyle.None;
                        pictureBox.ForeColor = Color.Black;
                    }
                    catch { }
                }
                // Clearing the size choice keeps a later selection from showing this field's size.
                comboBoxSize.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Fills the properties panel for one field and switches the view from the field list to
        /// that panel. currentField is set here for the editing handlers that follow.
        /// </summary>
        private void EditField(string varName)
        {
            var field = fieldManager.Layout.Fields
                .Where(x => x.VariableName.Equals(varName))
                .FirstOrDefault();
            currentField = field;
            comboBoxContentType.DisplayMember = "Description";
            comboBoxContentType.ValueMember = "Value";
            if (field.FieldType.Equals(FieldType.Text))
            {
                // Each choice shows the enum member's Description attribute, so every TextType
                // member needs one or the lookup fails.
                comboBoxContentType.DataSource = Enum.GetValues(typeof(TextType))
                     .Cast<Enum>()
                     .Select(value => new
                     {
                         (value
                             .GetType()
                             .GetField(value.ToString())
                             .GetCustomAttributes(typeof(DescriptionAttribute), false)
                             .SingleOrDefault() as DescriptionAttribute).Description,
                         value
                     })
                    .ToList();
                // Using the enum's integer value as the list index works only when the values run
                // 0, 1, 2 in declaration order with no gaps.
                comboBoxContentType.SelectedIndex = (int)field.FieldContent.TextType;
            }
            else if (field.FieldType.Equals(FieldType.Code))
            {
                // The same Description rule holds for every CodeType member.
                comboBoxContentType.DataSource = Enum.GetValues(typeof(CodeType))
                    .Cast<Enum>()
                    .Select(value => new
                    {
                        (value
                            .GetType()
                            .GetField(value.ToString())
                            .GetCustomAttributes(typeof(DescriptionAttribute), false)
                            .SingleOrDefault() as DescriptionAttribute).Description,
                        value
                    })
                    .ToList();
                comboBoxContentType.SelectedIndex = (int)field.FieldContent.CodeType;
            }
            // The panel is switched before the field's values are copied into its controls.
            SwitchFieldToProperties(false);
            textBoxLabelName.Text = field.LabelName;
            textBoxDisplayText.Text = field.DisplayText;
            checkBoxHidden.Checked = field.Hidden;
            // The field list and manager panel are hidden while the layout editor is shown, so
            // only one of these views is visible at a time.
            panelEditor.Visible = false;
            panelLayoutEdit.Visible = true;
            tableLayoutPanelManager.Visible = false;
        }


        #endregion
    }
}
