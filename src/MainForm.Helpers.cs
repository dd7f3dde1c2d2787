/*
 * Keeps the main form's label preview, scanner input, protocol editing and cartridge tiles in step
 * with the loaded layout held by fieldManager. UpdateCodeInLabelPanel buffers each field's current
 * text in bufferPrintingFields, then builds the Code1 and Code2 barcodes and any concatenated text
 * fields from their ContentList entries. CompileFields and CompileFieldsProtocol split a scanned
 * string on the layout delimiter and write the pieces into text boxes named after ScannerList. The
 * protocol helpers clear and rebuild the protocol controls and rebind the combo boxes to
 * ProtocolList. They also show or hide the protocol tab from the protocols flag, and write the
 * edit grid back into a Protocol before saving the layout file. Smaller helpers store printing
 * settings, set a date format, colour the cartridge tiles and switch the scanner off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using BelteNia.Utilities;

namespace BelteNia
{
    public partial class MainForm : MetroForm
    {
        #region Helper Methods


        /// <summary>
        /// Runs in three passes. The first adds each field's value to bufferPrintingFields, the
        /// second renders Code1 and Code2, and the third rewrites concatenated text labels. Barcode
        /// and concatenated text is built by walking ContentList: an item equal to a buffered
        /// VariableName adds that field's content, and any other item is added literally. Example:
        /// ContentList ["Lot", "-", "Serial"] with Lot buffered as "A7" and Serial as "15" builds
        /// "A7-15".
        /// </summary>
        private void UpdateCodeInLabelPanel()
        {
            // Update the code in the label preview panel
            string text = "";

            // Set during the first pass so that the third pass, which scans every field again,
            // runs only when a concatenated field exists.
            bool containsConcatenatedField = false;

            // Cleared on every call so the buffer holds only this run's values; lookups use Find,
            // which returns the first entry with a matching name.
            bufferPrintingFields.Clear();
            foreach (Field field in fieldManager.Layout.Fields)
            {
                // A field that gives no text, such as an empty text list, buffers "" rather than
                // the previous field's text.
                text = "";
                // Only Text and Code fields add entries, so a ContentList item naming a field of
                // any other type is copied as literal text.
                if (field.FieldType == FieldType.Text)
                {
                    if (field.FieldContent.TextType.Equals(TextType.PromptText))
                    {
                        // Prompt text is read from the input box built for this field in
                        // tableLabel, found by the "textBoxLabel" + VariableName naming rule.
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.StaticText))
                    {
                        text = field.DisplayText;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.TextList))
                    {
                        // Text list values come from the matching combo box's SelectedValue; a
                        // combo box with no items leaves the field's text as "".
                        MetroComboBox comboBox = (MetroComboBox)tableLabel.Controls.Find("comboBoxLabel" + field.VariableName, true).FirstOrDefault();

                        if (comboBox.Items.Count > 0)
                            text = comboBox.SelectedValue.ToString();
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.Date))
                    {
                        // Uses the current time in the field's own DateFormat, so the preview
                        // changes from one call to the next.
                        text = DateTime.Now.ToString(field.FieldRender.DateFormat);
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
                    {
                        // Incrementing letter, number range and any text type not listed above all
                        // read the current value of their textBoxLabel box.
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }
                    else if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                    {
                        // The content of a concatenated field is not known yet. It is built in the
                        // last pass, once every other field's value is in the buffer, so codes
                        // read the placeholder, as on the printed label.
                        text = "<Code>";
                        containsConcatenatedField = true;
                    }
                    else
                    {
                        text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                    }

                    // Each text field adds its entry here, whichever branch set text.
                    bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = text });

                    if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });

                    }
                }
                else if (field.FieldType == FieldType.Code)
                {
                    // Each of the four code types buffers the "<Code>" placeholder, so a code that
                    // references another code field reads that placeholder. A code type outside
                    // these four adds no entry.
                    if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
                    {
                        bufferPrintingFields.Add(new PrintingField { VariableName = field.VariableName, Content = "<Code>" });
                    }
                }
            }

            // Reset so that Code1's content starts empty rather than holding the last field's
            // text.
            text = "";

            // Only fields named exactly Code1 and Code2 get an image here; a code field with any
            // other VariableName is buffered but not drawn.
            var printingFieldCode = bufferPrintingFields.Find(x => x.VariableName.Equals("Code1"));
            if (printingFieldCode != null)
            {
                // The Field is looked up again because a buffer entry holds only the name and
                // content, not ContentList or CodeType.
                Field codeField =
                    fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode.VariableName));

                foreach (var item in codeField.FieldContent.ContentList)
                {
                    var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(item));
                    if (printingField != null)
                    {
                        text += printingField.Content;
                    }
                    else
                    {
                        text += item;
                    }
                }
                // The picture box in panelLabel has the same name as the variable. Because
                // CodeType holds a single value, at most one of the four renderers sets its Image,
                // and CheckRotation runs after that.
                GKpictureBox pictureBox = (GKpictureBox)panelLabel.Controls.Find("Code1", true).FirstOrDefault();

                if (codeField.FieldContent.CodeType.Equals(CodeType.Code128))
                    pictureBox.Image = RenderManager.Render128code(pictureBox, text);

                if (codeField.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    pictureBox.Image = RenderManager.RenderDatamatrix(pictureBox, text);

                if (codeField.FieldContent.CodeType.Equals(CodeType.QrCode))
                    pictureBox.Image = RenderManager.RenderQrCode(pictureBox, text);

                if (codeField.FieldContent.CodeType.Equals(CodeType.ITF25))
                    pictureBox.Image = RenderManager.RenderItf25code(pictureBox, text);

                pictureBox.CheckRotation();

            }


            // Cleared again so that Code2's text does not start with Code1's.
            text = "";

            var printingFieldCode2 = bufferPrintingFields.Find(x => x.VariableName.Equals("Code2"));
            if (printingFieldCode2 != null)
            {
                Field codeField =
                    fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode2.VariableName));

                // Code2 is built only when its ContentList is non-null; otherwise its picture
                // keeps the previous image.
                if (codeField.FieldContent.ContentList != null)
                {
                    foreach (var item in codeField.FieldContent.ContentList)
                    {
                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(item));
                        if (printingField != null)
                        {
                            text += printingField.Content;
                        }
                        else
                        {
                            text += item;
                        }
                    }

                    GKpictureBox pictureBox = (GKpictureBox)panelLabel.Controls.Find("Code2", true).FirstOrDefault();

                    if (codeField.FieldContent.CodeType.Equals(CodeType.Code128))
                        pictureBox.Image = RenderManager.Render128code(pictureBox, text);

                    if (codeField.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                        pictureBox.Image = RenderManager.RenderDatamatrix(pictureBox, text);

                    if (codeField.FieldContent.CodeType.Equals(CodeType.QrCode))
                        pictureBox.Image = RenderManager.RenderQrCode(pictureBox, text);

                    if (codeField.FieldContent.CodeType.Equals(CodeType.ITF25))
                        pictureBox.Image = RenderManager.RenderItf25code(pictureBox, text);

                    pictureBox.CheckRotation();
                }
            }

            // Hidden concatenated fields are skipped, so their labels keep whatever text they had
            // before.
            if (containsConcatenatedField)
            {
                foreach (Field field in fieldManager.Layout.Fields)
                {
                    if (field.FieldType == FieldType.Text)
                    {
                        if (!field.Hidden)
                        {
                            if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                            {
                                // Find returns the first field with this VariableName, which for
                                // unique names is this same field.
                                Field concatenatedField = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(field.VariableName));

                                text = "";

                                if (concatenatedField.FieldContent.ContentList != null)
                                    foreach (var item in concatenatedField.FieldContent.ContentList)
                                    {
                                        var printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(item));
                                        if (printingField != null)
                                        {
                                            text += printingField.Content;
                                        }
                                        else
                                        {
                                            text += item;
                                        }
                                    }

                                GKlabel label = (GKlabel)panelLabel.Controls.Find(field.VariableName, true).FirstOrDefault();
                                label.NewText = text;
                                // The preview position is the field's stored X and Y multiplied by
                                // 3; for example, XPosition 12 places the label at 36.
                                label.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the scan contains the delimiter. Split treats each character of Delimiter
        /// as a separate separator, and piece i goes to the box for ScannerList slot i. Example:
        /// delimiter ";", scan "A7;15" and ScannerList ["Lot", "Serial"] put A7 in textBoxLabelLot
        /// and 15 in textBoxLabelSerial. Extra pieces are ignored. With fewer pieces than slots,
        /// pieces[i] throws, the empty catch ends the loop, and the later boxes keep their text.
        /// </summary>
        private void CompileFields(string scannerText)
        {
            // Compile field contents based on what came from scanner
            if (scannerText.Contains(fieldManager.Layout.Delimiter))
            {
                try
                {
                    string[] pieces = scannerText.Split(fieldManager.Layout.Delimiter.ToCharArray());

                    for (int i = 0; i < fieldManager.Layout.ScannerList.Count(); i++)
                    {
                        MetroTextBox textBox = (MetroTextBox)tableLabel.Controls.Find("textBoxLabel" + fieldManager.Layout.ScannerList.ElementAt(i), true).FirstOrDefault();
                        // A blank scanner slot names no box, and its piece is skipped.
                        if (textBox != null)
                            textBox.Text = pieces[i];
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Works like CompileFields, but looks the boxes up in tableLineProtocol instead of
        /// tableLabel. The splitting, slot order and handling of short scans are the same.
        /// </summary>
        private void CompileFieldsProtocol(string scannerText)
        {
            // Compile field contents based on what came from scanner
            if (scannerText.Contains(fieldManager.Layout.Delimiter))
            {
                try
                {
                    string[] pieces = scannerText.Split(fieldManager.Layout.Delimiter.ToCharArray());

                    for (int i = 0; i < fieldManager.Layout.ScannerList.Count(); i++)
                    {
                        MetroTextBox textBox = (MetroTextBox)tableLineProtocol.Controls.Find("textBoxLabel" + fieldManager.Layout.ScannerList.ElementAt(i), true).FirstOrDefault();
                        // A blank scanner slot names no box, and its piece is skipped.
                        if (textBox != null)
                            textBox.Text = pieces[i];
                    }
                }
                catch
                {
                }
            }
        }

        private void UpdatePrintingSettings()
        {
            // Direction is stored as the combo box's index written as a string, while Shift is
            // stored as the selected item's text.
            printingSettings.Direction = comboBoxDirection.SelectedIndex.ToString();
            printingSettings.Shift = comboBoxShift.SelectedItem.ToString();

            // The file is written to a fixed path under the user's ApplicationData folder before
            // the reload below, so the reload follows these values.
            XMLSerialization.XmlFileSerialize(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\PrintingSettings.config", printingSettings);

            // Load printing settings again
            fieldManager.GetSettings();
        }

        /// <summary>
        /// Replaces scannerVariableList with a new list holding the LabelName of each prompt-text
        /// field, in layout order. It only builds the list and sets no combo box itself.
        /// </summary>
        private void UpdateScannerComboBoxes()
        {
            this.scannerVariableList = new List<String>();
            foreach (var field in this.fieldManager.Layout.Fields)
            {
                if (field.FieldType.Equals(FieldType.Text))
                {
                    if (field.FieldContent.TextType.Equals(TextType.PromptText))
                    {
                        this.scannerVariableList.Add(field.LabelName);
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the row headers from one (row index 0 shows "Slide 1"), so calling it after rows
        /// are added or removed closes any gaps in the numbering.
        /// </summary>
        public static void ResetCounterLabels(MetroGrid grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.HeaderCell.Value = "Slide " + (row.Index + 1);
            }
        }

        /// <summary>
        /// Numbers the rows like ResetCounterLabels, but labels the last row "New slide" and writes
        /// "X" into the last column of every row. Example: three rows read Slide 1, Slide 2, New
        /// slide. With no rows the loop does nothing.
        /// </summary>
        public static void ResetCounterLabelsEdit(MetroGrid grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.HeaderCell.Value = "Slide " + (row.Index + 1);
                if (row.Index + 1 == grid.Rows.Count)
                {
                    row.HeaderCell.Value = "New slide";
                }
                row.Cells[grid.Columns.Count - 1].Value = "X";
            }
        }

        /// <summary>
        /// Matches on each column's Tag rather than its name or header, returning the first
        /// matching Index, or -1 when no column matches.
        /// </summary>
        public int FindIndexProtocol(String variableName)
        {
            foreach (DataGridViewColumn column in this.gridProtocolPrintingPreview.Columns)
            {
                if (column.Tag.Equals(variableName))
                {
                    return column.Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Empties the preview panel, the input tables and both protocol grids' columns before they
        /// are rebuilt. Any exception is swallowed, so a failure partway leaves the remaining
        /// controls uncleared.
        /// </summary>
        private void ResetFields()
        {
            try
            {
                this.panelLabel.Controls.Clear();
                this.tableLabel.Controls.Clear();
                this.tableLineProtocol.Controls.Clear();
                this.gridProtocolPrintingPreview.Columns.Clear();
                this.gridProtocolEdit.Columns.Clear();
                this.tableProtocolFieldsEdit.Controls.Clear();
            }
            catch
            {

            }
        }

        private void RefreshProtocolComboBoxes()
        {
            // Clearing DataSource first and setting ValueMember and DisplayMember before assigning
            // it again makes both combo boxes rebind to the list's current contents.
            this.comboBoxProtocolEdit.DataSource = null;
            this.comboBoxProtocol.DataSource = null;
            // Both combo boxes share the form's currency manager of ProtocolList; Refresh brings
            // its position back inside the list after a protocol was removed from it.
            ((CurrencyManager)this.BindingContext[this.fieldManager.Layout.ProtocolList]).Refresh();
            this.comboBoxProtocolEdit.ValueMember = "ProtocolName";
            this.comboBoxProtocolEdit.DisplayMember = "ProtocolName";
            this.comboBoxProtocolEdit.DataSource = this.fieldManager.Layout.ProtocolList;

            this.comboBoxProtocol.ValueMember = "ProtocolName";
            this.comboBoxProtocol.DisplayMember = "ProtocolName";
            this.comboBoxProtocol.DataSource = this.fieldManager.Layout.ProtocolList;


            // The protocols flag records whether any protocol exists; CheckProtocols reads it to
            // show or hide the protocol UI.
            if (this.fieldManager.Layout.ProtocolList.Count > 0)
            {
                protocols = true;
            }
            else
            {
                protocols = false;
            }

            this.CheckProtocols();
        }

        /// <summary>
        /// With no protocols, the protocol printing tab is removed and the two panels are hidden.
        /// Otherwise the tab is added back only while the control holds fewer than two pages, so
        /// repeated calls do not add it twice.
        /// </summary>
        private void CheckProtocols()
        {
            if (!protocols)
            {
                this.tabControlPrinting.TabPages.Remove(this.tabPageProtocolPrinting);

                this.tableLayoutPanel21.Visible = false;
                this.tableLayoutPanel1.Visible = false;
            }
            else
            {
                if (this.tabControlPrinting.TabPages.Count < 2)
                {
                    this.tabControlPrinting.TabPages.Add(this.tabPageProtocolPrinting);
                }
                this.tableLayoutPanel21.Visible = true;
                this.tableLayoutPanel1.Visible = true;
            }
        }

        /// <summary>
        /// The steps run in order: clear the controls, rebind the combo boxes, rebuild the fields,
        /// and only then load and select the protocol. A negative index, such as -1 for no
        /// selection, stops after the rebuild, and an index past the end makes ElementAt throw.
        /// </summary>
        private void LoadProtocolPrinting(int index)
        {
            this.ResetFields();
            this.RefreshProtocolComboBoxes();
            this.PopulateFields();

            if (index >= 0)
            {
                Protocol protocol = this.fieldManager.Layout.ProtocolList.ElementAt(index);
                this.LoadProtocol(protocol);
                this.comboBoxProtocol.SelectedIndex = index;
            }

        }

        /// <summary>
        /// Returns false when a protocol already has this name and true otherwise. string.Equals is
        /// ordinal and case-sensitive, so "Run" is accepted when only "run" exists.
        /// </summary>
        private bool CheckName(String userAnswer)
        {
            foreach (var protocol in this.fieldManager.Layout.ProtocolList)
            {
                if (protocol.ProtocolName.Equals(userAnswer))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Stores the chosen format on the field being edited and shows the current time in that
        /// format on its label in panelLayout.
        /// </summary>
        private void SetDateFormat()
        {
            Field currentField = this.GetCurrentField();
            currentField.FieldRender.DateFormat = this.comboBoxDateFormat.SelectedValue.ToString();
            GKlabel label = panelLayout.Controls.Find(currentField.VariableName, true).FirstOrDefault() as GKlabel;
            label.NewText = DateTime.Now.ToString(currentField.FieldRender.DateFormat);
        }

        /// <summary>
        /// The mode number is a CartridgeMode value. Any other number leaves the tile colours as
        /// they were but is still stored as loaderMode.
        /// </summary>
        private void SetTileCartridge(int numberCartridgeMode)
        {
            // The selected tile turns blue, except Manual, which turns lime; the other three turn
            // silver.
            switch (numberCartridgeMode)
            {
                case (int)CartridgeMode.Right:
                    this.tileRight.Style = MetroFramework.MetroColorStyle.Blue;
                    this.tileLeft.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileBoth.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileManual.Style = MetroFramework.MetroColorStyle.Silver;

                    break;
                case (int)CartridgeMode.Left:
                    this.tileLeft.Style = MetroFramework.MetroColorStyle.Blue;
                    this.tileRight.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileBoth.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileManual.Style = MetroFramework.MetroColorStyle.Silver;

                    break;
                case (int)CartridgeMode.Both:
                    this.tileBoth.Style = MetroFramework.MetroColorStyle.Blue;
                    this.tileLeft.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileRight.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileManual.Style = MetroFramework.MetroColorStyle.Silver;

                    break;
                case (int)CartridgeMode.Manual:
                    this.tileBoth.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileLeft.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileRight.Style = MetroFramework.MetroColorStyle.Silver;
                    this.tileManual.Style = MetroFramework.MetroColorStyle.Lime;

                    break;
            }

            // All four tiles are refreshed, even when no case matched, so each one redraws with
            // its current Style.
            this.tileRight.Refresh();
            this.tileLeft.Refresh();
            this.tileBoth.Refresh();
            this.tileManual.Refresh();

            this.loaderMode = numberCartridgeMode;
        }

        /// <summary>
        /// Rebuilds the selected protocol's ProtocolLabelList from gridProtocolEdit, one
        /// ProtocolLabel per row, then saves the whole layout to default.slbl.
        /// ValueSelectedProtocol is taken from the combo box only when it is null. After either
        /// outcome it is set to the combo box's current value, so the next save targets whatever is
        /// selected then.
        /// </summary>
        private void SaveProtocol()
        {
            if (!this.comboBoxProtocolEdit.Text.Equals(""))
            {
                if (this.ValueSelectedProtocol == null)
                {
                    this.ValueSelectedProtocol = this.comboBoxProtocolEdit.SelectedValue;
                }
                Protocol protocol = this.fieldManager.Layout.ProtocolList.Where(z => z.ProtocolName.Equals(this.ValueSelectedProtocol.ToString())).FirstOrDefault();

                if (protocol != null)
                {
                    // The previous labels are replaced, not merged, so the grid becomes the
                    // protocol's whole content.
                    protocol.ProtocolLabelList = new List<ProtocolLabel>();

                    foreach (DataGridViewRow row in this.gridProtocolEdit.Rows)
                    {
                        // The last row is left out; ResetCounterLabelsEdit marks that row "New
                        // slide".
                        if (row.Index.Equals(this.gridProtocolEdit.Rows.Count - 1))
                        {
                            break;
                        }


                        ProtocolLabel protLabel = new ProtocolLabel();

                        foreach (DataGridViewColumn col in this.gridProtocolEdit.Columns)
                        {
                            DataGridViewCell cell = row.Cells[col.Index];
                            ProtocolField protocolField = new ProtocolField();

                            protocolField.IsEditableInProtocol = true;

                            // Columns with an empty Tag add nothing to the label.
                            if (!col.Tag.ToString().Equals(""))
                            {

                                // The "Cartridge" column sets the label's Mode from a
                                // CartridgeMode name or number. An unparsable value leaves mode at
                                // the enum's default value, and an empty cell gives Right.
                                if (col.Tag.ToString().Equals("Cartridge"))
                                {
                                    if (cell.Value != null)
                                    {
                                        CartridgeMode mode;
                                        Enum.TryParse(cell.Value.ToString(), out mode);
                                        protLabel.Mode = mode;
                                    }
                                    else
                                    {
                                        protLabel.Mode = CartridgeMode.Right;
                                    }

                                }
                                else
                                {
                                    // Every other tagged column adds a ProtocolField named by its
                                    // Tag, using "" for an empty cell, so each label has one field
                                    // per tagged column, in column order.
                                    protocolField.VariableName = col.Tag.ToString();

                                    if (cell.Value != null)
                                    {
                                        protocolField.Content = cell.Value.ToString();
                                        protLabel.ProtocolFields.Add(protocolField);
                                    }
                                    else
                                    {
                                        protocolField.Content = "";
                                        protLabel.ProtocolFields.Add(protocolField);
                                    }
                                }
                            }
                        }
                        protocol.ProtocolLabelList.Add(protLabel);
                    }

                    this.fieldManager.SaveLayout(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\default.slbl");
                    MessageBox.Show("Printing protocol saved");
                    // Only a successful save clears protocolsModifiedFlag.
                    this.protocolsModifiedFlag = false;
                }
                else
                {
                    MessageBox.Show("No printing protocol selected", "ERROR:");
                }
                this.ValueSelectedProtocol = this.comboBoxProtocolEdit.SelectedValue;
            }
            else
            {
                MessageBox.Show("No printing protocol selected", "ERROR:");
            }
        }

        /// <summary>
        /// With ScannerList cleared, CompileFields and CompileFieldsProtocol fill no boxes, because
        /// their loops run over its Count; the status tile shows a silver OFF.
        /// </summary>
        public void DisableScanner()
        {
            this.fieldManager.Layout.ScannerList.Clear();
            this.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Silver;
            this.metroTileScannerStatus.Text = "OFF";
        }

        /// <summary>
        /// Any click on the layout design panel counts as a layout change: it sets
        /// layoutModifiedFlag and clears the scanner slots through DisableScanner.
        /// </summary>
        private void panelLayoutEdit_Click(object sender, EventArgs e)
        {
            this.layoutModifiedFlag = true;
            this.DisableScanner();
        }


        #endregion
    }
}
