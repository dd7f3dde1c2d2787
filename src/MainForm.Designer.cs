namespace BelteNia
{
    partial class MainForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPagePrinting = new MetroFramework.Controls.MetroTabPage();
            this.panelLabel = new MetroFramework.Controls.MetroPanel();
            this.tablePrintingStandard = new System.Windows.Forms.TableLayoutPanel();
            this.tableLabel = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new MetroFramework.Controls.MetroTabControl();
            this.metroStyleManager1 = new MetroFramework.Components.MetroStyleManager();
            this.tabPageLabelLayout = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableEditor = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelManager = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelPrinting = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPrintingCopies = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabelXsize = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutEdit = new System.Windows.Forms.TableLayoutPanel();
            this.buttonScanner = new MetroFramework.Controls.MetroTile();
            this.textBoxScannerAutoFill = new MetroFramework.Controls.MetroTextBox();
            this.buttonAdd = new MetroFramework.Controls.MetroButton();
            this.comboBoxAdd = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxCompressionFactor = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxRotation = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxSize = new MetroFramework.Controls.MetroComboBox();
            this.labelSize = new MetroFramework.Controls.MetroLabel();
            this.textBoxY = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel24 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.textBoxX = new MetroFramework.Controls.MetroTextBox();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.labelName = new MetroFramework.Controls.MetroLabel();
            this.metroLabel30 = new MetroFramework.Controls.MetroLabel();
            this.labelDisplayText = new MetroFramework.Controls.MetroLabel();
            this.checkBoxHidden = new MetroFramework.Controls.MetroCheckBox();
            this.textBoxDisplayText = new MetroFramework.Controls.MetroTextBox();
            this.comboBoxContentType = new MetroFramework.Controls.MetroComboBox();
            this.textBoxLabelName = new MetroFramework.Controls.MetroTextBox();
            this.buttonClose = new MetroFramework.Controls.MetroButton();
            this.buttonLoad = new MetroFramework.Controls.MetroTile();
            this.gridList = new MetroFramework.Controls.MetroGrid();
            this.gridFunctionList = new MetroFramework.Controls.MetroGrid();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDateFormat = new MetroFramework.Controls.MetroLabel();
            this.comboBoxDateFormat = new MetroFramework.Controls.MetroComboBox();
            this.buttonClearForms = new MetroFramework.Controls.MetroTile();
            this.checkBoxZeroPadding = new MetroFramework.Controls.MetroCheckBox();
            this.checkBoxPrintingReverse = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabelCompression = new MetroFramework.Controls.MetroLabel();
            this.metroLabelRotation = new MetroFramework.Controls.MetroLabel();
            this.metroLabelYsize = new MetroFramework.Controls.MetroLabel();
            this.textBoxSizeY = new MetroFramework.Controls.MetroTextBox();
            this.textBoxSizeX = new MetroFramework.Controls.MetroTextBox();
            this.tilePrint = new MetroFramework.Controls.MetroTile();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.metroTile2 = new MetroFramework.Controls.MetroTile();
            this.textBox_labelToPrint = new System.Windows.Forms.TextBox();
            this.tableSelection = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSelectPrinter = new MetroFramework.Controls.MetroTile();
            this.labelPrinterSelected = new MetroFramework.Controls.MetroLabel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.buttonSave = new MetroFramework.Controls.MetroTile();
            this.panelList = new MetroFramework.Controls.MetroPanel();
            this.buttonSaveDefault = new MetroFramework.Controls.MetroTile();
            this.panelLayout = new MetroFramework.Controls.MetroPanel();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.panelLayoutEdit = new System.Windows.Forms.Panel();
            this.panelEditor = new System.Windows.Forms.Panel();
            this.tilePrintProtocol = new MetroFramework.Controls.MetroTile();
            this.metroPanel7 = new MetroFramework.Controls.MetroPanel();
            this.comboBoxVariableNameGrid = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.textBoxValueGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remove = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.metroPanel8 = new MetroFramework.Controls.MetroPanel();
            this.metroTile7 = new MetroFramework.Controls.MetroTile();
            this.metroTile8 = new MetroFramework.Controls.MetroTile();
            this.labelPrinterSelectedProtocol = new MetroFramework.Controls.MetroLabel();
            this.metroLabelVersion = new MetroFramework.Controls.MetroLabel();
            this.textBoxScannerAutoFillProtocol = new MetroFramework.Controls.MetroTextBox();
            this.checkBoxScanAndPrint = new MetroFramework.Controls.MetroCheckBox();
            this.checkBoxScanAndPrintProtocol = new MetroFramework.Controls.MetroCheckBox();
            this.gridProtocolPrintingPreview = new MetroFramework.Controls.MetroGrid();
            this.tablePrintingProtocol = new System.Windows.Forms.TableLayoutPanel();
            this.tableLineProtocol = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageProtocolEdit = new MetroFramework.Controls.MetroTabPage();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxProtocol = new MetroFramework.Controls.MetroComboBox();
            this.tabControlPrinting = new MetroFramework.Controls.MetroTabControl();
            this.tabPageStandardPrinting = new System.Windows.Forms.TabPage();
            this.tabPageProtocolPrinting = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonProtocolSave = new MetroFramework.Controls.MetroTile();
            this.comboBoxProtocolEdit = new MetroFramework.Controls.MetroComboBox();
            this.buttonProtocolAdd = new MetroFramework.Controls.MetroTile();
            this.metroLabel28 = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabel27 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel29 = new MetroFramework.Controls.MetroLabel();
            this.tableProtocolFieldsEdit = new System.Windows.Forms.TableLayoutPanel();
            this.buttonProtocolRename = new MetroFramework.Controls.MetroTile();
            this.buttonProtocolRemove = new MetroFramework.Controls.MetroTile();
            this.metroPanel6 = new MetroFramework.Controls.MetroPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tileLeft = new MetroFramework.Controls.MetroTile();
            this.tileBoth = new MetroFramework.Controls.MetroTile();
            this.tileRight = new MetroFramework.Controls.MetroTile();
            this.tileManual = new MetroFramework.Controls.MetroTile();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridProtocolEdit = new MetroFramework.Controls.MetroGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxShift = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxDirection = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroTileScannerStatus = new MetroFramework.Controls.MetroTile();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.tabControl.SuspendLayout();
            this.tabControlPrinting.SuspendLayout();
            this.tablePrintingStandard.SuspendLayout();
            this.tableLayoutPanelPrinting.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutEdit.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tablePrintingProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFunctionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProtocolPrintingPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProtocolEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPagePrinting);
            this.tabControl.Controls.Add(this.tabPageLabelLayout);
            this.tabControl.Controls.Add(this.tabPageProtocolEdit);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tabPagePrinting
            // 
            this.tabPagePrinting.Controls.Add(this.tabControlPrinting);
            this.tabPagePrinting.Name = "tabPagePrinting";
            this.tabPagePrinting.Text = "Printing";
            // 
            // tabControlPrinting
            // 
            this.tabControlPrinting.Controls.Add(this.tabPageStandardPrinting);
            this.tabControlPrinting.Controls.Add(this.tabPageProtocolPrinting);
            this.tabControlPrinting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPrinting.Name = "tabControlPrinting";
            this.tabControlPrinting.SelectedIndex = 0;
            // 
            // tabPageStandardPrinting
            // 
            this.tabPageStandardPrinting.Controls.Add(this.tablePrintingStandard);
            this.tabPageStandardPrinting.Name = "tabPageStandardPrinting";
            this.tabPageStandardPrinting.Text = "Standard";
            // 
            // tablePrintingStandard
            // 
            this.tablePrintingStandard.ColumnCount = 2;
            this.tablePrintingStandard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tablePrintingStandard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tablePrintingStandard.Controls.Add(this.tableLabel, 0, 0);
            this.tablePrintingStandard.Controls.Add(this.panelLabel, 0, 1);
            this.tablePrintingStandard.Controls.Add(this.tableLayoutPanelPrinting, 1, 0);
            this.tablePrintingStandard.SetRowSpan(this.tableLayoutPanelPrinting, 2);
            this.tablePrintingStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePrintingStandard.Name = "tablePrintingStandard";
            this.tablePrintingStandard.RowCount = 2;
            this.tablePrintingStandard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tablePrintingStandard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            // 
            // tableLabel
            // 
            this.tableLabel.AutoScroll = true;
            this.tableLabel.ColumnCount = 4;
            this.tableLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLabel.Name = "tableLabel";
            this.tableLabel.Click += new System.EventHandler(this.tableLabel_Click);
            // 
            // panelLabel
            // 
            this.panelLabel.BackColor = System.Drawing.Color.White;
            this.panelLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLabel.Name = "panelLabel";
            // 
            // tableLayoutPanelPrinting
            // 
            this.tableLayoutPanelPrinting.ColumnCount = 1;
            this.tableLayoutPanelPrinting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPrinting.Controls.Add(this.tableSelection, 0, 0);
            this.tableLayoutPanelPrinting.Controls.Add(this.metroPanel6, 0, 1);
            this.tableLayoutPanelPrinting.Controls.Add(this.tableLayoutPrintingCopies, 0, 2);
            this.tableLayoutPanelPrinting.Controls.Add(this.checkBoxPrintingReverse, 0, 3);
            this.tableLayoutPanelPrinting.Controls.Add(this.tilePrint, 0, 4);
            this.tableLayoutPanelPrinting.Controls.Add(this.buttonClearForms, 0, 5);
            this.tableLayoutPanelPrinting.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanelPrinting.Controls.Add(this.tableLayoutPanel18, 0, 7);
            this.tableLayoutPanelPrinting.Controls.Add(this.metroLabelVersion, 0, 8);
            this.tableLayoutPanelPrinting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPrinting.Name = "tableLayoutPanelPrinting";
            this.tableLayoutPanelPrinting.RowCount = 9;
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableSelection
            // 
            this.tableSelection.ColumnCount = 2;
            this.tableSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSelection.Controls.Add(this.buttonSelectPrinter, 0, 0);
            this.tableSelection.Controls.Add(this.labelPrinterSelected, 1, 0);
            this.tableSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSelection.Name = "tableSelection";
            this.tableSelection.RowCount = 1;
            this.tableSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonSelectPrinter
            // 
            this.buttonSelectPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSelectPrinter.Name = "buttonSelectPrinter";
            this.buttonSelectPrinter.Text = "Select printer";
            this.buttonSelectPrinter.Click += new System.EventHandler(this.buttonSelectPrinter_Click);
            // 
            // labelPrinterSelected
            // 
            this.labelPrinterSelected.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrinterSelected.AutoSize = true;
            this.labelPrinterSelected.Name = "labelPrinterSelected";
            this.labelPrinterSelected.Text = "";
            // 
            // metroPanel6
            // 
            this.metroPanel6.Controls.Add(this.tableLayoutPanel6);
            this.metroPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel6.Name = "metroPanel6";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.Controls.Add(this.tileLeft, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tileBoth, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.tileRight, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tileManual, 3, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tileLeft
            // 
            this.tileLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileLeft.Name = "tileLeft";
            this.tileLeft.Text = "Left";
            this.tileLeft.Click += new System.EventHandler(this.tileLeft_Click);
            // 
            // tileBoth
            // 
            this.tileBoth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileBoth.Name = "tileBoth";
            this.tileBoth.Text = "Both";
            this.tileBoth.Click += new System.EventHandler(this.tileBoth_Click);
            // 
            // tileRight
            // 
            this.tileRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileRight.Name = "tileRight";
            this.tileRight.Text = "Right";
            this.tileRight.Click += new System.EventHandler(this.tileRight_Click);
            // 
            // tileManual
            // 
            this.tileManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileManual.Name = "tileManual";
            this.tileManual.Text = "Manual";
            this.tileManual.Click += new System.EventHandler(this.tileManual_Click);
            // 
            // tableLayoutPrintingCopies
            // 
            this.tableLayoutPrintingCopies.ColumnCount = 3;
            this.tableLayoutPrintingCopies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPrintingCopies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPrintingCopies.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPrintingCopies.Controls.Add(this.metroTile1, 0, 0);
            this.tableLayoutPrintingCopies.Controls.Add(this.textBox_labelToPrint, 1, 0);
            this.tableLayoutPrintingCopies.Controls.Add(this.metroTile2, 2, 0);
            this.tableLayoutPrintingCopies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPrintingCopies.Name = "tableLayoutPrintingCopies";
            this.tableLayoutPrintingCopies.RowCount = 1;
            this.tableLayoutPrintingCopies.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // metroTile1
            // 
            this.metroTile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Text = "-";
            this.metroTile1.Click += new System.EventHandler(this.button_minus_Click);
            // 
            // textBox_labelToPrint
            // 
            this.textBox_labelToPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_labelToPrint.Font = new System.Drawing.Font("Segoe UI", 18F);
            this.textBox_labelToPrint.Name = "textBox_labelToPrint";
            this.textBox_labelToPrint.Text = "1";
            this.textBox_labelToPrint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // metroTile2
            // 
            this.metroTile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile2.Name = "metroTile2";
            this.metroTile2.Text = "+";
            this.metroTile2.Click += new System.EventHandler(this.button_plus_Click);
            // 
            // checkBoxPrintingReverse
            // 
            this.checkBoxPrintingReverse.AutoSize = true;
            this.checkBoxPrintingReverse.Name = "checkBoxPrintingReverse";
            this.checkBoxPrintingReverse.Text = "Reverse order";
            this.checkBoxPrintingReverse.Visible = false;
            // 
            // tilePrint
            // 
            this.tilePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tilePrint.Name = "tilePrint";
            this.tilePrint.Text = "Print (F2)";
            this.tilePrint.Click += new System.EventHandler(this.button_print_Click);
            // 
            // buttonClearForms
            // 
            this.buttonClearForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClearForms.Name = "buttonClearForms";
            this.buttonClearForms.Text = "Clear fields";
            this.buttonClearForms.Click += new System.EventHandler(this.buttonClearForms_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.buttonScanner, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.metroLabel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.metroTileScannerStatus, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonScanner
            // 
            this.buttonScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonScanner.Name = "buttonScanner";
            this.buttonScanner.Text = "Scanner";
            this.buttonScanner.Click += new System.EventHandler(this.buttonScanner_Click);
            // 
            // metroLabel3
            // 
            this.metroLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Text = "Status";
            // 
            // metroTileScannerStatus
            // 
            this.metroTileScannerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTileScannerStatus.Enabled = false;
            this.metroTileScannerStatus.Name = "metroTileScannerStatus";
            this.metroTileScannerStatus.Text = "OFF";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel18.Controls.Add(this.textBoxScannerAutoFill, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.checkBoxScanAndPrint, 1, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // textBoxScannerAutoFill
            // 
            this.textBoxScannerAutoFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScannerAutoFill.Name = "textBoxScannerAutoFill";
            this.textBoxScannerAutoFill.WaterMark = "Scan here";
            this.textBoxScannerAutoFill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxScannerAutoFill_KeyDown);
            // 
            // checkBoxScanAndPrint
            // 
            this.checkBoxScanAndPrint.AutoSize = true;
            this.checkBoxScanAndPrint.Name = "checkBoxScanAndPrint";
            this.checkBoxScanAndPrint.Text = "Scan and print";
            // 
            // metroLabelVersion
            // 
            this.metroLabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabelVersion.AutoSize = true;
            this.metroLabelVersion.Name = "metroLabelVersion";
            // 
            // tabPageProtocolPrinting
            // 
            this.tabPageProtocolPrinting.Controls.Add(this.tablePrintingProtocol);
            this.tabPageProtocolPrinting.Name = "tabPageProtocolPrinting";
            this.tabPageProtocolPrinting.Text = "Protocol";
            // 
            // tablePrintingProtocol
            // 
            this.tablePrintingProtocol.ColumnCount = 2;
            this.tablePrintingProtocol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tablePrintingProtocol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tablePrintingProtocol.Controls.Add(this.tableLayoutPanel14, 0, 0);
            this.tablePrintingProtocol.Controls.Add(this.tableLayoutPanel16, 1, 0);
            this.tablePrintingProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePrintingProtocol.Name = "tablePrintingProtocol";
            this.tablePrintingProtocol.RowCount = 1;
            this.tablePrintingProtocol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.metroLabel29, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.comboBoxProtocol, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.metroPanel8, 0, 1);
            this.tableLayoutPanel14.SetColumnSpan(this.metroPanel8, 2);
            this.tableLayoutPanel14.Controls.Add(this.metroPanel7, 0, 2);
            this.tableLayoutPanel14.SetColumnSpan(this.metroPanel7, 2);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 3;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            // 
            // metroLabel29
            // 
            this.metroLabel29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel29.AutoSize = true;
            this.metroLabel29.Name = "metroLabel29";
            this.metroLabel29.Text = "Protocol";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.SelectionChangeCommitted += new System.EventHandler(this.comboBoxProtocol_SelectionChangeCommitted);
            // 
            // metroPanel8
            // 
            this.metroPanel8.AutoScroll = true;
            this.metroPanel8.Controls.Add(this.tableLineProtocol);
            this.metroPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel8.Name = "metroPanel8";
            // 
            // tableLineProtocol
            // 
            this.tableLineProtocol.AutoSize = true;
            this.tableLineProtocol.ColumnCount = 2;
            this.tableLineProtocol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLineProtocol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLineProtocol.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLineProtocol.Name = "tableLineProtocol";
            // 
            // metroPanel7
            // 
            this.metroPanel7.Controls.Add(this.gridProtocolPrintingPreview);
            this.metroPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel7.Name = "metroPanel7";
            // 
            // gridProtocolPrintingPreview
            // 
            this.gridProtocolPrintingPreview.AllowUserToAddRows = false;
            this.gridProtocolPrintingPreview.AllowUserToDeleteRows = false;
            this.gridProtocolPrintingPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProtocolPrintingPreview.Name = "gridProtocolPrintingPreview";
            this.gridProtocolPrintingPreview.RowHeadersWidth = 90;
            this.gridProtocolPrintingPreview.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.metroGridProtocols_RowsAdded);
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Controls.Add(this.metroTile8, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.labelPrinterSelectedProtocol, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.tilePrintProtocol, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel19, 0, 3);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 5;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // metroTile8
            // 
            this.metroTile8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile8.Name = "metroTile8";
            this.metroTile8.Text = "Select printer";
            this.metroTile8.Click += new System.EventHandler(this.buttonSelectPrinter_Click);
            // 
            // labelPrinterSelectedProtocol
            // 
            this.labelPrinterSelectedProtocol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrinterSelectedProtocol.AutoSize = true;
            this.labelPrinterSelectedProtocol.Name = "labelPrinterSelectedProtocol";
            this.labelPrinterSelectedProtocol.Text = "";
            // 
            // tilePrintProtocol
            // 
            this.tilePrintProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tilePrintProtocol.Name = "tilePrintProtocol";
            this.tilePrintProtocol.Text = "Print protocol";
            this.tilePrintProtocol.Click += new System.EventHandler(this.button_print_protocol_Click);
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel19.Controls.Add(this.textBoxScannerAutoFillProtocol, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.checkBoxScanAndPrintProtocol, 1, 0);
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // textBoxScannerAutoFillProtocol
            // 
            this.textBoxScannerAutoFillProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxScannerAutoFillProtocol.Name = "textBoxScannerAutoFillProtocol";
            this.textBoxScannerAutoFillProtocol.WaterMark = "Scan here";
            this.textBoxScannerAutoFillProtocol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxScannerAutoFillProtocol_KeyDown);
            // 
            // checkBoxScanAndPrintProtocol
            // 
            this.checkBoxScanAndPrintProtocol.AutoSize = true;
            this.checkBoxScanAndPrintProtocol.Name = "checkBoxScanAndPrintProtocol";
            this.checkBoxScanAndPrintProtocol.Text = "Scan and print";
            // 
            // tabPageLabelLayout
            // 
            this.tabPageLabelLayout.Controls.Add(this.tableLayoutPanel11);
            this.tabPageLabelLayout.Name = "tabPageLabelLayout";
            this.tabPageLabelLayout.Text = "Label Layout";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanelManager, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel15, 1, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel11.Click += new System.EventHandler(this.tableLayoutPanel11_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelLayoutEdit);
            this.panel1.Controls.Add(this.panelEditor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // panelEditor
            // 
            this.panelEditor.AutoScroll = true;
            this.panelEditor.Controls.Add(this.tableEditor);
            this.panelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditor.Name = "panelEditor";
            // 
            // tableEditor
            // 
            this.tableEditor.AutoSize = true;
            this.tableEditor.ColumnCount = 3;
            this.tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableEditor.Controls.Add(this.comboBoxAdd, 0, 0);
            this.tableEditor.Controls.Add(this.buttonAdd, 1, 0);
            this.tableEditor.SetColumnSpan(this.buttonAdd, 2);
            this.tableEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableEditor.Name = "tableEditor";
            this.tableEditor.Click += new System.EventHandler(this.tableEditor_Click);
            // 
            // comboBoxAdd
            // 
            this.comboBoxAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxAdd.Items.AddRange(new object[] {
            "Text",
            "Code"});
            this.comboBoxAdd.Name = "comboBoxAdd";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // panelLayoutEdit
            // 
            this.panelLayoutEdit.Controls.Add(this.metroPanel1);
            this.panelLayoutEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLayoutEdit.Name = "panelLayoutEdit";
            this.panelLayoutEdit.Click += new System.EventHandler(this.panelLayoutEdit_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = true;
            this.metroPanel1.Controls.Add(this.tableLayoutEdit);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.Name = "metroPanel1";
            // 
            // tableLayoutEdit
            // 
            this.tableLayoutEdit.ColumnCount = 2;
            this.tableLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutEdit.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutEdit.Controls.Add(this.textBoxLabelName, 1, 0);
            this.tableLayoutEdit.Controls.Add(this.metroLabel30, 0, 1);
            this.tableLayoutEdit.Controls.Add(this.comboBoxContentType, 1, 1);
            this.tableLayoutEdit.Controls.Add(this.labelDisplayText, 0, 2);
            this.tableLayoutEdit.Controls.Add(this.textBoxDisplayText, 1, 2);
            this.tableLayoutEdit.Controls.Add(this.checkBoxHidden, 0, 3);
            this.tableLayoutEdit.Controls.Add(this.checkBoxZeroPadding, 1, 3);
            this.tableLayoutEdit.Controls.Add(this.labelSize, 0, 4);
            this.tableLayoutEdit.Controls.Add(this.comboBoxSize, 1, 4);
            this.tableLayoutEdit.Controls.Add(this.metroLabelRotation, 0, 5);
            this.tableLayoutEdit.Controls.Add(this.comboBoxRotation, 1, 5);
            this.tableLayoutEdit.Controls.Add(this.metroLabel24, 0, 6);
            this.tableLayoutEdit.Controls.Add(this.textBoxX, 1, 6);
            this.tableLayoutEdit.Controls.Add(this.metroLabel17, 0, 7);
            this.tableLayoutEdit.Controls.Add(this.textBoxY, 1, 7);
            this.tableLayoutEdit.Controls.Add(this.metroLabelXsize, 0, 8);
            this.tableLayoutEdit.Controls.Add(this.textBoxSizeX, 1, 8);
            this.tableLayoutEdit.Controls.Add(this.metroLabelYsize, 0, 9);
            this.tableLayoutEdit.Controls.Add(this.textBoxSizeY, 1, 9);
            this.tableLayoutEdit.Controls.Add(this.metroLabelCompression, 0, 10);
            this.tableLayoutEdit.Controls.Add(this.comboBoxCompressionFactor, 1, 10);
            this.tableLayoutEdit.Controls.Add(this.labelDateFormat, 0, 11);
            this.tableLayoutEdit.Controls.Add(this.comboBoxDateFormat, 1, 11);
            this.tableLayoutEdit.Controls.Add(this.panelList, 0, 12);
            this.tableLayoutEdit.SetColumnSpan(this.panelList, 2);
            this.tableLayoutEdit.Controls.Add(this.buttonClose, 1, 13);
            this.tableLayoutEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutEdit.Name = "tableLayoutEdit";
            this.tableLayoutEdit.RowCount = 14;
            for (int row = 0; row < 12; row++)
            {
                this.tableLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            }
            this.tableLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutEdit.Click += new System.EventHandler(this.tableLayoutEdit_Click);
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.AutoSize = true;
            this.labelName.Name = "labelName";
            this.labelName.Text = "Label name";
            // 
            // textBoxLabelName
            // 
            this.textBoxLabelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLabelName.Name = "textBoxLabelName";
            this.textBoxLabelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLabelName_KeyDown);
            this.textBoxLabelName.Leave += new System.EventHandler(this.textBoxLabelName_Leave);
            // 
            // metroLabel30
            // 
            this.metroLabel30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel30.AutoSize = true;
            this.metroLabel30.Name = "metroLabel30";
            this.metroLabel30.Text = "Content type";
            // 
            // comboBoxContentType
            // 
            this.comboBoxContentType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxContentType.Name = "comboBoxContentType";
            this.comboBoxContentType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxContentType_SelectionChangeCommitted);
            // 
            // labelDisplayText
            // 
            this.labelDisplayText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDisplayText.AutoSize = true;
            this.labelDisplayText.Name = "labelDisplayText";
            this.labelDisplayText.Text = "Display text";
            // 
            // textBoxDisplayText
            // 
            this.textBoxDisplayText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDisplayText.Name = "textBoxDisplayText";
            this.textBoxDisplayText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDisplayText_KeyDown);
            this.textBoxDisplayText.Leave += new System.EventHandler(this.textBoxDisplayText_Leave);
            // 
            // checkBoxHidden
            // 
            this.checkBoxHidden.AutoSize = true;
            this.checkBoxHidden.Name = "checkBoxHidden";
            this.checkBoxHidden.Text = "Hidden";
            this.checkBoxHidden.CheckedChanged += new System.EventHandler(this.checkBoxHidden_CheckedChanged);
            // 
            // checkBoxZeroPadding
            // 
            this.checkBoxZeroPadding.AutoSize = true;
            this.checkBoxZeroPadding.Name = "checkBoxZeroPadding";
            this.checkBoxZeroPadding.Text = "Zero padding";
            this.checkBoxZeroPadding.CheckedChanged += new System.EventHandler(this.checkBoxZeroPadding_CheckedChanged);
            // 
            // labelSize
            // 
            this.labelSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSize.AutoSize = true;
            this.labelSize.Name = "labelSize";
            this.labelSize.Text = "Font size";
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSize_SelectionChangeCommitted);
            // 
            // metroLabelRotation
            // 
            this.metroLabelRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabelRotation.AutoSize = true;
            this.metroLabelRotation.Name = "metroLabelRotation";
            this.metroLabelRotation.Text = "Rotation";
            // 
            // comboBoxRotation
            // 
            this.comboBoxRotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxRotation.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.comboBoxRotation.Name = "comboBoxRotation";
            this.comboBoxRotation.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRotation_SelectionChangeCommitted);
            // 
            // metroLabel24
            // 
            this.metroLabel24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel24.AutoSize = true;
            this.metroLabel24.Name = "metroLabel24";
            this.metroLabel24.Text = "X";
            // 
            // textBoxX
            // 
            this.textBoxX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPositioning_KeyDown);
            this.textBoxX.Leave += new System.EventHandler(this.textBoxPositioning_Leave);
            // 
            // metroLabel17
            // 
            this.metroLabel17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Text = "Y";
            // 
            // textBoxY
            // 
            this.textBoxY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPositioning_KeyDown);
            this.textBoxY.Leave += new System.EventHandler(this.textBoxPositioning_Leave);
            // 
            // metroLabelXsize
            // 
            this.metroLabelXsize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabelXsize.AutoSize = true;
            this.metroLabelXsize.Name = "metroLabelXsize";
            this.metroLabelXsize.Text = "Width";
            // 
            // textBoxSizeX
            // 
            this.textBoxSizeX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSizeX.Name = "textBoxSizeX";
            this.textBoxSizeX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSize_KeyDown);
            this.textBoxSizeX.Leave += new System.EventHandler(this.textBoxSize_Leave);
            // 
            // metroLabelYsize
            // 
            this.metroLabelYsize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabelYsize.AutoSize = true;
            this.metroLabelYsize.Name = "metroLabelYsize";
            this.metroLabelYsize.Text = "Height";
            // 
            // textBoxSizeY
            // 
            this.textBoxSizeY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSizeY.Name = "textBoxSizeY";
            this.textBoxSizeY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSize_KeyDown);
            this.textBoxSizeY.Leave += new System.EventHandler(this.textBoxSize_Leave);
            // 
            // metroLabelCompression
            // 
            this.metroLabelCompression.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabelCompression.AutoSize = true;
            this.metroLabelCompression.Name = "metroLabelCompression";
            this.metroLabelCompression.Text = "Compression";
            // 
            // comboBoxCompressionFactor
            // 
            this.comboBoxCompressionFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCompressionFactor.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x3",
            "x4",
            "x5",
            "x6",
            "x7"});
            this.comboBoxCompressionFactor.Name = "comboBoxCompressionFactor";
            this.comboBoxCompressionFactor.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCompressionFactor_SelectionChangeCommitted);
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDateFormat.AutoSize = true;
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Text = "Date format";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDateFormat_SelectionChangeCommitted);
            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.gridFunctionList);
            this.panelList.Controls.Add(this.gridList);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Name = "panelList";
            // 
            // gridList
            // 
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.RemoveButton});
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.Name = "gridList";
            this.gridList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.removeRowFromGrid_CellContentClick);
            this.gridList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridList_DataError);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            this.gridList.Click += new System.EventHandler(this.gridList_Click);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "List entry";
            this.Column1.Name = "Column1";
            // 
            // RemoveButton
            // 
            this.RemoveButton.HeaderText = "";
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Text = "X";
            this.RemoveButton.UseColumnTextForButtonValue = true;
            this.RemoveButton.Width = 30;
            // 
            // gridFunctionList
            // 
            this.gridFunctionList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.comboBoxVariableNameGrid,
            this.textBoxValueGrid,
            this.Remove});
            this.gridFunctionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFunctionList.Name = "gridFunctionList";
            this.gridFunctionList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.removeRowFromGrid_CellContentClick);
            this.gridFunctionList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFunctionList_CellValueChanged);
            this.gridFunctionList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFunctionList_KeyDown);
            // 
            // comboBoxVariableNameGrid
            // 
            this.comboBoxVariableNameGrid.HeaderText = "Field";
            this.comboBoxVariableNameGrid.Name = "comboBoxVariableNameGrid";
            this.comboBoxVariableNameGrid.Width = 140;
            // 
            // textBoxValueGrid
            // 
            this.textBoxValueGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textBoxValueGrid.HeaderText = "Separator text";
            this.textBoxValueGrid.Name = "textBoxValueGrid";
            // 
            // Remove
            // 
            this.Remove.HeaderText = "";
            this.Remove.Name = "Remove";
            this.Remove.Text = "X";
            this.Remove.UseColumnTextForButtonValue = true;
            this.Remove.Width = 30;
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tableLayoutPanelManager
            // 
            this.tableLayoutPanelManager.ColumnCount = 3;
            this.tableLayoutPanelManager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanelManager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanelManager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanelManager.Controls.Add(this.buttonLoad, 0, 0);
            this.tableLayoutPanelManager.Controls.Add(this.buttonSave, 1, 0);
            this.tableLayoutPanelManager.Controls.Add(this.buttonSaveDefault, 2, 0);
            this.tableLayoutPanelManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelManager.Name = "tableLayoutPanelManager";
            this.tableLayoutPanelManager.RowCount = 1;
            this.tableLayoutPanelManager.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // buttonLoad
            // 
            this.buttonLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Text = "Load";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveDefault
            // 
            this.buttonSaveDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSaveDefault.Name = "buttonSaveDefault";
            this.buttonSaveDefault.Text = "Save as default";
            this.buttonSaveDefault.Click += new System.EventHandler(this.buttonSaveDefault_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.panelLayout);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // panelLayout
            // 
            this.panelLayout.BackColor = System.Drawing.Color.White;
            this.panelLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLayout.Location = new System.Drawing.Point(10, 10);
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.Size = new System.Drawing.Size(760, 560);
            this.panelLayout.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelLayout_MouseClick);
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 5;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.metroLabel1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.comboBoxDirection, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.metroLabel2, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.comboBoxShift, 3, 0);
            this.tableLayoutPanel15.Controls.Add(this.metroTile7, 4, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Text = "Direction";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxDirection.Items.AddRange(new object[] {
            "Inverted",
            "Straight"});
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(120, 29);
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Text = "Shift";
            // 
            // comboBoxShift
            // 
            this.comboBoxShift.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxShift.Items.AddRange(new object[] {
            "-30",
            "-20",
            "-10",
            "0",
            "10",
            "20",
            "30"});
            this.comboBoxShift.Name = "comboBoxShift";
            this.comboBoxShift.Size = new System.Drawing.Size(90, 29);
            // 
            // metroTile7
            // 
            this.metroTile7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroTile7.Name = "metroTile7";
            this.metroTile7.Size = new System.Drawing.Size(160, 40);
            this.metroTile7.Text = "Install printer";
            this.metroTile7.Click += new System.EventHandler(this.button_install_Click);
            // 
            // tabPageProtocolEdit
            // 
            this.tabPageProtocolEdit.Controls.Add(this.tableLayoutPanel13);
            this.tabPageProtocolEdit.Name = "tabPageProtocolEdit";
            this.tabPageProtocolEdit.Text = "Printing Protocols";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.metroLabel27, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonProtocolAdd, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel21, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // metroLabel27
            // 
            this.metroLabel27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel27.AutoSize = true;
            this.metroLabel27.Name = "metroLabel27";
            this.metroLabel27.Text = "Protocol";
            // 
            // buttonProtocolAdd
            // 
            this.buttonProtocolAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonProtocolAdd.Name = "buttonProtocolAdd";
            this.buttonProtocolAdd.Text = "Add";
            this.buttonProtocolAdd.Click += new System.EventHandler(this.buttonProtocolAdd_Click);
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 4;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel21.Controls.Add(this.comboBoxProtocolEdit, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.buttonProtocolRename, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.buttonProtocolRemove, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.buttonProtocolSave, 3, 0);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // comboBoxProtocolEdit
            // 
            this.comboBoxProtocolEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxProtocolEdit.Name = "comboBoxProtocolEdit";
            this.comboBoxProtocolEdit.SelectionChangeCommitted += new System.EventHandler(this.comboBoxProtocolEdit_SelectionChangeCommitted);
            this.comboBoxProtocolEdit.Click += new System.EventHandler(this.comboBoxProtocolEdit_Click);
            // 
            // buttonProtocolRename
            // 
            this.buttonProtocolRename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonProtocolRename.Name = "buttonProtocolRename";
            this.buttonProtocolRename.Text = "Rename";
            this.buttonProtocolRename.Click += new System.EventHandler(this.buttonProtocolRename_Click);
            // 
            // buttonProtocolRemove
            // 
            this.buttonProtocolRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonProtocolRemove.Name = "buttonProtocolRemove";
            this.buttonProtocolRemove.Text = "Remove";
            this.buttonProtocolRemove.Click += new System.EventHandler(this.buttonProtocolRemove_Click);
            // 
            // buttonProtocolSave
            // 
            this.buttonProtocolSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonProtocolSave.Name = "buttonProtocolSave";
            this.buttonProtocolSave.Text = "Save";
            this.buttonProtocolSave.Click += new System.EventHandler(this.buttonProtocolSave_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.metroLabel28, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // metroLabel28
            // 
            this.metroLabel28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel28.AutoSize = true;
            this.metroLabel28.Name = "metroLabel28";
            this.metroLabel28.Text = "Editable list fields";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.tableProtocolFieldsEdit);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // tableProtocolFieldsEdit
            // 
            this.tableProtocolFieldsEdit.AutoSize = true;
            this.tableProtocolFieldsEdit.ColumnCount = 2;
            this.tableProtocolFieldsEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableProtocolFieldsEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableProtocolFieldsEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableProtocolFieldsEdit.Name = "tableProtocolFieldsEdit";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridProtocolEdit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // gridProtocolEdit
            // 
            this.gridProtocolEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProtocolEdit.Name = "gridProtocolEdit";
            this.gridProtocolEdit.RowHeadersWidth = 110;
            this.gridProtocolEdit.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.removeRowFromGridProtocols_CellContentClick);
            this.gridProtocolEdit.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridProtocolEdit_DefaultValuesNeeded);
            this.gridProtocolEdit.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridProtocolEdit_RowsAdded);
            this.gridProtocolEdit.Click += new System.EventHandler(this.gridProtocolEdit_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "Valronix Duo Tools";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFunctionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProtocolPrintingPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProtocolEdit)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabControlPrinting.ResumeLayout(false);
            this.tablePrintingStandard.ResumeLayout(false);
            this.tableLayoutPanelPrinting.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutEdit.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tablePrintingProtocol.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
