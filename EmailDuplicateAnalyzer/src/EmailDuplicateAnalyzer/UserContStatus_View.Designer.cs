namespace EmailDuplicateAnalyzer
{
    partial class UserContStatus_View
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelBrowse = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanelBottom = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelProgress = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelOverall = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelCurrentFile = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelSingleFilePercentage = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysProgressBarSingleFile = new GalneVan.Tools.SysProgressBar.SysProgressBar();
            this.sysLabelPercent = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysButtonProcExpt = new GalneVan.Tools.SysButton.SysButton();
            this.sysProgressBarStatus = new GalneVan.Tools.SysProgressBar.SysProgressBar();
            this.sysTableLayoutPanelDGVContainer = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelExptStatus = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysDGVExptStatus = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created_On = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysPanelExptHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelExptStatus = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysPanelAnalysisStatus = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysDGVFileStatus = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DupMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelHeader.SuspendLayout();
            this.sysTableLayoutPanelBottom.SuspendLayout();
            this.sysPanelProgress.SuspendLayout();
            this.sysTableLayoutPanelDGVContainer.SuspendLayout();
            this.sysPanelExptStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVExptStatus)).BeginInit();
            this.sysPanelExptHeader.SuspendLayout();
            this.sysPanelAnalysisStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVFileStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelHeader, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysTableLayoutPanelBottom, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysTableLayoutPanelDGVContainer, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(719, 461);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelHeader
            // 
            this.sysPanelHeader.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPanelHeader.Controls.Add(this.sysLabelBrowse);
            this.sysPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPanelHeader.DoubleBuffer = false;
            this.sysPanelHeader.IsCurledEdge = false;
            this.sysPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHeader.Name = "sysPanelHeader";
            this.sysPanelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelHeader.Size = new System.Drawing.Size(719, 21);
            this.sysPanelHeader.TabIndex = 0;
            // 
            // sysLabelBrowse
            // 
            this.sysLabelBrowse.AutoSize = true;
            this.sysLabelBrowse.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelBrowse.ForeColor = System.Drawing.Color.White;
            this.sysLabelBrowse.Location = new System.Drawing.Point(3, 4);
            this.sysLabelBrowse.Name = "sysLabelBrowse";
            this.sysLabelBrowse.Size = new System.Drawing.Size(94, 13);
            this.sysLabelBrowse.TabIndex = 1;
            this.sysLabelBrowse.Text = "Analysis Status";
            // 
            // sysTableLayoutPanelBottom
            // 
            this.sysTableLayoutPanelBottom.ColumnCount = 1;
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelProgress, 0, 0);
            this.sysTableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottom.Location = new System.Drawing.Point(0, 386);
            this.sysTableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottom.Name = "sysTableLayoutPanelBottom";
            this.sysTableLayoutPanelBottom.RowCount = 1;
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelBottom.Size = new System.Drawing.Size(719, 75);
            this.sysTableLayoutPanelBottom.TabIndex = 3;
            // 
            // sysPanelProgress
            // 
            this.sysPanelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysPanelProgress.Controls.Add(this.sysLabelOverall);
            this.sysPanelProgress.Controls.Add(this.sysLabelCurrentFile);
            this.sysPanelProgress.Controls.Add(this.sysLabelSingleFilePercentage);
            this.sysPanelProgress.Controls.Add(this.sysProgressBarSingleFile);
            this.sysPanelProgress.Controls.Add(this.sysLabelPercent);
            this.sysPanelProgress.Controls.Add(this.sysButtonProcExpt);
            this.sysPanelProgress.Controls.Add(this.sysProgressBarStatus);
            this.sysPanelProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelProgress.DoubleBuffer = false;
            this.sysPanelProgress.IsCurledEdge = false;
            this.sysPanelProgress.Location = new System.Drawing.Point(0, 0);
            this.sysPanelProgress.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelProgress.Name = "sysPanelProgress";
            this.sysPanelProgress.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelProgress.Size = new System.Drawing.Size(719, 75);
            this.sysPanelProgress.TabIndex = 1;
            // 
            // sysLabelOverall
            // 
            this.sysLabelOverall.AutoSize = true;
            this.sysLabelOverall.Location = new System.Drawing.Point(21, 48);
            this.sysLabelOverall.Name = "sysLabelOverall";
            this.sysLabelOverall.Size = new System.Drawing.Size(48, 13);
            this.sysLabelOverall.TabIndex = 9;
            this.sysLabelOverall.Text = "Overall :";
            // 
            // sysLabelCurrentFile
            // 
            this.sysLabelCurrentFile.AutoSize = true;
            this.sysLabelCurrentFile.Location = new System.Drawing.Point(0, 13);
            this.sysLabelCurrentFile.Name = "sysLabelCurrentFile";
            this.sysLabelCurrentFile.Size = new System.Drawing.Size(70, 13);
            this.sysLabelCurrentFile.TabIndex = 8;
            this.sysLabelCurrentFile.Text = "Current File :";
            // 
            // sysLabelSingleFilePercentage
            // 
            this.sysLabelSingleFilePercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysLabelSingleFilePercentage.AutoSize = true;
            this.sysLabelSingleFilePercentage.Location = new System.Drawing.Point(525, 13);
            this.sysLabelSingleFilePercentage.Name = "sysLabelSingleFilePercentage";
            this.sysLabelSingleFilePercentage.Size = new System.Drawing.Size(24, 13);
            this.sysLabelSingleFilePercentage.TabIndex = 7;
            this.sysLabelSingleFilePercentage.Text = "0%";
            // 
            // sysProgressBarSingleFile
            // 
            this.sysProgressBarSingleFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sysProgressBarSingleFile.Location = new System.Drawing.Point(72, 8);
            this.sysProgressBarSingleFile.Name = "sysProgressBarSingleFile";
            this.sysProgressBarSingleFile.Size = new System.Drawing.Size(450, 23);
            this.sysProgressBarSingleFile.TabIndex = 6;
            // 
            // sysLabelPercent
            // 
            this.sysLabelPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysLabelPercent.AutoSize = true;
            this.sysLabelPercent.Location = new System.Drawing.Point(524, 48);
            this.sysLabelPercent.Name = "sysLabelPercent";
            this.sysLabelPercent.Size = new System.Drawing.Size(24, 13);
            this.sysLabelPercent.TabIndex = 5;
            this.sysLabelPercent.Text = "0%";
            // 
            // sysButtonProcExpt
            // 
            this.sysButtonProcExpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonProcExpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonProcExpt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonProcExpt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sysButtonProcExpt.Location = new System.Drawing.Point(563, 38);
            this.sysButtonProcExpt.Name = "sysButtonProcExpt";
            this.sysButtonProcExpt.Size = new System.Drawing.Size(152, 28);
            this.sysButtonProcExpt.TabIndex = 0;
            this.sysButtonProcExpt.Text = "Stop";
            this.sysButtonProcExpt.UseVisualStyleBackColor = true;
            this.sysButtonProcExpt.Click += new System.EventHandler(this.sysButtonProcExpt_Click);
            // 
            // sysProgressBarStatus
            // 
            this.sysProgressBarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sysProgressBarStatus.Location = new System.Drawing.Point(71, 43);
            this.sysProgressBarStatus.Name = "sysProgressBarStatus";
            this.sysProgressBarStatus.Size = new System.Drawing.Size(451, 23);
            this.sysProgressBarStatus.TabIndex = 3;
            // 
            // sysTableLayoutPanelDGVContainer
            // 
            this.sysTableLayoutPanelDGVContainer.ColumnCount = 1;
            this.sysTableLayoutPanelDGVContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelDGVContainer.Controls.Add(this.sysPanelExptStatus, 0, 1);
            this.sysTableLayoutPanelDGVContainer.Controls.Add(this.sysPanelAnalysisStatus, 0, 0);
            this.sysTableLayoutPanelDGVContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelDGVContainer.Location = new System.Drawing.Point(0, 21);
            this.sysTableLayoutPanelDGVContainer.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelDGVContainer.Name = "sysTableLayoutPanelDGVContainer";
            this.sysTableLayoutPanelDGVContainer.RowCount = 2;
            this.sysTableLayoutPanelDGVContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.97959F));
            this.sysTableLayoutPanelDGVContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.02041F));
            this.sysTableLayoutPanelDGVContainer.Size = new System.Drawing.Size(719, 365);
            this.sysTableLayoutPanelDGVContainer.TabIndex = 4;
            // 
            // sysPanelExptStatus
            // 
            this.sysPanelExptStatus.Controls.Add(this.sysDGVExptStatus);
            this.sysPanelExptStatus.Controls.Add(this.sysPanelExptHeader);
            this.sysPanelExptStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelExptStatus.DoubleBuffer = false;
            this.sysPanelExptStatus.IsCurledEdge = false;
            this.sysPanelExptStatus.Location = new System.Drawing.Point(0, 178);
            this.sysPanelExptStatus.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelExptStatus.Name = "sysPanelExptStatus";
            this.sysPanelExptStatus.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelExptStatus.Size = new System.Drawing.Size(719, 187);
            this.sysPanelExptStatus.TabIndex = 2;
            // 
            // sysDGVExptStatus
            // 
            this.sysDGVExptStatus.AllowUserToAddRows = false;
            this.sysDGVExptStatus.AllowUserToDeleteRows = false;
            this.sysDGVExptStatus.AllowUserToResizeRows = false;
            this.sysDGVExptStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDGVExptStatus.BackgroundColor = System.Drawing.Color.White;
            this.sysDGVExptStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDGVExptStatus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDGVExptStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDGVExptStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDGVExptStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Created_On,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn8});
            this.sysDGVExptStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDGVExptStatus.EnableHeadersVisualStyles = false;
            this.sysDGVExptStatus.GridColor = System.Drawing.Color.LightSkyBlue;
            this.sysDGVExptStatus.Location = new System.Drawing.Point(0, 21);
            this.sysDGVExptStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.sysDGVExptStatus.Name = "sysDGVExptStatus";
            this.sysDGVExptStatus.ReadOnly = true;
            this.sysDGVExptStatus.RowHeadersVisible = false;
            this.sysDGVExptStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDGVExptStatus.Size = new System.Drawing.Size(719, 166);
            this.sysDGVExptStatus.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "File(s)";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Created_On
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Created_On.DefaultCellStyle = dataGridViewCellStyle3;
            this.Created_On.HeaderText = "Created On";
            this.Created_On.Name = "Created_On";
            this.Created_On.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.HeaderText = "Mail(s)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn8.HeaderText = "Status";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // sysPanelExptHeader
            // 
            this.sysPanelExptHeader.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelExptHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sysPanelExptHeader.Controls.Add(this.sysLabelExptStatus);
            this.sysPanelExptHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.sysPanelExptHeader.DoubleBuffer = false;
            this.sysPanelExptHeader.IsCurledEdge = false;
            this.sysPanelExptHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPanelExptHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelExptHeader.Name = "sysPanelExptHeader";
            this.sysPanelExptHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelExptHeader.Size = new System.Drawing.Size(719, 21);
            this.sysPanelExptHeader.TabIndex = 4;
            // 
            // sysLabelExptStatus
            // 
            this.sysLabelExptStatus.AutoSize = true;
            this.sysLabelExptStatus.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelExptStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelExptStatus.ForeColor = System.Drawing.Color.White;
            this.sysLabelExptStatus.Location = new System.Drawing.Point(3, 4);
            this.sysLabelExptStatus.Name = "sysLabelExptStatus";
            this.sysLabelExptStatus.Size = new System.Drawing.Size(84, 13);
            this.sysLabelExptStatus.TabIndex = 1;
            this.sysLabelExptStatus.Text = "Export Status";
            // 
            // sysPanelAnalysisStatus
            // 
            this.sysPanelAnalysisStatus.Controls.Add(this.sysDGVFileStatus);
            this.sysPanelAnalysisStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelAnalysisStatus.DoubleBuffer = false;
            this.sysPanelAnalysisStatus.IsCurledEdge = false;
            this.sysPanelAnalysisStatus.Location = new System.Drawing.Point(0, 0);
            this.sysPanelAnalysisStatus.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelAnalysisStatus.Name = "sysPanelAnalysisStatus";
            this.sysPanelAnalysisStatus.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelAnalysisStatus.Size = new System.Drawing.Size(719, 178);
            this.sysPanelAnalysisStatus.TabIndex = 3;
            // 
            // sysDGVFileStatus
            // 
            this.sysDGVFileStatus.AllowUserToAddRows = false;
            this.sysDGVFileStatus.AllowUserToDeleteRows = false;
            this.sysDGVFileStatus.AllowUserToResizeRows = false;
            this.sysDGVFileStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysDGVFileStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDGVFileStatus.BackgroundColor = System.Drawing.Color.White;
            this.sysDGVFileStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDGVFileStatus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDGVFileStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.sysDGVFileStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDGVFileStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.File,
            this.CreatedOn,
            this.DupMail,
            this.Status});
            this.sysDGVFileStatus.EnableHeadersVisualStyles = false;
            this.sysDGVFileStatus.GridColor = System.Drawing.Color.LightSkyBlue;
            this.sysDGVFileStatus.Location = new System.Drawing.Point(0, 0);
            this.sysDGVFileStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.sysDGVFileStatus.Name = "sysDGVFileStatus";
            this.sysDGVFileStatus.ReadOnly = true;
            this.sysDGVFileStatus.RowHeadersVisible = false;
            this.sysDGVFileStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDGVFileStatus.Size = new System.Drawing.Size(719, 178);
            this.sysDGVFileStatus.TabIndex = 2;
            // 
            // File
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.File.DefaultCellStyle = dataGridViewCellStyle7;
            this.File.HeaderText = "File(s)";
            this.File.Name = "File";
            this.File.ReadOnly = true;
            // 
            // CreatedOn
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CreatedOn.DefaultCellStyle = dataGridViewCellStyle8;
            this.CreatedOn.HeaderText = "Created On";
            this.CreatedOn.Name = "CreatedOn";
            this.CreatedOn.ReadOnly = true;
            // 
            // DupMail
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DupMail.DefaultCellStyle = dataGridViewCellStyle9;
            this.DupMail.HeaderText = "Duplicate Mail(s)";
            this.DupMail.Name = "DupMail";
            this.DupMail.ReadOnly = true;
            // 
            // Status
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Status.DefaultCellStyle = dataGridViewCellStyle10;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // UserContStatus_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = CLASS_NAME;
            this.Size = new System.Drawing.Size(719, 461);
            this.Load += new System.EventHandler(this.UserContStatus_View_Load);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelHeader.ResumeLayout(false);
            this.sysPanelHeader.PerformLayout();
            this.sysTableLayoutPanelBottom.ResumeLayout(false);
            this.sysPanelProgress.ResumeLayout(false);
            this.sysPanelProgress.PerformLayout();
            this.sysTableLayoutPanelDGVContainer.ResumeLayout(false);
            this.sysPanelExptStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVExptStatus)).EndInit();
            this.sysPanelExptHeader.ResumeLayout(false);
            this.sysPanelExptHeader.PerformLayout();
            this.sysPanelAnalysisStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVFileStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelHeader;
        private GalneVan.Tools.SysProgressBar.SysProgressBar sysProgressBarStatus;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottom;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelProgress;
        private GalneVan.Tools.SysButton.SysButton sysButtonProcExpt;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelPercent;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelBrowse;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelDGVContainer;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelExptStatus;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelExptHeader;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelExptStatus;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDGVExptStatus;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelAnalysisStatus;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDGVFileStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created_On;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn File;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DupMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelSingleFilePercentage;
        private GalneVan.Tools.SysProgressBar.SysProgressBar sysProgressBarSingleFile;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelOverall;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelCurrentFile;

    }
}
