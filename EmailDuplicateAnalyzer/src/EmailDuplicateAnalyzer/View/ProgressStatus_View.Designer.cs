namespace EmailDuplicateAnalyzer.View
{
    partial class ProgressStatus_View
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

        private void InitializeComponent()
        {
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabel1 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysProgressBarScanStatus = new GalneVan.Tools.SysProgressBar.SysProgressBar();
            this.sysPanelFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonStop = new GalneVan.Tools.SysButton.SysButton();
            this.sysGroupBox1 = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabel13 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel12 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel11 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel10 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel9 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel8 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel7 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel6 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel5 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel4 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel3 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel2 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelExportFileName = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelCurFile = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBody.SuspendLayout();
            this.sysPanelFooter.SuspendLayout();
            this.sysGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBody, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelFooter, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 2;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(524, 285);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelBody
            // 
            this.sysPanelBody.Controls.Add(this.sysGroupBox1);
            this.sysPanelBody.Controls.Add(this.sysLabel1);
            this.sysPanelBody.Controls.Add(this.sysProgressBarScanStatus);
            this.sysPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBody.DoubleBuffer = false;
            this.sysPanelBody.IsCurledEdge = false;
            this.sysPanelBody.Location = new System.Drawing.Point(0, 0);
            this.sysPanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBody.Name = "sysPanelBody";
            this.sysPanelBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelBody.Size = new System.Drawing.Size(524, 252);
            this.sysPanelBody.TabIndex = 1;
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.Location = new System.Drawing.Point(480, 22);
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(33, 13);
            this.sysLabel1.TabIndex = 1;
            this.sysLabel1.Text = "100%";
            // 
            // sysProgressBarScanStatus
            // 
            this.sysProgressBarScanStatus.Location = new System.Drawing.Point(12, 17);
            this.sysProgressBarScanStatus.Name = "sysProgressBarScanStatus";
            this.sysProgressBarScanStatus.Size = new System.Drawing.Size(462, 23);
            this.sysProgressBarScanStatus.TabIndex = 0;
            // 
            // sysPanelFooter
            // 
            this.sysPanelFooter.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelFooter.Controls.Add(this.sysButtonStop);
            this.sysPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFooter.DoubleBuffer = false;
            this.sysPanelFooter.IsCurledEdge = false;
            this.sysPanelFooter.Location = new System.Drawing.Point(0, 252);
            this.sysPanelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFooter.Name = "sysPanelFooter";
            this.sysPanelFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelFooter.Size = new System.Drawing.Size(524, 33);
            this.sysPanelFooter.TabIndex = 0;
            // 
            // sysButtonStop
            // 
            this.sysButtonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonStop.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonStop.Location = new System.Drawing.Point(422, 3);
            this.sysButtonStop.Name = "sysButtonStop";
            this.sysButtonStop.Size = new System.Drawing.Size(98, 26);
            this.sysButtonStop.TabIndex = 1;
            this.sysButtonStop.Text = "Stop";
            this.sysButtonStop.UseVisualStyleBackColor = true;
            this.sysButtonStop.Click += new System.EventHandler(this.sysButtonStop_Click);
            // 
            // sysGroupBox1
            // 
            this.sysGroupBox1.Controls.Add(this.sysLabel13);
            this.sysGroupBox1.Controls.Add(this.sysLabel12);
            this.sysGroupBox1.Controls.Add(this.sysLabel11);
            this.sysGroupBox1.Controls.Add(this.sysLabel10);
            this.sysGroupBox1.Controls.Add(this.sysLabel9);
            this.sysGroupBox1.Controls.Add(this.sysLabel8);
            this.sysGroupBox1.Controls.Add(this.sysLabel7);
            this.sysGroupBox1.Controls.Add(this.sysLabel6);
            this.sysGroupBox1.Controls.Add(this.sysLabel5);
            this.sysGroupBox1.Controls.Add(this.sysLabel4);
            this.sysGroupBox1.Controls.Add(this.sysLabel3);
            this.sysGroupBox1.Controls.Add(this.sysLabel2);
            this.sysGroupBox1.Controls.Add(this.sysLabelExportFileName);
            this.sysGroupBox1.Controls.Add(this.sysLabelCurFile);
            this.sysGroupBox1.GroupBoxBorderColor = System.Drawing.Color.Black;
            this.sysGroupBox1.Location = new System.Drawing.Point(3, 46);
            this.sysGroupBox1.Name = "sysGroupBox1";
            this.sysGroupBox1.Size = new System.Drawing.Size(517, 203);
            this.sysGroupBox1.TabIndex = 2;
            this.sysGroupBox1.TabStop = false;
            this.sysGroupBox1.Text = "Export Details";
            // 
            // sysLabel13
            // 
            this.sysLabel13.AutoSize = true;
            this.sysLabel13.Location = new System.Drawing.Point(74, 183);
            this.sysLabel13.Name = "sysLabel13";
            this.sysLabel13.Size = new System.Drawing.Size(60, 13);
            this.sysLabel13.TabIndex = 29;
            this.sysLabel13.Text = "sysLabel13";
            // 
            // sysLabel12
            // 
            this.sysLabel12.AutoSize = true;
            this.sysLabel12.Location = new System.Drawing.Point(74, 155);
            this.sysLabel12.Name = "sysLabel12";
            this.sysLabel12.Size = new System.Drawing.Size(60, 13);
            this.sysLabel12.TabIndex = 28;
            this.sysLabel12.Text = "sysLabel12";
            // 
            // sysLabel11
            // 
            this.sysLabel11.AutoSize = true;
            this.sysLabel11.Location = new System.Drawing.Point(74, 127);
            this.sysLabel11.Name = "sysLabel11";
            this.sysLabel11.Size = new System.Drawing.Size(60, 13);
            this.sysLabel11.TabIndex = 27;
            this.sysLabel11.Text = "sysLabel11";
            // 
            // sysLabel10
            // 
            this.sysLabel10.AutoSize = true;
            this.sysLabel10.Location = new System.Drawing.Point(74, 98);
            this.sysLabel10.Name = "sysLabel10";
            this.sysLabel10.Size = new System.Drawing.Size(60, 13);
            this.sysLabel10.TabIndex = 26;
            this.sysLabel10.Text = "sysLabel10";
            // 
            // sysLabel9
            // 
            this.sysLabel9.AutoSize = true;
            this.sysLabel9.Location = new System.Drawing.Point(74, 69);
            this.sysLabel9.Name = "sysLabel9";
            this.sysLabel9.Size = new System.Drawing.Size(54, 13);
            this.sysLabel9.TabIndex = 25;
            this.sysLabel9.Text = "sysLabel9";
            // 
            // sysLabel8
            // 
            this.sysLabel8.AutoSize = true;
            this.sysLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel8.Location = new System.Drawing.Point(26, 183);
            this.sysLabel8.Name = "sysLabel8";
            this.sysLabel8.Size = new System.Drawing.Size(42, 13);
            this.sysLabel8.TabIndex = 24;
            this.sysLabel8.Text = "Note :";
            // 
            // sysLabel7
            // 
            this.sysLabel7.AutoSize = true;
            this.sysLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel7.Location = new System.Drawing.Point(25, 155);
            this.sysLabel7.Name = "sysLabel7";
            this.sysLabel7.Size = new System.Drawing.Size(43, 13);
            this.sysLabel7.TabIndex = 23;
            this.sysLabel7.Text = "Task :";
            // 
            // sysLabel6
            // 
            this.sysLabel6.AutoSize = true;
            this.sysLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel6.Location = new System.Drawing.Point(12, 127);
            this.sysLabel6.Name = "sysLabel6";
            this.sysLabel6.Size = new System.Drawing.Size(56, 13);
            this.sysLabel6.TabIndex = 22;
            this.sysLabel6.Text = "Journal :";
            // 
            // sysLabel5
            // 
            this.sysLabel5.AutoSize = true;
            this.sysLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel5.Location = new System.Drawing.Point(3, 98);
            this.sysLabel5.Name = "sysLabel5";
            this.sysLabel5.Size = new System.Drawing.Size(65, 13);
            this.sysLabel5.TabIndex = 21;
            this.sysLabel5.Text = "Calender :";
            // 
            // sysLabel4
            // 
            this.sysLabel4.AutoSize = true;
            this.sysLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel4.Location = new System.Drawing.Point(9, 69);
            this.sysLabel4.Name = "sysLabel4";
            this.sysLabel4.Size = new System.Drawing.Size(59, 13);
            this.sysLabel4.TabIndex = 20;
            this.sysLabel4.Text = "Contact :";
            // 
            // sysLabel3
            // 
            this.sysLabel3.AutoSize = true;
            this.sysLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel3.Location = new System.Drawing.Point(30, 41);
            this.sysLabel3.Name = "sysLabel3";
            this.sysLabel3.Size = new System.Drawing.Size(38, 13);
            this.sysLabel3.TabIndex = 19;
            this.sysLabel3.Text = "Mail :";
            // 
            // sysLabel2
            // 
            this.sysLabel2.AutoSize = true;
            this.sysLabel2.Location = new System.Drawing.Point(74, 41);
            this.sysLabel2.Name = "sysLabel2";
            this.sysLabel2.Size = new System.Drawing.Size(54, 13);
            this.sysLabel2.TabIndex = 18;
            this.sysLabel2.Text = "sysLabel2";
            // 
            // sysLabelExportFileName
            // 
            this.sysLabelExportFileName.AutoSize = true;
            this.sysLabelExportFileName.Location = new System.Drawing.Point(74, 15);
            this.sysLabelExportFileName.Name = "sysLabelExportFileName";
            this.sysLabelExportFileName.Size = new System.Drawing.Size(54, 13);
            this.sysLabelExportFileName.TabIndex = 17;
            this.sysLabelExportFileName.Text = "sysLabel2";
            // 
            // sysLabelCurFile
            // 
            this.sysLabelCurFile.AutoSize = true;
            this.sysLabelCurFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelCurFile.Location = new System.Drawing.Point(33, 15);
            this.sysLabelCurFile.Name = "sysLabelCurFile";
            this.sysLabelCurFile.Size = new System.Drawing.Size(35, 13);
            this.sysLabelCurFile.TabIndex = 16;
            this.sysLabelCurFile.Text = "File :";
            // 
            // ProgressStatus_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 285);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Name = "ProgressStatus_View";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress Status";
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBody.ResumeLayout(false);
            this.sysPanelBody.PerformLayout();
            this.sysPanelFooter.ResumeLayout(false);
            this.sysGroupBox1.ResumeLayout(false);
            this.sysGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBody;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelFooter;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel1;
        private GalneVan.Tools.SysProgressBar.SysProgressBar sysProgressBarScanStatus;
        private GalneVan.Tools.SysButton.SysButton sysButtonStop;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBox1;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel13;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel12;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel11;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel10;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel9;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel8;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel7;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel6;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel5;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel4;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel3;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel2;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelExportFileName;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelCurFile;
        private EmailDuplicateAnalyzer.Presenter.ExportStatus_Presenter presenterObj;
    }
}
