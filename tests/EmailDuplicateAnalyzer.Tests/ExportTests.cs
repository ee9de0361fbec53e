/*
 * Tests of exporting, run both through the user interface and by calling DuplicateManager
 * directly. UI runs answer dialogs through a ModalAnswer. ChooseExport supplies the export options
 * and folder, and the message boxes show the outcome. Each test sets the shared static ExportInfo
 * and MessageClass values it needs before the run. It then reads the written mailboxes back with
 * Pst and checks the CSV report line by line. AssertExported holds the expected outputs for the
 * two sample files; the consolidated file name and report label it is given differ between the two
 * export paths.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.Model;
using Xunit;

namespace EmailDuplicateAnalyzer.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Answers the export options dialog as a user would: picks the option, clicks Export
        /// and chooses p_strDest in the folder dialog that follows.
        /// </summary>
        internal static Func<Form, bool> ChooseExport(string p_strDest, bool p_bKeepDuplicates)
        {
            // The forms already answered, so that each options dialog is filled in and clicked
            // once only.
            List<Form> lstAnswered = new List<Form>();
            return objForm =>
            {
                // A form that is not an ExportOption gives false here. An ExportOption already
                // answered gives true and is left alone.
                if (!(objForm is ExportOption) || lstAnswered.Contains(objForm))
                {
                    return lstAnswered.Contains(objForm);
                }
                lstAnswered.Add(objForm);
                UserContExptOpt_View objView = App.Find<UserContExptOpt_View>(objForm, "UserContExptOpt_View");
                ((FolderBrowserDialog)typeof(UserContExptOpt_View).GetField("folderBrowserDialogExport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objView)).SelectedPath = p_strDest;
                // Keeping duplicates picks sysRadioButton7, which the full export tests show
                // writes the individual, duplicate and consolidated outputs. Otherwise
                // sysRadioButton3 is picked, which records the individual output only.
                App.Find<RadioButton>(objView, p_bKeepDuplicates ? "sysRadioButton7" : "sysRadioButton3").Checked = true;
                // Clicked once this tick is over, so that the timer also answers the folder dialog.
                objForm.BeginInvoke((Action)App.Find<Button>(objView, "sysButtonExport").PerformClick);
                // True reports that this answer handled the form.
                return true;
            };
        }

        [Fact]
        public void ExportAfterAnalysisWritesTheOutputsThroughTheExportStatusScreen()
        {
            string[] arrFiles = Pst.Samples(App.NewFolder("export-in"));
            string strDest = App.NewFolder("export-out");
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK, ChooseExport(strDest, true)))
            {
                MainForm_View objForm = App.Start();
                App.AddFiles(objForm, arrFiles);
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();
                // The analysis ends with its one message box before the export starts.
                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Count == 1, 60));

                // Behind the licence check: what the Export button of the full edition calls.
                UserContStatus_View objStatus = App.Find<UserContStatus_View>(objForm, "UserContStatus_View");
                // Calls the status presenter's private onExport handler, which brings up the
                // options dialog that ChooseExport answers.
                App.Call(typeof(UserContStatus_View).GetField("objPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objStatus), "onExport");
                // The scan message is already in Seen, so the wait is for one that mentions an
                // export.
                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Any(s => s.Contains("exported")), 60));

                // The last message ends with the path of the report inside the chosen folder.
                Assert.EndsWith(": File(s) exported successfully. You can view export report at location :\n" + Path.Combine(strDest, "ExportReport.csv"), objAnswer.Seen.Last());
                DataGridView objGrid = App.Find<DataGridView>(objForm, "sysDGVFileStatus");
                // Column 2 holds unique counts. a has 4 mails with one repeat, leaving 3; b has 3
                // with one repeat, leaving 2; together they hold 4 distinct subjects.
                Assert.Equal(new[] { "3", "2", "4" }, App.Column(objGrid, 2));
                // Duplicate counts are per file; the consolidated row shows "-".
                Assert.Equal(new[] { "1", "1", "-" }, App.Column(objGrid, 3));
                Assert.Equal(new[] { "Completed", "Completed", "Completed" }, App.Column(objGrid, 4));
            }
            // This export path writes ConsolidatedFile.pst and labels its report row "Consolidated
            // File".
            AssertExported(arrFiles, strDest, "ConsolidatedFile.pst", "Consolidated File,");
        }

        [Fact]
        public void AnalyzeAndExportWritesEachChosenOutputAndTheReport()
        {
            string[] arrFiles = Pst.Samples(App.NewFolder("scanexport-in"));
            string strDest = App.NewFolder("scanexport-out");
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                // Behind the licence check, as UserControlSelFile_Presenter.OnStartAnalysis(true)
                // goes on once the export options are chosen.
                ViewDTO objDto = (ViewDTO)typeof(ViewManager).GetField("dtoObj", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                // The files go into the ViewManager's static DTO, which the views read.
                objDto.selFileDTO.FileArray.AddRange(arrFiles);
                ExportInfo.StrDestPath = strDest;
                // All three outputs are requested, so the asserts below check each of them.
                ExportInfo.IsMakeIndividual = ExportInfo.IsMakeDuplicate = ExportInfo.IsMakeConsolidated = true;
                MessageClass.IsAnalyseAndExptSelected = true;
                DuplicateManager objManager = new DuplicateManager();
                // The status screen is loaded with this manager before the scan starts, so that it
                // receives the scan's events.
                ViewManager.LoadView(ViewManager.ANALYSIS_STATUS_SCREEN, objManager);
                // The scan runs on its own thread, leaving the test thread free to wait for the
                // message.
                new System.Threading.Thread(() => objManager.startScan(objDto, true)).Start();

                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Count == 1, 60));
                Assert.EndsWith(": File(s) exported successfully. You can view export report at location :\n" + Path.Combine(strDest, "ExportReport.csv"), objAnswer.Seen[0]);
                // An analyze-and-export run fills the export status grid rather than the file
                // status grid.
                DataGridView objGrid = App.Find<DataGridView>(objForm, "sysDGVExptStatus");
                Assert.Equal(new[] { "3", "2", "4" }, App.Column(objGrid, 2));
                Assert.Equal(new[] { "1", "1", "-" }, App.Column(objGrid, 3));
                Assert.Equal(new[] { "Completed", "Completed", "Completed" }, App.Column(objGrid, 4));
            }
            // Here the file name and the report label take the opposite spellings from the export
            // started on the status screen.
            AssertExported(arrFiles, strDest, "Consolidated File.pst", "ConsolidatedFile,");
        }

        /// <summary>
        /// What an export of the sample files with every output writes, read back from the files.
        /// </summary>
        private static void AssertExported(string[] p_arrFiles, string p_strDest, string p_strConsolidated, string p_strConsolidatedRow)
        {
            // Entries read back as folder and subject. The individual file of a keeps one copy of
            // each of its 3 distinct mails.
            Assert.Equal(new[] { "Inbox: Lunch", "Inbox: Quarterly report", "Sent Items: Re: Budget" }, Pst.Contents(Path.Combine(p_strDest, "a", "a.pst")));
            // Only the extra copy of the repeated mail goes to the duplicate file.
            Assert.Equal(new[] { "Inbox: Quarterly report" }, Pst.Contents(Path.Combine(p_strDest, "a", "a_Duplicate.pst")));
            Assert.Equal(new[] { "Inbox: Holiday plan", "Inbox: Quarterly report" }, Pst.Contents(Path.Combine(p_strDest, "b", "b.pst")));
            Assert.Equal(new[] { "Inbox: Holiday plan" }, Pst.Contents(Path.Combine(p_strDest, "b", "b_Duplicate.pst")));
            // The consolidated file keeps Quarterly report once, although it appears in both
            // inputs, which gives 4 entries.
            Assert.Equal(new[] { "Inbox: Holiday plan", "Inbox: Lunch", "Inbox: Quarterly report", "Sent Items: Re: Budget" },
                Pst.Contents(Path.Combine(p_strDest, "ConsolidateFile", p_strConsolidated)));
            // There is a header, then one row per input, then the consolidated row. The exported
            // path ends with a separator, and the last two columns hold the unique and duplicate
            // counts.
            Assert.Equal(new[]
            {
                "File,Exported File Path,Unique Items,Duplicate Items",
                p_arrFiles[0] + "," + Path.Combine(p_strDest, "a") + Path.DirectorySeparatorChar + ",3,1",
                p_arrFiles[1] + "," + Path.Combine(p_strDest, "b") + Path.DirectorySeparatorChar + ",2,1",
                p_strConsolidatedRow + Path.Combine(p_strDest, "ConsolidateFile") + Path.DirectorySeparatorChar + ",4,0"
            }, File.ReadAllLines(Path.Combine(p_strDest, "ExportReport.csv")));
            // Every exported mail keeps the given mail's Date as an instant, in any time zone.
            string[] arrGiven = p_arrFiles.SelectMany(Pst.Dates).ToArray();
            // This includes the duplicate and consolidated files. Each one's dates must all appear
            // among the dates of the given files.
            foreach (string strExported in Directory.GetFiles(p_strDest, "*.pst", SearchOption.AllDirectories))
            {
                Assert.Subset(new HashSet<string>(arrGiven), new HashSet<string>(Pst.Dates(strExported)));
            }
        }

        [Fact]
        public void ASecondExportKeepsTheFirstReportAndFolder()
        {
            string strFile = Pst.Samples(App.NewFolder("again-in"))[0];
            string strDest = App.NewFolder("again-out");
            // Both report names are taken, so the new report has to go to the next free name.
            File.WriteAllText(Path.Combine(strDest, "ExportReport.csv"), "first");
            File.WriteAllText(Path.Combine(strDest, "ExportReport(1).csv"), "second");
            // An existing folder named after the mailbox must not be reused.
            Directory.CreateDirectory(Path.Combine(strDest, "a"));
            ViewDTO objDto = new ViewDTO();
            objDto.selFileDTO.FileArray.Add(strFile);
            ExportInfo.StrDestPath = strDest;
            ExportInfo.ExportReportFileName = "ExportReport";
            ExportInfo.IsMakeIndividual = true;
            ExportInfo.IsMakeDuplicate = ExportInfo.IsMakeConsolidated = false;

            // With true the export runs within this call, so its outputs exist once it returns.
            new DuplicateManager().startScan(objDto, true);

            Assert.Equal("first", File.ReadAllText(Path.Combine(strDest, "ExportReport.csv")));
            // A header and one row for the single file.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(strDest, "ExportReport(2).csv")).Length);
            Assert.Equal(3, Pst.Contents(Path.Combine(strDest, "a(1)", "a.pst")).Length);
            // The existing folder is left empty; the mail went to a(1) instead.
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(strDest, "a")));
        }

        [Fact]
        public void ExportCountsOnlyTheMailItWrites()
        {
            string strFile = Pst.Samples(App.NewFolder("gone-in"))[0];
            string strDest = App.NewFolder("gone-out");
            ViewDTO objDto = new ViewDTO();
            objDto.selFileDTO.FileArray.Add(strFile);
            DuplicateManager objManager = new DuplicateManager();
            int iExported = 0;
            // Counts each mail the export reports writing.
            objManager.exportMail += f => iExported++;
            objManager.startScan(objDto, false);
            // The mailbox is moved away between the analysis and the export.
            File.Delete(strFile);
            ExportInfo.StrDestPath = strDest;
            ExportInfo.ExportReportFileName = "ExportReport";
            ExportInfo.IsMakeIndividual = true;
            ExportInfo.IsMakeDuplicate = ExportInfo.IsMakeConsolidated = false;

            objManager.startExport();

            // Nothing could be read from the deleted mailbox, so no mail was counted.
            Assert.Equal(0, iExported);
            // The report still gets a row for the file, with zero unique and zero duplicate items.
            Assert.Equal(strFile + "," + Path.Combine(strDest, "a") + Path.DirectorySeparatorChar + ",0,0", File.ReadAllLines(Path.Combine(strDest, "ExportReport.csv"))[1]);
        }

        [Fact]
        public void DistributionListIsSavedWithEachAttachmentOnce()
        {
            string strPst = Path.Combine(App.NewFolder("distlist"), "lists.pst");
            TORTEZA.Writer.SysWriterCommon.CreateWriterParams objParams = new TORTEZA.Writer.SysWriterCommon.CreateWriterParams();
            objParams.p_strPath = strPst;
            // Loads the same writer that consolidated export uses, by its assembly path and class
            // name.
            TORTEZA.Writer.IWriter objWriter = (TORTEZA.Writer.IWriter)new TORTEZA.WriterManager.WriterManager().GetWriter(ConsolidatedFile.writerDllpath, ConsolidatedFile.WriterfactClassName, new object[] { objParams });
            TORTEZA.SysMessagingItems.DistListItem objList = new TORTEZA.SysMessagingItems.DistListItem();
            // No subject is set, so the saved message takes the list name as its subject.
            objList.DLName = "Team";
            TORTEZA.SysMessagingItems.Attachment objAttachment = new TORTEZA.SysMessagingItems.Attachment();
            objAttachment.FileName = "rota.txt";
            objAttachment.AsArray = System.Text.Encoding.ASCII.GetBytes("Mon: alice");
            objList.Attachments.Add(objAttachment);
            TORTEZA.Writer.CreateParams objCreate = new TORTEZA.Writer.CreateParams();
            objCreate.objGenericMsgItem = objList;
            objCreate.DestinationFolderPath = "Contacts";

            Assert.True(objWriter.AddItem(null, objCreate));
            // Released before the file is read back.
            objWriter.Release();

            // One message in Contacts, carrying its attachment exactly once.
            Assert.Equal(new[] { "Contacts: Team: rota.txt" },
                Pst.Messages(strPst, (strFolder, objSaved) => strFolder + ": " + objSaved.Subject + ": " + string.Join(",", objSaved.Attachments.Select(a => a.ContentDisposition.FileName))));
        }

        [Fact]
        public void FolderPathLosesTheReaderFileAndStoreSegmentsOnlyForTheRedemptionWriter()
        {
            MethodInfo objMethod = typeof(DuplicateManager).GetMethod("getValidFolderPath", BindingFlags.NonPublic | BindingFlags.Static);
            // The path starts with a reader segment, the file name and the store root, followed by
            // the mail folders.
            string strPath = "\\PSTReader\\a.pst\\Top of Personal Folders\\Inbox\\Projects";

            // For the Redemption writer the first three segments are dropped, which leaves
            // "Inbox\Projects".
            Assert.Equal("Inbox\\Projects", objMethod.Invoke(null, new object[] { strPath, ".pst", typeof(PSTWriter.RedemptionWriter) }));
            // For any other writer type the path is returned unchanged.
            Assert.Equal(strPath, objMethod.Invoke(null, new object[] { strPath, ".pst", typeof(object) }));
        }

        [Fact]
        public void ExportOptionsRecordTheChoiceAndCancelLeavesThemAlone()
        {
            string strDest = App.NewFolder("options");
            MessageClass.IsConsolidatedRequired = false;
            // Cleared first, so any value found afterwards can only have come from the dialog.
            ExportInfo.StrDestPath = null;
            ExportInfo.IsMakeIndividual = ExportInfo.IsMakeDuplicate = ExportInfo.IsMakeConsolidated = false;

            using (ExportOption objCancelled = new ExportOption())
            using (new ModalAnswer(DialogResult.OK, f => f == objCancelled && Click(f, "sysButtonCancel")))
            {
                objCancelled.ShowDialog();
                // Cancel marks the dialog as cancelled and leaves the destination unset.
                Assert.True(objCancelled.m_IsCancled);
                Assert.Null(ExportInfo.StrDestPath);
            }
            using (ExportOption objChosen = new ExportOption())
            using (new ModalAnswer(DialogResult.OK, ChooseExport(strDest, false)))
            {
                // ShowDialog returns once the answer has clicked Export and chosen the folder.
                objChosen.ShowDialog();
                Assert.False(objChosen.m_IsCancled);
            }
            Assert.Equal(strDest, ExportInfo.StrDestPath);
            // Without keeping duplicates, only the individual output is recorded.
            Assert.True(ExportInfo.IsMakeIndividual);
            Assert.False(ExportInfo.IsMakeDuplicate);
            Assert.False(ExportInfo.IsMakeConsolidated);
        }

        private static bool Click(Form p_objForm, string p_strButton)
        {
            // Posted to the form so that the click runs once the dialog is showing.
            p_objForm.BeginInvoke((Action)App.Find<Button>(p_objForm, p_strButton).PerformClick);
            return true;
        }

        [Fact]
        public void DemoEditionRefusesAnalyzeAndExport()
        {
            string[] arrFiles = Pst.Samples(App.NewFolder("demo"));
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.AddFiles(objForm, arrFiles);
                // Choosing Analyze And Export makes the click take the export path.
                App.Find<RadioButton>(objForm, "sysRadioButtonAnalyseExport").Checked = true;
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                // The demo edition refuses with a single message.
                Assert.EndsWith("This is demo version. Please purchase full version to use export feature.", objAnswer.Seen.Single());
                Assert.Single(objForm.Controls.Find("UserControlSelFile_View", true));
                // Nothing is left marked as an analyze-and-export run.
                Assert.False(MessageClass.IsAnalyseAndExptSelected);
            }
        }
    }
}
