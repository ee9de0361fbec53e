using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Alerts, the single-instance check and the licence check shared by the program's screens.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// True when another process runs this program. Under Mono every program runs in a process
        /// named after the runtime, so those are told apart by the program file on their command
        /// line.
        /// </summary>
        public static bool checkPrevInstance()
        {
            Process objCurrent = Process.GetCurrentProcess();
            string strProgram = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            foreach (Process objProcess in Process.GetProcesses())
            {
                if (objProcess.Id == objCurrent.Id)
                {
                    continue;
                }
                try
                {
                    if (objProcess.ProcessName == objCurrent.ProcessName
                        || (objProcess.ProcessName.StartsWith("mono") && GetCommandLine(objProcess).Contains(strProgram)))
                    {
                        return true;
                    }
                }
                catch (InvalidOperationException)
                {
                    // The process ended while it was looked at: it is not this program.
                }
            }
            return false;
        }

        private static string GetCommandLine(Process p_objProcess)
        {
            try
            {
                return File.ReadAllText("/proc/" + p_objProcess.Id + "/cmdline");
            }
            catch (IOException)
            {
                return "";
            }
        }

        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage, Choice p_choice)
        {
            return MessageBox.Show(p_strMessage, p_strCaption, GetButtons(p_choice),
                p_choice == Choice.YesNo ? MessageBoxIcon.Question : MessageBoxIcon.Information);
        }

        public static DialogResult ShowAlert(string p_strCompany, string p_strCaption, string p_strMessage, Choice p_choice, IconType p_icon)
        {
            return MessageBox.Show(p_strMessage, p_strCaption, GetButtons(p_choice),
                p_icon == IconType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        private static MessageBoxButtons GetButtons(Choice p_choice)
        {
            return p_choice == Choice.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }

        public static void ShowAboutUs(string p_strProduct, string p_strVersion, string p_strUrl)
        {
            MessageBox.Show(p_strProduct + "\nVersion " + p_strVersion + "\n\n" + p_strUrl, "About " + p_strProduct,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The licence check. Only the maker's licence server can grant a full licence, through
        /// ActivateProduct; this build reaches none, so no licence is held and the program runs as
        /// the Demo Version.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }

        /// <summary>
        /// Asks for a full licence. There is no licence server to ask, so the request is refused
        /// and the user is told so.
        /// </summary>
        public static void ActivateProduct(string p_strCompany, string p_strProduct)
        {
            ShowAlert(p_strCompany, p_strProduct, "Activation failed: the licence server could not be reached. "
                + p_strProduct + " keeps running as the Demo Version.", Choice.OK, IconType.Warning);
        }
    }
}
