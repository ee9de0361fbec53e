namespace EmailDuplicateAnalyzer.Presenter
{
    using log4net;
    using Microsoft.Win32;
    using System;
    using EmailDuplicateAnalyzer;
    using EmailDuplicateAnalyzer.Common;
    using EmailDuplicateAnalyzer.Model;

    /// <summary>
    /// Presenter for the main form; it loads the first view and sets the export size limit from the
    /// installed mail client.
    /// </summary>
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
        /// Reads the CurVer ProgID, takes the text after the last dot and maps it to a code.
        /// Unknown suffixes, a missing key or any error give the same code as "9".
        /// </summary>
        private int GetOutlookVersion()
        {
            RegistryKey key = null;
            try
            {
                key = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CurVer", false);
                if (key != null)
                {
                    // The empty name reads the key's default value; when it is absent, the
                    // "Outlook.Application.9" fallback makes the suffix "9".
                    string str = key.GetValue("", "Outlook.Application.9").ToString();
                    key.Close();
                    int index = str.LastIndexOf(".");
                    if (index >= 0)
                    {
                        // For "Outlook.Application.15", index points at the last dot and the
                        // remainder is "15".
                        str = str.Remove(0, index + 1);
                        if (str.Equals("9"))
                        {
                            return 0x7d0;
                        }
                        if (str.Equals("10"))
                        {
                            return 0x7d2;
                        }
                        if (str.Equals("11"))
                        {
                            return 0x7d3;
                        }
                        if (str.Equals("12"))
                        {
                            return 0x7d7;
                        }
                        if (str.Equals("14"))
                        {
                            return 0x7da;
                        }
                        if (str.Equals("15"))
                        {
                            return 0x7dd;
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
            return 0x7d0;
        }

        public void onLoad()
        {
            ViewManager.LoadView("SelectFile", this.m_managerObj);
        }

        /// <summary>
        /// Stores the largest output file size in ExportInfo.MaxPSTSize. Codes with no case, such
        /// as a suffix of "13", keep the starting value of 0x12.
        /// </summary>
        public void SetMaxPstSize()
        {
            int num;
            int maxPSTSize = 0x12;
            try
            {
                num = this.GetOutlookVersion();
                switch (num)
                {
                    case 0x7d0:
                        maxPSTSize = 2;
                        break;

                    case 0x7d2:
                        maxPSTSize = 2;
                        break;

                    case 0x7d3:
                        maxPSTSize = 0x12;
                        break;

                    case 0x7d7:
                        maxPSTSize = 0x12;
                        break;

                    case 0x7da:
                        maxPSTSize = 0x2d;
                        break;

                    case 0x7dd:
                        maxPSTSize = 0x2d;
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
                ExportInfo.MaxPSTSize = maxPSTSize;
            }
        }
    }
}
