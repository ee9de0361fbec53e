/*
 * Main window of the duplicate analyzer. It hosts a swappable content panel between a header image
 * and a footer of links and an Activate button. The constructor decides demo or full mode through
 * Gadgets.Util and stores the result in MessageClass statics, registers the form with ViewManager,
 * and builds the DuplicateManager and presenter. The Load handler creates the temp and database
 * directories and then calls the presenter's onLoad. A confirmed close deletes those directories,
 * closing the database connection between the two deletions, and then kills the process. Because
 * both handlers use objPresenter, the constructor must have built it before Load fires.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalneVan.Tools.SysForm;
using EmailDuplicateAnalyzer.Presenter;
using log4net;
using log4net.Appender;
using System.IO;
using EmailDuplicateAnalyzer.Common;
using System.Diagnostics;
using EmailDuplicateAnalyzer.Model;
using Gadgets = PrinoVex.Gadgets;

namespace EmailDuplicateAnalyzer
{
    /// <summary>
    /// MainForm_View class
    /// will act as Start Forms
    /// </summary>
    public class MainForm_View : SysForm
    {
        #region Constants
        /// <summary>
        /// class Name
        /// </summary>
        private const string CLASS_NAME = "MainForm_View";
        #endregion

        #region Private Variables
        /// <summary>
        /// MainFrm_Presenter object
        /// </summary>
        private MainFrm_Presenter objPresenter;

        /// <summary>
        /// DuplicateManager object
        /// </summary>
        private DuplicateManager m_managerObj;

        /// <summary>
        /// log4net object
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("MainForm_ViewClass");
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor will initialize the default values
        /// </summary>
        public MainForm_View()
        {
            // Any failure here is only logged, and the remaining steps are skipped. objPresenter
            // can then stay null, and the handlers that use it will log their own exceptions.
            try
            {
                //Initializing all the components
                InitializeComponent();
                //Configuring XmlConfigurator
                log4net.Config.XmlConfigurator.Configure();
                // The demo flag is cached in MessageClass, where the Load handler and the
                // activation handlers read it.
                if (Gadgets.Util.IsFullVersion())
                {
                    MessageClass.IsDemoVersion = false;
                }
                else
                {
                    MessageClass.IsDemoVersion = true;
                }
                // The timestamp text depends on the current culture. A pattern like "M/d/yyyy
                // h:mm:ss tt" becomes "M_d_yyyy-h_mm_ss-tt" after the three replacements.
                string strCurrTime = System.DateTime.Now.ToString();
                strCurrTime = strCurrTime.Replace('/', '_');
                strCurrTime = strCurrTime.Replace(':', '_');
                strCurrTime = strCurrTime.Replace(' ', '-');
                // The start line is written with Error, the same level as the failure messages in
                // this class.
                m_objLog4Net.Error("PrinoVex Email Duplicate Analyzer new Instance " + strCurrTime);
                // Both branches build the title the same way: product name,
                // Application.ProductVersion, and the version type in brackets.
                if (MessageClass.IsDemoVersion)
                {
                    MessageClass.VERSIONTYPE = "Demo Version";
                    this.Text = "PrinoVex Email Duplicate Analyzer v" + Application.ProductVersion.ToString() + " - " + "(" + MessageClass.VERSIONTYPE + ")";
                }
                else
                {
                    MessageClass.VERSIONTYPE = "Full Version";
                    this.Text = "PrinoVex Email Duplicate Analyzer v" + Application.ProductVersion.ToString() + " - " + "(" + MessageClass.VERSIONTYPE + ")";
                }
                // The form is registered with ViewManager before the manager and presenter exist.
                // The presenter receives the same DuplicateManager instance the form keeps in
                // m_managerObj.
                ViewManager.SetContainerForm(this);
                m_managerObj = new DuplicateManager();
                objPresenter = new MainFrm_Presenter(m_managerObj);
                objPresenter.SetMaxPstSize();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> Constructor" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// The Buy Online menu item is enabled only in demo mode.
        /// </summary>
        private void DeDupeMainFrm_Load(object sender, EventArgs e)
        {
            try
            {
                if (!MessageClass.IsDemoVersion)
                {
                    this.buyOnlineToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.buyOnlineToolStripMenuItem.Enabled = true;
                }

                // Both directories are created here if missing and deleted recursively on a
                // confirmed close, so their contents last for one session only.
                if (!Directory.Exists(MessageClass.TEMPSTORAGE))
                {
                    Directory.CreateDirectory(MessageClass.TEMPSTORAGE);
                }
                if (!Directory.Exists(MessageClass.DatabasePath))
                {
                    Directory.CreateDirectory(MessageClass.DatabasePath);
                }
                // onLoad runs only after both directories exist.
                objPresenter.onLoad();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> DeDupeMainFrm_Load" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method is used to Load the UserControl
        /// </summary>
        /// <param name="pUserControl">UserControl Object</param>
        public void LoadUserControl(UserControl pUserControl)
        {
            // Controls.Clear removes the previous content but does not dispose it. If pUserControl
            // is null, setting Dock throws after the clear; the exception is logged and the panel
            // is left empty.
            try
            {
                sysPanelContainer.Controls.Clear();
                pUserControl.Dock = DockStyle.Fill;
                sysPanelContainer.Controls.Add(pUserControl);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> LoadUserControl" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Every way of closing the form, including the Exit menu, passes through here.
        /// </summary>
        private void MainForm_View_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a No answer cancels; any other result from the dialog goes on to the
                // cleanup.
                if (Gadgets.Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "Are you sure, you want to close the application?", Gadgets.Choice.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    e.Cancel = false;
                    // The temp folder is removed first. The database connection is then closed
                    // before its folder is deleted, because files still held open by the
                    // connection would stop the recursive delete.
                    if (Directory.Exists(MessageClass.TEMPSTORAGE))
                    {
                        Directory.Delete(MessageClass.TEMPSTORAGE, true);
                    }
                    objPresenter.CloseDatabaseConnection();
                    if (Directory.Exists(MessageClass.DatabasePath))
                    {
                        Directory.Delete(MessageClass.DatabasePath, true);
                    }
                    // Kill ends the process at once, so Dispose and any later close handlers do
                    // not run. If a delete above throws, the exception is logged, Kill is never
                    // reached, and the form closes normally because Cancel is already false.
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> MainForm_View_FormClosing" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// After ActivateProduct returns, the licence state is queried again, and the demo flag and
        /// the Buy Online item are updated for either outcome.
        /// </summary>
        private void sysButtonActivate_Click(object sender, EventArgs e)
        {
            try
            {
                Gadgets.Util.ActivateProduct("PrinoVex", "PrinoVex Email Duplicate Analyzer");
                if (Gadgets.Util.IsFullVersion())
                {
                    MessageClass.IsDemoVersion = false;
                    MessageClass.VERSIONTYPE = "Full Version";
                    // This title is a fixed literal rather than one built from
                    // Application.ProductVersion, so it can differ from the title set at startup.
                    this.Text = "PrinoVex Email Duplicate Analyzer v1.0 1.0.0.0";
                    buyOnlineToolStripMenuItem.Enabled = false;
                }
                else
                {
                    MessageClass.IsDemoVersion = true;
                    buyOnlineToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> sysButtonActivate_Click" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Each footer link passes its own address to OpenAddress.
        /// </summary>
        private void toolStripLabel_PrinoVexGrp_Click(object sender, EventArgs e)
        {
            OpenAddress("http://www.vendor.example/");
        }

        private void toolStripLabel_KB_Click(object sender, EventArgs e)
        {
            OpenAddress("http://kb.vendor.example/");
        }

        private void toolStripLabel_Support_Click(object sender, EventArgs e)
        {
            OpenAddress("mailto:support@vendor.example");
        }

        /// <summary>
        /// Opens a web or mail address with the system's opener. Mono never hands an address on
        /// to xdg-open by itself, so outside Windows xdg-open is started with it.
        /// </summary>
        private static void OpenAddress(string p_strAddress)
        {
            // Only PlatformID.Unix takes the xdg-open path; every other platform value opens the
            // address through the shell association.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", p_strAddress);
            }
            else
            {
                Process.Start(p_strAddress);
            }
        }

        /// <summary>
        /// Close raises FormClosing, so Exit gets the same confirmation and cleanup as the window's
        /// close button.
        /// </summary>
        private void exitToolStripMenuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void contentsToolStripMenuContent_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is given as a bare relative name. Any failure to open it is
                // swallowed without logging.
                Help.ShowHelp(this, "Help.chm");
            }
            catch (Exception)
            {
            }
        }

        private void aboutUsToolStripMenuAboutUs_Click(object sender, EventArgs e)
        {
            // The About dialog shows a fixed version string, not Application.ProductVersion.
            Gadgets.Util.ShowAboutUs("PrinoVex Email Duplicate Analyzer", "1.0.0.0", "http://www.vendor.example/email-duplicate-analyzer.html");
        }

        private void activateToolStripMenuItemActivate_Click(object sender, EventArgs e)
        {
            try
            {
                Gadgets.Util.ActivateProduct("PrinoVex", "PrinoVex Email Duplicate Analyzer");
                if (!MessageClass.IsDemoVersion)
                {
                    MessageClass.VERSIONTYPE = "Full Version";
                    this.Text = "PrinoVex Email Duplicate Analyzer v1.0 - " + MessageClass.VERSIONTYPE;
                    buyOnlineToolStripMenuItem.Enabled = false;
                }
                else
                {
                    buyOnlineToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> activateToolStripMenuItemActivate_Click" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        private void buyOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void buyOnlineToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The order page is opened with a browser executable named directly, so it skips the
            // platform check in OpenAddress.
            Process.Start("IExplore.exe", "http://www.vendor.example/email-duplicate-analyzer/order-now.html");
        }
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Gadgets.Util.ActivateProduct("PrinoVex", "PrinoVex Email Duplicate Analyzer");
                if (Gadgets.Util.IsFullVersion())
                {
                    MessageClass.IsDemoVersion = false;
                    MessageClass.VERSIONTYPE = "Full Version";
                    this.Text = "PrinoVex Email Duplicate Analyzer v1.0";
                    buyOnlineToolStripMenuItem.Enabled = false;
                }
                else
                {
                    MessageClass.IsDemoVersion = true;
                    buyOnlineToolStripMenuItem.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MainForm_View -> activateToolStripMenuItem_Click" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// InitializeComponent never assigns components, so the null check skips that step and only
        /// the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The main table has four rows: menu 23, header 90, content at 100 percent of the rest,
        /// and footer 42. With a client height of 562, the content row gets 562 - 23 - 90 - 42 =
        /// 407 and starts at y = 23 + 90 = 113.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        /// <summary>
        /// LoadUserControl places every screen in this panel, replacing whatever it held before.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanelContainer;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelBottom;
        private GalneVan.Tools.SysPanel.SysPanel sysPanelHeader;
        private GalneVan.Tools.SysPictureBox.SysPictureBox sysPictureBoxHeader;
        /// <summary>
        /// The footer table has a fixed 165-pixel column for the Activate panel and gives the rest
        /// to the link strip, which is 829 - 165 = 664 pixels wide at the default size.
        /// </summary>
        private GalneVan.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Btm;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Activate;
        /// <summary>
        /// This button's Click runs the activation and licence re-check.
        /// </summary>
        private GalneVan.Tools.SysButton.SysButton sysButtonActivate;
        private ToolStrip toolStrp_Bottom;
        private ToolStripLabel toolStripLabelLogo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel_PrinoVexGrp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel_KB;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel_Support;
        private GalneVan.Tools.SysMenuStrip.SysMenuStrip sysMenuStripMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuExit;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuContent;
        /// <summary>
        /// The handlers switch this item's Enabled state whenever demo mode is decided or
        /// activation is attempted.
        /// </summary>
        private ToolStripMenuItem buyOnlineToolStripMenuItem;
        private ToolStripMenuItem AboutUstoolStripMenuItem;

        /// <summary>
        /// Method is used to Initialize the Components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_View));
            this.sysTableLayoutPanelMain = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysMenuStripMenu = new GalneVan.Tools.SysMenuStrip.SysMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuContent = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutUstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysPanelContainer = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPanelBottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanel_Btm = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.toolStrp_Bottom = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelLogo = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_PrinoVexGrp = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_KB = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_Support = new System.Windows.Forms.ToolStripLabel();
            this.sysPanel_Activate = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButtonActivate = new GalneVan.Tools.SysButton.SysButton();
            this.sysPanelHeader = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysPictureBoxHeader = new GalneVan.Tools.SysPictureBox.SysPictureBox();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysMenuStripMenu.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.sysTableLayoutPanel_Btm.SuspendLayout();
            this.toolStrp_Bottom.SuspendLayout();
            this.sysPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 829F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysMenuStripMenu, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelContainer, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 3);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelHeader, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 4;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(829, 562);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysMenuStripMenu
            this.sysMenuStripMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysMenuStripMenu.GripMargin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.sysMenuStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.sysMenuStripMenu.Location = new System.Drawing.Point(0, 0);
            this.sysMenuStripMenu.Name = "sysMenuStripMenu";
            this.sysMenuStripMenu.Size = new System.Drawing.Size(829, 23);
            this.sysMenuStripMenu.TabIndex = 5;
            this.sysMenuStripMenu.Text = "sysMenuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuExit});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(54, 19);
            this.fileToolStripMenuItem.Text = "Action";
            // 
            // exitToolStripMenuExit
            // 
            this.exitToolStripMenuExit.BackColor = System.Drawing.Color.Transparent;
            this.exitToolStripMenuExit.Image = global::EmailDuplicateAnalyzer.Properties.Resources.deletered1;
            this.exitToolStripMenuExit.Name = "exitToolStripMenuExit";
            this.exitToolStripMenuExit.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuExit.Text = "Exit";
            this.exitToolStripMenuExit.Click += new System.EventHandler(this.exitToolStripMenuExit_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuContent,
            this.AboutUstoolStripMenuItem,
            this.buyOnlineToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 19);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contentsToolStripMenuContent
            // 
            this.contentsToolStripMenuContent.BackColor = System.Drawing.Color.Transparent;
            this.contentsToolStripMenuContent.Image = global::EmailDuplicateAnalyzer.Properties.Resources.help;
            this.contentsToolStripMenuContent.Name = "contentsToolStripMenuContent";
            this.contentsToolStripMenuContent.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.contentsToolStripMenuContent.Size = new System.Drawing.Size(169, 22);
            this.contentsToolStripMenuContent.Text = "Help Contents";
            this.contentsToolStripMenuContent.Click += new System.EventHandler(this.contentsToolStripMenuContent_Click);
            // 
            // AboutUstoolStripMenuItem
            // 
            this.AboutUstoolStripMenuItem.Image = global::EmailDuplicateAnalyzer.Properties.Resources.Abouts;
            this.AboutUstoolStripMenuItem.Name = "AboutUstoolStripMenuItem";
            this.AboutUstoolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.AboutUstoolStripMenuItem.Text = "About Us";
            this.AboutUstoolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuAboutUs_Click);
            // 
            // buyOnlineToolStripMenuItem
            //
            this.buyOnlineToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.buyOnlineToolStripMenuItem.Image = global::EmailDuplicateAnalyzer.Properties.Resources.buy;
            this.buyOnlineToolStripMenuItem.Name = "buyOnlineToolStripMenuItem";
            this.buyOnlineToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.buyOnlineToolStripMenuItem.Text = "Buy Online";
            this.buyOnlineToolStripMenuItem.Click += new System.EventHandler(this.buyOnlineToolStripMenuItem_Click_1);
            // 
            // sysPanelContainer
            // 
            this.sysPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelContainer.DoubleBuffer = false;
            this.sysPanelContainer.IsCurledEdge = false;
            this.sysPanelContainer.Location = new System.Drawing.Point(0, 113);
            this.sysPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelContainer.Name = "sysPanelContainer";
            this.sysPanelContainer.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelContainer.Size = new System.Drawing.Size(829, 407);
            this.sysPanelContainer.TabIndex = 0;
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackColor = System.Drawing.Color.White;
            this.sysPanelBottom.Controls.Add(this.sysTableLayoutPanel_Btm);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 520);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelBottom.Size = new System.Drawing.Size(829, 42);
            this.sysPanelBottom.TabIndex = 2;
            // 
            // sysTableLayoutPanel_Btm
            // 
            this.sysTableLayoutPanel_Btm.ColumnCount = 2;
            this.sysTableLayoutPanel_Btm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Btm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.sysTableLayoutPanel_Btm.Controls.Add(this.toolStrp_Bottom, 0, 0);
            this.sysTableLayoutPanel_Btm.Controls.Add(this.sysPanel_Activate, 1, 0);
            this.sysTableLayoutPanel_Btm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Btm.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel_Btm.Name = "sysTableLayoutPanel_Btm";
            this.sysTableLayoutPanel_Btm.RowCount = 1;
            this.sysTableLayoutPanel_Btm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Btm.Size = new System.Drawing.Size(829, 42);
            this.sysTableLayoutPanel_Btm.TabIndex = 0;
            // 
            // toolStrp_Bottom
            this.toolStrp_Bottom.BackColor = System.Drawing.Color.White;
            this.toolStrp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrp_Bottom.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrp_Bottom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrp_Bottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelLogo,
            this.toolStripSeparator1,
            this.toolStripLabel_PrinoVexGrp,
            this.toolStripSeparator2,
            this.toolStripLabel_KB,
            this.toolStripSeparator3,
            this.toolStripLabel_Support});
            this.toolStrp_Bottom.Location = new System.Drawing.Point(0, 5);
            this.toolStrp_Bottom.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.toolStrp_Bottom.Name = "toolStrp_Bottom";
            this.toolStrp_Bottom.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrp_Bottom.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrp_Bottom.Size = new System.Drawing.Size(664, 37);
            this.toolStrp_Bottom.TabIndex = 0;
            this.toolStrp_Bottom.Text = "toolStrip_Btm";
            // 
            // toolStripLabelLogo
            // 
            this.toolStripLabelLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabelLogo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabelLogo.Image")));
            this.toolStripLabelLogo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabelLogo.Name = "toolStripLabelLogo";
            this.toolStripLabelLogo.Size = new System.Drawing.Size(110, 34);
            this.toolStripLabelLogo.Text = "toolStripLabel1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            // 
            // toolStripLabel_PrinoVexGrp
            // 
            this.toolStripLabel_PrinoVexGrp.IsLink = true;
            this.toolStripLabel_PrinoVexGrp.Name = "toolStripLabel_PrinoVexGrp";
            this.toolStripLabel_PrinoVexGrp.Size = new System.Drawing.Size(138, 34);
            this.toolStripLabel_PrinoVexGrp.Text = "www.vendor.example";
            this.toolStripLabel_PrinoVexGrp.Click += new System.EventHandler(this.toolStripLabel_PrinoVexGrp_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);
            // 
            // toolStripLabel_KB
            // 
            this.toolStripLabel_KB.IsLink = true;
            this.toolStripLabel_KB.Name = "toolStripLabel_KB";
            this.toolStripLabel_KB.Size = new System.Drawing.Size(119, 34);
            this.toolStripLabel_KB.Text = "kb.vendor.example";
            this.toolStripLabel_KB.Click += new System.EventHandler(this.toolStripLabel_KB_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 37);
            // 
            // toolStripLabel_Support
            // 
            this.toolStripLabel_Support.IsLink = true;
            this.toolStripLabel_Support.Name = "toolStripLabel_Support";
            this.toolStripLabel_Support.Size = new System.Drawing.Size(160, 34);
            this.toolStripLabel_Support.Text = "support@vendor.example";
            this.toolStripLabel_Support.Click += new System.EventHandler(this.toolStripLabel_Support_Click);
            // 
            // sysPanel_Activate
            // 
            this.sysPanel_Activate.Controls.Add(this.sysButtonActivate);
            this.sysPanel_Activate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Activate.DoubleBuffer = false;
            this.sysPanel_Activate.IsCurledEdge = false;
            this.sysPanel_Activate.Location = new System.Drawing.Point(664, 5);
            this.sysPanel_Activate.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.sysPanel_Activate.Name = "sysPanel_Activate";
            this.sysPanel_Activate.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanel_Activate.Size = new System.Drawing.Size(165, 37);
            this.sysPanel_Activate.TabIndex = 0;
            // 
            // sysButtonActivate
            // 
            this.sysButtonActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonActivate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonActivate.Location = new System.Drawing.Point(6, 2);
            this.sysButtonActivate.Name = "sysButtonActivate";
            this.sysButtonActivate.Size = new System.Drawing.Size(152, 30);
            this.sysButtonActivate.TabIndex = 0;
            this.sysButtonActivate.Text = "Activate";
            this.sysButtonActivate.UseVisualStyleBackColor = true;
            this.sysButtonActivate.Click += new System.EventHandler(this.sysButtonActivate_Click);
            // 
            // sysPanelHeader
            // 
            this.sysPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sysPanelHeader.Controls.Add(this.sysPictureBoxHeader);
            this.sysPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelHeader.DoubleBuffer = false;
            this.sysPanelHeader.IsCurledEdge = false;
            this.sysPanelHeader.Location = new System.Drawing.Point(0, 23);
            this.sysPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelHeader.Name = "sysPanelHeader";
            this.sysPanelHeader.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.BorderColor.Default;
            this.sysPanelHeader.Size = new System.Drawing.Size(829, 90);
            this.sysPanelHeader.TabIndex = 3;
            // 
            // sysPictureBoxHeader
            // 
            this.sysPictureBoxHeader.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.header_pst_duplicate_analyzer;
            this.sysPictureBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPictureBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.sysPictureBoxHeader.Margin = new System.Windows.Forms.Padding(0);
            this.sysPictureBoxHeader.Name = "sysPictureBoxHeader";
            this.sysPictureBoxHeader.Size = new System.Drawing.Size(827, 88);
            this.sysPictureBoxHeader.TabIndex = 0;
            this.sysPictureBoxHeader.TabStop = false;
            // 
            // MainForm_View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 562);
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(845, 600);
            this.Name = CLASS_NAME;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PrinoVex PST Duplicate Analyzer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DeDupeMainFrm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_View_FormClosing);
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysTableLayoutPanelMain.PerformLayout();
            this.sysMenuStripMenu.ResumeLayout(false);
            this.sysMenuStripMenu.PerformLayout();
            this.sysPanelBottom.ResumeLayout(false);
            this.sysTableLayoutPanel_Btm.ResumeLayout(false);
            this.sysTableLayoutPanel_Btm.PerformLayout();
            this.toolStrp_Bottom.ResumeLayout(false);
            this.toolStrp_Bottom.PerformLayout();
            this.sysPanelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxHeader)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
