/*
 * A Windows Forms user control that builds a list of .pst files in a grid from an Add File dialog,
 * an Add Folder dialog, or files and folders dropped onto the grid. Every route passes each path
 * to AddFilesToGrid, which keeps the grid rows and m_arlPathLists in step and sets
 * m_IsAlreadyAdded on a repeat; the calling handler reads that flag after its loop, shows one
 * alert and clears it. The Remove buttons are enabled only while rows exist. A host reads the list
 * through the public grid, the path list, isListEmpty and GetItems.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using PrinoVex.Gadgets;

using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;

namespace GalneVan.Widgets.RenroRa
{
    public class RenroRa : System.Windows.Forms.UserControl
    {
        internal string Filter
        {
            get
            {
                return this.strFilter;
            }
            set
            {
                // A null value is stored but leaves the dialog's current filter in place.
                this.strFilter = value;
                if (this.strFilter != null)
                {
                    this.openFileDialog.Filter = this.strFilter;
                }
            }
        }
        internal bool IsIconColumnVisible
        {
            get
            {
                return this.blIsIconColumnVisible;
            }
            set
            {
                this.blIsIconColumnVisible = value;
                // Each column setter stores the flag and applies it to its grid column at once, so
                // the column changes without a refresh.
                this.ColumnHeader_Image.Visible = value;
            }
        }
        internal bool IsFileNameColumnVisible
        {
            get
            {
                return this.blIsFileNameColumnVisible;
            }
            set
            {
                this.blIsFileNameColumnVisible = value;
                this.ColumnHeader_FileName.Visible = value;
            }
        }
        internal bool IsSizeColumnVisible
        {
            get
            {
                return this.blIsSizeColumnVisible;
            }
            set
            {
                this.blIsSizeColumnVisible = value;
                this.ColumnHeader_Size.Visible = this.blIsSizeColumnVisible;
            }
        }
        public bool IsFilePathColumnVisible
        {
            get
            {
                return this.blIsFilePathColumnVisible;
            }
            set
            {
                this.blIsFilePathColumnVisible = value;
                this.ColumnHeader_FilePath.Visible = value;
            }
        }

        /// <summary>
        /// Lower-cased full paths, one per grid row, used as a case-insensitive duplicate check;
        /// every add and remove updates it together with the grid.
        /// </summary>
        public System.Collections.ArrayList m_arlPathLists;
        /// <summary>
        /// Set by AddFilesToGrid when a path is already listed, and read and cleared by the handler
        /// that started the batch, so one alert covers many files.
        /// </summary>
        private bool m_IsAlreadyAdded;
        private string strFilter;
        private bool blIsIconColumnVisible;
        private bool blIsFileNameColumnVisible;
        private bool blIsSizeColumnVisible;
        private bool blIsFilePathColumnVisible;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private Sb.Windows.Forms.StylesSheet.StylesSheetManager stylesSheetManager;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private GalneVan.Tools.SysButton.SysButton sysButtonAddFile;
        private GalneVan.Tools.SysButton.SysButton sysButtonRemoveAll;
        private GalneVan.Tools.SysButton.SysButton sysButtonRemove;
        private GalneVan.Tools.SysButton.SysButton sysButtonAddFolder;
        public GalneVan.Tools.SysDataGridView.SysDataGridView dataGridViewFiles;
        private System.Windows.Forms.DataGridViewImageColumn ColumnHeader_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHeader_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHeader_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHeader_FilePath;

        public RenroRa()
        {
            // The list must exist before InitializeComponent wires the handlers that use it.
            m_arlPathLists = new System.Collections.ArrayList();
            this.blIsIconColumnVisible = true;
            this.blIsSizeColumnVisible = true;
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds one row as icon, name, size and full path, which is the column order set in
        /// InitializeComponent. A path whose lower-cased form is already listed is not added and
        /// only sets m_IsAlreadyAdded: after adding C:\Mail\A.pst, dropping c:\mail\a.pst counts as
        /// a repeat.
        /// </summary>
        private void AddFilesToGrid(string p_strfilePath)
        {
            string strFileName = "";
            string strSize = "";
            int iSize = 0;
            if (!this.m_arlPathLists.Contains(p_strfilePath.ToLower()))
            {
                System.IO.FileInfo file = new System.IO.FileInfo(p_strfilePath);
                // A file that cannot be opened exclusively for read-write is skipped without any
                // message and without setting the duplicate flag.
                if (this.IsFileLocked(file))
                {
                    return;
                }
                Icon icon = new SysIconExtractor().Extract(p_strfilePath);
                strFileName = System.IO.Path.GetFileName(p_strfilePath);
                iSize = this.GetSize(p_strfilePath);
                // GetSize returns -1 when the size cannot be read, which leaves the Size cell
                // blank.
                if (iSize != -1)
                {
                    strSize = iSize.ToString() + " KB";
                }
                this.dataGridViewFiles.Rows.Add(new object[]
				{
					icon,
					strFileName,
					strSize,
					p_strfilePath
				});
                // The key is recorded only after the row is added, so a failure while building the
                // row leaves neither entry.
                this.m_arlPathLists.Add(p_strfilePath.ToLower());
            }
            else
            {
                this.m_IsAlreadyAdded = true;
            }
            if (this.dataGridViewFiles.RowCount > 0)
            {
                this.sysButtonRemove.Enabled = true;
                this.sysButtonRemoveAll.Enabled = true;
            }
        }

        private bool IsValidFile(string p_strFilePath)
        {
            return false;
        }

        private void sysButtonAddFile_Click(object sender, System.EventArgs e)
        {
            // Each click replaces whatever the Filter property set, so this dialog always lists
            // .pst files.
            this.openFileDialog.Filter = "*.pst|*.pst";
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] fileNames = this.openFileDialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    this.AddFilesToGrid(fileNames[i]);
                }
            }
            if (this.dataGridViewFiles.RowCount > 0)
            {
                this.sysButtonRemove.Enabled = true;
                this.sysButtonRemoveAll.Enabled = true;
            }
            if (this.m_IsAlreadyAdded)
            {
                // The alert wording follows how many files were picked, not how many were repeats.
                if (this.openFileDialog.FileNames.Length > 1)
                {
                    Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "One or more file(s) are already added.", Choice.Information);
                }
                else
                {
                    Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "File is already added.", Choice.Information);
                }
                this.m_IsAlreadyAdded = false;
            }
        }

        private void dataGridViewFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file-drop data shows the copy cursor; anything else is refused before DragDrop
            // runs.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }

        private void dataGridViewFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                string[] arrDroppedPaths = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
                for (int i = 0; i < arrDroppedPaths.Length; i++)
                {
                    // Each dropped path has its own try block, so a path that fails stops only
                    // itself and the rest are still added.
                    try
                    {
                        System.IO.FileAttributes attr = System.IO.File.GetAttributes(arrDroppedPaths[i]);
                        // A dropped folder adds the .pst files directly in it, as Add Folder does.
                        if ((attr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                        {
                            System.IO.DirectoryInfo oDir = new System.IO.DirectoryInfo(arrDroppedPaths[i]);
                            if (!this.IsDirectoryEmpty(oDir))
                            {
                                foreach (string strFile in System.IO.Directory.GetFiles(arrDroppedPaths[i], "*.pst", System.IO.SearchOption.TopDirectoryOnly))
                                {
                                    this.AddFilesToGrid(strFile);
                                }
                            }
                        }
                        else
                        {
                            this.AddFilesToGrid(arrDroppedPaths[i]);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                if (this.m_IsAlreadyAdded)
                {
                    // The count used is the number of dropped items, so one dropped folder holding
                    // several repeats gives the single-file message.
                    if (arrDroppedPaths.Length > 1)
                    {
                        Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "One or more file(s) are already added.", Choice.Information);
                    }
                    else
                    {
                        Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "File is already added.", Choice.Information);
                    }
                    this.m_IsAlreadyAdded = false;
                }
            }
        }

        private int GetSize(string p_strPath)
        {
            int iSize = 0;
            try
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(p_strPath);
                // Integer division by 1024 truncates: 1,500 bytes shows as 1 KB and 800 bytes as 0
                // KB.
                iSize = (int)(fileInfo.Length / 1024L);
            }
            catch (System.Exception)
            {
                iSize = -1;
            }
            return iSize;
        }

        private void dragDropFilesFolders(string p_strfilePath)
        {
        }

        /// <summary>
        /// Returns false as soon as it finds any file, here or in any subfolder at any depth, so a
        /// folder whose files all sit in subfolders is not empty even though only top-level .pst
        /// files are added afterwards. A subfolder that throws counts as empty, and an error while
        /// reading oDir itself returns true.
        /// </summary>
        private bool IsDirectoryEmpty(System.IO.DirectoryInfo oDir)
        {
            try
            {
                System.IO.FileInfo[] files = oDir.GetFiles();
                if (files != null && files.Length > 0)
                {
                    return false;
                }
                System.IO.DirectoryInfo[] directories = oDir.GetDirectories();
                if (directories != null)
                {
                    for (int i = 0; i < directories.Length; i++)
                    {
                        try
                        {
                            if (!this.IsDirectoryEmpty(directories[i]))
                            {
                                return false;
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
            }
            return true;
        }

        private void sysButtonAddFolder_Click(object sender, System.EventArgs e)
        {
            // Only Cancel stops here; any other result goes on with the selected path.
            if (this.folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            string selectedPath = this.folderBrowserDialog.SelectedPath;
            System.IO.DirectoryInfo oDir = new System.IO.DirectoryInfo(selectedPath);
            int iFileCount = 0;
            // This check only skips the search; the search is limited to top-level .pst files.
            if (!this.IsDirectoryEmpty(oDir))
            {
                string[] files = System.IO.Directory.GetFiles(selectedPath, "*.pst", System.IO.SearchOption.TopDirectoryOnly);
                iFileCount = files.Length;
                for (int i = 0; i < files.Length; i++)
                {
                    this.AddFilesToGrid(files[i]);
                }
            }
            if (this.dataGridViewFiles.RowCount > 0)
            {
                this.sysButtonRemove.Enabled = true;
                this.sysButtonRemoveAll.Enabled = true;
            }
            if (this.m_IsAlreadyAdded)
            {
                // iFileCount is the number of .pst files found, so with zero matches no alert shows
                // but the flag is still cleared.
                if (iFileCount > 1)
                {
                    Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "One or more file(s) are already added.", Choice.Information);
                }
                else if (1 == iFileCount)
                {
                    Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "File is already added.", Choice.Information);
                }
                this.m_IsAlreadyAdded = false;
            }
        }

        private void sysButtonRemove_Click(object sender, System.EventArgs e)
        {
            // Column index 3 is the File Path column, and removing its lower-cased value from the
            // list lets that file be added again later.
            if (this.dataGridViewFiles.SelectedRows != null)
            {
                foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in this.dataGridViewFiles.SelectedRows)
                {
                    this.dataGridViewFiles.Rows.Remove(dataGridViewRow);
                    if (dataGridViewRow.Cells[3] != null)
                    {
                        this.m_arlPathLists.Remove(System.Convert.ToString(dataGridViewRow.Cells[3].Value).ToLower());
                    }
                }
            }
            // Both buttons follow the row count, so removing the last row disables them.
            if (this.dataGridViewFiles.RowCount > 0)
            {
                this.sysButtonRemove.Enabled = true;
                this.sysButtonRemoveAll.Enabled = true;
            }
            else
            {
                this.sysButtonRemove.Enabled = false;
                this.sysButtonRemoveAll.Enabled = false;
            }
        }

        private void sysButtonRemoveAll_Click(object sender, System.EventArgs e)
        {
            // Grid and path list are cleared together, which keeps the duplicate check matching
            // the visible rows.
            if (this.dataGridViewFiles.Rows.Count > 0)
            {
                this.dataGridViewFiles.Rows.Clear();
                this.m_arlPathLists.Clear();
                this.sysButtonRemove.Enabled = false;
                this.sysButtonRemoveAll.Enabled = false;
            }
        }

        /// <summary>
        /// Both public queries read the grid row count and not m_arlPathLists.
        /// </summary>
        public bool isListEmpty()
        {
            return this.dataGridViewFiles.Rows.Count == 0;
        }

        public int GetItems()
        {
            return this.dataGridViewFiles.Rows.Count;
        }

        /// <summary>
        /// Opens the file for read-write with no sharing and closes it at once; an IOException,
        /// such as a file another process holds open, or an UnauthorizedAccessException means
        /// locked. Being protected virtual, a subclass can replace this test.
        /// </summary>
        protected virtual bool IsFileLocked(System.IO.FileInfo file)
        {
            System.IO.FileStream fileStream = null;
            try
            {
                // FileMode.Open does not create the file, so a missing file throws an IOException
                // here and is treated as locked.
                fileStream = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
            }
            catch (System.IO.IOException)
            {
                return true;
            }
            catch (System.UnauthorizedAccessException)
            {
                // A read-only or access-denied file cannot be opened for read-write either.
                return true;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // The container holds the components created with it in InitializeComponent, such as
            // the style manager.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the left column and a fixed 158-pixel right column holds the four
        /// buttons, stacked 36 pixels apart. The grid takes drops and is read-only with full-row
        /// selection, Remove and Remove All start disabled, and the file dialog allows several
        /// files at once. Column order here must match the row array in AddFilesToGrid and index 3
        /// in sysButtonRemove_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.stylesSheetManager = new Sb.Windows.Forms.StylesSheet.StylesSheetManager(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dataGridViewFiles = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.ColumnHeader_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnHeader_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHeader_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHeader_FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysButtonAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonAddFolder = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonRemove = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonRemoveAll = new GalneVan.Tools.SysButton.SysButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stylesSheetManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            base.SuspendLayout();
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158f));
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewFiles, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelRight, 1, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(735, 302);
            this.stylesSheetManager.SetStyle(this.tableLayoutPanelMain, "");
            this.tableLayoutPanelMain.TabIndex = 0;
            this.panelRight.Controls.Add(this.sysButtonRemoveAll);
            this.panelRight.Controls.Add(this.sysButtonRemove);
            this.panelRight.Controls.Add(this.sysButtonAddFolder);
            this.panelRight.Controls.Add(this.sysButtonAddFile);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(580, 3);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(152, 296);
            this.stylesSheetManager.SetStyle(this.panelRight, "");
            this.panelRight.TabIndex = 1;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            this.openFileDialog.Multiselect = true;
            this.dataGridViewFiles.AllowDrop = true;
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				this.ColumnHeader_Image,
				this.ColumnHeader_FileName,
				this.ColumnHeader_Size,
				this.ColumnHeader_FilePath
			});
            this.dataGridViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFiles.EnableHeadersVisualStyles = false;
            this.dataGridViewFiles.GridColor = System.Drawing.Color.LightSkyBlue;
            this.dataGridViewFiles.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFiles.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            this.dataGridViewFiles.ReadOnly = true;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.Size = new System.Drawing.Size(577, 302);
            this.stylesSheetManager.SetStyle(this.dataGridViewFiles, "");
            this.dataGridViewFiles.TabIndex = 0;
            this.dataGridViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragDrop);
            this.dataGridViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragEnter);
            this.ColumnHeader_Image.FillWeight = 20.30457f;
            this.ColumnHeader_Image.HeaderText = "";
            this.ColumnHeader_Image.Name = "ColumnHeader_Image";
            this.ColumnHeader_Image.ReadOnly = true;
            this.ColumnHeader_Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeader_Image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnHeader_FileName.FillWeight = 126.5651f;
            this.ColumnHeader_FileName.HeaderText = "File Name";
            this.ColumnHeader_FileName.Name = "ColumnHeader_FileName";
            this.ColumnHeader_FileName.ReadOnly = true;
            this.ColumnHeader_Size.FillWeight = 126.5651f;
            this.ColumnHeader_Size.HeaderText = "Size";
            this.ColumnHeader_Size.Name = "ColumnHeader_Size";
            this.ColumnHeader_Size.ReadOnly = true;
            this.ColumnHeader_FilePath.FillWeight = 126.5651f;
            this.ColumnHeader_FilePath.HeaderText = "File Path";
            this.ColumnHeader_FilePath.Name = "ColumnHeader_FilePath";
            this.ColumnHeader_FilePath.ReadOnly = true;
            this.sysButtonAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAddFile.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysButtonAddFile.Location = new System.Drawing.Point(0, 0);
            this.sysButtonAddFile.Name = "sysButtonAddFile";
            this.sysButtonAddFile.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonAddFile, "");
            this.sysButtonAddFile.TabIndex = 0;
            this.sysButtonAddFile.Text = "Add File";
            this.sysButtonAddFile.UseVisualStyleBackColor = true;
            this.sysButtonAddFile.Click += new System.EventHandler(this.sysButtonAddFile_Click);
            this.sysButtonAddFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAddFolder.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysButtonAddFolder.Location = new System.Drawing.Point(0, 36);
            this.sysButtonAddFolder.Name = "sysButtonAddFolder";
            this.sysButtonAddFolder.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonAddFolder, "");
            this.sysButtonAddFolder.TabIndex = 1;
            this.sysButtonAddFolder.Text = "Add Folder";
            this.sysButtonAddFolder.UseVisualStyleBackColor = true;
            this.sysButtonAddFolder.Click += new System.EventHandler(this.sysButtonAddFolder_Click);
            this.sysButtonRemove.Enabled = false;
            this.sysButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonRemove.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysButtonRemove.Location = new System.Drawing.Point(0, 72);
            this.sysButtonRemove.Name = "sysButtonRemove";
            this.sysButtonRemove.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonRemove, "");
            this.sysButtonRemove.TabIndex = 2;
            this.sysButtonRemove.Text = "Remove";
            this.sysButtonRemove.UseVisualStyleBackColor = true;
            this.sysButtonRemove.Click += new System.EventHandler(this.sysButtonRemove_Click);
            this.sysButtonRemoveAll.Enabled = false;
            this.sysButtonRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonRemoveAll.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.sysButtonRemoveAll.Location = new System.Drawing.Point(0, 108);
            this.sysButtonRemoveAll.Name = "sysButtonRemoveAll";
            this.sysButtonRemoveAll.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonRemoveAll, "");
            this.sysButtonRemoveAll.TabIndex = 3;
            this.sysButtonRemoveAll.Text = "Remove All";
            this.sysButtonRemoveAll.UseVisualStyleBackColor = true;
            this.sysButtonRemoveAll.Click += new System.EventHandler(this.sysButtonRemoveAll_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.Name = "RenroRa";
            base.Size = new System.Drawing.Size(735, 302);
            this.stylesSheetManager.SetStyle(this, "");
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stylesSheetManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
