/*
 * Connects the main form to the shared DuplicateManager: it loads the first view, forwards
 * database close requests, and records a size limit chosen from a registry entry.
 * GetOutlookVersion reduces the Outlook.Application\CurVer value to a year, and SetMaxPstSize maps
 * that year to a number stored in the static ExportInfo.MaxPSTSize. Errors are logged and replaced
 * by fallback values rather than thrown to the caller.
 */
namespace EmailDuplicateAnalyzer.Presenter
{
    using log4net;
    using Microsoft.Win32;
    using System;
    using EmailDuplicateAnalyzer;
    using EmailDuplicateAnalyzer.Common;
    using EmailDuplicateAnalyzer.Model;

    internal class MainFrm_Presenter
    {
        private const string CLASS_NAME = "MainFrm_Presenter";
        private DuplicateManager m_managerObj;
        public static ILog m_objLog4Net = LogManager.GetLogger("MainFrm_PresenterClass");

        public MainFrm_Presenter(DuplicateManager p_managerObj)
        {
            this.m_managerObj = p_managerObj;
        }

        public void CloseDatabaseConnection()
        {
            try
            {
                this.m_managerObj.CloseDatabaseConnection();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("MainFrm_Presenter-> CloseDatabaseConnection: " + exception.Message);
                m_objLog4Net.Error("StackTrace:" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Reads the default value of HKEY_CLASSES_ROOT\Outlook.Application\CurVer, using
        /// "Outlook.Application.9" when that value is absent, and keeps the text after the last dot
        /// to pick a year. For example, "Outlook.Application.14" gives the suffix "14" and returns
        /// 2010. A missing key, a suffix with no branch (such as "13"), or any exception reaches
        /// the final return of 2000.
        /// </summary>
        private int GetOutlookVersion()
        {
            RegistryKey key = null;
            try
            {
                // Opened read-only; a null result means the key does not exist, and the method
                // returns 2000.
                key = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CurVer", false);
                if (key != null)
                {
                    string strProgID = key.GetValue("", "Outlook.Application.9").ToString();
                    key.Close();
                    // If the value contains no dot, index is -1, no suffix is compared, and the
                    // result is 2000.
                    int index = strProgID.LastIndexOf(".");
                    if (index >= 0)
                    {
                        strProgID = strProgID.Remove(0, index + 1);
                        if (strProgID.Equals("9"))
                        {
                            return 2000;
                        }
                        if (strProgID.Equals("10"))
                        {
                            return 2002;
                        }
                        if (strProgID.Equals("11"))
                        {
                            return 2003;
                        }
                        if (strProgID.Equals("12"))
                        {
                            return 2007;
                        }
                        if (strProgID.Equals("14"))
                        {
                            return 2010;
                        }
                        if (strProgID.Equals("15"))
                        {
                            return 2013;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                if (key != null)
                {
                    key.Close();
                }
                m_objLog4Net.Error("MainFrm_Presenter-> GetOutlookVersion: " + exception.Message);
                m_objLog4Net.Error("StackTrace:" + exception.StackTrace);
            }
            return 2000;
        }

        /// <summary>
        /// Hands the shared manager to ViewManager with the view name "SelectFile"; what that name
        /// loads is decided there.
        /// </summary>
        public void onLoad()
        {
            ViewManager.LoadView("SelectFile", this.m_managerObj);
        }

        /// <summary>
        /// Stores the largest output file size in ExportInfo.MaxPSTSize. Codes with no case, such
        /// as a suffix of "13", keep the starting value of 18.
        /// </summary>
        public void SetMaxPstSize()
        {
            int maxPSTSize = 18;
            try
            {
                // Worked example: a CurVer suffix of "12" gives 2007, which sets 18, and a suffix
                // of "10" gives 2002, which sets 2.
                switch (this.GetOutlookVersion())
                {
                    case 2000:
                        maxPSTSize = 2;
                        break;

                    case 2002:
                        maxPSTSize = 2;
                        break;

                    case 2003:
                        maxPSTSize = 18;
                        break;

                    case 2007:
                        maxPSTSize = 18;
                        break;

                    case 2010:
                        maxPSTSize = 45;
                        break;

                    case 2013:
                        maxPSTSize = 45;
                        break;
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("MainFrm_Presenter-> GetMaxPstSize: " + exception.Message);
                m_objLog4Net.Error("StackTrace:" + exception.StackTrace);
            }
            finally
            {
                // Runs on every path, so ExportInfo.MaxPSTSize is assigned even after a logged
                // exception.
                ExportInfo.MaxPSTSize = maxPSTSize;
            }
        }
    }
}
