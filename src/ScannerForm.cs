/*
 * Lets the user pick up to six fields, in order, plus a one-character separator, and stores that
 * choice in the main form's layout. The caller passes the MainForm to the constructor, fills
 * scannerVariableList with field label names, then calls ResetComboBoxesScanner, which fills the
 * six combo boxes and selects the saved order from Layout.ScannerList. The combo boxes show label
 * names, while ScannerList holds variable names, so loading maps variable names to labels and
 * saving maps labels back. Any change to a selection or to the separator rebuilds the preview
 * text. Enable writes the selection back to the layout and turns the status tile on; Disable asks
 * first and then calls DisableScanner.
 */
using MetroFramework;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using BelteNia.Datalayer;

namespace BelteNia
{
    public partial class ScannerForm : MetroForm
    {
        /// <summary>
        /// Set by the constructor and used by every handler without a null check, so the calling
        /// form must be a MainForm.
        /// </summary>
        MainForm mainForm = null;
        /// <summary>
        /// Label names offered in every combo box, which must be filled before
        /// ResetComboBoxesScanner runs.
        /// </summary>
        public List<string> scannerVariableList = new List<string>();

        public ScannerForm(Form callingForm)
        {
            mainForm = callingForm as MainForm;
            InitializeComponent();
        }

        /// <summary>
        /// Each combo box gets the same item list: a blank entry at index 0, followed by
        /// scannerVariableList. Because the lists match, an index found in one box is valid in all
        /// six. The items must exist before ReloadScannerList sets SelectedIndex.
        /// </summary>
        public void ResetComboBoxesScanner()
        {
            comboBoxOrder1.Items.Clear();
            comboBoxOrder3.Items.Clear();
            comboBoxOrder2.Items.Clear();
            comboBoxOrder4.Items.Clear();
            comboBoxOrder5.Items.Clear();
            comboBoxOrder6.Items.Clear();

            comboBoxOrder1.Items.Add("");
            comboBoxOrder1.Items.AddRange(scannerVariableList.ToArray());
            comboBoxOrder3.Items.Add("");
            comboBoxOrder3.Items.AddRange(scannerVariableList.ToArray());
            comboBoxOrder2.Items.Add("");
            comboBoxOrder2.Items.AddRange(scannerVariableList.ToArray());
            comboBoxOrder4.Items.Add("");
            comboBoxOrder4.Items.AddRange(scannerVariableList.ToArray());
            comboBoxOrder5.Items.Add("");
            comboBoxOrder5.Items.AddRange(scannerVariableList.ToArray());
            comboBoxOrder6.Items.Add("");
            comboBoxOrder6.Items.AddRange(scannerVariableList.ToArray());

            ReloadScannerList();
        }

        /// <summary>
        /// Clearing Items has already removed every selection, so an empty ScannerList leaves all
        /// six boxes unselected. Setting SelectedIndex here does not raise
        /// SelectionChangeCommitted. Only the separator's TextChanged can refresh the preview
        /// during a load, and only if the text actually changes.
        /// </summary>
        private void ReloadScannerList()
        {
            if (mainForm.fieldManager.Layout.ScannerList.Count < 1)
            {
                textBoxSeparator.Text = "";
            }
            else
            {
                textBoxSeparator.Text = mainForm.fieldManager.Layout.Delimiter;
                // The position in ScannerList picks the box: entry 1 goes to comboBoxOrder1, and
                // so on. Entries past the sixth are skipped. For example, ["sku","qty"] with
                // labels "Article" and "Amount" selects those in boxes 1 and 2, leaving boxes 3 to
                // 6 empty.
                int order = 1;
                foreach (string field in mainForm.fieldManager.Layout.ScannerList)
                {
                    if (order == 1)
                    {
                        try
                        {
                            // If no field has this variable name, Find returns null and reading
                            // LabelName throws, so the catch selects the blank entry. If the label
                            // is not among the items, FindStringExact returns -1, which clears the
                            // selection without throwing.
                            comboBoxOrder1.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder1.SelectedIndex = 0;
                        }
                    }
                    if (order == 2)
                    {
                        try
                        {
                            comboBoxOrder2.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder2.SelectedIndex = 0;
                        }
                    }
                    if (order == 3)
                    {
                        try
                        {
                            comboBoxOrder3.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder3.SelectedIndex = 0;
                        }
                    }
                    if (order == 4)
                    {
                        try
                        {
                            comboBoxOrder4.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder4.SelectedIndex = 0;
                        }
                    }
                    if (order == 5)
                    {
                        try
                        {
                            comboBoxOrder5.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder5.SelectedIndex = 0;
                        }
                    }
                    if (order == 6)
                    {
                        try
                        {
                            comboBoxOrder6.SelectedIndex = comboBoxOrder1.FindStringExact(mainForm.fieldManager.Layout.Fields.Find(x => x.VariableName == field).LabelName);
                        }
                        catch
                        {
                            comboBoxOrder6.SelectedIndex = 0;
                        }
                    }
                    order++;
                }
            }
        }

