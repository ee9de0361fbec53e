/*
 * Shows the progress of a duplicate scan over a list of selected files and, optionally, of their
 * export, in a user control with two grids and two progress bars. The constructor fills the scan
 * grid with one row per file and, when analysis with export is selected, builds the export grid,
 * whose columns and rows depend on the ExportInfo flags; otherwise it hides that grid. It then
 * creates the presenter and subscribes to its events, and the handlers update grid cells by row
 * index, so rows must stay in the order they were added. One button acts as Stop, Close or Export
 * depending on its current text, which the presenter changes through changeButton. Almost every
 * method catches its own exceptions and logs them through the shared log4net logger instead of
 * rethrowing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.Presenter;
using log4net;
using PrinoVex.Gadgets;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysProgressBar;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysTableLayout;

namespace EmailDuplicateAnalyzer
{
    public partial class UserContStatus_View : UserControl
    {
        #region Variable Declaration

        /// <summary>
        /// Created in the constructor after both grids are filled, and the source of every event
        /// this view handles.
        /// </summary>
        UserContStatus_Presenter objPresenter;
        /// <summary>
        /// Used as the control's Name by InitializeComponent and as the prefix of every log
        /// message.
        /// </summary>
        private const String CLASS_NAME = "UserContStatus_View";

        /// <summary>
        /// Holds the selected file list. The row order of both grids follows FileArray, and
        /// presenter events address rows by that same index.
        /// </summary>
        ViewDTO m_DtoObj;
        /// <summary>
        /// Set by setProgressValue to the percentage one file represents out of the whole
        /// selection.
        /// </summary>
        int m_ProgValue;

        /// <summary>
        /// Static, so all instances of this control write to the same logger.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("UserContStatus_ViewClass");

        #endregion

        #region Constructor

        public UserContStatus_View(ViewDTO p_dtoObj, Model.DuplicateManager p_managerObj)
        {
            // A failure anywhere in this block is only logged. The steps after the failing one are
            // skipped and the control is still returned, possibly half built.
            try
            {
                InitializeComponent();
                this.m_DtoObj = p_dtoObj;

                // The export grid is built before the presenter exists because it depends only on
                // the DTO and the ExportInfo flags. When export is off, its layout row is removed
                // so the scan grid takes the whole area.
                if (MessageClass.IsAnalyseAndExptSelected)
                {
                    this.addFileToDGVExptStatus();
                }
                else
                {
                    this.RemoveExptStatusDGV();
                }

                // The presenter must exist before registerEvent, which subscribes to its events.
                // Events fired before subscription would not reach this view.
                this.objPresenter = new UserContStatus_Presenter(p_managerObj);
                this.registerEvent();
                this.addFileToDGV();
                this.setProgressValue();
            }
            catch (Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> Constructor" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        #endregion


        #region Events

        /// <summary>
        /// The button's text acts as the state. A click on "Stop" asks before stopping the scan,
        /// "Close" asks before tearing down and ending the process, and "Export" starts the export.
        /// Any other text makes the click do nothing.
        /// </summary>
        private void sysButtonProcExpt_Click(object sender, EventArgs e)
        {
            try
            {
                // These string comparisons are exact and case sensitive, so the text passed to
                // changeButton must match one of the three literals.
                if (this.sysButtonProcExpt.Text == "Stop")
                {
                    if (Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "Are you sure, you want to stop the scan process?",
                                Choice.YesNo) == DialogResult.Yes)
                    {
                        // Only requests the stop. The final message and the progress state arrive
                        // later through completeProgress with f_bStatus set to true.
                        this.objPresenter.onStop();
                    }
                }
                else if (this.sysButtonProcExpt.Text == "Close")
                {
                    if (Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "Are you sure, you want to close the application?",
                                Choice.YesNo) == DialogResult.No)
                    {
                        // Answering No leaves everything as it was, with the button still showing
                        // "Close".
                        return;
                    }
                    // Deletes the temporary storage folder recursively with all its contents. If a
                    // file in it is still open, Directory.Delete throws, and the catch below logs
                    // the error, so the database cleanup and the process exit never run.
                    if (Directory.Exists(MessageClass.TEMPSTORAGE))
                    {
                        Directory.Delete(MessageClass.TEMPSTORAGE, true);
                    }
                    // Close the database connection
                    this.objPresenter.CloseDatabaseConnection();
                    // The connection is closed on the line above before this directory is deleted,
                    // so the deletion does not target database files the presenter may still hold
                    // open.
                    if (Directory.Exists(MessageClass.DatabasePath))
                    {
                        Directory.Delete(MessageClass.DatabasePath, true);
                    }
                    // Ends the process at once. No form closing events run and nothing after this
                    // line executes.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else if (this.sysButtonProcExpt.Text == "Export")
                {
                    // Starts the export. Its progress comes back through the Export* handlers and
                    // updateExportStatus, which exist only when IsAnalyseAndExptSelected.
                    this.objPresenter.onExport();
                }
            }
            catch (Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> sysButtonProcExpt_Click" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Wires presenter events to this view's handlers. The scan events are always wired. The
        /// export events are wired only when the export grid was built, and ExportDuplicate only
        /// when the extra Duplicates column exists, which keeps each handler's column index valid.
        /// </summary>
        private void registerEvent()
        {
            try
            {
                this.objPresenter.eventPercentageUpdate += new UserContStatus_Presenter.OnPercentageUpdate(objPresenter_eventPercentageUpdate);
                this.objPresenter.updateStatus += new UserContStatus_Presenter.onUpdateStatus(this.updateFileStatus);
                this.objPresenter.dupMailFound += new UserContStatus_Presenter.onMailFound(this.updateDupMail);
                this.objPresenter.dupContactFound += new UserContStatus_Presenter.onContactFound(this.updateDupContact);
                this.objPresenter.dupCalenderFound += new UserContStatus_Presenter.onCalenderFound(this.updateDupCalender);
                this.objPresenter.dupJournalFound += new UserContStatus_Presenter.onJournalFound(this.updateDupJournal);
                this.objPresenter.dupTaskFound += new UserContStatus_Presenter.onTaskFound(this.updateDupTask);
                this.objPresenter.dupNoteFound += new UserContStatus_Presenter.onNoteFound(this.updateDupNote);
                this.objPresenter.updateProgress += new UserContStatus_Presenter.onUpdateProgress(this.updateProgress);
                this.objPresenter.changeButtonText += new UserContStatus_Presenter.onChangeButtonText(this.changeButton);
                this.objPresenter.completeProgress += new UserContStatus_Presenter.onCompleteProgress(this.completeProgress);

                // This must match the condition the constructor uses, because without it the
                // export grid has no rows and its handlers would index past the end.
                if (MessageClass.IsAnalyseAndExptSelected)
                {
                    this.objPresenter.updateExportStatus += new UserContStatus_Presenter.onUpdateStatus(this.objPresenter_updateExportStatus);
                    this.objPresenter.ExportMail += new UserContStatus_Presenter.onMailFound(this.objPresenter_ExportMail);
                    this.objPresenter.exportContact += new UserContStatus_Presenter.onContactFound(this.objPresenter_exportContact);
                    this.objPresenter.ExportCalender += new UserContStatus_Presenter.onCalenderFound(this.objPresenter_ExportCalender);
                    this.objPresenter.ExportJournal += new UserContStatus_Presenter.onJournalFound(this.objPresenter_ExportJournal);
                    this.objPresenter.ExportTask += new UserContStatus_Presenter.onTaskFound(this.objPresenter_ExportTask);
                    this.objPresenter.ExportNote += new UserContStatus_Presenter.onNoteFound(this.objPresenter_ExportNote);
                }

                // Only with IsMakeDuplicate does addFileToDGVExptStatus insert the column at index
                // 3 that objPresenter_ExportDuplicate increments.
                if (ExportInfo.IsMakeDuplicate)
                {
                    this.objPresenter.ExportDuplicate += new UserContStatus_Presenter.onExportDuplicate(this.objPresenter_ExportDuplicate);
                }
            }
            catch (Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> registerEvent" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Updates the single-file progress bar and its label. When raised from a worker thread, it
        /// calls itself again on the UI thread through Invoke, which blocks the caller until the
        /// update is done.
        /// </summary>
        void objPresenter_eventPercentageUpdate(int p_iPercentage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UserContStatus_Presenter.OnPercentageUpdate onPercent = new UserContStatus_Presenter.OnPercentageUpdate(this.objPresenter_eventPercentageUpdate);
                    this.Invoke(onPercent, new object[] { p_iPercentage });
                }
                else
                {
                    // The ProgressBar's Value setter throws ArgumentOutOfRangeException for values
                    // outside Minimum..Maximum, 0..100 by default. That error is caught and
                    // logged, and the bar keeps its last value.
                    this.sysProgressBarSingleFile.Value = p_iPercentage;
                    // The label reads the bar's Value back rather than the argument, so the text
                    // always matches what the bar shows.
                    this.sysLabelSingleFilePercentage.Text = this.sysProgressBarSingleFile.Value.ToString() + "%";
                    // Pumps pending window messages so the bar repaints while the caller's loop
                    // keeps the UI thread busy.
                    Application.DoEvents();
                }
            }
            catch (Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateProgress" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Writes the export status text for one row. The Status column sits at index 4 when the
        /// Duplicates column was inserted at index 3, and at index 3 otherwise. For example, with
        /// duplicates on, the columns are File(s), Created On, Mail(s), Duplicates, Status. This
        /// method does not check InvokeRequired, so it has to be raised on the thread that owns the
        /// grid.
        /// </summary>
        void objPresenter_updateExportStatus(int file, string status)
        {
            try
            {
                if (ExportInfo.IsMakeDuplicate)
                {
                    this.sysDGVExptStatus.Rows[file].Cells[4].Value = status;
                }
                else
                {
                    this.sysDGVExptStatus.Rows[file].Cells[3].Value = status;
                }

                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_updateExportStatus" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one to the Duplicates column at index 3 of the given export row. On the
        /// Consolidated File row that cell holds "-", so Convert.ToInt32 throws FormatException,
        /// the error is logged, and the cell stays "-".
        /// </summary>
        void objPresenter_ExportDuplicate(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[3].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[3].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportDuplicate" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Notes share the Mail(s) counter at index 2 with every other exported item type.
        /// Convert.ToInt32 turns the stored 0 or the earlier total into an int before the
        /// increment.
        /// </summary>
        void objPresenter_ExportNote(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportNote" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one exported task to the shared item count in cell 2 of the given export row.
        /// </summary>
        void objPresenter_ExportTask(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportTask" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one exported journal entry to the shared item count in cell 2 of the given export
        /// row.
        /// </summary>
        void objPresenter_ExportJournal(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportJournal" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one exported calendar item to the shared item count in cell 2 of the given export
        /// row.
        /// </summary>
        void objPresenter_ExportCalender(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportCalender" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one exported contact to the shared item count in cell 2 of the given export row.
        /// </summary>
        void objPresenter_exportContact(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_exportContact" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Adds one exported mail to cell 2. The cell starts at 0, so after three calls for file 1
        /// it holds 3.
        /// </summary>
        void objPresenter_ExportMail(int file)
        {
            try
            {
                this.sysDGVExptStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVExptStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> objPresenter_ExportMail" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Builds the scan grid with one row per selected file: the path, its creation time as
        /// local text, a duplicate count of 0, and "Pending". When more than one file is selected,
        /// it adds an "Across Files" row in blue.
        /// </summary>
        private void addFileToDGV()
        {
            try
            {
                // Sorting is turned off because the presenter's events address rows by index. A
                // user sort would reorder the rows, and counts would land on the wrong file.
                foreach (DataGridViewColumn column in this.sysDGVFileStatus.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int i = 0; i < this.m_DtoObj.selFileDTO.FileArray.Count; i++)
                {
                    // FileInfo only reads metadata here. The path comes from FileArray as text,
                    // and the grid shows that exact text.
                    FileInfo FI = new FileInfo(this.m_DtoObj.selFileDTO.FileArray[i].ToString());
                    string strCreatedTime = FI.CreationTime.ToString();
                    this.sysDGVFileStatus.Rows.Add(this.m_DtoObj.selFileDTO.FileArray[i].ToString(),
                        strCreatedTime, 0, "Pending");
                    Application.DoEvents();
                }
                // The cross-file row is added only when there is more than one file. Its index
                // equals the file count, so with 3 files the files fill rows 0 to 2 and "Across
                // Files" is row 3.
                if (this.m_DtoObj.selFileDTO.FileArray.Count > 1)
                {
                    this.sysDGVFileStatus.Rows.Add("Across Files", "-", 0, "Pending");
                    this.sysDGVFileStatus.Rows[this.m_DtoObj.selFileDTO.FileArray.Count].DefaultCellStyle.ForeColor = Color.Blue;
                    Application.DoEvents();
                }
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> addFileToDGV" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Builds the export grid, whose shape depends on the ExportInfo flags. IsMakeDuplicate
        /// adds a Duplicates column. IsMakeIndividual or IsMakeDuplicate add one row per file.
        /// IsMakeConsolidated with more than one file adds a final blue "Consolidated File" row.
        /// For example, 2 files with individual and consolidated export on give rows 0 and 1 for
        /// the files and row 2 for the consolidated output.
        /// </summary>
        private void addFileToDGVExptStatus()
        {
            try
            {
                DataGridViewColumn objDGC = null;

                if (ExportInfo.IsMakeDuplicate)
                {
                    objDGC = new DataGridViewTextBoxColumn();
                    objDGC.HeaderText = "Duplicate Mail(s)";
                    objDGC.Name = "Duplicates";
                    objDGC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Inserted at index 3, between Mail(s) and Status. This shifts Status to index
                    // 4, which is the column updateExportStatus then writes to.
                    this.sysDGVExptStatus.Columns.Insert(3, objDGC);
                }

                // Runs after the insert, so the new column is also made not sortable and row
                // indexes stay fixed.
                foreach (DataGridViewColumn column in this.sysDGVExptStatus.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                {
                    for (int i = 0; i < this.m_DtoObj.selFileDTO.FileArray.Count; i++)
                    {
                        FileInfo FI = new FileInfo(this.m_DtoObj.selFileDTO.FileArray[i].ToString());
                        string strCreatedTime = FI.CreationTime.ToString();
                        if (ExportInfo.IsMakeDuplicate)
                        {
                            // The row has five values to match the five columns when the
                            // Duplicates column exists: path, creation time, item count 0,
                            // duplicate count 0, and "Pending".
                            this.sysDGVExptStatus.Rows.Add(this.m_DtoObj.selFileDTO.FileArray[i].ToString(),
                           strCreatedTime, 0, 0, "Pending");
                        }
                        else
                        {
                            this.sysDGVExptStatus.Rows.Add(this.m_DtoObj.selFileDTO.FileArray[i].ToString(),
                           strCreatedTime, 0, "Pending");
                        }

                        Application.DoEvents();
                    }
                }
                // A single file needs no consolidated output. When the flag is off, no row is
                // added even with several files.
                if (this.m_DtoObj.selFileDTO.FileArray.Count > 1 && ExportInfo.IsMakeConsolidated)
                {
                    if (ExportInfo.IsMakeDuplicate)
                    {
                        // The Duplicates cell gets "-" because a duplicate count is not tracked
                        // for the consolidated row.
                        this.sysDGVExptStatus.Rows.Add("Consolidated File", "-", 0, "-", "Pending");
                    }
                    else
                    {
                        this.sysDGVExptStatus.Rows.Add("Consolidated File", "-", 0, "Pending");
                    }
                    // Colors the last row, which here is always the consolidated row just added.
                    this.sysDGVExptStatus.Rows[this.sysDGVExptStatus.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Blue;
                    Application.DoEvents();
                }
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> addFileToDGVExptStatus" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Removes the second layout row and hides the export panel, so the scan panel in row 0
        /// fills the whole container. It also checks the flag itself, so a call while export is
        /// selected changes nothing.
        /// </summary>
        private void RemoveExptStatusDGV()
        {
            if (!MessageClass.IsAnalyseAndExptSelected)
            {
                // RowCount drops from 2 to 1, and the matching RowStyle for that row is removed
                // from the end of the list.
                this.sysTableLayoutPanelDGVContainer.RowCount = this.sysTableLayoutPanelDGVContainer.RowCount - 1;
                this.sysTableLayoutPanelDGVContainer.RowStyles.RemoveAt(this.sysTableLayoutPanelDGVContainer.RowStyles.Count - 1);
                this.sysPanelExptStatus.Visible = false;
            }
        }

        /// <summary>
        /// Sets the Status text in column 3 of the given scan grid row.
        /// </summary>
        private void updateScanStatus(int p_index, string p_status)
        {
            try
            {
                this.sysDGVFileStatus.Rows[p_index].Cells[3].Value = p_status;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateScanStatus" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Works out the share of 100 that each file represents using integer division. With 3
        /// files it gives 33, and with 1 file it gives 100. An empty file list throws
        /// DivideByZeroException, which is logged, and m_ProgValue stays 0.
        /// </summary>
        private void setProgressValue()
        {
            try
            {
                this.m_ProgValue = 100 / this.m_DtoObj.selFileDTO.FileArray.Count;
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> setProgressValue" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Moves the overall progress bar and its label, switching to the UI thread through Invoke
        /// when raised elsewhere. Values outside 0..100 throw from the bar and are only logged.
        /// </summary>
        private void updateProgress(int ProgValue)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UserContStatus_Presenter.onUpdateProgress onProgress = new UserContStatus_Presenter.onUpdateProgress(this.updateProgress);
                    this.Invoke(onProgress, new object[] { ProgValue });
                }
                else
                {
                    this.sysProgressBarStatus.Value = ProgValue;
                    this.sysLabelPercent.Text = this.sysProgressBarStatus.Value.ToString() + "%";
                    Application.DoEvents();
                }
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateProgress" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Ends a run and shows the final message. f_bStatus set to false means the run finished,
        /// so the overall bar is forced to 100%. true means the user aborted, so the bar is left
        /// where it stopped. f_bExport chooses between the export and scan wording of each message.
        /// </summary>
        private void completeProgress(bool f_bStatus, bool f_bExport)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    UserContStatus_Presenter.onCompleteProgress onComplete = new UserContStatus_Presenter.onCompleteProgress(this.completeProgress);
                    this.Invoke(onComplete, new object[] { f_bStatus, f_bExport });
                }
                else
                {
                    // Filling the bar to 100 here covers runs where the per-step progress values
                    // did not add up to 100.
                    if (!f_bStatus)
                    {
                        this.sysProgressBarStatus.Value = 100;
                        this.sysLabelPercent.Text = this.sysProgressBarStatus.Value.ToString() + "%";
                        Application.DoEvents();

                        if (f_bExport)
                        {
                        // The report path is built from the export destination and the report name
                        // with ".csv" appended, and it is only displayed here.
                        Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) exported successfully. You can view export report at location :\n"+ Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"),
                               Choice.OK, IconType.INFORMATION);
                        }
                        else
                        {
                        Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) scanned successfully.",
                               Choice.OK, IconType.INFORMATION);
                        }
                    }
                    else
                    {
                        // On abort, this only repaints before the modal message, and the progress
                        // already shown is kept.
                        Application.DoEvents();

                        if (f_bExport)
                        {
                        Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) exporting aborted by user.",
                               Choice.OK, IconType.INFORMATION);
                        }
                        else
                        {
                        Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "File(s) scanning aborted by user.",
                               Choice.OK, IconType.INFORMATION);
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> completeProgress" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate mail for the scan grid row at the given index, which can be a file
        /// row or the "Across Files" row after them.
        /// </summary>
        private void updateDupMail(int file)
        {
            try
            {
                // Cell 2 is the "Duplicate Mail(s)" count. Duplicates of the other item types add
                // to the same cell in their own handlers.
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupMail" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate contact into the same cell 2 used by updateDupMail for the given
        /// scan row.
        /// </summary>
        private void updateDupContact(int file)
        {
            try
            {
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupContact" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate calendar item into the shared cell 2 of the given scan row.
        /// </summary>
        private void updateDupCalender(int file)
        {
            try
            {
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupCalender" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate journal entry into the shared cell 2 of the given scan row.
        /// </summary>
        private void updateDupJournal(int file)
        {
            try
            {
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupJournal" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate task into the shared cell 2 of the given scan row.
        /// </summary>
        private void updateDupTask(int file)
        {
            try
            {
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupTask" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Counts one duplicate note into the shared cell 2 of the given scan row.
        /// </summary>
        private void updateDupNote(int file)
        {
            try
            {
                this.sysDGVFileStatus.Rows[file].Cells[2].Value = Convert.ToInt32(this.sysDGVFileStatus.Rows[file].Cells[2].Value) + 1;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateDupNote" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Sets the Status column, index 3, of the scan grid for the given row, replacing the
        /// "Pending" text written when the rows were built.
        /// </summary>
        private void updateFileStatus(int file, string status)
        {
            try
            {
                // An index past the last row throws ArgumentOutOfRangeException, which is logged,
                // and nothing changes.
                this.sysDGVFileStatus.Rows[file].Cells[3].Value = status;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateFileStatus" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Sets the text that decides what the next click of sysButtonProcExpt does. It checks
        /// InvokeRequired on the button itself and marshals the call to the UI thread when needed.
        /// </summary>
        private void changeButton(string buttonText)
        {
            try
            {
                if (this.sysButtonProcExpt.InvokeRequired)
                {
                    UserContStatus_Presenter.onChangeButtonText onChange = new UserContStatus_Presenter.onChangeButtonText(changeButton);
                    this.sysButtonProcExpt.Invoke(onChange, new object[] { buttonText });
                }
                else
                {
                    this.sysButtonProcExpt.Text = buttonText;
                    Application.DoEvents();
                }
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> changeButton" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        private void updateTotalDuplicate(int count)
        {
            try
            {
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> updateTotalDuplicate" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// The designer gives all column headers MiddleCenter alignment. On load, the first header
        /// of each grid is set to MiddleLeft so it lines up with the left-aligned file paths below
        /// it.
        /// </summary>
        private void UserContStatus_View_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the style on the header cell overrides the grid-wide
                // ColumnHeadersDefaultCellStyle for this one column only.
                this.sysDGVFileStatus.Columns[0].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                this.sysDGVExptStatus.Columns[0].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                Application.DoEvents();
            }
            catch (System.Exception exc)
            {
                m_objLog4Net.Error("UserContStatus_View -> UserContStatus_View_Load" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }
    }
}
