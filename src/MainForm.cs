/*
 * Main window of a label printing program: on construction it loads the field layout and the
 * printer and printing settings, then builds controls from the layout's fields. CreateFields
 * handles the fields sorted by Position. PopulateFields then gives each text field a rotated
 * preview label on panelLabel, an input row in tableLabel, and protocol grid columns or
 * checkboxes, while code fields go to their own helpers. The builders all read settings,
 * printingSettings and fieldManager.Layout, so these must be loaded before any UI building runs.
 * Scanner inputs and the status tile are shown only when the layout's scanner list is not empty.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using BelteNia.BusinessLogic;
using BelteNia.Datalayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.Rendering;
using ZXing.QrCode;
using MetroFramework;
using BelteNia.Utils;

namespace BelteNia
{
    public partial class MainForm : MetroForm
    {
        private Point MouseDownLocation;
        /// <summary>
        /// Holds a default Settings instance until InitializeVariables replaces it with the stored
        /// printer settings. InitializeUI compares its Printer against the installed printers.
        /// </summary>
        private Datalayer.Settings settings = new Datalayer.Settings();
        /// <summary>
        /// Holds default values until InitializeVariables loads the stored ones. Its Direction and
        /// Shift strings choose the starting selections of the direction and shift combo boxes.
        /// </summary>
        private PrintingSettings printingSettings = new PrintingSettings();
        private int loaderMode;
        public int selectedPrintingProtocolIndex;
        /// <summary>
        /// Public, so code outside the form can reach it. Its Layout supplies every field and the
        /// scanner list that the form builds its controls from.
        /// </summary>
        public FieldManager fieldManager = new FieldManager();
        private string selectionName = "";
        private Datalayer.Field currentField = new Datalayer.Field();
        private List<PrintingLabel> printingFieldList = new List<PrintingLabel>();
        private List<PrintingField> bufferPrintingFields = new List<PrintingField>();
        public object ValueSelectedProtocol;
        private List<string> scannerVariableList = new List<string>();       // Scanner

        private string scannerCharacter = "";                       // Scanner

        private int lastTabIndex = 0;
        private int maxNumFields = 10;

        private bool protocols = false;
        private bool protocolsModifiedFlag = false;
        private bool layoutModifiedFlag = false;

        private IContainer components = null;

        private MetroFramework.Controls.MetroTabPage tabPagePrinting;
        private MetroPanel panelLabel;
        private TableLayoutPanel tablePrintingStandard;
        private TableLayoutPanel tableLabel;
        private MetroTabControl tabControl;
        private MetroFramework.Components.MetroStyleManager metroStyleManager1;
        private MetroTabPage tabPageLabelLayout;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableEditor;
        private TableLayoutPanel tableLayoutPanelManager;
        private TableLayoutPanel tableLayoutPanelPrinting;
        private TableLayoutPanel tableLayoutPrintingCopies;
        private MetroLabel metroLabelXsize;
        private TableLayoutPanel tableLayoutEdit;
        private MetroTile buttonScanner;
        private MetroTextBox textBoxScannerAutoFill;
        private MetroButton buttonAdd;
        private MetroComboBox comboBoxAdd;
        private MetroComboBox comboBoxCompressionFactor;
        private MetroComboBox comboBoxRotation;
        private MetroComboBox comboBoxSize;
        private MetroLabel labelSize;
        private MetroTextBox textBoxY;
        private MetroLabel metroLabel24;
        private MetroLabel metroLabel17;
        private MetroTextBox textBoxX;
        private MetroPanel metroPanel1;
        private MetroLabel labelName;
        private MetroLabel metroLabel30;
        private MetroLabel labelDisplayText;
        private MetroCheckBox checkBoxHidden;
        private MetroTextBox textBoxDisplayText;
        private MetroComboBox comboBoxContentType;
        private MetroTextBox textBoxLabelName;
        private MetroButton buttonClose;
        private MetroTile buttonLoad;
        private MetroGrid gridList;
        private MetroGrid gridFunctionList;
        private TableLayoutPanel tableLayoutPanel15;
        private MetroLabel labelDateFormat;
        private MetroComboBox comboBoxDateFormat;
        private MetroTile buttonClearForms;
        private MetroCheckBox checkBoxZeroPadding;
        private MetroCheckBox checkBoxPrintingReverse;
        private MetroLabel metroLabelCompression;
        private MetroLabel metroLabelRotation;
        private MetroLabel metroLabelYsize;
        private MetroTextBox textBoxSizeY;
        private MetroTextBox textBoxSizeX;
        private MetroTile tilePrint;
        private MetroTile metroTile1;
        private MetroTile metroTile2;
        private TextBox textBox_labelToPrint;
        private TableLayoutPanel tableSelection;
        private MetroTile buttonSelectPrinter;
        private MetroLabel labelPrinterSelected;
        private PrintDialog printDialog;
        private MetroTile buttonSave;
        private MetroPanel panelList;
        private MetroTile buttonSaveDefault;
        private MetroPanel panelLayout;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewButtonColumn RemoveButton;
        private TableLayoutPanel tableLayoutPanel18;
        private Panel panelLayoutEdit;
        private Panel panelEditor;
        private MetroTile tilePrintProtocol;
        private MetroPanel metroPanel7;
        private DataGridViewComboBoxColumn comboBoxVariableNameGrid;
        private DataGridViewTextBoxColumn textBoxValueGrid;
        private DataGridViewButtonColumn Remove;
        private TableLayoutPanel tableLayoutPanel19;
        private MetroPanel metroPanel8;
        private MetroTile metroTile7;
        private MetroTile metroTile8;
        private MetroLabel labelPrinterSelectedProtocol;
        private MetroLabel metroLabelVersion;
        private MetroTextBox textBoxScannerAutoFillProtocol;
        private MetroCheckBox checkBoxScanAndPrint;
        private MetroCheckBox checkBoxScanAndPrintProtocol;
        private MetroGrid gridProtocolPrintingPreview;
        private TableLayoutPanel tablePrintingProtocol;
        private TableLayoutPanel tableLineProtocol;
        private TableLayoutPanel tableLayoutPanel14;
        private MetroTabPage tabPageProtocolEdit;
        private TableLayoutPanel tableLayoutPanel16;
        private MetroComboBox comboBoxProtocol;
        private MetroTabControl tabControlPrinting;
        private TabPage tabPageStandardPrinting;
        private TabPage tabPageProtocolPrinting;
        private TableLayoutPanel tableLayoutPanel13;
        private MetroTile buttonProtocolSave;
        private MetroComboBox comboBoxProtocolEdit;
        private MetroTile buttonProtocolAdd;
        private MetroLabel metroLabel28;
        private TableLayoutPanel tableLayoutPanel21;
        private MetroLabel metroLabel27;
        private MetroLabel metroLabel29;
        private TableLayoutPanel tableProtocolFieldsEdit;
        private MetroTile buttonProtocolRename;
        private MetroTile buttonProtocolRemove;
        private MetroPanel metroPanel6;
        private TableLayoutPanel tableLayoutPanel6;
        private MetroTile tileLeft;
        private MetroTile tileBoth;
        private MetroTile tileRight;
        private MetroTile tileManual;
        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel4;
        private MetroGrid gridProtocolEdit;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroComboBox comboBoxShift;
        private MetroComboBox comboBoxDirection;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        public MetroTile metroTileScannerStatus;
        private MetroLabel metroLabel3;

        public MainForm()
        {
            // The designer controls must exist before InitializeUI touches them.
            // InitializeVariables must run before InitializeUI so that InitializeUI reads the
            // loaded settings and layout instead of the default instances.
            InitializeComponent();
            InitializeVariables();
            InitializeUI();
        }

        private void InitializeVariables()
        {
            // Each static call's result replaces the default object from the field initializer, so
            // all later UI code reads the loaded values.
            fieldManager.Layout = FieldManager.GetLayout();
            settings = Printing.GetPrintersSettings();
            printingSettings = Printing.GetPrintingSettings();
        }

        private void InitializeUI()
        {
            // The stored printer is shown only when its name exactly equals an installed printer's
            // name, using case-sensitive string Equals. The loop stops at the first match.
            foreach (String p in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (p.Equals(settings.Printer))
                {
                    labelPrinterSelected.Text = settings.Printer;
                    labelPrinterSelectedProtocol.Text = settings.Printer;
                    break;
                }                    
            }
            // When no installed printer matched and the label text is still empty, both the
            // standard and the protocol printer labels show N/A.
            if (labelPrinterSelected.Text.Equals(""))
            {
                labelPrinterSelected.Text = "N/A";
                labelPrinterSelectedProtocol.Text = "N/A";
            }

            // Scanner input boxes, scan-and-print checkboxes and the status tile depend on whether
            // the layout defines any scanner. PopulateFields repeats this check later, so its
            // result is what stays on screen.
            if (fieldManager.Layout.ScannerList.Count > 0)
            {
                textBoxScannerAutoFill.Visible = true;
                textBoxScannerAutoFillProtocol.Visible = true;
                checkBoxScanAndPrint.Visible = true;
                checkBoxScanAndPrintProtocol.Visible = true;

                this.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Lime;
                this.metroTileScannerStatus.Text = "ON";
            }
            else
            {
                textBoxScannerAutoFill.Visible = false;
                textBoxScannerAutoFillProtocol.Visible = false;
                checkBoxScanAndPrint.Visible = false;
                checkBoxScanAndPrintProtocol.Visible = false;

                this.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Silver;
                this.metroTileScannerStatus.Text = "OFF";
            }

			// Shows the file version read from the running assembly's file on disk.
			var assembly = System.Reflection.Assembly.GetExecutingAssembly();
			var fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
			this.metroLabelVersion.Text = fileVersion.FileVersion;
            tabControl.SelectedIndex = 0;
            panelLayoutEdit.Visible = false;
            panelEditor.Visible = true;
            tableLayoutPanelManager.Visible = true;
            tableEditor.Visible = true;
            // TryParse leaves direction at 0 when it fails. A Direction of "2" selects item 2,
            // while an empty or non-numeric value selects item 0. A number past the last item
            // index makes the SelectedIndex assignment throw.
            int direction;
            Int32.TryParse(printingSettings.Direction, out direction);
            comboBoxDirection.SelectedIndex = direction;

            // FindStringExact returns -1 when no item matches the stored Shift text, and an index
            // of -1 leaves the combo box with no selection.
            comboBoxShift.SelectedIndex = comboBoxShift.FindStringExact(printingSettings.Shift);

            // The order matters. Field controls are created and reset first, then the protocol
            // combo boxes are filled. Only after that does PopulateFields add the preview labels
            // and grid columns.
            CreateFields();
            ResetFields();
            RefreshProtocolComboBoxes();
            PopulateFields();

            // Starts in the Both cartridge mode, passed as its integer enum value.
            SetTileCartridge((int)CartridgeMode.Both);
        }

        private void CreateFields()
        {
            // Sorts a copy of the fields by Position, so controls are added in that order;
            // positions 3, 1, 2 are handled as 1, 2, 3. A field whose type is neither Text nor
            // Code gets nothing here.
            List<Datalayer.Field> ListFields = fieldManager.Layout.Fields.OrderBy(o => o.Position).ToList();
            foreach (Datalayer.Field field in ListFields)
            {
                if (field.FieldType.Equals(FieldType.Text))
                {
                    AddFieldTextBox(field);
                }
                else if (field.FieldType.Equals(FieldType.Code))
                {
                    AddFieldCode(field);
                }
            }
        }


        private void PopulateFields()
        {
            // The grid columns added here must exist before the loop. AddFieldToProtocolEdit
            // inserts field columns at index 1, which needs at least one column already present.
            InitializeDatagrid();
            // Unlike CreateFields, this walks the fields in their stored order rather than by
            // Position. That order decides the row order in tableLabel and the order of the
            // inserted grid columns.
            foreach (Datalayer.Field field in fieldManager.Layout.Fields)
            {
                if (field.FieldType.Equals(FieldType.Text))
                {
                    AddFieldTextBoxToLabel(field);
                    AddFieldToProtocolLabel(field);
                    AddFieldToProtocolEdit(field);
                }
                else if (field.FieldType.Equals(FieldType.Code))
                {
                    AddFieldCodeToLabel(field);
                }                
            }

            // Runs only after every field column is in place, so both counter resets see the
            // complete column set.
            FinalizeDatagrid();
            // The scanner combo boxes are refreshed before the visibility check below, and that
            // check overrides the state InitializeUI set earlier.
            UpdateScannerComboBoxes();
            if (fieldManager.Layout.ScannerList.Count < 1)
            {
                textBoxScannerAutoFill.Visible = false;
                textBoxScannerAutoFillProtocol.Visible = false;
                checkBoxScanAndPrint.Visible = false;
                checkBoxScanAndPrintProtocol.Visible = false;

                this.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Silver;
                this.metroTileScannerStatus.Text = "OFF";
            }
            else
            {
                textBoxScannerAutoFill.Visible = true;
                textBoxScannerAutoFillProtocol.Visible = true;
                checkBoxScanAndPrint.Visible = true;
                checkBoxScanAndPrintProtocol.Visible = true;

                this.metroTileScannerStatus.Style = MetroFramework.MetroColorStyle.Lime;
                this.metroTileScannerStatus.Text = "ON";
            }
            // Code elements are refreshed last, once all text preview labels have been built.
            UpdateCodeInLabelPanel();
        }

        private void InitializeDatagrid()
        {
            // Edit button column, 30 pixels wide, with an empty Tag.
            DataGridViewButtonColumn editButtonColumn = new DataGridViewButtonColumn();
            editButtonColumn.Width = 30;
            editButtonColumn.Tag = "";

            // The choices in this column are the CartridgeMode names as strings, so cell values
            // are enum names rather than numbers. It is added before the button column.
            DataGridViewComboBoxColumn cartridgeColumn = new DataGridViewComboBoxColumn();
            cartridgeColumn.HeaderText = "Cartridge";
            cartridgeColumn.Tag = "Cartridge";
            cartridgeColumn.Name = "Cartridge";
            cartridgeColumn.DataSource = Enum.GetNames(typeof(CartridgeMode));

            gridProtocolEdit.Columns.Add(cartridgeColumn);
            gridProtocolEdit.Columns.Add(editButtonColumn);

            // The preview grid gets a plain text column with the same Name and Tag "Cartridge", so
            // it shows the mode as text instead of offering choices.
            DataGridViewColumn cartridgePreviewColumn = new DataGridViewColumn();
            cartridgePreviewColumn.HeaderText = "Cartridge";
            cartridgePreviewColumn.Name = "Cartridge";
            cartridgePreviewColumn.Tag = "Cartridge";
            cartridgePreviewColumn.CellTemplate = new DataGridViewTextBoxCell();
            gridProtocolPrintingPreview.Columns.Add(cartridgePreviewColumn);
        }

        private void FinalizeDatagrid()
        {
            ResetCounterLabels(gridProtocolPrintingPreview);
            ResetCounterLabelsEdit(gridProtocolEdit);
        }

        /// <summary>
        /// Builds a preview label and input controls for one text field and sets the preview's
        /// starting text according to the field's TextType. Control names are a prefix plus
        /// VariableName, so two fields that share a VariableName produce controls with the same
        /// name.
        /// </summary>
        void AddFieldTextBoxToLabel(Datalayer.Field field)
        {
            // Druckfeld für den GK TOP 100
            GKlabel newLabel = new GKlabel();

            // Hidden fields get no control on panelLabel. Their input controls below are still
            // built and their preview text is still set.
            if (!field.Hidden)
            {
                newLabel.Name = field.VariableName;
                // The preview starts as a single space. The branches below replace it wherever the
                // text type has a starting value.
                newLabel.NewText = " ";
                // The font size is XSize times 4 points; an XSize of 3 gives a 12-point Arial
                // preview.
                newLabel.Font = new Font("Arial", field.FieldRender.XSize * 4, GraphicsUnit.Point);
                newLabel.ForeColor = Color.Black;
                newLabel.AutoSize = false;
                // The orientation string from getOrientation is parsed as an integer rotation
                // angle. If parsing fails, the angle stays 0.
                int orientation;
                Int32.TryParse(Utils.BusinessLogicUtils.getOrientation(field.FieldRender.Orientation), out orientation);
                newLabel.RotateAngle = orientation;
                
                this.panelLabel.Controls.Add(newLabel);
            }


            // GUI für Druck  
            if (field.FieldContent.TextType.Equals(TextType.PromptText))
            {
                // A prompt row is a bold label plus a text box that spans three columns and shows
                // DisplayText as a watermark. The preview keeps its blank text until input
                // arrives.
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabel" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
                MetroTextBox tb_Add = new MetroTextBox
                {
                    Name = "textBoxLabel" + field.VariableName,
                    Text = "",
                    Dock = DockStyle.Fill,
                    FontSize = MetroTextBoxSize.Tall,
                    WaterMark = field.DisplayText,
                    WaterMarkFont = new Font("Segoe UI", 14.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)))
                };
                // The handler is attached after Text was set in the initializer, so the empty
                // starting value raises no event.
                tb_Add.TextChanged += new EventHandler(MetroTextBox_TextChanged);
                tableLabel.Controls.Add(lbl_Add);
                tableLabel.Controls.Add(tb_Add);
                tableLabel.SetColumnSpan(tb_Add, 3);
                MetroLabel lblProtocol_Add = new MetroLabel
                {
                    Name = "labelLabelProtocol" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
            }
            else if (field.FieldContent.TextType.Equals(TextType.TextList))
            {
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabel" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
                // The combo box lists the field's ContentList entries.
                MetroComboBox cb_Add = new MetroComboBox
                {
                    Name = "comboBoxLabel" + field.VariableName,
                    Dock = DockStyle.Fill,
                    DataSource = field.FieldContent.ContentList,
                    FontSize = MetroComboBoxSize.Tall,
                };
                // A new BindingContext gives this combo box its own currency manager, so two
                // fields bound to the same list don't share a selection. It also fills Items
                // before the combo box is placed on the form, which the count check below relies
                // on.
                cb_Add.BindingContext = new BindingContext();
                // With an empty list nothing is selected and the preview stays blank. Otherwise
                // the first item is selected and shown in the preview. The handler is attached
                // afterwards, so this first selection does not reach
                // MetroComboBox_SelectedIndexChanged.
                if (cb_Add.Items.Count > 0)
                {
                    cb_Add.SelectedIndex = 0;
                    newLabel.NewText = cb_Add.SelectedItem.ToString();
                }
                cb_Add.SelectedIndexChanged += new EventHandler(MetroComboBox_SelectedIndexChanged);
                tableLabel.Controls.Add(lbl_Add);
                tableLabel.Controls.Add(cb_Add);
                tableLabel.SetColumnSpan(cb_Add, 3);
            }
            else if (field.FieldContent.TextType.Equals(TextType.StaticText))
            {   
                // Static text has no input row; the preview shows DisplayText directly.
                newLabel.NewText = field.DisplayText;
            } 
            else if (field.FieldContent.TextType.Equals(TextType.Date))
            {
                // Formatted once, when the label is built, with the field's DateFormat pattern.
                newLabel.NewText = DateTime.Now.ToString(field.FieldRender.DateFormat);
            }
            else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
            {
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabel" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
                // The letter text box starts at "A" and accepts at most two characters. This
                // matches the starting preview text "A" set below.
                MetroTextBox tb_Add = new MetroTextBox
                {
                    Name = "textBoxLabel" + field.VariableName,
                    Text = "A",
                    Dock = DockStyle.Fill,
                    FontSize = MetroTextBoxSize.Tall,
                    MaxLength = 2,
                };

                // A checkbox and a NumericUpDown that starts at 1 and is disabled are placed next
                // to the text box. State changes of the checkbox go to CheckBox_CheckStateChanged.
                MetroCheckBox cb_Add = new MetroCheckBox
                {
                    Name = "checkBox" + field.VariableName,
                    Text = "",
                    Dock = DockStyle.Fill
                };
                cb_Add.CheckStateChanged += new EventHandler(CheckBox_CheckStateChanged);

                NumericUpDown numeric_Add = new NumericUpDown
                {
                    Name = "numericUpDown" + field.VariableName,
                    Text = "1",
                    Value = 1,
                    Dock = DockStyle.Fill,
                    Anchor = AnchorStyles.Left,
                    Font = new Font("SegoeUI", 16),
                    Size = new System.Drawing.Size(60, 35),
                    Enabled = false,
                };
                // The four controls are added one after another with no column span, so they fill
                // consecutive cells of tableLabel.
                tb_Add.TextChanged += new EventHandler(MetroTextBox_TextChanged);
                tableLabel.Controls.Add(lbl_Add);
                tableLabel.Controls.Add(tb_Add);
                tableLabel.Controls.Add(cb_Add);
                tableLabel.Controls.Add(numeric_Add);
                newLabel.NewText = "A";
            }
            else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
            {
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabel" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
                // The number text box starts at "1" and accepts up to eight characters.
                MetroTextBox tb_Add = new MetroTextBox
                {
                    Name = "textBoxLabel" + field.VariableName,
                    Text = "1",
                    Dock = DockStyle.Fill,
                    FontSize = MetroTextBoxSize.Tall,
                    MaxLength = 8,
                };
                MetroCheckBox cb_Add = new MetroCheckBox
                {
                    Name = "checkBox" + field.VariableName,
                    Text = "",
                    Dock = DockStyle.Fill
                };
                cb_Add.CheckStateChanged += new EventHandler(CheckBox_CheckStateChanged);
                NumericUpDown numeric_Add = new NumericUpDown
                {
                    Name = "numericUpDown" + field.VariableName,
                    Text = "1",
                    Value = 1,
                    Dock = DockStyle.Fill,
                    Anchor = AnchorStyles.Left,
                    Font = new Font("SegoeUI", 16),
                    Size = new System.Drawing.Size(60, 35),
                    Enabled = false,
                };
                tb_Add.TextChanged += new EventHandler(MetroTextBox_TextChanged);
                tableLabel.Controls.Add(lbl_Add);
                tableLabel.Controls.Add(tb_Add);
                tableLabel.Controls.Add(cb_Add);
                tableLabel.Controls.Add(numeric_Add);
                // ZeroPadding changes only the starting preview text: "01" instead of "1", both
                // standing for the text box value 1.
                if (field.FieldRender.ZeroPadding)
                {
                    newLabel.NewText = "01";
                }
                else
                {
                    newLabel.NewText = "1";
                }
            }
            else if (field.FieldContent.TextType.Equals(TextType.ConcatenateText))
            {
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabel" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
            }
            
            // The preview position is the field's X and Y positions times 3, so (10, 20) is passed
            // as (30, 60). This also runs for hidden fields.
            newLabel.CalculateLocationPreview(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
        }
        /// <summary>
        /// Adds the protocol-editing controls for one text field. TextList fields get a label and a
        /// checkbox in tableProtocolFieldsEdit. Incrementing letter and number range fields get a
        /// grid column. Other text types add nothing.
        /// </summary>
        private void AddFieldToProtocolEdit(Datalayer.Field field)
        {
            if (field.FieldContent.TextType.Equals(TextType.TextList))
            {
                MetroLabel lbl_Add = new MetroLabel
                {
                    Name = "labelLabelProtocol" + field.VariableName,
                    Text = field.LabelName,
                    Anchor = AnchorStyles.Left,
                    FontSize = MetroLabelSize.Tall,
                    FontWeight = MetroLabelWeight.Bold,
                    AutoSize = true,
                };
                // This checkbox has no anchor, so it stays centered in the cell after its label.
                // Its checked changes go to CheckBoxEditable_CheckedChanged.
                MetroCheckBox cb_Add = new MetroCheckBox
                {
                    Name = "checkBox" + field.VariableName,
                    Anchor = AnchorStyles.None
                };
                cb_Add.CheckedChanged += new EventHandler(CheckBoxEditable_CheckedChanged);

                tableProtocolFieldsEdit.Controls.Add(lbl_Add);
                tableProtocolFieldsEdit.Controls.Add(cb_Add);
            }
            else if (field.FieldContent.TextType.Equals(TextType.IncrementingLetter))
            {
                // Tag and DataPropertyName both hold VariableName, which ties the column to the
                // field. Inserting at index 1 puts each new column right after the first column,
                // so fields A then B end up in the order B, A.
                DataGridViewColumn displayColumn = new DataGridViewColumn();
                displayColumn.HeaderText = field.LabelName;
                displayColumn.Tag = field.VariableName;
                displayColumn.DataPropertyName = field.VariableName;
                displayColumn.CellTemplate = new DataGridViewTextBoxCell();

                gridProtocolEdit.Columns.Insert(1, displayColumn);
            }
            else if (field.FieldContent.TextType.Equals(TextType.NumberRange))
            {
                // Built the same way as the letter column and inserted at the same index, so
                // number range and letter columns share one reversed order.
                DataGridViewColumn displayColumn = new DataGridViewColumn();
                displayColumn.HeaderText = field.LabelName;
                displayColumn.Tag = field.VariableName;
                displayColumn.DataPropertyName = field.VariableName;
                displayColumn.CellTemplate = new DataGridViewTextBoxCell();

                gridProtocolEdit.Columns.Insert(1, displayColumn);
            }
        }
    }
}
