/*
 * Edits the properties of the layout field selected in the designer. SelectField highlights the
 * clicked control, makes it the current field and loads its position, size and rotation into the
 * editor. SwitchFieldToProperties shows the controls for the field's text or code type, writes the
 * chosen type into the field and fills the grids from its content list. ConfirmEdit reads the
 * grids and text boxes back into the field and returns to the editor panel. All three share
 * currentField and fieldManager.Layout, so SelectField must run before the other two. Screen
 * pixels are three times layout units.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;
using System.Drawing.Printing;
using BelteNia.Datalayer;
using BelteNia.BusinessLogic;
using BelteNia.Properties;
using BelteNia.Utils;


namespace BelteNia
{
    public partial class MainForm : MetroForm
    {

        /// <summary>
        /// Copies the property panel back into the current field: the content list is rebuilt from
        /// whichever grid is visible, then display text and the hidden flag are stored and the
        /// panel is closed.
        /// </summary>
        private void ConfirmEdit()
        {
            // Looked up by VariableName from currentField, so this is the Field held in the
            // layout's list that the rest of the program reads.
            Field field = GetCurrentField();
            
            if(field.FieldType.Equals(FieldType.Text))
            {
                field.FieldContent.ContentList = new System.Collections.Generic.List<string>();
                // The combo box index is cast straight to TextType, so the combo box items must
                // stay in the same order as that enum.
                field.FieldContent.TextType = (TextType)comboBoxContentType.SelectedIndex;

                if (field.FieldContent.ContentList != null) { field.FieldContent.ContentList.Clear(); }
                // A text list keeps one entry per grid row.
                if(gridList.Visible)
                {
                    foreach(DataGridViewRow element in gridList.Rows)
                    {
                        // An empty last row adds nothing, while an empty row in the middle is kept
                        // as six spaces so later entries keep their positions.
                        if(element.Cells[0].Value != null)
                        {
                            field.FieldContent.ContentList.Add(element.Cells[0].Value.ToString());
                        }
                        else if (element.Index != gridList.Rows.Count-1)
                        {
                            field.FieldContent.ContentList.Add("      ");
                        }

                    }
                }
                // A concatenation list stores each row either as a field's VariableName or as
                // literal separator text, the format that SwitchFieldToProperties reads back.
                if (gridFunctionList.Visible)
                {
                    foreach (DataGridViewRow element in gridFunctionList.Rows)
                    {
                        if (element.Cells[0].Value != null)
                        {
                            if (element.Cells[0].Value.Equals("Separator"))
                            {
                                // A separator row stores the literal text from its second cell, an
                                // empty one as "".
                                field.FieldContent.ContentList.Add(Convert.ToString(element.Cells[1].Value));
                            }
                            else
                            {
                                // Rows show label names, but the list stores variable names: every
                                // field whose LabelName matches the cell adds its VariableName,
                                // and a label with no match adds nothing.
                                foreach (Field f in fieldManager.Layout.Fields)
                                {
                                    if (f.LabelName.Equals(element.Cells[0].Value.ToString())) field.FieldContent.ContentList.Add(f.VariableName);
                                }
                            }
                        }
                    }
                }
            }
            else if (field.FieldType.Equals(FieldType.Code))
            {
                // Code fields always take their content from the function grid, whether or not a
                // text list grid is visible.
                field.FieldContent.ContentList = new System.Collections.Generic.List<string>();
                // Cast from the combo box index, so the items must follow the CodeType enum order.
                field.FieldContent.CodeType = (CodeType)comboBoxContentType.SelectedIndex;
               
                if (field.FieldContent.ContentList != null) { field.FieldContent.ContentList.Clear(); }
                foreach (DataGridViewRow element in gridFunctionList.Rows)
                {
                    if (element.Cells[0].Value != null)
                    {
                        if (element.Cells[0].Value.Equals("Separator"))
                        {
                            // A separator whose second cell is empty has a null value, ToString
                            // throws, and the row is left out; the text branch stores "" instead.
                            try
                            {
                                field.FieldContent.ContentList.Add(element.Cells[1].Value.ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            foreach (Field f in fieldManager.Layout.Fields)
                            {
                                if (f.LabelName.Equals(element.Cells[0].Value.ToString())) field.FieldContent.ContentList.Add(f.VariableName);
                            }
                        }
                    }
                }
            }
            // Both field types keep the display text and hidden flag even when those controls were
            // not shown.
            field.DisplayText = this.textBoxDisplayText.Text;
            field.Hidden = this.checkBoxHidden.Checked;

            // Closes the property panel and shows the editor and manager views again.
            panelLayoutEdit.Visible = false;
            panelEditor.Visible = true;
            tableLayoutPanelManager.Visible = true;
        }

        /// <summary>
        /// Selects the control named selectedName in the layout panel and loads the matching field
        /// into the editor.
        /// </summary>
        private void SelectField(String selectedName)
        {
            Field selectedField;

            // Names starting with "Text" are label controls for text fields; any other name is
            // treated as a picture box for a code field.
            if (selectedName.StartsWith("Text"))
            {
                GKlabel selection = panelLayout.Controls.Find(selectedName, true).FirstOrDefault() as GKlabel;

                // The single border and blue text mark the control as selected.
                selection.BorderStyle = BorderStyle.FixedSingle;
                selection.ForeColor = Color.Blue;
                
                // Matched by VariableName because the control's Name is the field's variable name.
                selectedField = fieldManager.Layout.Fields.Where(t => t.VariableName.Equals(selection.Name)).FirstOrDefault();
                
                // Text sizes start at 1 while combo indexes start at 0, so XSize 1 selects the
                // first item.
                this.comboBoxSize.SelectedIndex = selectedField.FieldRender.XSize-1;
                
                this.currentField = selectedField;
                this.selectionName = selectedField.VariableName;
 
                int locationX, locationY;
                // Coordinates come back in screen pixels and are divided by 3 with integer
                // division, so a pixel X of 100 becomes 33.
                selection.CalculateCoordinates(out locationX, out locationY);
                
                // Saves the rounded position into the layout so the stored field matches the
                // numbers shown in the text boxes.
                fieldManager.setLocation(selection.Name, locationX/3, locationY/3);
                this.textBoxX.Text = (locationX/3).ToString();
                this.textBoxY.Text = (locationY/3).ToString();
            }
            else
            {
                GKpictureBox selection = panelLayout.Controls.Find(selectedName, true).FirstOrDefault() as GKpictureBox;

                selection.BorderStyle = BorderStyle.FixedSingle;
                selection.ForeColor = Color.Blue;
               
                selectedField = fieldManager.Layout.Fields.Where(t => t.VariableName.Equals(selection.Name)).FirstOrDefault();
                
                this.currentField = selectedField;
                this.selectionName = selectedField.VariableName;


                // QR codes map XSize to a compression index with their own helper; every other
                // code type uses getCompression.
                if (selectedField.FieldContent.CodeType.Equals(CodeType.QrCode))
                {
                    this.comboBoxCompressionFactor.SelectedIndex = BusinessLogicUtils.getCompressionQRCode(selectedField.FieldRender.XSize);
                }
                else
                {
                    this.comboBoxCompressionFactor.SelectedIndex = BusinessLogicUtils.getCompression(selectedField.FieldRender.XSize);
                }

                int locationX, locationY;
                selection.CalculateCoordinates(out locationX, out locationY);
                fieldManager.setLocation(selection.Name, locationX/3, locationY/3);
                this.textBoxX.Text = (locationX/3).ToString();
                this.textBoxY.Text = (locationY/3).ToString();

            }

            // Both branches fall through to here to show the stored size and rotation.
            this.textBoxSizeX.Text = selectedField.FieldRender.XSize.ToString();
            this.textBoxSizeY.Text = selectedField.FieldRender.YSize.ToString();
            // Orientation's enum value is used as the combo index, so the rotation items must
            // follow the enum order.
            this.comboBoxRotation.SelectedIndex = (int)selectedField.FieldRender.Orientation;
            
        }

        /// <summary>
        /// isComboBoxChanged is true when the content type was just changed; then code fields get
        /// that type's default size, otherwise the stored size is kept.
        /// </summary>
        private void SwitchFieldToProperties(bool isComboBoxChanged)
        {
            // Optional controls are hidden first so only those of the chosen type are shown again
            // below.
            gridList.Visible = false;
            Field field = GetCurrentField();
            this.labelDateFormat.Visible = false;
            this.comboBoxDateFormat.Visible = false;
            this.checkBoxZeroPadding.Visible = false;
            this.labelDisplayText.Visible = false;
            this.textBoxDisplayText.Visible = false;
            this.panelList.Visible = false;
            if (currentField.FieldType.Equals(FieldType.Text))
            {
                this.textBoxSizeX.Visible = false;
                this.textBoxSizeY.Visible = false;
                this.metroLabelXsize.Visible = false;
                this.metroLabelYsize.Visible = false;
                this.gridFunctionList.Visible = false;
                this.checkBoxHidden.Visible = true;
                this.metroLabelCompression.Visible = false;
                this.comboBoxCompressionFactor.Visible = false;
                this.comboBoxSize.Visible = true;
                this.labelSize.Visible = true;
                // The type is taken from the combo box, not from the field, so the field switches
                // to the newly chosen type here.
                field.FieldContent.TextType = (TextType)comboBoxContentType.SelectedIndex;
                switch (field.FieldContent.TextType)
                {
                    
                    case TextType.StaticText:
                        this.labelDisplayText.Visible = true;
                        this.textBoxDisplayText.Visible = true;
                        break;
                    case TextType.PromptText:
                        this.labelDisplayText.Visible = true;
                        this.textBoxDisplayText.Visible = true;
                        break;
                    case TextType.TextList:
                        this.panelList.Visible = true;
                        this.gridList.Visible = true;
                        // The grid is cleared before refilling so it never keeps rows from a
                        // previously selected field.
                        this.gridList.Rows.Clear();

                        if (field.FieldContent.ContentList != null)
                        {
                            foreach(String element in field.FieldContent.ContentList)
                            {

                                this.gridList.Rows.Add(element);
                            }
                        }
                        
                        break;
                    case TextType.IncrementingLetter:

                        break;
                    case TextType.NumberRange:
                        this.checkBoxZeroPadding.Visible = true;
                        // The check box mirrors the stored ZeroPadding flag.
                        if (field.FieldRender.ZeroPadding)
                        {
                            this.checkBoxZeroPadding.Checked = true;
                        }
                        else
                        {
                            this.checkBoxZeroPadding.Checked = false;
                        }
                        break;
                    case TextType.Date:
                        this.labelDateFormat.Visible = true;
                        this.comboBoxDateFormat.Visible = true;
                        // Resetting DataSource on each call replaces the list with these eight
                        // formats in this order.
                        comboBoxDateFormat.DataSource = new System.Collections.Generic.List<string> { "dd-MMM-yy", "M/d/yyyy", "M/d/yy", "MM/dd/yy", "MM/dd/yyyy", "yy/dd/yyyy", "yyyy-MM-dd", "dd/MM/yyyy" };
                        // With no stored format, index 1 ("M/d/yyyy") is selected and
                        // SetDateFormat is called.
                        if (field.FieldRender.DateFormat == null)
                        {
                            this.comboBoxDateFormat.SelectedIndex = 1;
                            SetDateFormat();
                        }
                        else this.comboBoxDateFormat.SelectedIndex = comboBoxDateFormat.FindStringExact(field.FieldRender.DateFormat);

                        break;
                    case TextType.ConcatenateText:
                        this.panelList.Visible = true;
                        this.gridFunctionList.Visible = true;
                        this.comboBoxVariableNameGrid.Items.Clear();
                        // Only text fields can be concatenated, and the field itself is left out
                        // so it cannot refer to itself.
                        foreach (String str in fieldManager.Layout.Fields.Where(x => x.FieldType.Equals(FieldType.Text)).Select(x => x.LabelName))
                        {
                            if (!str.Equals(field.LabelName))
                            {
                                this.comboBoxVariableNameGrid.Items.Add(str);
                            }
                        }
                        // "Separator" is the last choice so a row can hold literal text instead of
                        // a field.
                        comboBoxVariableNameGrid.Items.Add("Separator");

                        gridFunctionList.Rows.Clear();
                        if (currentField.FieldContent.ContentList != null)
                        {
                            // Entries are decoded by checking whether they equal any field's
                            // VariableName: a match becomes a field row, any other string becomes
                            // a separator row with the text in the second cell.
                            foreach (String variableName in currentField.FieldContent.ContentList)
                            {
                                if(fieldManager.Layout.Fields.Select(x => x.VariableName).ToList().Contains(variableName))
                                {
                                    int rowNumber = gridFunctionList.Rows.Add(fieldManager.Layout.Fields.Find(x => x.VariableName == variableName).LabelName);
                                    // Field rows have no use for the second cell, so it is locked
                                    // and greyed out.
                                    gridFunctionList.Rows[rowNumber].Cells[1].ReadOnly = true;
                                    gridFunctionList.Rows[rowNumber].Cells[1].Style.BackColor = Color.LightGray;
                                  
                                }
                                else
                                {
                                    int rowNumber = gridFunctionList.Rows.Add("Separator");
                                    gridFunctionList.Rows[rowNumber].Cells[1].Value = variableName;
                                }
                            }
                        }
                        
                        break;
                }
            }

            else if (currentField.FieldType.Equals(FieldType.Code))
            {
                this.textBoxSizeX.Visible = true;
                this.textBoxSizeY.Visible = true;
                this.metroLabelXsize.Visible = true;
                this.metroLabelYsize.Visible = true;
                this.comboBoxSize.Visible = false;
                this.labelSize.Visible = false;
                this.checkBoxHidden.Visible = false;
                this.panelList.Visible = true;
                this.gridFunctionList.Visible = true;
                this.comboBoxVariableNameGrid.Items.Clear();
                // All text fields are offered; no exclusion is needed since the current field is a
                // code field.
                foreach (String str in fieldManager.Layout.Fields.Where(x => x.FieldType.Equals(FieldType.Text)).Select(x => x.LabelName))
                {

                    this.comboBoxVariableNameGrid.Items.Add(str);
                }
                comboBoxVariableNameGrid.Items.Add("Separator");
                gridFunctionList.Rows.Clear();
                // Decoded the same way as the concatenation list above: known variable names
                // become field rows, other strings become separator rows.
                if (currentField.FieldContent.ContentList != null)
                {
                    foreach (String variableName in currentField.FieldContent.ContentList)
                    {
                        if (fieldManager.Layout.Fields.Select(x => x.VariableName).ToList().Contains(variableName))
                        {
                            int rowNumber = gridFunctionList.Rows.Add(fieldManager.Layout.Fields.Find(x => x.VariableName == variableName).LabelName);
                            gridFunctionList.Rows[rowNumber].Cells[1].ReadOnly = true;
                            gridFunctionList.Rows[rowNumber].Cells[1].Style.BackColor = Color.LightGray;
   
                        }
                        else
                        {
                            int rowNumber = gridFunctionList.Rows.Add("Separator");
                            gridFunctionList.Rows[rowNumber].Cells[1].Value = variableName;
                        }
                    }
                }
                field.FieldContent.CodeType = (CodeType)comboBoxContentType.SelectedIndex;
                // The preview control has the field's VariableName as its name; the cast assumes
                // it is a GKpictureBox.
                var controls = panelLayout.Controls.Find(field.VariableName, true);
                GKpictureBox selectedcode = (GKpictureBox)controls.FirstOrDefault();
                switch (field.FieldContent.CodeType)
                {

                    case CodeType.Code128:
                        // Linear codes default to 96 by 30 layout units; only the height text box
                        // is updated and shown, the width stays fixed.
                        if (isComboBoxChanged)
                        {
                            this.textBoxSizeY.Text = "30";
                            field.FieldRender.YSize = 30;
                            field.FieldRender.XSize = 96;
                        }
                        // Sizes are scaled by 3 to pixels, so 96 by 30 gives a 288 by 90 preview
                        // image rendered from the sample text "example".
                        selectedcode.ImageHeight = field.FieldRender.YSize * 3;
                        selectedcode.ImageWidth = field.FieldRender.XSize * 3;
                        selectedcode.Image = RenderManager.Render128code(selectedcode, "example");
                        this.metroLabelXsize.Visible = false;
                        this.textBoxSizeX.Visible = false;
                        this.metroLabelYsize.Visible = true;
                        this.textBoxSizeY.Visible = true;
                        this.metroLabelCompression.Visible = false;
                        this.comboBoxCompressionFactor.Visible = false;
                        break;
                    case CodeType.Datamatrix:
                        // Datamatrix defaults to a 48 by 48 square whose size is set through the
                        // compression combo box instead of the size text boxes.
                        if (isComboBoxChanged)
                        {
                            field.FieldRender.YSize = 48;
                            field.FieldRender.XSize = 48;
                        }
                        selectedcode.ImageHeight = field.FieldRender.YSize * 3;
                        selectedcode.ImageWidth = field.FieldRender.XSize * 3;
                        this.metroLabelXsize.Visible = false;
                        this.metroLabelYsize.Visible = false;
                        this.textBoxSizeX.Visible = false;
                        this.textBoxSizeY.Visible = false;
                        selectedcode.Image = RenderManager.RenderDatamatrix(selectedcode, "example");
                        this.metroLabelCompression.Visible = true;
                        this.comboBoxCompressionFactor.Visible = true;
                        break;
                    case CodeType.QrCode:
                        // QR codes default to 63 by 63, a 189 pixel square preview.
                        if (isComboBoxChanged)
                        {
                            field.FieldRender.YSize = 63;
                            field.FieldRender.XSize = 63;
                        }
                        selectedcode.ImageHeight = field.FieldRender.YSize * 3;
                        selectedcode.ImageWidth = field.FieldRender.XSize * 3;
                        this.metroLabelXsize.Visible = false;
                        this.textBoxSizeX.Visible = false;
                        this.metroLabelYsize.Visible = false;
                        this.textBoxSizeY.Visible = false;
                        selectedcode.Image = RenderManager.RenderQrCode(selectedcode, "example");
                        this.metroLabelCompression.Visible = true;
                        this.comboBoxCompressionFactor.Visible = true;
                        break;
                    case CodeType.ITF25:
                        // ITF25 uses the same 96 by 30 default and height-only editing as Code128.
                        if (isComboBoxChanged)
                        {
                            this.textBoxSizeY.Text = "30";
                            field.FieldRender.YSize = 30;
                            field.FieldRender.XSize = 96;
                        }
                        selectedcode.ImageHeight = field.FieldRender.YSize * 3;
                        selectedcode.ImageWidth = field.FieldRender.XSize * 3;
                        selectedcode.Image = RenderManager.RenderItf25code(selectedcode, "example");
                        this.metroLabelXsize.Visible = false;
                        this.textBoxSizeX.Visible = false;
                        this.metroLabelYsize.Visible = true;
                        this.textBoxSizeY.Visible = true;
                        this.metroLabelCompression.Visible = false;
                        this.comboBoxCompressionFactor.Visible = false;
                        break;
                }
                // Rotation is applied after the new image is set, and Refresh redraws the control
                // with it.
                selectedcode.CheckRotation();
                selectedcode.Refresh();

            }
        }

        /// <summary>
        /// Returns the layout's own entry with currentField's VariableName, or null when no field
        /// in the layout has that name.
        /// </summary>
        private Field GetCurrentField()
        {
            return fieldManager.Layout.Fields.Find(x => x.VariableName.Equals(currentField.VariableName));
        }
     
    }
}
