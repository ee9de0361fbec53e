/*
 * Drives the main window through its menu items, buttons and labels while ModalAnswer closes any
 * dialog, then checks the form, its folders and the demo flags. The link test puts a browser stub
 * folder at the front of PATH and names a record file in OPENED_ADDRESSES. Addresses the program
 * opens are then expected as lines in that file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using Xunit;

namespace EmailDuplicateAnalyzer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ExitAnsweredNoKeepsTheWindowAndItsFolders()
        {
            // The answerer is created before the form so its timer is running when the click opens
            // a modal dialog. It answers No.
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.No))
            {
                MainForm_View objForm = App.Start();
                App.Field<ToolStripMenuItem>(objForm, "exitToolStripMenuExit").PerformClick();

                // Single also asserts that exactly one dialog appeared.
                Assert.EndsWith("Are you sure, you want to close the application?", objAnswer.Seen.Single());
                Assert.True(objForm.Visible);
                Assert.True(Directory.Exists(MessageClass.TEMPSTORAGE));
                Assert.True(Directory.Exists(MessageClass.DatabasePath));
            }
        }

        [Fact]
        public void ActivationIsRefusedAndTheDemoVersionStays()
        {
            // OK closes the failure message so the click returns.
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.Find<Button>(objForm, "sysButtonActivate").PerformClick();

                Assert.Contains("Activation failed", objAnswer.Seen.Single());
                Assert.EndsWith(" - (Demo Version)", objForm.Text);
                Assert.True(MessageClass.IsDemoVersion);
                Assert.True(App.Field<ToolStripMenuItem>(objForm, "buyOnlineToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void LinksAndBuyOnlineReachTheAddressOpener()
        {
            string strStubs = MessageClass.applicationpath;
            // Walks up parent folders until one has stubs/browser. If none has it,
            // GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(strStubs, "stubs", "browser")))
            {
                strStubs = Path.GetDirectoryName(strStubs);
            }
            string strRecord = Path.Combine(App.NewFolder("opened"), "addresses.txt");
            // These variables are process-wide and are not restored, so later tests inherit them.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(strStubs, "stubs", "browser") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("OPENED_ADDRESSES", strRecord);
            MainForm_View objForm = App.Start();

            App.Field<ToolStripLabel>(objForm, "toolStripLabel_KB").PerformClick();
            App.Field<ToolStripLabel>(objForm, "toolStripLabel_Support").PerformClick();
            App.Field<ToolStripMenuItem>(objForm, "buyOnlineToolStripMenuItem").PerformClick();

            // The opens may finish outside this process, so the test polls for up to 30 seconds
            // for three lines. The lines are sorted because their arrival order is not fixed.
            Assert.True(StartTests.WaitFor(() => File.Exists(strRecord) && File.ReadAllLines(strRecord).Length == 3, 30));
            Assert.Equal(new[] { "http://kb.vendor.example/", "http://www.vendor.example/email-duplicate-analyzer/order-now.html", "mailto:support@vendor.example" },
                File.ReadAllLines(strRecord).OrderBy(s => s));
        }
    }
}
