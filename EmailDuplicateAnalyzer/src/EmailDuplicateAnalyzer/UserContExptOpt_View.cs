using System;
using System.Windows.Forms;
using System.Data.Odbc;
using Microsoft.Win32;
using EmailDuplicateAnalyzer.Presenter;
using EmailDuplicateAnalyzer.Model;
using log4net;
using GalneVan.Widgets.RenroRa;
using EmailDuplicateAnalyzer.Common;
using GalneVan.Tools.SysProgressBar;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysMenuStrip;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysTableLayout;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysRadioButton;
using GalneVan.Tools.SysCheckBox;

namespace EmailDuplicateAnalyzer
{
    public partial class UserContExptOpt_View : UserControl
    {
        /// <summary>
        /// Created in the constructor from the manager passed in; the manager itself is not stored,
        /// so m_managerObj stays null.
        /// </summary>
        private UserContExptOpt_Presenter objPresenter;
        private ViewDTO m_DtoObj;
        private DuplicateManager m_managerObj;

        /// <summary>
        /// dtoObj is kept as given and shared with the caller, so changes the caller makes to it
        /// are seen here.
        /// </summary>
        public UserContExptOpt_View(ViewDTO dtoObj, DuplicateManager p_managerObj)
        {
            // Must run first so the designer-built controls exist before anything below touches
            // them.
            InitializeComponent();
            m_DtoObj = dtoObj;
            objPresenter = new UserContExptOpt_Presenter(p_managerObj);
        }

        /// <summary>
        /// Asks for the destination folder, then records the choice in ExportInfo: each file is
        /// exported with its unique items, the first option also keeps the duplicate copies in a
        /// separate _Duplicate file, and a consolidated file is made when several files were
        /// selected.
        /// </summary>
        private void sysButtonExport_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogExport.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            ExportInfo.StrDestPath = folderBrowserDialogExport.SelectedPath;
            ExportInfo.IsMakeIndividual = true;
            ExportInfo.IsMakeDuplicate = sysRadioButton7.Checked;
            ExportInfo.IsMakeConsolidated = MessageClass.IsConsolidatedRequired;
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        private void sysButtonCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Empty handlers still wired by the designer; removing one also needs its designer hookup
        /// removed or the build fails.
        /// </summary>
        private void sysCheckBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void sysRadioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void sysGroupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void sysGroupBoxAdvOption_Enter(object sender, EventArgs e)
        {

        }
    }
}