        private void metroTileCancel_Click(object sender, EventArgs e)
        {
            // Both answers close the dialog and give the main form back; only Yes disables the
            // scanner.
            DialogResult result = MessageBox.Show("Do you want to disable the scanner?", "Warning", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                mainForm.DisableScanner();
                this.Close();
                mainForm.Enabled = true;
                mainForm.Activate();
            }
            else if (result == DialogResult.No)
            {
                this.Close();
                mainForm.Enabled = true;
                mainForm.Activate();
            }
        }

        private void EnableLabelScanner()
        {
            // The layout's list is rebuilt from scratch, so a box left unselected contributes
            // nothing and the fields chosen after it move up one place. For example, if box 1 is
            // "Article", box 2 is blank, box 3 is "Amount" and the rest are unselected, the list
            // becomes ["sku","","qty"].
            mainForm.fieldManager.Layout.Delimiter = textBoxSeparator.Text;
            mainForm.fieldManager.Layout.ScannerList.Clear();
            if (comboBoxOrder1.SelectedItem != null)
            {
                try
                {
                    // If no field has the selected label name, as for the blank entry, Find
                    // returns null and the slot keeps an empty name, so the fields chosen after it
                    // stay in the positions the preview shows.
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder1.SelectedItem.ToString()).VariableName);
                }
                catch { mainForm.fieldManager.Layout.ScannerList.Add(""); }
            }
            if (comboBoxOrder2.SelectedItem != null)
            {
                try
                {
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder2.SelectedItem.ToString()).VariableName);
                }
                catch { mainForm.fieldManager.Layout.ScannerList.Add(""); }
            }
            if (comboBoxOrder3.SelectedItem != null)
            {
                try
                {
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder3.SelectedItem.ToString()).VariableName);
                }
                catch (Exception)
                {
                    mainForm.fieldManager.Layout.ScannerList.Add("");
                }
            }
            if (comboBoxOrder4.SelectedItem != null)
            {
                try
                {
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder4.SelectedItem.ToString()).VariableName);
                }
                catch (Exception)
                {
                    mainForm.fieldManager.Layout.ScannerList.Add("");
                }
            }
            if (comboBoxOrder5.SelectedItem != null)
            {
                try
                {
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder5.SelectedItem.ToString()).VariableName);
                }
                catch (Exception)
                {
                    mainForm.fieldManager.Layout.ScannerList.Add("");
                }
            }
            if (comboBoxOrder6.SelectedItem != null)
            {
                try
                {
                    mainForm.fieldManager.Layout.ScannerList.Add(mainForm.fieldManager.Layout.Fields.Find(x => x.LabelName == comboBoxOrder6.SelectedItem.ToString()).VariableName);
                }
                catch (Exception)
                {
                    mainForm.fieldManager.Layout.ScannerList.Add("");
                }
            }
            // The main form's status tile is turned lime and set to "ON" only after the new order
            // is stored.
            mainForm.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Lime;
            mainForm.metroTileScannerStatus.Text = "ON";
        }

        /// <summary>
        /// The designer also wires this handler to the separator's TextChanged event, so editing
        /// the separator refreshes the preview as well.
        /// </summary>
        private void comboBoxOrder_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GeneratePreview();
        }

        /// <summary>
        /// Joins the selected label texts, putting the separator before every box except the first.
        /// With ";" as the separator, "Article" and "Amount" give "Article;Amount". A blank entry
        /// in between gives "Article;;Amount", and an unselected box adds nothing. If box 1 has no
        /// selection, the text starts with the separator.
        /// </summary>
        private void GeneratePreview()
        {
            metroLabelPreview.Text = "";
            if (comboBoxOrder1.SelectedItem != null)
            {
                metroLabelPreview.Text = comboBoxOrder1.SelectedItem.ToString();
            }
            if (comboBoxOrder2.SelectedItem != null)
            {
                metroLabelPreview.Text = metroLabelPreview.Text + textBoxSeparator.Text + comboBoxOrder2.SelectedItem.ToString();
            }
            if (comboBoxOrder3.SelectedItem != null)
            {
                metroLabelPreview.Text = metroLabelPreview.Text + textBoxSeparator.Text + comboBoxOrder3.SelectedItem.ToString();
            }
            if (comboBoxOrder4.SelectedItem != null)
            {
                metroLabelPreview.Text = metroLabelPreview.Text + textBoxSeparator.Text + comboBoxOrder4.SelectedItem.ToString();
            }
            if (comboBoxOrder5.SelectedItem != null)
            {
                metroLabelPreview.Text = metroLabelPreview.Text + textBoxSeparator.Text + comboBoxOrder5.SelectedItem.ToString();
            }
            if (comboBoxOrder6.SelectedItem != null)
            {
                metroLabelPreview.Text = metroLabelPreview.Text + textBoxSeparator.Text + comboBoxOrder6.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// The changes are saved before the dialog closes. Afterwards the main form is enabled and
        /// activated so that focus returns to it.
        /// </summary>
        private void metroTileApply_Click(object sender, EventArgs e)
        {
            EnableLabelScanner();
            this.Close();
            mainForm.Enabled = true;
            mainForm.Activate();
        }
    }
}
