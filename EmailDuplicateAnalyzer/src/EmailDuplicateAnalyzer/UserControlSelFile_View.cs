/*
 * Lets the user pick files and an analysis mode, then passes control to the presenter. The
 * constructor builds the presenter around the shared DTO and subscribes addItemsToDTO to the
 * presenter's addFileToDTO event. The Next button click checks that the file list is not empty,
 * reads the mode from the radio buttons, sets the static consolidated flag from the file count,
 * and calls OnStartAnalysis. Whenever the presenter raises addFileToDTO, the grid's file values
 * are copied into the DTO. Errors are logged and swallowed instead of being rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysProgressBar;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Widgets.RenroRa;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysCheckBox;
using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.Model;
using EmailDuplicateAnalyzer.Presenter;
using log4net;
using PrinoVex.Gadgets;

namespace EmailDuplicateAnalyzer
{
    public class UserControlSelFile_View : UserControl
    {
        #region Variables
        private const string CLASS_NAME = "UserControlSelFile_View";
        /// <summary>
        /// True for "Analyze And Export" and false for "Analyze". If neither radio button is
        /// checked, it keeps its previous value, which is false on first use.
        /// </summary>
        bool m_Export;
        UserControlSelFile_Presenter objPresenter;
        ViewDTO m_DtoObj;
        #endregion

        #region Variables

        /// <summary>
        /// Instance of LogManager implements ILog interface
        /// </summary>
        public static ILog m_objLog4Net;

        #region Variables for the Controls
        private System.ComponentModel.IContainer components;
        private SysTableLayoutPanel sysTableLayoutPanelMain;
        private SysPanel sysPanelHeader;
        private TableLayoutPanel tableLayoutPanel_Body;
        private RenroRa renroRaSelectFile;
        private SysLabel sysLabelBrowse;
        private SysPanel sysPanelMode;
        private GroupBox groupBox1;
        private SysLabel sysLabelAnalyseAndExport;
        private SysLabel sysLabelAnalyse;
        private SysRadioButton sysRadioButtonAnalyseExport;
        private SysRadioButton sysRadioButtonAnalyse;
        private SysButton sysButtonAnalysis;
        #endregion

        #endregion
        #region Constructor
        /// <summary>
        /// The presenter is built around the same DTO instance this view keeps, so files written
        /// into m_DtoObj by addItemsToDTO are the ones the presenter sees.
        /// </summary>
        public UserControlSelFile_View(ViewDTO p_dtoObj, DuplicateManager p_managerObj)
        {
            try
            {
                InitializeComponent();
                m_DtoObj = p_dtoObj;
                // The presenter must exist before registerEvents runs. Otherwise the subscription
                // fails, and the error is only logged.
                objPresenter = new UserControlSelFile_Presenter(p_managerObj, m_DtoObj);
                registerEvents();
            }
            catch (Exception ex)
            {
                // The static constructor has already set the logger. An exception here leaves the
                // control partly initialised, because it is not rethrown.
                m_objLog4Net.Error("UserControlSelFile_View -> Constructor" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Click event which indicates the start of Analysis process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sysButtonAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                //Check if the file(s) list is empty
                if (renroRaSelectFile.isListEmpty() == true)
                {
                    Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer",
                        "Please select the file(s).", Choice.OK, IconType.Warning);
                    // Returns before the mode, the consolidated flag or the presenter are touched.
                    return;
                }

                //Determine the mode for the Analysis
                if (sysRadioButtonAnalyse.Checked == true)
                    m_Export = false;
                else if (sysRadioButtonAnalyseExport.Checked == true)
                    m_Export = true;

                //check if the count of the files to be analysed is more than one
                if (renroRaSelectFile.GetItems() > 1)
                    MessageClass.IsConsolidatedRequired = true;
                else
                    MessageClass.IsConsolidatedRequired = false;

                //calling the OnStartAnalysis() function
                objPresenter.OnStartAnalysis(m_Export);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserControlSelFile_View -> sysButtonAnalysis_Click" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #region User_Defined_Functions
        #region registerEvents
        private void registerEvents()
        {
            try
            {
                // addItemsToDTO runs whenever the presenter raises addFileToDTO.
                objPresenter.addFileToDTO += new UserControlSelFile_Presenter.onAddFileToDTO(addItemsToDTO);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserControlSelFile_View -> registerEvents" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion
        #region Additems
        /// <summary>
        /// Copies the selected files from the grid into the DTO
        /// </summary>
        private void addItemsToDTO()
        {
            // Every grid row is visited. Entries are appended to FileArray without clearing it
            // first.
            for (int sitems = 0; sitems < renroRaSelectFile.dataGridViewFiles.Rows.Count; sitems++)
            {
                // The try is inside the loop, so a row that throws is logged and the remaining
                // rows are still added.
                try
                {
                    // Takes the value of the fourth cell (index 3) as it stands, without any type
                    // check or null check.
                    m_DtoObj.selFileDTO.FileArray.Add(renroRaSelectFile.dataGridViewFiles.Rows[sitems].Cells[3].Value);
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("UserControlSelFile_View -> addItemsToDTO" + ex.Message);
                    m_objLog4Net.Error("StackTrace" + ex.StackTrace);
                }
            }
        }       
        #endregion 
        private void renroRaSelectFile_Load(object sender, EventArgs e)
        {

        }

        private void sysCheckBoxMail_CheckedChanged(object sender, EventArgs e)
        {

        }        
        #endregion
        #region InitializeComponent
        /// <summary>
        /// Disposes the designer container, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 21-pixel header row, a file list that fills the remaining height,
        /// and a 74-pixel mode row. The Analyze option starts out checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysLabelBrowse = new GalneVan.Tools.SysLabel.SysLabel();
            this.tableLayoutPanel_Body = new System.Windows.Forms.TableLayoutPanel();
            this.renroRaSelectFile = new GalneVan.Widgets.RenroRa.RenroRa();
            this.sysPanelMode = new GalneVan.Tools.SysPanel.SysPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sysLabelAnalyseAndExport = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabelAnalyse = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysRadioButtonAnalyseExport = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonAnalyse = new GalneVan.Tools.SysRadioButton.SysRadioButton();
            this.sysButtonAnalysis = new GalneVan.Tools.SysButton.SysButton();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelHeader.SuspendLayout();
            this.tableLayoutPanel_Body.SuspendLayout();
            this.sysPanelMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelHeader, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.tableLayoutPanel_Body, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 2;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(839, 335);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelHeader
            // 
            this.sysPanelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysPanelHeader.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.TitleBack;
            this.sysPanelHeader.Controls.Add(this.sysLabelBrowse);
            this.sysPanelHeader.DoubleBuffer = false;
            this.sysPanelHeader.IsCurledEdge = false;
            this.sysPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHeader.Name = "sysPanelHeader";
            this.sysPanelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelHeader.Size = new System.Drawing.Size(839, 21);
            this.sysPanelHeader.TabIndex = 0;
            // 
            // sysLabelBrowse
            // 
            this.sysLabelBrowse.AutoSize = true;
            this.sysLabelBrowse.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelBrowse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelBrowse.ForeColor = System.Drawing.Color.White;
            this.sysLabelBrowse.Location = new System.Drawing.Point(4, 4);
            this.sysLabelBrowse.Name = "sysLabelBrowse";
            this.sysLabelBrowse.Size = new System.Drawing.Size(165, 13);
            this.sysLabelBrowse.TabIndex = 2;
            this.sysLabelBrowse.Text = "Select file(s) to be Analyzed";
            // 
            // tableLayoutPanel_Body
            // 
            this.tableLayoutPanel_Body.ColumnCount = 1;
            this.tableLayoutPanel_Body.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Body.Controls.Add(this.renroRaSelectFile, 0, 0);
            this.tableLayoutPanel_Body.Controls.Add(this.sysPanelMode, 0, 1);
            this.tableLayoutPanel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Body.Location = new System.Drawing.Point(0, 21);
            this.tableLayoutPanel_Body.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Body.Name = "tableLayoutPanel_Body";
            this.tableLayoutPanel_Body.RowCount = 2;
            this.tableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel_Body.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Body.Size = new System.Drawing.Size(839, 314);
            this.tableLayoutPanel_Body.TabIndex = 3;
            // 
            // renroRaSelectFile
            // 
            this.renroRaSelectFile.BackColor = System.Drawing.Color.White;
            this.renroRaSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renroRaSelectFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.renroRaSelectFile.IsFilePathColumnVisible = false;
            this.renroRaSelectFile.Location = new System.Drawing.Point(0, 0);
            this.renroRaSelectFile.Margin = new System.Windows.Forms.Padding(0);
            this.renroRaSelectFile.Name = "renroRaSelectFile";
            this.renroRaSelectFile.Size = new System.Drawing.Size(839, 240);
            this.renroRaSelectFile.TabIndex = 4;
            this.renroRaSelectFile.Load += new System.EventHandler(this.renroRaSelectFile_Load);
            // 
            // sysPanelMode
            // 
            this.sysPanelMode.BackColor = System.Drawing.Color.White;
            this.sysPanelMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysPanelMode.Controls.Add(this.groupBox1);
            this.sysPanelMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelMode.DoubleBuffer = false;
            this.sysPanelMode.IsCurledEdge = false;
            this.sysPanelMode.Location = new System.Drawing.Point(0, 243);
            this.sysPanelMode.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.sysPanelMode.Name = "sysPanelMode";
            this.sysPanelMode.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelMode.Size = new System.Drawing.Size(839, 68);
            this.sysPanelMode.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.sysLabelAnalyseAndExport);
            this.groupBox1.Controls.Add(this.sysLabelAnalyse);
            this.groupBox1.Controls.Add(this.sysRadioButtonAnalyseExport);
            this.groupBox1.Controls.Add(this.sysRadioButtonAnalyse);
            this.groupBox1.Controls.Add(this.sysButtonAnalysis);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(837, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mode";
            // 
            // sysLabelAnalyseAndExport
            // 
            this.sysLabelAnalyseAndExport.AutoSize = true;
            this.sysLabelAnalyseAndExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelAnalyseAndExport.ForeColor = System.Drawing.Color.DodgerBlue;
            this.sysLabelAnalyseAndExport.Location = new System.Drawing.Point(318, 41);
            this.sysLabelAnalyseAndExport.Name = "sysLabelAnalyseAndExport";
            this.sysLabelAnalyseAndExport.Size = new System.Drawing.Size(282, 13);
            this.sysLabelAnalyseAndExport.TabIndex = 10;
            this.sysLabelAnalyseAndExport.Text = "(Analyze for duplicates and export all the selected file(s))";
            // 
            // sysLabelAnalyse
            // 
            this.sysLabelAnalyse.AutoSize = true;
            this.sysLabelAnalyse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelAnalyse.ForeColor = System.Drawing.Color.DodgerBlue;
            this.sysLabelAnalyse.Location = new System.Drawing.Point(22, 40);
            this.sysLabelAnalyse.Name = "sysLabelAnalyse";
            this.sysLabelAnalyse.Size = new System.Drawing.Size(262, 13);
            this.sysLabelAnalyse.TabIndex = 9;
            this.sysLabelAnalyse.Text = "(Only Analyze for duplicates in all the selected file(s))";
            // 
            // sysRadioButtonAnalyseExport
            // 
            this.sysRadioButtonAnalyseExport.AutoSize = true;
            this.sysRadioButtonAnalyseExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonAnalyseExport.Location = new System.Drawing.Point(306, 23);
            this.sysRadioButtonAnalyseExport.Name = "sysRadioButtonAnalyseExport";
            this.sysRadioButtonAnalyseExport.Size = new System.Drawing.Size(120, 17);
            this.sysRadioButtonAnalyseExport.TabIndex = 8;
            this.sysRadioButtonAnalyseExport.Text = "Analyze And Export";
            this.sysRadioButtonAnalyseExport.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonAnalyse
            // 
            this.sysRadioButtonAnalyse.AutoSize = true;
            this.sysRadioButtonAnalyse.Checked = true;
            this.sysRadioButtonAnalyse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonAnalyse.Location = new System.Drawing.Point(11, 23);
            this.sysRadioButtonAnalyse.Name = "sysRadioButtonAnalyse";
            this.sysRadioButtonAnalyse.Size = new System.Drawing.Size(63, 17);
            this.sysRadioButtonAnalyse.TabIndex = 7;
            this.sysRadioButtonAnalyse.TabStop = true;
            this.sysRadioButtonAnalyse.Text = "Analyze";
            this.sysRadioButtonAnalyse.UseVisualStyleBackColor = true;
            // 
            // sysButtonAnalysis
            // 
            this.sysButtonAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.sysButtonAnalysis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAnalysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonAnalysis.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sysButtonAnalysis.Location = new System.Drawing.Point(682, 18);
            this.sysButtonAnalysis.Name = "sysButtonAnalysis";
            this.sysButtonAnalysis.Size = new System.Drawing.Size(152, 30);
            this.sysButtonAnalysis.TabIndex = 6;
            this.sysButtonAnalysis.Text = "Next";
            this.sysButtonAnalysis.UseVisualStyleBackColor = true;
            this.sysButtonAnalysis.Click += new System.EventHandler(this.sysButtonAnalysis_Click);
            // 
            // UserControlSelFile_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = CLASS_NAME;
            this.Size = new System.Drawing.Size(839, 335);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelHeader.ResumeLayout(false);
            this.sysPanelHeader.PerformLayout();
            this.tableLayoutPanel_Body.ResumeLayout(false);
            this.sysPanelMode.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Static Constructor
        static UserControlSelFile_View()
        {
            // The static constructor runs before any instance exists, so the logger is ready for
            // the constructor's catch block.
            m_objLog4Net = LogManager.GetLogger("UserControlSelFile_ViewClass");
        }
        #endregion
    }
}
