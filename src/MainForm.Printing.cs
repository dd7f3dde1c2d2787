/*
 * Turns the label layout's fields into printable content, sends it to the printer, and keeps the
 * on-screen preview and the protocol grid in step with what the user edits. The print buttons
 * first empty the shared buffers bufferPrintingFields and printingFieldList and call
 * fieldManager.GeneratePRN. The protocol tab then calls FillContentProtocol, which builds one
 * PrintingLabel per grid row. The label tab instead uses FillContent, then either PrintLabel for
 * copies or printingFieldList. The text, combo box and checkbox handlers write edits back into the
 * layout's Field objects, the GKlabel preview controls and the grid cells, finding each control by
 * a name prefix plus the field's VariableName.
 */
using BelteNia.Utilities;
using BelteNia.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using BelteNia.Datalayer;
using BelteNia.BusinessLogic;

namespace BelteNia
{
    /// <summary>
    /// Mainform of the BelteNia app
    /// </summary>
    public partial class MainForm : MetroForm
    {
        /// <summary>
        /// Fills the data grid view protocol
        /// </summary>
        private void FillContentProtocol()
        {
            // Both are declared outside the row loop, so once a row with a ConcatenateText field
            // sets fieldConcat, it stays true for every later row.
            String text = "";
            bool fieldConcat = false;

            // Each grid row becomes one PrintingLabel. bufferPrintingFields is the working list
            // for the current row and is cleared and refilled on every pass.
            foreach (DataGridViewRow row in gridProtocolPrintingPreview.Rows)
            {
                // Emptied per row so that name lookups below see only this row's fields.
                bufferPrintingFields.Clear();

                // Fields are walked in layout order, which fixes the order of entries in the
                // buffer and so the order of the printed fields.
                foreach (Field field in fieldManager.Layout.Fields)
                {
                    if (field.FieldType == FieldType.Text)
                    {
                        if (field.FieldContent.TextType.Equals(TextType.PromptText))
                        {
                            // Prompt, list, incrementing-letter and number-range texts all read
                            // the cell in the column that FindIndexProtocol returns for the
                            // VariableName. A null cell casts to a null Content.
                            text = (string)row.Cells[FindIndexProtocol(field.VariableName)].Value;
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.StaticText))
                        {
                            // Static text is the same on every row.
                            text = field.DisplayText;
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.TextList))
                        {
                            text = (string)row.Cells[FindIndexProtocol(field.VariableName)].Value;
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.Date))
                        {
                            // The clock is read again for each row and formatted with the field's
                            // DateFormat pattern; for example "yyyy" gives the four-digit year.
                            text = DateTime.Now.ToString(field.FieldRender.DateFormat);
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
                        {
                            text = (string)row.Cells[FindIndexProtocol(field.VariableName)].Value;
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
                        {
                            text = (string)row.Cells[FindIndexProtocol(field.VariableName)].Value;
                        }
                        else if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                        {
                            // Set to the literal "<Code>" for now; its real text is built after
                            // the whole row is buffered, because it may refer to any other field.
                            text = "<Code>";
                            fieldConcat = true;
                        }
                        else
                        {
                            // Any other text type is read from the label tab's text box named
                            // "textBoxLabel" plus the VariableName. If no such control exists,
                            // FirstOrDefault yields null and reading Text throws, which the
                            // protocol print button reports as missing fields.
                            text = tableLabel.Controls.Find("textBoxLabel" + field.VariableName, true).FirstOrDefault().Text;
                        }

                        // One entry per text field, keyed by VariableName. Later Find calls take
                        // the first entry with a given name.
                        bufferPrintingFields.Add(new PrintingField() { VariableName = field.VariableName, Content = text });
                    }
                    else if (field.FieldType == FieldType.Code)
                    {
                        // Each of the four code types gets the literal "<Code>". A code field of
                        // any other type adds no entry, so later lookups by its name find nothing.
                        if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                        {
                            bufferPrintingFields.Add(new PrintingField() { VariableName = field.VariableName, Content = "<Code>" });
                        }
                        else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
                        {
                            bufferPrintingFields.Add(new PrintingField() { VariableName = field.VariableName, Content = "<Code>" });
                        }
                        else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
                        {
                            bufferPrintingFields.Add(new PrintingField() { VariableName = field.VariableName, Content = "<Code>" });
                        }
                        else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
                        {
                            bufferPrintingFields.Add(new PrintingField() { VariableName = field.VariableName, Content = "<Code>" });
                        }
                    }
                }

                // Code contents are assembled only after every text field of the row is buffered,
                // so they can include those texts.
                string content = "";

                // Only fields named exactly "Code1" and "Code2" are assembled; the two blocks
                // below differ only in that name.
                PrintingField printingFieldCode = bufferPrintingFields.Find(x => x.VariableName.Equals("Code1"));

                if (printingFieldCode != null)
                {
                    Field codeField = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode.VariableName));

