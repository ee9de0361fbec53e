/*
 * A WinForms control that shows export progress for the selected files. It has a grid row for each
 * file, plus an optional consolidated row, and a progress bar with a percent label and a Stop
 * button. The constructor builds the grid from the DTO's file list and the ExportInfo flags, then
 * creates the presenter and subscribes handlers to its events. Those events raise per-row counts,
 * set status cells, move the bar, and on completion change the button caption so the next click
 * closes the application. The grid's column indexes depend on ExportInfo.IsMakeDuplicate, and
 * every handler catches and logs its own exceptions.
 */
#region NameSpaces

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using log4net;
using System.Collections.Generic;
using log4net.Config;
using EmailDuplicateAnalyzer.Model;

#endregion

namespace EmailDuplicateAnalyzer.View
{
    public class ExportStatus_View : UserControl
    {
        #region Declaration

        /// <summary>
        /// Also used in InitializeComponent as the control's Name.
        /// </summary>
        private const string CLASS_NAME = "ExportStatus_View";

        public delegate void OnCloseApplication();

        public event OnCloseApplication CloseApplication;

        public delegate void onUpdateFile(string fileName);

        /// <summary>
        /// Used by updateProgress to re-invoke itself on the UI thread.
        /// </summary>
        public delegate void onUpdateProgress(int value);
        
        /// <summary>
        /// Created in the constructor after the grid rows exist; all progress, count and status
        /// updates arrive through its events.
        /// </summary>
        Presenter.ExportStatus_Presenter objPresenter = null;

        /// <summary>
        /// Holds the selected-file list that addFileToDGV reads, so it must be assigned before that
        /// call.
        /// </summary>
        ViewDTO m_DtoObj = null;
        
        /// <summary>
        /// Becomes true only when the user confirms a stop; objPresenter_exportComplete reads it to
        /// choose between the aborted and completed messages.
        /// </summary>
        private bool m_StopExport = false;

