namespace BelteNia
{
    partial class ScannerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScannerForm));
            this.tableLayoutPanelScanner = new System.Windows.Forms.TableLayoutPanel();
            this.labelSeparator = new MetroFramework.Controls.MetroLabel();
            this.labelOrder = new MetroFramework.Controls.MetroLabel();
            this.textBoxSeparator = new MetroFramework.Controls.MetroTextBox();
            this.comboBoxOrder1 = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxOrder2 = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxOrder3 = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxOrder4 = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxOrder5 = new MetroFramework.Controls.MetroComboBox();
            this.comboBoxOrder6 = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroTileCancel = new MetroFramework.Controls.MetroTile();
            this.metroTileApply = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroLabelPreview = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelScanner.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelScanner
            // 
            this.tableLayoutPanelScanner.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelScanner.ColumnCount = 2;
            this.tableLayoutPanelScanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelScanner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelScanner.Controls.Add(this.labelSeparator, 0, 0);
            this.tableLayoutPanelScanner.Controls.Add(this.labelOrder, 0, 1);
            this.tableLayoutPanelScanner.Controls.Add(this.textBoxSeparator, 1, 0);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder1, 1, 1);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder2, 1, 2);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder3, 1, 3);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder4, 1, 4);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder5, 1, 5);
            this.tableLayoutPanelScanner.Controls.Add(this.comboBoxOrder6, 1, 6);
            this.tableLayoutPanelScanner.Controls.Add(this.metroLabel1, 0, 2);
            this.tableLayoutPanelScanner.Controls.Add(this.metroLabel2, 0, 3);
            this.tableLayoutPanelScanner.Controls.Add(this.metroLabel4, 0, 4);
            this.tableLayoutPanelScanner.Controls.Add(this.metroLabel5, 0, 5);
            this.tableLayoutPanelScanner.Controls.Add(this.metroLabel3, 0, 6);
            this.tableLayoutPanelScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelScanner.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanelScanner.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelScanner.Name = "tableLayoutPanelScanner";
            this.tableLayoutPanelScanner.RowCount = 7;
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelScanner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelScanner.Size = new System.Drawing.Size(491, 297);
            this.tableLayoutPanelScanner.TabIndex = 25;
            // 
            // labelSeparator
            // 
            this.labelSeparator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new System.Drawing.Point(5, 11);
            this.labelSeparator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(68, 20);
            this.labelSeparator.TabIndex = 1;
            this.labelSeparator.Text = "Separator";
            this.labelSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOrder
            // 
            this.labelOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOrder.AutoSize = true;
            this.labelOrder.Location = new System.Drawing.Point(5, 53);
            this.labelOrder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOrder.Name = "labelOrder";
            this.labelOrder.Size = new System.Drawing.Size(47, 20);
            this.labelOrder.TabIndex = 2;
            this.labelOrder.Text = "Field 1";
            // 
            // textBoxSeparator
            // 
            // 
            // 
            // 
            this.textBoxSeparator.CustomButton.Image = null;
            this.textBoxSeparator.CustomButton.Location = new System.Drawing.Point(341, 1);
            this.textBoxSeparator.CustomButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxSeparator.CustomButton.Name = "";
            this.textBoxSeparator.CustomButton.Size = new System.Drawing.Size(31, 31);
            this.textBoxSeparator.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxSeparator.CustomButton.TabIndex = 1;
            this.textBoxSeparator.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxSeparator.CustomButton.UseSelectable = true;
            this.textBoxSeparator.CustomButton.Visible = false;
            this.textBoxSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSeparator.Lines = new string[0];
            this.textBoxSeparator.Location = new System.Drawing.Point(113, 5);
            this.textBoxSeparator.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSeparator.MaxLength = 1;
            this.textBoxSeparator.Name = "textBoxSeparator";
            this.textBoxSeparator.PasswordChar = '\0';
            this.textBoxSeparator.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxSeparator.SelectedText = "";
            this.textBoxSeparator.SelectionLength = 0;
            this.textBoxSeparator.SelectionStart = 0;
            this.textBoxSeparator.ShortcutsEnabled = true;
            this.textBoxSeparator.Size = new System.Drawing.Size(373, 33);
            this.textBoxSeparator.TabIndex = 3;
            this.textBoxSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxSeparator.UseSelectable = true;
            this.textBoxSeparator.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxSeparator.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxSeparator.TextChanged += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder1
            // 
            this.comboBoxOrder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder1.FormattingEnabled = true;
            this.comboBoxOrder1.ItemHeight = 24;
            this.comboBoxOrder1.Location = new System.Drawing.Point(113, 47);
            this.comboBoxOrder1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder1.Name = "comboBoxOrder1";
            this.comboBoxOrder1.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder1.TabIndex = 4;
            this.comboBoxOrder1.UseSelectable = true;
            this.comboBoxOrder1.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder2
            // 
            this.comboBoxOrder2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder2.FormattingEnabled = true;
            this.comboBoxOrder2.ItemHeight = 24;
            this.comboBoxOrder2.Location = new System.Drawing.Point(113, 89);
            this.comboBoxOrder2.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder2.Name = "comboBoxOrder2";
            this.comboBoxOrder2.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder2.TabIndex = 9;
            this.comboBoxOrder2.UseSelectable = true;
            this.comboBoxOrder2.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder3
            // 
            this.comboBoxOrder3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder3.FormattingEnabled = true;
            this.comboBoxOrder3.ItemHeight = 24;
            this.comboBoxOrder3.Location = new System.Drawing.Point(113, 131);
            this.comboBoxOrder3.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder3.Name = "comboBoxOrder3";
            this.comboBoxOrder3.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder3.TabIndex = 8;
            this.comboBoxOrder3.UseSelectable = true;
            this.comboBoxOrder3.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder4
            // 
            this.comboBoxOrder4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder4.FormattingEnabled = true;
            this.comboBoxOrder4.ItemHeight = 24;
            this.comboBoxOrder4.Location = new System.Drawing.Point(113, 173);
            this.comboBoxOrder4.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder4.Name = "comboBoxOrder4";
            this.comboBoxOrder4.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder4.TabIndex = 10;
            this.comboBoxOrder4.UseSelectable = true;
            this.comboBoxOrder4.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder5
            // 
            this.comboBoxOrder5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder5.FormattingEnabled = true;
            this.comboBoxOrder5.ItemHeight = 24;
            this.comboBoxOrder5.Location = new System.Drawing.Point(113, 215);
            this.comboBoxOrder5.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder5.Name = "comboBoxOrder5";
            this.comboBoxOrder5.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder5.TabIndex = 11;
            this.comboBoxOrder5.UseSelectable = true;
            this.comboBoxOrder5.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // comboBoxOrder6
            // 
            this.comboBoxOrder6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOrder6.FormattingEnabled = true;
            this.comboBoxOrder6.ItemHeight = 24;
            this.comboBoxOrder6.Location = new System.Drawing.Point(113, 257);
            this.comboBoxOrder6.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxOrder6.Name = "comboBoxOrder6";
            this.comboBoxOrder6.Size = new System.Drawing.Size(373, 30);
            this.comboBoxOrder6.TabIndex = 12;
            this.comboBoxOrder6.UseSelectable = true;
            this.comboBoxOrder6.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOrder_SelectionChangeCommitted);
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(5, 95);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(50, 20);
            this.metroLabel1.TabIndex = 17;
            this.metroLabel1.Text = "Field 2";
            // 
            // metroLabel2
            // 
            this.metroLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(5, 137);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(50, 20);
            this.metroLabel2.TabIndex = 18;
            this.metroLabel2.Text = "Field 3";
            // 
            // metroLabel4
            // 
            this.metroLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(5, 179);
            this.metroLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(50, 20);
            this.metroLabel4.TabIndex = 20;
            this.metroLabel4.Text = "Field 4";
            // 
            // metroLabel5
            // 
            this.metroLabel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(5, 221);
            this.metroLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(50, 20);
            this.metroLabel5.TabIndex = 21;
            this.metroLabel5.Text = "Field 5";
            // 
            // metroLabel3
            // 
            this.metroLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(5, 264);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(50, 20);
            this.metroLabel3.TabIndex = 19;
            this.metroLabel3.Text = "Field 6";
            // 
            // metroTileCancel
            // 
            this.metroTileCancel.ActiveControl = null;
            this.metroTileCancel.Location = new System.Drawing.Point(395, 61);
            this.metroTileCancel.Margin = new System.Windows.Forms.Padding(4);
            this.metroTileCancel.Name = "metroTileCancel";
            this.metroTileCancel.Size = new System.Drawing.Size(92, 49);
            this.metroTileCancel.TabIndex = 15;
            this.metroTileCancel.Text = "Disable";
            this.metroTileCancel.UseSelectable = true;
            this.metroTileCancel.Click += new System.EventHandler(this.metroTileCancel_Click);
            // 
            // metroTileApply
            // 
            this.metroTileApply.ActiveControl = null;
            this.metroTileApply.Location = new System.Drawing.Point(395, 4);
            this.metroTileApply.Margin = new System.Windows.Forms.Padding(4);
            this.metroTileApply.Name = "metroTileApply";
            this.metroTileApply.Size = new System.Drawing.Size(92, 49);
            this.metroTileApply.TabIndex = 16;
            this.metroTileApply.Text = "Enable";
            this.metroTileApply.UseSelectable = true;
            this.metroTileApply.Click += new System.EventHandler(this.metroTileApply_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.metroLabelPreview, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroLabel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroTileCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroTileApply, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 309);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(491, 115);
            this.tableLayoutPanel1.TabIndex = 26;
            // 
            // metroLabelPreview
            // 
            this.metroLabelPreview.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabelPreview.AutoSize = true;
            this.metroLabelPreview.Location = new System.Drawing.Point(195, 86);
            this.metroLabelPreview.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabelPreview.Name = "metroLabelPreview";
            this.metroLabelPreview.Size = new System.Drawing.Size(0, 0);
            this.metroLabelPreview.TabIndex = 1;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(166, 18);
            this.metroLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(58, 20);
            this.metroLabel6.TabIndex = 0;
            this.metroLabel6.Text = "Preview";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelScanner, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(27, 74);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(499, 428);
            this.tableLayoutPanel2.TabIndex = 27;
            // 
            // ScannerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 527);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerForm";
            this.Padding = new System.Windows.Forms.Padding(27, 74, 27, 25);
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Text = "Scanner Options";
            this.Theme = MetroFramework.MetroThemeStyle.Default;
            this.tableLayoutPanelScanner.ResumeLayout(false);
            this.tableLayoutPanelScanner.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelScanner;
        private MetroFramework.Controls.MetroLabel labelSeparator;
        private MetroFramework.Controls.MetroLabel labelOrder;
        private MetroFramework.Controls.MetroTextBox textBoxSeparator;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder1;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder2;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder4;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder5;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder6;
        private MetroFramework.Controls.MetroTile metroTileApply;
        private MetroFramework.Controls.MetroTile metroTileCancel;
        private MetroFramework.Controls.MetroComboBox comboBoxOrder3;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel metroLabelPreview;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
