/*
 * Starts the Windows Forms application. If another instance is running it shows an alert and
 * exits; otherwise it shows the splash form and then the main window.
 */
using System;
using System.Windows.Forms;
using PrinoVex.Gadgets;
namespace EmailDuplicateAnalyzer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Util.checkPrevInstance())
            {
                Util.ShowAlert("PrinoVex Email Duplicate Analyzer", "An instance of the application is already running." + "Please close the previous instance and re-launch the application.", Choice.OK);
                return;
            }


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the splash form closes; only then does the second Run open the main
            // form.
            Application.Run(new Splash());
            Application.Run(new MainForm_View());
        }
    }
}