                    // ContentList mixes variable names and literal text. An entry that names a
                    // buffered field contributes that field's content, and any other entry is
                    // copied as it stands. Example: {"Lot", "-", "Nr"} with Lot = "A7" and Nr =
                    // "12" gives "A7-12".
                    foreach (string str in codeField.FieldContent.ContentList)
                    {
                        // An entry that names a concatenated field contributes "<Code>" at this
                        // point, because those are resolved later.
                        PrintingField printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));

                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode.Content = content;
                }

                // Reset so Code2 does not start with Code1's text.
                content = "";

                PrintingField printingFieldCode2 = bufferPrintingFields.Find(x => x.VariableName.Equals("Code2"));

                if (printingFieldCode2 != null)
                {
                    Field codeField = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingFieldCode2.VariableName));

                    foreach (string str in codeField.FieldContent.ContentList)
                    {
                        PrintingField printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(str));

                        if (printingField != null)
                        {
                            content += printingField.Content;
                        }
                        else
                        {
                            content += str;
                        }
                    }
                    printingFieldCode2.Content = content;
                }

                // Concatenated text fields are resolved after the codes, so they can take in a
                // code's assembled content.
                if (fieldConcat)
                {
                    foreach (Field field in fieldManager.Layout.Fields)
                    {
                        if (field.FieldType == FieldType.Text)
                        {
                            if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
                            {
                                // Each concatenated field starts from an empty string.
                                content = "";
                                PrintingField printingField = bufferPrintingFields.Find(x => x.VariableName.Equals(field.VariableName));

                                // The layout field is looked up again by name to reach its
                                // ContentList. A null list leaves the content empty.
                                Field fieldToPrint = fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(printingField.VariableName));
                                if (fieldToPrint.FieldContent.ContentList != null)
                                {
                                    foreach (string str in fieldToPrint.FieldContent.ContentList)
                                    {
                                        PrintingField printingField2 = bufferPrintingFields.Find(x => x.VariableName.Equals(str));

                                        if (printingField2 != null)
                                        {
                                            content += printingField2.Content;
                                        }

                                        else
                                        {
                                            content += str;
                                        }
                                    }
                                }
                                // Resolved in layout order, so a concatenated field that refers to
                                // another one gets that field's final text only if it comes
                                // earlier in the layout; otherwise it gets "<Code>".
                                printingField.Content = content;
                            }
                        }
                    }
                }

                PrintingLabel printingLabel = new PrintingLabel();
                // The buffer goes through ObjectCopier.Clone rather than being stored directly,
                // since the same buffer is cleared and refilled for the next row.
                printingLabel.PrintingFieldList = Utilities.ObjectUtilities.ObjectCopier.Clone(bufferPrintingFields);
                CartridgeMode cartridgeMode;
                // The row's Cartridge cell text is parsed as a CartridgeMode. If parsing fails,
                // TryParse leaves the enum's default value; a null cell makes ToString throw.
                Enum.TryParse(row.Cells[gridProtocolPrintingPreview.Columns["Cartridge"].Index].Value.ToString(), out cartridgeMode);
                printingLabel.Mode = cartridgeMode;
                // The caller clears printingFieldList before filling, so after a full pass it
                // holds one label per grid row, in row order.
                printingFieldList.Add(printingLabel);
            }
        }

        /// <summary>
        /// Prints a labelToPrint amount of labels
        /// </summary>
        /// <param name="labelToPrint">Amount of labels to print</param>
        private void PrintLabel(int labelToPrint)
        {
            // Sends the same buffer labelToPrint times. A failed print is skipped, and the
            // remaining copies are still attempted; a failure is then passed on to the caller.
            bool failed = false;
            for (int i = 0; i < labelToPrint; i++)
            {
                try
                {
                    // Every copy prints the same bufferPrintingFields with the form-wide
                    // loaderMode, so the buffer must already be filled, as FillContent does in
                    // button_print_Click.
                    Printing.PrintSampleLabel(bufferPrintingFields, loaderMode);
                }
                catch
                {
                    failed = true;
                }
            }
            if (failed)
                throw new Exception("Not every copy was printed");
        }

        /// <summary>
        /// Checkbox check changed, so interaction possible
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void CheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            // When the sender is checked, every numericUpDown in tableLabel is enabled, every
            // checkBox-prefixed box there is checked, the copies row is hidden and the reverse
            // option shown. Unchecking does the opposite.
            CheckBox checkBoxSender = (CheckBox)sender;

            foreach (NumericUpDown numericUpDown in tableLabel.Controls.OfType<NumericUpDown>().Where(n => n.Name.StartsWith("numericUpDown")))
            {
                numericUpDown.Enabled = checkBoxSender.Checked;
            }
            foreach (MetroFramework.Controls.MetroCheckBox metroCheckBox in tableLabel.Controls.OfType<MetroFramework.Controls.MetroCheckBox>().Where(n => n.Name.StartsWith("checkBox")))
            {
                metroCheckBox.Checked = checkBoxSender.Checked;
            }
            // button_print_Click decides between printing copies of one label and printing the
            // whole printingFieldList by this visibility, so these two lines choose the print
            // path.
            tableLayoutPrintingCopies.Visible = !checkBoxSender.Checked;
            checkBoxPrintingReverse.Visible = checkBoxSender.Checked;
        }

        /// <summary>
        /// Event for choosing a option in combobox
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void MetroComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MetroComboBox comboBoxSender = (MetroComboBox)sender;

            // The combo box name minus its first 13 characters must equal a field's VariableName.
            // If several fields share the name, the last one is used.
            Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(comboBoxSender.Name.Substring(13))).LastOrDefault();

            // The preview control in panelLabel carries the VariableName as its Name.
            GKlabel gKlabel = panelLabel.Controls.Find(field.VariableName, true).FirstOrDefault() as GKlabel;
            // Hidden fields have no preview label; only the codes are redrawn.
            if (!field.Hidden)
            {
                gKlabel.NewText = comboBoxSender.SelectedItem.ToString();
                // Layout coordinates are multiplied by 3 before the preview text is placed, so X
                // 10 becomes 30.
                gKlabel.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
            }
            // The code previews are refreshed after every selection, whether or not the field is
            // hidden.
            UpdateCodeInLabelPanel();
        }

        /// <summary>
        /// Event for typing in a texbox
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void MetroTextBox_TextChanged(object sender, EventArgs e)
        {
            MetroTextBox metroTextBox = (MetroTextBox)sender;

            // Substring(12) strips the 12-character "textBoxLabel" prefix, the same name
            // FillContentProtocol reads unknown text types from. The last field with that
            // VariableName is used.
            Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(metroTextBox.Name.Substring(12))).LastOrDefault();

            // An empty box is passed on as a single space rather than as an empty string, both to
            // the preview and to the grid cells.
            string textName = " ";
            if (metroTextBox.Text.Equals(""))
            {
                textName = " ";
            }
            else
            {
                textName = metroTextBox.Text;
            }

            // On tab 0 the edit changes the single-label preview. On tab 1 it is written into
            // every row of the protocol grid instead, and the preview is left alone.
            if (tabControlPrinting.SelectedIndex == 0)
            {
                GKlabel gKlabel = panelLabel.Controls.Find(field.VariableName, true).FirstOrDefault() as GKlabel;

                if (field.FieldContent.TextType.Equals(TextType.NumberRange) && !field.Hidden)
                {
                    if (field.FieldRender.ZeroPadding)
                    {
                        // Visible number ranges with ZeroPadding are padded to two characters: "7"
                        // shows as "07" and "123" stays "123". The check uses the raw text, so an
                        // empty box turns " " into "0 ".
                        if (metroTextBox.Text.Length < 2)
                        {
                            gKlabel.NewText = textName.PadLeft(2, '0');
                        }
                        else
                        {
                            gKlabel.NewText = textName;
                        }
                    }
                    else
                    {
                        gKlabel.NewText = textName;
                    }
                    gKlabel.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
                }
                else
                {
                    // Other text types update the preview only when the field is visible.
                    if (!field.Hidden)
                    {
                        gKlabel.NewText = textName;
                        gKlabel.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
                    }
                }

                // The code previews are refreshed after every edit on the label tab.
                UpdateCodeInLabelPanel();
            }
            else if (tabControlPrinting.SelectedIndex == 1)
            {
                foreach (DataGridViewRow row in gridProtocolPrintingPreview.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // The column index is looked up by the field's VariableName and compared
                        // with each cell, so every row gets the same value in that one column.
                        if (cell.ColumnIndex.Equals(BusinessLogicUtils.GetColumnIndexByName(gridProtocolPrintingPreview, field.VariableName)))
                            cell.Value = textName;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the form's state between tabs. lastTabIndex tells which tab is being left,
        /// tabControl.SelectedIndex is compared with 0 and 2 to decide the reload work, and
        /// lastTabIndex is updated at the end for the next switch.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Initalising and restarting the box with the needed components
            tableLabel.SuspendLayout();

            // Leaving tab 1 rebuilds the fields and protocol combo boxes from the layout, confirms
            // an open edit and refreshes printer and scanner settings, so the print tabs see the
            // edited layout.
            if (lastTabIndex == 1)
            {
                ResetFields();
                RefreshProtocolComboBoxes();
                PopulateFields();

                if (panelLayoutEdit.Visible)
                {
                    UnselectFields();
                    ConfirmEdit();
                }

                UpdatePrintingSettings();
                UpdateScannerComboBoxes();
                // Returns to single-copy mode, matching an unchecked master checkbox in
                // CheckBox_CheckStateChanged.
                tableLayoutPrintingCopies.Visible = true;
                checkBoxPrintingReverse.Visible = false;

                // Remembered so that entering the print tab reloads this same protocol.
                selectedPrintingProtocolIndex = comboBoxProtocol.SelectedIndex;
            }
            else if (lastTabIndex == 2)
            {
                // Leaving tab 2 with unsaved protocol changes asks once. Answering No drops the
                // flag without saving, so the question is not asked again on the next switch.
                if (protocolsModifiedFlag)
                {
                    DialogResult dialogResult = MessageBox.Show("Do you want to save the protocol?", "Warning", MessageBoxButtons.YesNo);

                    if (dialogResult == DialogResult.Yes)
                    {
                        SaveProtocol();
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        protocolsModifiedFlag = false;
                    }
                }
            }

            comboBoxAdd.SelectedIndex = 0;

            // Checks amount of code fields - if 2, the Code option will dissappear
            if (!(fieldManager.Layout.Fields.Where(x => x.FieldType.Equals(FieldType.Code)).Count() < 2))
            {
                // Guarded by Contains because this check runs on every tab switch and the item may
                // already be gone.
                if (comboBoxAdd.Items.Contains("Code"))
                    comboBoxAdd.Items.Remove("Code");
            }

            // Only runs when going on the Print tab
            if (tabControl.SelectedIndex == 0)
            {
                try
                {
                    // Any error while loading the protocol is caught and ignored, and the tab
                    // switch goes on.
                    LoadProtocolPrinting(selectedPrintingProtocolIndex);
                }
                catch
                {
                }
            }

            // Only runs when going on the protocol tab
            if (tabControl.SelectedIndex == 2)
            {
                try
                {
                    ResetFields();
                    RefreshProtocolComboBoxes();
                    PopulateFields();

                    ValueSelectedProtocol = comboBoxProtocolEdit.SelectedValue;

                    // A negative index means nothing is selected, so no protocol is loaded.
                    // Otherwise the protocol at the same position in ProtocolList is opened, which
                    // relies on the combo box listing protocols in that order.
                    if (!(comboBoxProtocolEdit.SelectedIndex < 0))
                    {
                        ValueSelectedProtocol = comboBoxProtocolEdit.SelectedValue;
                        Protocol protocol = fieldManager.Layout.ProtocolList.ElementAt(comboBoxProtocolEdit.SelectedIndex);
                        LoadProtocolEdit(protocol);
                    }
                }
                catch
                {
                }
            }

            // Sets lastTabIndex as current tab index
            lastTabIndex = tabControl.SelectedIndex;

            // Resumes the interaction with tablelabel option.
            tableLabel.ResumeLayout();
        }

        /// <summary>
        /// Prints a label
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void button_print_Click(object sender, EventArgs e)
        {
            // "N/A" in the printer label means no printer has been chosen.
            if (labelPrinterSelected.Text.Equals("N/A"))
            {
                MessageBox.Show("Select printer", "Select printer", MessageBoxButtons.OK);
            }
            else
            {
                // Both shared buffers are emptied so that nothing from an earlier print is sent
                // again.
                bufferPrintingFields.Clear();
                printingFieldList.Clear();
                // Generates prn and fills the field with the text
                fieldManager.GeneratePRN();

                try
                {
                    FillContent();

                    if (tableLayoutPrintingCopies.Visible)
                    {
                        // short.Parse caps the count at 32767. Empty, non-numeric or larger input
                        // throws and is reported as missing fields, as is any failure that
                        // PrintLabel passes on. Zero or negative counts print nothing.
                        int copies = short.Parse(textBox_labelToPrint.Text);

                        if (copies > 0)
                            PrintLabel(copies);
                    }
                    else
                    {
                        if (checkBoxPrintingReverse.Checked)
                        {
                            // Reverse flips printingFieldList in place. The list is cleared before
                            // the next print, so the reversed order does not carry over.
                            printingFieldList.Reverse();
                            foreach (PrintingLabel printingLabel in printingFieldList)
                            {
                                // Each label prints its own field list, but with the form-wide
                                // loaderMode.
                                Printing.PrintSampleLabel(printingLabel.PrintingFieldList, loaderMode);
                            }
                        }
                        else
                        {
                            foreach (PrintingLabel printingLabel in printingFieldList)
                            {
                                Printing.PrintSampleLabel(printingLabel.PrintingFieldList, loaderMode);
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure while filling or printing ends here. A printer error partway
                    // through the list stops the remaining labels.
                    MessageBox.Show("Please insert all the required fields");
                }
            }
        }

        /// <summary>
        /// Event for printing button
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void button_print_protocol_Click(object sender, EventArgs e)
        {
            // This check reads the protocol tab's own printer label.
            if (labelPrinterSelectedProtocol.Text.Equals("N/A"))
            {
                MessageBox.Show("Select printer", "Select printer", MessageBoxButtons.OK);
            }
            else
            {
                bufferPrintingFields.Clear();
                printingFieldList.Clear();
                // Generates prn and fills the field with the text
                fieldManager.GeneratePRN();

                try
                {
                    // If filling fails, nothing is printed, not even the rows queued before the
                    // failure.
                    FillContentProtocol();
                }
                catch
                {
                    MessageBox.Show("Please insert all the required fields");
                    return;
                }

                foreach (PrintingLabel printingLabel in printingFieldList)
                {
                    // This overload takes the whole PrintingLabel, so each row's parsed cartridge
                    // Mode goes with it, unlike the label tab, which passes loaderMode.
                    Printing.PrintSampleLabel(printingLabel);
                }
            }
        }

        /// <summary>
        /// Minus button
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void button_minus_Click(object sender, EventArgs e)
        {
            int result;

            // The count never drops below 1: 3 becomes 2, 1 stays 1, and 0 or non-numeric text
            // becomes 1.
            if (int.TryParse(textBox_labelToPrint.Text, out result))
            {
                if (!(result > 1))
                {
                    result = 1;
                }
                else
                {
                    result--;
                }
            }
            else
            {
                result = 1;
            }
            textBox_labelToPrint.Text = result.ToString();
        }

        /// <summary>
        /// Plus button
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void button_plus_Click(object sender, EventArgs e)
        {
            int result;
            // TryParse sets result to 0 on failure, so bad input and zero or negative values all
            // restart at 1. Otherwise 4 becomes 5.
            int.TryParse(textBox_labelToPrint.Text, out result);

            if (result > 0)
            {
                result++;
            }
            else
            {
                result = 1;
            }

            textBox_labelToPrint.Text = result.ToString();
        }

        /// <summary>
        /// Event for installing the drivers
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void button_install_Click(object sender, EventArgs e)
        {
            // The installed check looks the printer up by the name it is given after the rename
            // below.
            if (PrinterSettings.IsPrinterInstalled("Valronix"))
            {
                MessageBox.Show("Drivers already installed");
            }
            else
            {
                // The order matters. The driver is installed first, then the printer is added, and
                // only then is it renamed to "Valronix". The rename makes the installed check
                // above succeed next time.
                DriverHelper.DriverInstall();
                PrinterSettings.AddValronixPrinter();
                PrinterSettings.RenamePrinter("TSC TTP-225", "Valronix");
            }
        }

        private void textBoxDisplayText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MetroTextBox metroTextBox = (MetroTextBox)sender;
                // selectionName is the VariableName of the field selected in the layout editor.
                // Enter here and leaving the box store the same text, so either one commits the
                // edit.
                Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(selectionName)).FirstOrDefault();
                field.DisplayText = metroTextBox.Text;

                // This preview sits in panelLayout, the editor's panel, not in panelLabel on the
                // print tab.
                GKlabel gKlabel = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                gKlabel.NewText = metroTextBox.Text;
            }
        }

        private void textBoxDisplayText_Leave(object sender, EventArgs e)
        {
            MetroTextBox metroTextBox = (MetroTextBox)sender;
            Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(selectionName)).FirstOrDefault();
            // Same commit as on Enter in textBoxDisplayText_KeyDown, run on every focus loss.
            field.DisplayText = metroTextBox.Text;

            GKlabel gKlabel = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
            gKlabel.NewText = metroTextBox.Text;
        }

        /// <summary>
        /// Enter in the label-name box renames the selected field and copies the text into that
        /// field's edit box, named "textBox" plus the VariableName, which textBoxEdit_KeyDown reads
        /// back.
        /// </summary>
        private void textBoxLabelName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MetroTextBox metroTextBox = (MetroTextBox)sender;
                Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(selectionName)).FirstOrDefault();
                field.LabelName = metroTextBox.Text;

                Control[] controlValue = this.Controls.Find("textBox" + field.VariableName, true);

                MetroTextBox editBox = (MetroTextBox)controlValue.FirstOrDefault();

                editBox.Text = metroTextBox.Text;

                // Only text fields show their label name in the layout preview; code previews keep
                // their look.
                if (field.FieldType.Equals(FieldType.Text))
                {
                    GKlabel gKlabel = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                    gKlabel.NewText = metroTextBox.Text;
                }
            }
        }

        /// <summary>
        /// Does the same as textBoxLabelName_KeyDown, but on every focus loss.
        /// </summary>
        private void textBoxLabelName_Leave(object sender, EventArgs e)
        {
            MetroTextBox metroTextBox = (MetroTextBox)sender;
            Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(selectionName)).FirstOrDefault();
            field.LabelName = metroTextBox.Text;

            Control[] controlValue = this.Controls.Find("textBox" + field.VariableName, true);

            MetroTextBox editBox = (MetroTextBox)controlValue.FirstOrDefault();

            editBox.Text = metroTextBox.Text;

            if (field.FieldType.Equals(FieldType.Text))
            {
                GKlabel gKlabel = panelLayout.Controls.Find(selectionName, true).FirstOrDefault() as GKlabel;
                gKlabel.NewText = metroTextBox.Text;
            }
        }

        /// <summary>
        /// Event for pressing Enter in the textbox
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void textBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MetroTextBox metroTextBox = (MetroTextBox)sender;
                // Substring(7) strips the seven characters of "textBox" to get the VariableName,
                // the same name textBoxLabelName_KeyDown builds.
                Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(metroTextBox.Name.Substring(7))).LastOrDefault();

                Control[] controlValue = panelLayout.Controls.Find(field.VariableName, true);

                try
                {
                    GKlabel gKlabel = (GKlabel)controlValue.FirstOrDefault();
                    gKlabel.NewText = metroTextBox.Text;

                    // Keeps the label-name box in step when the edited field is the one selected,
                    // the reverse of the copy in textBoxLabelName_KeyDown.
                    if (gKlabel.Name == selectionName)
                    {
                        textBoxLabelName.Text = metroTextBox.Text;
                    }
                }
                catch
                {
                    //do nothing, it's not an issue to add a undefined label name
                }
                // The field is renamed even when no preview control was found.
                field.LabelName = metroTextBox.Text;
            }
        }

        /// <summary>
        /// Event when leaving the textbox
        /// </summary>
        /// <param name="sender">Sender of the Event trigger</param>
        /// <param name="e">EventArgs of the Event trigger</param>
        private void TextBoxEdit_Leave(object sender, EventArgs e)
        {
            MetroTextBox metroTextBox = (MetroTextBox)sender;
            // Leaving the box commits the text the same way Enter does in textBoxEdit_KeyDown.
            Field field = fieldManager.Layout.Fields.Where(x => x.VariableName.Equals(metroTextBox.Name.Substring(7))).LastOrDefault();

            Control[] controlValue = panelLayout.Controls.Find(field.VariableName, true);

            try
            {
                GKlabel gKlabel = (GKlabel)controlValue.FirstOrDefault();
                gKlabel.NewText = metroTextBox.Text;

                if (gKlabel.Name == selectionName)
                {
                    textBoxLabelName.Text = metroTextBox.Text;
                }
            }
            catch
            {
                //do nothing, it's not an issue to add a undefined label name
            }

            // Stored on the field after the preview update, whether or not that update succeeded.
            field.LabelName = metroTextBox.Text;
        }
    }
}
