/*
 * Starts a mail duplicate analysis from the file selection screen. On the UI thread,
 * OnStartAnalysis settles whether export is on and raises addFileToDTO so subscribers can act
 * before scanning. It then switches to the analysis status view and starts a background thread
 * whose scanFile passes the shared ViewDTO and export flag to DuplicateManager.startScan. The
 * worker reads m_dtoObj and m_bExport only after they are set, so anything subscribers must
 * prepare has to be done inside the event handler.
 */
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using EmailDuplicateAnalyzer;
using EmailDuplicateAnalyzer.View;
using EmailDuplicateAnalyzer.Model;
using EmailDuplicateAnalyzer.Common;
using PrinoVex.Gadgets;

using System.Threading;
namespace EmailDuplicateAnalyzer.Presenter
{
    class UserControlSelFile_Presenter
    {
        private const string CLASS_NAME = "UserControlSelFile_Presenter";
        /// <summary>
        /// Written on the UI thread in OnStartAnalysis and read by the worker thread in scanFile;
        /// the thread is started after the write.
        /// </summary>
        private bool m_bExport;
        private Thread m_threadObj;

        private EmailDuplicateAnalyzer.Model.DuplicateManager m_managerObj;
        private EmailDuplicateAnalyzer.Common.ViewDTO m_dtoObj;

        public static ILog m_objLog4Net;
        static UserControlSelFile_Presenter()
        {
            m_objLog4Net = LogManager.GetLogger("UserControlSelFile_PresenterClass");
        }

        public delegate void onAddFileToDTO();
        public event onAddFileToDTO addFileToDTO;

        public UserControlSelFile_Presenter(DuplicateManager p_managerObj, ViewDTO p_dtoObj)
        {
            try
            {
                m_managerObj = p_managerObj;
                m_dtoObj = p_dtoObj;
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("UserControlSelFile_Presenter -> Constructor()" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);

            }
        }

        public void OnStartAnalysis(bool p_bExport)
        {
            try
            {
                // The export flag is set from each start, before the dialog, and reset if the
                // dialog is cancelled, so neither an earlier start nor a cancelled dialog leaves
                // export switched on.
                m_bExport = p_bExport;
                if (p_bExport)
                {
                    // In the demo version export is refused with a warning and nothing else
                    // happens: no event, no view change, no scan.
                    if (MessageClass.IsDemoVersion != true)
                    {
                    using (ExportOption objExportOption = new ExportOption())
                    {
                        objExportOption.ShowDialog();
                        if (objExportOption.m_IsCancled == true)
                        {
                            m_bExport = false;
                            return;
                        }
                    }
                    // Set only after the export dialog closes without being cancelled; this method
                    // never sets it back to false.
                    MessageClass.IsAnalyseAndExptSelected = true;
                    }
                    else
                    {
                        Util.ShowAlert("PrinoVex", "PrinoVex Email Duplicate Analyzer", "This is demo version. Please purchase full version to use export feature.", Choice.OK, IconType.Warning);
                        m_bExport = false;
                        return;
                    }
                }
                if (addFileToDTO != null)
                {
                    addFileToDTO();
                }

                ViewManager.LoadView("AnalysisStatus", m_managerObj);
                m_threadObj = new System.Threading.Thread(scanFile);
                // As a background thread it does not keep the process alive once the foreground
                // threads end.
                m_threadObj.IsBackground=true;
                m_threadObj.Start();
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("UserControlSelFile_Presenter -> OnStartAnalysis" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        private void scanFile()
        {
            try
            {
                
                // Exceptions thrown by the scan are caught here on the worker thread and only
                // logged, so the UI gets no signal from this method.
                m_managerObj.startScan(m_dtoObj, m_bExport);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("UserControlSelFile_Presenter -> scanFile" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }
    }
}
