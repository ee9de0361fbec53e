/*
 * Checks how the program starts: a fresh main form is a demo version showing the file selection
 * screen, and a second process launched under mono while one runs does not start a new instance,
 * judged by "new Instance" lines in the log. The assembly attribute runs tests one at a time
 * because they share the program's static state, environment variables and log file. WaitFor is
 * the polling helper the other tests also use.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EmailDuplicateAnalyzer.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsAsDemoVersionWithTheFileSelectionScreen()
        {
            MainForm_View objForm = App.Start();

            Assert.EndsWith(" - (Demo Version)", objForm.Text);
            Assert.True(MessageClass.IsDemoVersion);
            // Find with Single fails unless exactly one control has this name.
            Control objScreen = objForm.Controls.Find("UserControlSelFile_View", true).Single();
            Assert.Equal("sysPanelContainer", objScreen.Parent.Name);
            Assert.True(Directory.Exists(MessageClass.TEMPSTORAGE));
        }

        [Fact]
        public void SecondStartWhileOneRunsEndsBeforeMakingItsWindow()
        {
            string strExe = Path.Combine(MessageClass.applicationpath, "EmailDuplicateAnalyzer.exe");
            string strLog = Path.Combine(MessageClass.applicationpath, "Log", "EmailDuplicateAnalyzer.log");
            // Deleting the log makes the count start at zero for this run.
            File.Delete(strLog);
            Process objFirst = Process.Start(new ProcessStartInfo("mono", "\"" + strExe + "\"") { UseShellExecute = false });
            Process objSecond = null;
            try
            {
                // The second launch waits until the first has logged its start, so the two do not
                // race for the single-instance check.
                Assert.True(WaitFor(() => CountStarts(strLog) == 1, 60));
                objSecond = Process.Start(new ProcessStartInfo("mono", "\"" + strExe + "\"") { UseShellExecute = false });
                // The second start waits on its "already running" alert instead of opening a window.
                Thread.Sleep(8000);
                Assert.False(objSecond.HasExited);
                Assert.Equal(1, CountStarts(strLog));
            }
            finally
            {
                // Killing both processes in finally means a failed assert leaves no process
                // running.
                objFirst.Kill();
                if (objSecond != null && !objSecond.HasExited)
                {
                    objSecond.Kill();
                }
            }
        }

        private static int CountStarts(string p_strLog)
        {
            // A missing log counts as zero starts.
            return File.Exists(p_strLog) ? File.ReadAllLines(p_strLog).Count(l => l.Contains("new Instance")) : 0;
        }

        internal static bool WaitFor(Func<bool> p_condition, int p_iSeconds)
        {
            // The condition is checked before each sleep, so a condition that already holds
            // returns true at once. DoEvents keeps forms and timers on this thread working while
            // it waits. Checks happen about every 100 ms until the wall-clock deadline.
            DateTime dtEnd = DateTime.Now.AddSeconds(p_iSeconds);
            while (!p_condition())
            {
                if (DateTime.Now > dtEnd)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
