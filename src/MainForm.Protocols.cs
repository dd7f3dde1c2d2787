/*
 * Builds the protocol part of the main form from layout fields and fills two grids from a saved
 * Protocol. AddFieldToProtocolLabel turns one Field into prompt controls in tableLineProtocol and
 * a column in gridProtocolPrintingPreview, with the choice made by the field's TextType.
 * AddFieldCodeToLabel draws a code field on panelLabel as a picture at three times its layout size
 * and position. LoadProtocol then writes one preview row per protocol label and matches cells to
 * existing columns by variable name. LoadProtocolEdit rebuilds the edit grid, creates combo-box
 * columns as it needs them, and sets the editable checkboxes from the first label.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;

namespace BelteNia
{
    #region [ Namespaces ]


    using MetroFramework;
    using MetroFramework.Components;

    using BelteNia.BusinessLogic;
    using BelteNia.Datalayer;
    using BelteNia.Properties;
    using BelteNia.Utils;
    #endregion
    public partial class MainForm : global::MetroFramework.Forms.MetroForm
    {
        #region [ Protocol editions ]
        //new stuffs to protocol
        private void AddFieldToProtocolLabel(Field field)
        {
            // PromptText fields get a label and a free-text box in the prompt table, and their
            // preview column is appended at the end.
            if (field.FieldContent.TextType.Equals(TextType.PromptText))
            {
                MetroLabel metroLabel = new MetroLabel()
                {
                    Name = "labelLabelProtocol" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroFramework.MetroLabelSize.Tall,
                    FontWeight = MetroFramework.MetroLabelWeight.Bold,
                    AutoSize = true
                };
                // The watermark shows the field's DisplayText while the box is empty.
                MetroTextBox t = new MetroTextBox()
                {
                    Name = "textBoxLabel" + field.VariableName,
                    Text ="",
                    Dock = DockStyle.Fill,
                    FontSize = MetroFramework.MetroTextBoxSize.Tall,
                    WaterMark = field.DisplayText,
                    WaterMarkFont = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)))
                };
                t.TextChanged += MetroTextBox_TextChanged;
                this.tableLineProtocol.Controls.Add(metroLabel);
                this.tableLineProtocol.Controls.Add(t);

                // The column Name is left unset; HeaderText, Tag and DataPropertyName are all
                // taken from the field, and the cell template makes plain text cells.
                DataGridViewColumn column = new System.Windows.Forms.DataGridViewColumn
                {
                    HeaderText = field.LabelName,
                    Tag = field.VariableName,
                    DataPropertyName = field.VariableName,
                    CellTemplate = new DataGridViewTextBoxCell()
                };
                this.gridProtocolPrintingPreview.Columns.Add(column);
            }
            else if (field.FieldContent.TextType.Equals(TextType.TextList))
            {
                // A combo prompt is created only when a protocol is selected, that protocol has at
                // least one label, and its first label has no field with this variable name. The
                // preview column below is added in every case.
                if (this.comboBoxProtocol.SelectedIndex != -1)
                {
                    // SelectedIndex indexes ProtocolList directly, so the combo's items must be in
                    // the same order as that list.
                    Protocol protocol = this.fieldManager.Layout.ProtocolList[this.comboBoxProtocol.SelectedIndex];
                    bool addField = false;

                    if (protocol.ProtocolLabelList.Count > 0)
                    {
                        // Only the first label's fields are checked. The loop keeps running after
                        // a match, which does not change the result.
                        foreach (var protocolField in protocol.ProtocolLabelList.FirstOrDefault().ProtocolFields)
                        {
                            if (protocolField.VariableName.Equals(field.VariableName))
                            {
                                addField = true;
                            }
                        }
                        if(!addField)
                        {
                            //Create a promption to this new field
                            MetroLabel metroLabel = new MetroLabel()
                            {
                                Name = "labelLabelProtocol" + field.VariableName,
                                Text = field.LabelName,
                                Anchor = AnchorStyles.Left,
                                FontSize = MetroFramework.MetroLabelSize.Tall,
                                FontWeight = MetroFramework.MetroLabelWeight.Bold,
                                AutoSize = true
                            };
                            MetroComboBox metroComboBox = new MetroComboBox()
                            {
                                Name = "comboBoxLabel" + field.VariableName,
                                Dock = DockStyle.Fill,
                                DataSource = field.FieldContent.ContentList,
                                FontSize = MetroFramework.MetroComboBoxSize.Tall
                            };
                            // A new BindingContext gives this combo its own position over
                            // ContentList, so it does not share the selection with other controls
                            // bound to the same list. It also lets Items fill before the combo has
                            // a parent form.
                            metroComboBox.BindingContext = new BindingContext();
                            // An empty ContentList leaves the combo with no selection.
                            if (metroComboBox.Items.Count > 0)
                            {
                                metroComboBox.SelectedIndex = 0;
                            }
                            // SelectionChangeCommitted fires only on user choices, so setting
                            // SelectedIndex above does not call the handler.
                            metroComboBox.SelectionChangeCommitted += metroComboBox_SelectionChangeCommited;
                            this.tableLineProtocol.Controls.Add(metroLabel);
                            this.tableLineProtocol.Controls.Add(metroComboBox);
                        }
                    }
                }

                // With five columns the new one goes in at index 3 and the previous last two stay
                // last. With one column, Math.Max(0, -1) gives 0.
                DataGridViewColumn column = new System.Windows.Forms.DataGridViewColumn
                {
                    HeaderText = field.LabelName,
                    Tag = field.VariableName,
                    DataPropertyName = field.VariableName,
                    CellTemplate = new DataGridViewTextBoxCell()
                };
                //insert the column before the last two columns, or first while there are fewer
                this.gridProtocolPrintingPreview.Columns.Insert(Math.Max(0, this.gridProtocolPrintingPreview.Columns.Count - 2), column);
            }
            else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
            {
                // IncrementingLetter and NumberRange fields get only an appended preview column
                // and no prompt control.
                DataGridViewColumn column = new System.Windows.Forms.DataGridViewColumn
                {
                    HeaderText = field.LabelName,
                    Tag = field.VariableName,
                    DataPropertyName = field.VariableName,
                    CellTemplate = new DataGridViewTextBoxCell()
                };
                this.gridProtocolPrintingPreview.Columns.Add(column);
            }
            else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
            {
                DataGridViewColumn column = new System.Windows.Forms.DataGridViewColumn
                {
                    HeaderText = field.LabelName,
                    Tag = field.VariableName,
                    DataPropertyName = field.VariableName,
                    CellTemplate = new DataGridViewTextBoxCell()
                };
                this.gridProtocolPrintingPreview.Columns.Add(column);
            }
        }
        /// <summary>
        /// Every layout size and position is multiplied by 3 for the preview. For example, XSize 40
        /// and YSize 20 give a 120 by 60 image.
        /// </summary>
        private void AddFieldCodeToLabel(Field field)
        {
            //draw code
            GKpictureBox ptBarCode = new GKpictureBox();
            ptBarCode.Name = field.VariableName;
            int angle;
            // If parsing fails, angle stays 0 and the code is drawn unrotated.
            int.TryParse(BusinessLogicUtils.getOrientation(field.FieldRender.Orientation), out angle);
            ptBarCode.RotateAngle = angle;
            ptBarCode.ImageWidth = field.FieldRender.XSize * 3;
            ptBarCode.ImageHeight = field.FieldRender.YSize * 3;
            ptBarCode.Visible = true;

            if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
            {
                //for this type of code you need to define square dimensions
                // Height is set equal to width so the Data Matrix image is square; YSize is
                // ignored for this code type.
                ptBarCode.ImageHeight = ptBarCode.ImageWidth;

                // The field's LabelName is the text that gets encoded.
                ptBarCode.Image = RenderManager.RenderDatamatrix(ptBarCode, field.LabelName);
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
            {
                ptBarCode.Image = RenderManager.Render128code(ptBarCode, field.LabelName);
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
            {
                //for this type of code you need to define square dimensions
                ptBarCode.ImageHeight = ptBarCode.ImageWidth;

                // As with Data Matrix, YSize is ignored. A width of 30 gives a 90 by 90 image.
                ptBarCode.Image = RenderManager.RenderQrCode(ptBarCode, field.LabelName);
            }
            else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
            {
                ptBarCode.Image = RenderManager.RenderItf25code(ptBarCode, "00");
            }

            // A CodeType that matches none of the branches still adds the picture box, with no
            // image set.
            panelLabel.Controls.Add(ptBarCode);
            ptBarCode.CheckRotation();

            // Position is scaled like size. XPosition 10 and YPosition 5 place the code at 30, 15.
            ptBarCode.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
        }
        #endregion

        #region [ Protocol loading ]
        /// <summary>
        /// Rows.Clear keeps the columns, so the field columns must already exist. The grid must
        /// also have a column named "Cartridge": Columns["Cartridge"] would be null without it, and
        /// reading Index would then throw.
        /// </summary>
        private void LoadProtocol(Protocol protocol)
        {
            this.gridProtocolPrintingPreview.Rows.Clear();

            foreach (var protocolLabel in protocol.ProtocolLabelList)
            {
                // Rows.Add returns the index of the new row, and that index addresses its cells.
                int rowPosition = this.gridProtocolPrintingPreview.Rows.Add();
                // The label's Mode is shown as its ToString text.
                this.gridProtocolPrintingPreview.Rows[rowPosition].Cells[this.gridProtocolPrintingPreview.Columns["Cartridge"].Index].Value = protocolLabel.Mode.ToString();

                foreach (var protocolField in protocolLabel.ProtocolFields)
                {
                    // A protocol field whose layout field was deleted has no grid column and is
                    // left out.
                    var columnIndex = BusinessLogicUtils.GetColumnIndexByName(this.gridProtocolPrintingPreview, protocolField.VariableName);
                    if (columnIndex == -1)
                        continue;
                    this.gridProtocolPrintingPreview.Rows[rowPosition].Cells[columnIndex].Value = protocolField.Content;
                }
            }
        }
        /// <summary>
        /// Field values fill combo-box columns, which are created the first time a variable name is
        /// met. The checkboxes in tableProtocolFieldsEdit show which fields stay editable in the
        /// protocol.
        /// </summary>
        private void LoadProtocolEdit(Protocol protocol)
        {
            Field layoutField;

            //clear grid
            this.gridProtocolEdit.Rows.Clear();

            //untick editable property
            foreach (var control in this.tableProtocolFieldsEdit.Controls)
            {
                // Every checkbox is cleared first, so flags from a previously loaded protocol do
                // not carry over.
                if (control is MetroCheckBox chkBox)
                {
                    chkBox.Checked = false;
                }
            }

            // A null protocol is replaced by a new one, so the grid and checkboxes end up cleared.
            if (protocol == null)
            {
                protocol = new Protocol();
            }

            // Any exception stops the loading and shows one message. Rows and columns added before
            // the failure stay in the grid.
            try
            {
                if (protocol.ProtocolLabelList.Count > 0)
                {
                    foreach (var protocolLabel in protocol.ProtocolLabelList)
                    {
                        int rowPosition = this.gridProtocolEdit.Rows.Add();
                        this.gridProtocolEdit.Rows[rowPosition].Cells[this.gridProtocolEdit.Columns["Cartridge"].Index].Value = protocolLabel.Mode.ToString();

                        foreach (var protocolField in protocolLabel.ProtocolFields)
                        {
                            layoutField = null;
                            // This is a linear search over the layout fields for each protocol
                            // field.
                            foreach (var field in this.fieldManager.Layout.Fields)
                            {
                                if (field.VariableName.Equals(protocolField.VariableName))
                                {
                                    // Only a layout field with a matching variable name is taken.
                                    layoutField = field;
                                    break;
                                }
                            }
                            // A protocol field that no layout field matches has no column and is
                            // left out.
                            if (layoutField == null)
                                continue;
                            // A column is created only the first time a variable name is met, and
                            // later rows reuse it.
                            var columnIndex = BusinessLogicUtils.GetColumnIndexByName(this.gridProtocolEdit, protocolField.VariableName);
                            if (columnIndex == -1)
                            {
                                DataGridViewComboBoxColumn column = new System.Windows.Forms.DataGridViewComboBoxColumn
                                {
                                    HeaderText = layoutField.LabelName,
                                    Tag = protocolField.VariableName,
                                    DataPropertyName = protocolField.VariableName,
                                    CellTemplate = new DataGridViewComboBoxCell()
                                };
                                // Each new column goes in at index 1, right after the first
                                // column. Fields met in the order A then B therefore end up in the
                                // order first, B, A.
                                this.gridProtocolEdit.Columns.Insert(1, column);
                                // The DataSource is set after the column is inserted. A Content
                                // value that is not in ContentList is not a valid item for the
                                // combo cell.
                                column.DataSource = layoutField.FieldContent.ContentList;
                                // The index is looked up again because the insertion shifts column
                                // indexes.
                                columnIndex = BusinessLogicUtils.GetColumnIndexByName(this.gridProtocolEdit, protocolField.VariableName);
                            }

                            this.gridProtocolEdit.Rows[rowPosition].Cells[columnIndex].Value = protocolField.Content;
                        }
                    }

                    // Editable flags come only from the first label. The Count check above ensures
                    // FirstOrDefault is not null here.
                    foreach (var protocolField in protocol.ProtocolLabelList.FirstOrDefault().ProtocolFields)
                    {
                        foreach (var control in this.tableProtocolFieldsEdit.Controls)
                        {
                            if (control is MetroCheckBox chkBox)
                            {
                                // Substring(8) drops the first eight characters of the checkbox
                                // Name before comparing it with the variable name. A Name shorter
                                // than eight characters throws ArgumentOutOfRangeException, which
                                // the catch below handles.
                                if (chkBox.Name.Substring(8).Equals(protocolField.VariableName))
                                {
                                    chkBox.Checked = protocolField.IsEditableInProtocol;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only this generic message is shown, and the exception details are discarded.
                MessageBox.Show("The printing protocol could not be loaded completely", "ERROR:");
            }
            // The flag is reset after loading, even when loading failed above, so filling the
            // grid is not treated as a user change.
            protocolsModifiedFlag = false;
        }
        #endregion
    }
}
