namespace EmailDuplicateAnalyzer
{
    partial class UserContExptOpt_View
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialogExport = new System.Windows.Forms.FolderBrowserDialog();
            this.sysTableLayout_Main = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonExport = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonCancel = new GalneVan.Tools.SysButton.SysButton();
            this.sysGroupBoxMain = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysGroupBoxAdvOption = new GalneVan.Tools.SysButton.SysGroupBox();
            this.sysLabel3 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel2 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysRadioButton3 = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButton7 = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysPanelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelBrowse = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTableLayout_Main.SuspendLayout();
            this.sysPanelFooter.SuspendLayout();
            this.sysGroupBoxMain.SuspendLayout();
            this.sysGroupBoxAdvOption.SuspendLayout();
            this.sysPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderBrowserDialogExport
            // 
            this.folderBrowserDialogExport.Description = "Select Folder to Export Files";
            this.folderBrowserDialogExport.Tag = "";
            // 
            // sysTableLayout_Main
            // 
            this.sysTableLayout_Main.ColumnCount = 1;
            this.sysTableLayout_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayout_Main.Controls.Add(this.sysPanelFooter, 0, 2);
            this.sysTableLayout_Main.Controls.Add(this.sysGroupBoxMain, 0, 1);
            this.sysTableLayout_Main.Controls.Add(this.sysPanelHeader, 0, 0);
            this.sysTableLayout_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysTableLayout_Main.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysTableLayout_Main.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayout_Main.Name = "sysTableLayout_Main";
            this.sysTableLayout_Main.RowCount = 3;
            this.sysTableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.sysTableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.sysTableLayout_Main.Size = new System.Drawing.Size(732, 300);
            this.sysTableLayout_Main.TabIndex = 0;
            // 
            // sysPanelFooter
            // 
            this.sysPanelFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPanelFooter.Controls.Add(this.sysButtonExport);
            this.sysPanelFooter.Controls.Add(this.sysButtonCancel);
            this.sysPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFooter.DoubleBuffer = false;
            this.sysPanelFooter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysPanelFooter.IsCurledEdge = false;
            this.sysPanelFooter.Location = new System.Drawing.Point(0, 267);
            this.sysPanelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFooter.Name = "sysPanelFooter";
            this.sysPanelFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelFooter.Size = new System.Drawing.Size(732, 33);
            this.sysPanelFooter.TabIndex = 6;
            // 
            // sysButtonExport
            // 
            this.sysButtonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonExport.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonExport.Location = new System.Drawing.Point(526, 4);
            this.sysButtonExport.Name = "sysButtonExport";
            this.sysButtonExport.Size = new System.Drawing.Size(97, 26);
            this.sysButtonExport.TabIndex = 1;
            this.sysButtonExport.Text = "Export";
            this.sysButtonExport.UseVisualStyleBackColor = true;
            this.sysButtonExport.Click += new System.EventHandler(this.sysButtonExport_Click);
            // 
            // sysButtonCancel
            // 
            this.sysButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonCancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonCancel.Location = new System.Drawing.Point(629, 4);
            this.sysButtonCancel.Name = "sysButtonCancel";
            this.sysButtonCancel.Size = new System.Drawing.Size(97, 26);
            this.sysButtonCancel.TabIndex = 0;
            this.sysButtonCancel.Text = "Cancel";
            this.sysButtonCancel.UseVisualStyleBackColor = true;
            this.sysButtonCancel.Click += new System.EventHandler(this.sysButtonCancel_Click);
            // 
            // sysGroupBoxMain
            // 
            this.sysGroupBoxMain.Controls.Add(this.sysGroupBoxAdvOption);
            this.sysGroupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGroupBoxMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxMain.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysGroupBoxMain.Location = new System.Drawing.Point(3, 24);
            this.sysGroupBoxMain.Name = "sysGroupBoxMain";
            this.sysGroupBoxMain.Size = new System.Drawing.Size(726, 240);
            this.sysGroupBoxMain.TabIndex = 5;
            this.sysGroupBoxMain.TabStop = false;
            // 
            // sysGroupBoxAdvOption
            // 
            this.sysGroupBoxAdvOption.Controls.Add(this.sysLabel3);
            this.sysGroupBoxAdvOption.Controls.Add(this.sysLabel2);
            this.sysGroupBoxAdvOption.Controls.Add(this.sysRadioButton3);
            this.sysGroupBoxAdvOption.Controls.Add(this.sysRadioButton7);
            this.sysGroupBoxAdvOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGroupBoxAdvOption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysGroupBoxAdvOption.GroupBoxBorderColor = System.Drawing.Color.Black;
            this.sysGroupBoxAdvOption.Location = new System.Drawing.Point(3, 17);
            this.sysGroupBoxAdvOption.Margin = new System.Windows.Forms.Padding(0);
            this.sysGroupBoxAdvOption.Name = "sysGroupBoxAdvOption";
            this.sysGroupBoxAdvOption.Size = new System.Drawing.Size(720, 220);
            this.sysGroupBoxAdvOption.TabIndex = 12;
            this.sysGroupBoxAdvOption.TabStop = false;
            this.sysGroupBoxAdvOption.Text = "Advance Option";
            // 
            // sysLabel3
            // 
            this.sysLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.sysLabel3.Location = new System.Drawing.Point(20, 97);
            this.sysLabel3.Name = "sysLabel3";
            this.sysLabel3.Size = new System.Drawing.Size(460, 13);
            this.sysLabel3.TabIndex = 9;
            this.sysLabel3.Text = "(This option will export the selected PST file(s) by keeping only unique items found in analysis.)";
            // 
            // sysLabel2
            // 
            this.sysLabel2.AutoSize = true;
            this.sysLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.sysLabel2.Location = new System.Drawing.Point(20, 38);
            this.sysLabel2.Name = "sysLabel2";
            this.sysLabel2.Size = new System.Drawing.Size(435, 13);
            this.sysLabel2.TabIndex = 8;
            this.sysLabel2.Text = "(This option will export the selected PST file(s) by keeping one copy of the duplicate item)";
            // 
            // sysRadioButton3
            // 
            this.sysRadioButton3.AutoSize = true;
            this.sysRadioButton3.Location = new System.Drawing.Point(7, 75);
            this.sysRadioButton3.Name = "sysRadioButton3";
            this.sysRadioButton3.Size = new System.Drawing.Size(319, 17);
            this.sysRadioButton3.TabIndex = 7;
            this.sysRadioButton3.Text = "Export PST file(s) and don\'t keep even one copy of duplicate.";
            this.sysRadioButton3.UseVisualStyleBackColor = true;
            // 
            // sysRadioButton7
            // 
            this.sysRadioButton7.AutoSize = true;
            this.sysRadioButton7.Checked = true;
            this.sysRadioButton7.Location = new System.Drawing.Point(7, 20);
            this.sysRadioButton7.Name = "sysRadioButton7";
            this.sysRadioButton7.Size = new System.Drawing.Size(267, 17);
            this.sysRadioButton7.TabIndex = 6;
            this.sysRadioButton7.TabStop = true;
            this.sysRadioButton7.Text = "Export PST file(s) and Keep one copy of Duplicate.";
            this.sysRadioButton7.UseVisualStyleBackColor = true;
            // 
            // sysPanelHeader
            // 
            this.sysPanelHeader.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPanelHeader.Controls.Add(this.sysLabelBrowse);
            this.sysPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelHeader.DoubleBuffer = false;
            this.sysPanelHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysPanelHeader.IsCurledEdge = false;
            this.sysPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHeader.Name = "sysPanelHeader";
            this.sysPanelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelHeader.Size = new System.Drawing.Size(732, 21);
            this.sysPanelHeader.TabIndex = 3;
            // 
            // sysLabelBrowse
            // 
            this.sysLabelBrowse.AutoSize = true;
            this.sysLabelBrowse.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelBrowse.ForeColor = System.Drawing.Color.White;
            this.sysLabelBrowse.Location = new System.Drawing.Point(3, 2);
            this.sysLabelBrowse.Name = "sysLabelBrowse";
            this.sysLabelBrowse.Size = new System.Drawing.Size(90, 13);
            this.sysLabelBrowse.TabIndex = 1;
            this.sysLabelBrowse.Text = "Export Options";
            // 
            // UserContExptOpt_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sysTableLayout_Main);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserContExptOpt_View";
            this.Size = new System.Drawing.Size(732, 478);
            this.sysTableLayout_Main.ResumeLayout(false);
            this.sysPanelFooter.ResumeLayout(false);
            this.sysGroupBoxMain.ResumeLayout(false);
            this.sysGroupBoxAdvOption.ResumeLayout(false);
            this.sysGroupBoxAdvOption.PerformLayout();
            this.sysPanelHeader.ResumeLayout(false);
            this.sysPanelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayout_Main;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelHeader;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxMain;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelBrowse;
        private GalneVan.Tools.SysButton.SysGroupBox sysGroupBoxAdvOption;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel3;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel2;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButton3;
        private GalneVan.Tools.SysRadioButton.SysRadioButton sysRadioButton7;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelFooter;
        private GalneVan.Tools.SysButton.SysButton sysButtonExport;
        private GalneVan.Tools.SysButton.SysButton sysButtonCancel;
    }
}