        /// <summary>
        /// Shared by all instances and assigned once by the static constructor, before any instance
        /// method can log.
        /// </summary>
        public static log4net.ILog m_objLog4Net;
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelFooter;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBody;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelHeader;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelExportStatus;
        private GalneVan.Tools.SysDataGridView.SysDataGridView sysDGVFileStatus;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelPercent;
        private GalneVan.Tools.SysButton.SysButton sysButtonStop;
        private GalneVan.Tools.SysProgressBar.SysProgressBar sysProgressBarStatus;
        private GalneVan.Tools.SysLabel.SysLabel sysLabelExptStatus;
        /// <summary>
        /// The four designer columns sit at indexes 0 to 3 (File, CreatedOn, Mail, Status);
        /// addFileToDGV may insert Duplicate at 3, which pushes Status to 4.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn File;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the control out as a one-column table with three rows: a fixed 21 px header, a body
        /// filling the rest with the grid, and a fixed 52 px footer holding the bar, percent label
        /// and Stop button.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelFooter = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelExptStatus = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelPercent = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysButtonStop = new GalneVan.Tools.SysButton.SysButton();
            this.sysProgressBarStatus = new GalneVan.Tools.SysProgressBar.SysProgressBar();
            this.sysPanelBody = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysDGVFileStatus = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysPanelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelExportStatus = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelFooter.SuspendLayout();
            this.sysPanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVFileStatus)).BeginInit();
            this.sysPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelFooter, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBody, 0, 1);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelHeader, 0, 0);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(675, 342);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelFooter
            // 
            this.sysPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysPanelFooter.Controls.Add(this.sysLabelExptStatus);
            this.sysPanelFooter.Controls.Add(this.sysLabelPercent);
            this.sysPanelFooter.Controls.Add(this.sysButtonStop);
            this.sysPanelFooter.Controls.Add(this.sysProgressBarStatus);
            this.sysPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelFooter.DoubleBuffer = false;
            this.sysPanelFooter.IsCurledEdge = false;
            this.sysPanelFooter.Location = new System.Drawing.Point(0, 290);
            this.sysPanelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelFooter.Name = "sysPanelFooter";
            this.sysPanelFooter.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelFooter.Size = new System.Drawing.Size(675, 52);
            this.sysPanelFooter.TabIndex = 2;
            // 
            // sysLabelExptStatus
            // 
            this.sysLabelExptStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.sysLabelExptStatus.AutoSize = true;
            this.sysLabelExptStatus.ForeColor = System.Drawing.Color.DodgerBlue;
            this.sysLabelExptStatus.Location = new System.Drawing.Point(185, 0);
            this.sysLabelExptStatus.Name = "sysLabelExptStatus";
            this.sysLabelExptStatus.Size = new System.Drawing.Size(90, 13);
            this.sysLabelExptStatus.TabIndex = 9;
            this.sysLabelExptStatus.Text = "Exporting files . . .";
            this.sysLabelExptStatus.Visible = false;
            // 
            // sysLabelPercent
            // 
            this.sysLabelPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysLabelPercent.AutoSize = true;
            this.sysLabelPercent.Location = new System.Drawing.Point(481, 18);
            this.sysLabelPercent.Name = "sysLabelPercent";
            this.sysLabelPercent.Size = new System.Drawing.Size(21, 13);
            this.sysLabelPercent.TabIndex = 8;
            this.sysLabelPercent.Text = "0%";
            // 
            // sysButtonStop
            // 
            this.sysButtonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sysButtonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonStop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sysButtonStop.Location = new System.Drawing.Point(516, 10);
            this.sysButtonStop.Name = "sysButtonStop";
            this.sysButtonStop.Size = new System.Drawing.Size(152, 28);
            this.sysButtonStop.TabIndex = 6;
            this.sysButtonStop.Text = "Stop";
            this.sysButtonStop.UseVisualStyleBackColor = true;
            this.sysButtonStop.Click += new System.EventHandler(this.sysButtonStop_Click);
            // 
            // sysProgressBarStatus
            // 
            this.sysProgressBarStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sysProgressBarStatus.Location = new System.Drawing.Point(3, 14);
            this.sysProgressBarStatus.Name = "sysProgressBarStatus";
            this.sysProgressBarStatus.Size = new System.Drawing.Size(474, 23);
            this.sysProgressBarStatus.TabIndex = 7;
            // 
            // sysPanelBody
            // 
            this.sysPanelBody.Controls.Add(this.sysDGVFileStatus);
            this.sysPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBody.DoubleBuffer = false;
            this.sysPanelBody.IsCurledEdge = false;
            this.sysPanelBody.Location = new System.Drawing.Point(0, 21);
            this.sysPanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBody.Name = "sysPanelBody";
            this.sysPanelBody.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelBody.Size = new System.Drawing.Size(675, 269);
            this.sysPanelBody.TabIndex = 1;
            // 
            // sysDGVFileStatus
            // 
            this.sysDGVFileStatus.AllowUserToAddRows = false;
            this.sysDGVFileStatus.AllowUserToDeleteRows = false;
            this.sysDGVFileStatus.AllowUserToResizeRows = false;
            this.sysDGVFileStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sysDGVFileStatus.BackgroundColor = System.Drawing.Color.White;
            this.sysDGVFileStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sysDGVFileStatus.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sysDGVFileStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sysDGVFileStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sysDGVFileStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.File,
            this.CreatedOn,
            this.Mail,
            this.Status});
            this.sysDGVFileStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysDGVFileStatus.EnableHeadersVisualStyles = false;
            this.sysDGVFileStatus.GridColor = System.Drawing.Color.LightSkyBlue;
            this.sysDGVFileStatus.Location = new System.Drawing.Point(0, 0);
            this.sysDGVFileStatus.Margin = new System.Windows.Forms.Padding(0);
            this.sysDGVFileStatus.Name = "sysDGVFileStatus";
            this.sysDGVFileStatus.ReadOnly = true;
            this.sysDGVFileStatus.RowHeadersVisible = false;
            this.sysDGVFileStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sysDGVFileStatus.Size = new System.Drawing.Size(675, 269);
            this.sysDGVFileStatus.TabIndex = 1;
            // 
            // File
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.File.DefaultCellStyle = dataGridViewCellStyle2;
            this.File.HeaderText = "File(s)";
            this.File.Name = "File";
            this.File.ReadOnly = true;
            // 
            // CreatedOn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CreatedOn.DefaultCellStyle = dataGridViewCellStyle3;
            this.CreatedOn.HeaderText = "Created On";
            this.CreatedOn.Name = "CreatedOn";
            this.CreatedOn.ReadOnly = true;
            // 
            // Mail
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Mail.DefaultCellStyle = dataGridViewCellStyle4;
            this.Mail.HeaderText = "Mail(s)";
            this.Mail.Name = "Mail";
            this.Mail.ReadOnly = true;
            // 
            // Status
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Status.DefaultCellStyle = dataGridViewCellStyle5;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // sysPanelHeader
            // 
            this.sysPanelHeader.BackgroundImage = EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelHeader.Controls.Add(this.sysLabelExportStatus);
            this.sysPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelHeader.DoubleBuffer = false;
            this.sysPanelHeader.IsCurledEdge = false;
            this.sysPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHeader.Name = "sysPanelHeader";
            this.sysPanelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelHeader.Size = new System.Drawing.Size(675, 21);
            this.sysPanelHeader.TabIndex = 0;
            // 
            // sysLabelExportStatus
            // 
            this.sysLabelExportStatus.AutoSize = true;
            this.sysLabelExportStatus.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelExportStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelExportStatus.ForeColor = System.Drawing.Color.White;
            this.sysLabelExportStatus.Location = new System.Drawing.Point(4, 4);
            this.sysLabelExportStatus.Name = "sysLabelExportStatus";
            this.sysLabelExportStatus.Size = new System.Drawing.Size(84, 13);
            this.sysLabelExportStatus.TabIndex = 2;
            this.sysLabelExportStatus.Text = "Export Status";
            // 
            // ExportStatus_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Name = CLASS_NAME;
            this.Size = new System.Drawing.Size(675, 342);
            this.Load += new System.EventHandler(this.ExportStatus_View_Load);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelFooter.ResumeLayout(false);
            this.sysPanelFooter.PerformLayout();
            this.sysPanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysDGVFileStatus)).EndInit();
            this.sysPanelHeader.ResumeLayout(false);
            this.sysPanelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor

        static ExportStatus_View()
        {
            m_objLog4Net = log4net.LogManager.GetLogger("ExportStatus_ViewClass");
        }

        /// <summary>
        /// Steps run in order: build controls, keep the DTO, fill rows, create the presenter,
        /// subscribe. An exception is logged and swallowed, so a failing presenter constructor
        /// leaves objPresenter null and nothing subscribed.
        /// </summary>
        public ExportStatus_View(ViewDTO p_dtoObj, DuplicateManager f_DupManager)
        {
            try
            {
                InitializeComponent();

                m_DtoObj = p_dtoObj;

                // Rows are created before the presenter is subscribed, so every row index an event
                // later carries refers to a row that already exists.
                addFileToDGV();

                objPresenter = new Presenter.ExportStatus_Presenter(f_DupManager);

                registerPresenterEvent();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> Constructor()" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// The mail, contact, calendar, journal, task and note events all go to handlers that add
        /// to the same Mail cell. The reset and duplicate-count events get a handler from this view
        /// only when their ExportInfo flag is set.
        /// </summary>
        private void registerPresenterEvent()
        {
            try
            {
                objPresenter.updateProgress += new Presenter.ExportStatus_Presenter.onUpdateProgress(updateProgress);

                objPresenter.updateMail += new Presenter.ExportStatus_Presenter.onUpdateMail(updateMailCount);
                
                objPresenter.updateContact += new Presenter.ExportStatus_Presenter.onUpdateContact(updateContactCount);

                objPresenter.updateCalender += new Presenter.ExportStatus_Presenter.onUpdateCalender(updateCalenderCount);

                objPresenter.updateJournal += new Presenter.ExportStatus_Presenter.onUpdateJournal(updateJournalCount);

                objPresenter.updateTask += new Presenter.ExportStatus_Presenter.onUpdateTask(updateTaskCount);

                objPresenter.updateNote += new Presenter.ExportStatus_Presenter.onUpdateNote(updateNoteCount);

                objPresenter.updateStatus += new Presenter.ExportStatus_Presenter.onUpdateStatus(updateFileStatus);

                objPresenter.exportComplete += new Presenter.ExportStatus_Presenter.onExportComplete(objPresenter_exportComplete);

                if (ExportInfo.IsMakeConsolidated)
                {
                    objPresenter.ResetExportProg += new Presenter.ExportStatus_Presenter.OnResetExportProg(objPresenter_ResetExportProg);
                }

                if (ExportInfo.IsMakeDuplicate)
                {
                    objPresenter.updateDupCount += new Presenter.ExportStatus_Presenter.onUpdateDupCount(updateDuplicateCount);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> registerPresenterEvent" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called when the consolidated export begins: the bar and label return to 0% and the
        /// footer text changes, so the second pass shows its own progress.
        /// </summary>
        private void objPresenter_ResetExportProg()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Re-runs this method on the UI thread; the return keeps the body from also
                    // running on the calling thread.
                    this.Invoke(new Presenter.ExportStatus_Presenter.OnResetExportProg(objPresenter_ResetExportProg));
                    return;
                }

                sysProgressBarStatus.Value = 0;

                sysLabelPercent.Text = "0%";

                sysLabelExptStatus.Text = "Exporting consolidated file . . .";

                // Pumps pending window messages so the reset repaints before control goes back to
                // the caller.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> objPresenter_ResetExportProg" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Forces the bar to 100 whatever the last progress value was. The caption comes from the
        /// presenter, and any text other than "Stop" makes sysButtonStop_Click treat the next click
        /// as a close request.
        /// </summary>
        private void objPresenter_exportComplete(string buttonText)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Presenter.ExportStatus_Presenter.onExportComplete(objPresenter_exportComplete), new object[] { buttonText });
                    return;
                }

                sysProgressBarStatus.Value = 100;

                sysLabelPercent.Text = sysProgressBarStatus.Value.ToString() + "%";

                sysButtonStop.Text = buttonText;

                Application.DoEvents();


                // Chooses the message by m_StopExport alone, so an export the user stopped reports
                // as aborted even though this completion event fired.
                if (m_StopExport)
                {
                    sysLabelExptStatus.Text = "Aborted by user";
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) exporting aborted by user.",
                        PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.INFORMATION);
                }
                else
                {
                    sysLabelExptStatus.Text = "Completed";
                    // The report path is ExportInfo.StrDestPath joined with
                    // ExportInfo.ExportReportFileName plus ".csv".
                    PrinoVex.Gadgets.Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) exported successfully. You can view export report at location :\n"
                    + Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"), PrinoVex.Gadgets.Choice.OK, PrinoVex.Gadgets.IconType.INFORMATION);
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> objPresenter_exportComplete" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Public and marshalled, so it may be called from any thread. f_value goes straight into
        /// the bar and the label echoes the bar, e.g. 42 gives "42%". If the bar rejects the value,
        /// the exception is logged and the label keeps its old text.
        /// </summary>
        public void updateProgress(int f_value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new onUpdateProgress(updateProgress), new object[] { f_value });

                    return;
                }

                sysProgressBarStatus.Value = f_value;
                sysLabelPercent.Text = sysProgressBarStatus.Value.ToString() + "%";
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateProgress" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Rows hold [path, created time, 0, 0, "Pending"] when duplicate output is on, and [path,
        /// created time, 0, "Pending"] otherwise, matching the column set chosen above them.
        /// </summary>
        private void addFileToDGV()
        {
            DataGridViewColumn newDataCol = null;

            try
            {
                if (ExportInfo.IsMakeDuplicate)
                {
                    newDataCol = new DataGridViewTextBoxColumn();
                    newDataCol.HeaderText = "Duplicate Mail(s)";
                    newDataCol.Name = "Duplicate";
                    newDataCol.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                    // Inserting at 3 places Duplicate between Mail and Status, so the later
                    // handlers must write status to index 4 and duplicate counts to index 3.
                    sysDGVFileStatus.Columns.Insert(3, newDataCol);
                }

                // Sorting is turned off for every column, including the inserted one, because the
                // update handlers address rows by position and a sort would point them at the
                // wrong file.
                foreach (DataGridViewColumn column in sysDGVFileStatus.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // File rows are added only for individual or duplicate output, in FileArray order.
                // With consolidated output alone, the grid can hold just the consolidated row.
                if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                {
                    for (int counterFile = 0; counterFile < m_DtoObj.selFileDTO.FileArray.Count; counterFile++)
                    {
                        FileInfo objfileInfo = new FileInfo(m_DtoObj.selFileDTO.FileArray[counterFile].ToString());
                        string strCreatedOn = objfileInfo.CreationTime.ToString();

                        if (ExportInfo.IsMakeDuplicate)
                        {
                            sysDGVFileStatus.Rows.Add(m_DtoObj.selFileDTO.FileArray[counterFile].ToString(), strCreatedOn, 0, 0, "Pending");
                        }
                        else
                        {
                            sysDGVFileStatus.Rows.Add(m_DtoObj.selFileDTO.FileArray[counterFile].ToString(), strCreatedOn, 0, "Pending");
                        }

                        Application.DoEvents();
                    }
                }

                // The consolidated row appears only for more than one file and goes last. For
                // example, three files with individual output give file rows 0 to 2 and the
                // consolidated row at 3. Its duplicate cell shows "-".
                if (m_DtoObj.selFileDTO.FileArray.Count > 1 && ExportInfo.IsMakeConsolidated)
                {
                    if (ExportInfo.IsMakeDuplicate)
                    {
                        sysDGVFileStatus.Rows.Add("Consolidated File", "-", 0, "-", "Pending");
                    }
                    else
                    {
                        sysDGVFileStatus.Rows.Add("Consolidated File", "-", 0, "Pending");
                    }
                    // Rows.Count - 1 is the row just added, so only the consolidated row turns
                    // blue.
                    sysDGVFileStatus.Rows[sysDGVFileStatus.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> addFileToDGV" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }

        }

        /// <summary>
        /// file is a grid row index. The Mail cell at index 2 is read, converted with
        /// Convert.ToInt32 and stored back plus one, so 5 becomes 6. An index outside the rows
        /// throws, and the exception is logged.
        /// </summary>
        private void updateMailCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupMail" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Contacts, and each other item type below, count into the same Mail column (index 2)
        /// as mails.
        /// </summary>
        private void updateContactCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupContact" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        private void updateCalenderCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupCalender" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        private void updateJournalCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupJournal" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);

            }
        }

        private void updateTaskCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupTask" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        private void updateNoteCount(int file)
        {
            try
            {
                sysDGVFileStatus.Rows[file].Cells[2].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[2].Value) + 1);

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDupNote" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The status column is at index 4 when the Duplicate column was inserted and at 3
        /// otherwise; the consolidated row is addressed the same way, by its index.
        /// </summary>
        private void updateFileStatus(int file, string status)
        {
            try
            {
                if (ExportInfo.IsMakeDuplicate)
                {
                    sysDGVFileStatus.Rows[file].Cells[4].Value = status;
                }
                else
                {
                    sysDGVFileStatus.Rows[file].Cells[3].Value = status;
                }
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateFileStatus" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Subscribed only under IsMakeDuplicate, and the flag is checked again because without the
        /// Duplicate column, index 3 would be the Status cell.
        /// </summary>
        private void updateDuplicateCount(int file)
        {
            try
            {
                if (ExportInfo.IsMakeDuplicate)
                {
                    sysDGVFileStatus.Rows[file].Cells[3].Value = (Convert.ToInt32(sysDGVFileStatus.Rows[file].Cells[3].Value) + 1);
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> updateDuplicateCount" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion

        #region Event

        private void sysButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The button caption doubles as the export state. It reads "Stop" while running,
                // and objPresenter_exportComplete replaces it, turning a click into a close
                // request.
                if (sysButtonStop.Text == "Stop")
                {
                    DialogResult Result = PrinoVex.Gadgets.Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "Are you sure, you want to stop the export process?", PrinoVex.Gadgets.Choice.YesNo);

                    if (Result == DialogResult.Yes)
                    {
                        // The flag is set before stopExport so that whenever completion is
                        // reported afterwards, it reads as aborted.
                        m_StopExport = true;

                        objPresenter.stopExport();
                    }
                }
                else
                {
                    DialogResult Result = PrinoVex.Gadgets.Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "Are you sure, you want to close the application?", PrinoVex.Gadgets.Choice.YesNo);

                    if (Result == DialogResult.No)
                    {
                        return;
                    }

                    // The temporary folder and everything under it is deleted recursively before
                    // shutdown.
                    if (Directory.Exists(MessageClass.TEMPSTORAGE))
                    {
                        Directory.Delete(MessageClass.TEMPSTORAGE, true);
                    }

                    // The database connection is closed before its directory is deleted, so the
                    // files in it are no longer held open when the delete runs.
                    objPresenter.CloseDatabaseConnection();

                    if (Directory.Exists(MessageClass.DatabasePath))
                    {
                        Directory.Delete(MessageClass.DatabasePath, true);
                    }

                    // Killing the current process ends it at once, so no further form closing or
                    // disposal code in this process runs after this point.
                    Process curProcess = Process.GetCurrentProcess();

                    curProcess.Kill();
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("ExportStatus_View -> sysButtonStop_Click" + ex.Message);

                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The column headers default to centered through ColumnHeadersDefaultCellStyle; only the
        /// File column header is set back to left so it lines up with its left-aligned paths.
        /// </summary>
        private void ExportStatus_View_Load(object sender, EventArgs e)
        {
            sysDGVFileStatus.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        #endregion
    }
}
