/*
 * Tests of duplicate analysis. Some drive the main form through its named controls: a ModalAnswer
 * answers each message box and keeps its text in Seen, and the test then waits for that text.
 * Others call DuplicateManager, SQLiteDatabase, DataManager and HashCodeCalculator directly and
 * check the status events, tables and hashes they produce. ExportInfo and MessageClass are static
 * and shared between tests, so any test that depends on them sets them first. Non-public members
 * are reached through reflection.
 */
using System.Linq;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.DAL;
using EmailDuplicateAnalyzer.Model;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace EmailDuplicateAnalyzer.Tests
{
    public class AnalyzeTests
    {
        [Fact]
        public void AnalyzeShowsDuplicateMailPerFileAndAcrossFiles()
        {
            // The sample files come back in a fixed order, and the grid rows below are checked in
            // that order.
            string[] arrFiles = Pst.Samples(App.NewFolder("analyze"));
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.AddFiles(objForm, arrFiles);
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                // Waits, with a limit of 60, for the first message box; Single then requires that
                // the scan showed exactly one.
                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Count > 0, 60));
                Assert.Contains("File(s) scanned successfully.", objAnswer.Seen.Single());
                DataGridView objGrid = App.Find<DataGridView>(objForm, "sysDGVFileStatus");
                // There is one row per file in the order given, followed by an extra row for
                // duplicates that span files.
                Assert.Equal(new[] { arrFiles[0], arrFiles[1], "Across Files" }, App.Column(objGrid, 0));
                // Column 2 holds the duplicate counts. The export assertions show why each is 1: a
                // holds Quarterly report twice, b holds Holiday plan twice, and Quarterly report
                // is in both files.
                Assert.Equal(new[] { "1", "1", "1" }, App.Column(objGrid, 2));
                Assert.Equal(new[] { "Completed", "Completed", "Completed" }, App.Column(objGrid, 3));
                Assert.Equal(100, App.Find<ProgressBar>(objForm, "sysProgressBarStatus").Value);
                // Once a scan ends, the same button reads Close.
                Assert.Equal("Close", App.Find<Button>(objForm, "sysButtonProcExpt").Text);
            }
        }

        [Fact]
        public void AnalyzeAfterAnExportStartExportsNothing()
        {
            string[] arrFiles = Pst.Samples(App.NewFolder("analyze-again"));
            string strDest = App.NewFolder("analyze-again-out");
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.AddFiles(objForm, arrFiles);
                // What a start with Analyze And Export leaves behind on the presenter.
                UserControlSelFile_View objView = App.Find<UserControlSelFile_View>(objForm, "UserControlSelFile_View");
                object objPresenter = App.Field<object>(objView, "objPresenter");
                // Sets the presenter's private export flag as an earlier Analyze And Export start
                // would leave it. GetField returns null if the field name changes, and SetValue
                // would then throw.
                objPresenter.GetType().GetField("m_bExport", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(objPresenter, true);
                ExportInfo.StrDestPath = strDest;
                ExportInfo.IsMakeIndividual = true;
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Count > 0, 60));
                Assert.Contains("File(s) scanned successfully.", objAnswer.Seen.Single());
                // The folder stays empty even though the flag and the export settings are set, so
                // clicking Analyze ran a scan only.
                Assert.Empty(System.IO.Directory.GetFileSystemEntries(strDest));
            }
        }

        [Fact]
        public void DroppedFolderAddsThePstFilesInIt()
        {
            string strFolder = App.NewFolder("dropped");
            Pst.Samples(strFolder);
            // A file that is not a mailbox, placed in the dropped folder, must be left out.
            System.IO.File.WriteAllText(System.IO.Path.Combine(strFolder, "notes.txt"), "not a mailbox");
            MainForm_View objForm = App.Start();
            GalneVan.Widgets.RenroRa.RenroRa objList = App.Find<GalneVan.Widgets.RenroRa.RenroRa>(objForm, "renroRaSelectFile");
            // The drop carries the folder's path in the FileDrop format, not the files inside it.
            DataObject objData = new DataObject(DataFormats.FileDrop, new[] { strFolder });

            // Calls the list's drop handler with the list as sender, as a real drop would.
            App.Call(objList, "dataGridViewFiles_DragDrop", objList, new DragEventArgs(objData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // Column 1 holds file names. They are sorted so the result does not depend on the
            // order in which the folder lists its files.
            Assert.Equal(new[] { "a.pst", "b.pst" }, App.Column(objList.dataGridViewFiles, 1).OrderBy(s => s));
        }

        [Fact]
        public void NextWithNoFileAsksForFilesAndStays()
        {
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                Assert.Contains("Please select the file(s).", objAnswer.Seen.Single());
                // The select-file view is still the one shown, so the click did not move on.
                Assert.Single(objForm.Controls.Find("UserControlSelFile_View", true));
            }
        }

        [Fact]
        public void StopEndsEveryFileAndTheAcrossRowAsAborted()
        {
            ViewDTO objDto = new ViewDTO();
            objDto.selFileDTO.FileArray.AddRange(Pst.Samples(App.NewFolder("stop")));
            DuplicateManager objManager = new DuplicateManager();
            System.Collections.Generic.List<string> lstStatus = new System.Collections.Generic.List<string>();
            bool bStopped = false;
            objManager.updateStatus += (f, s) => lstStatus.Add(f + " " + s);
            objManager.scanComplete += (s, e) => bStopped = s;

            // Stopping before the start means the run ends as soon as it begins. Here startScan
            // runs on the test thread, so the events below have all fired when it returns.
            objManager.stopScan();
            objManager.startScan(objDto, false);

            Assert.True(bStopped);
            // Each entry is an index and a status. Index 2 is the across-files row, which is
            // marked Processing first. Then files 0 and 1 each report Aborted twice, and the
            // across row ends Aborted.
            Assert.Equal(new[] { "2 Processing", "0 Aborted", "0 Aborted", "1 Aborted", "1 Aborted", "2 Aborted" }, lstStatus);
        }

        [Fact]
        public void ScanOnlyRunGoesOnPastAFileItHasNoReaderForAndEnds()
        {
            string strFolder = App.NewFolder("noreader");
            string strNotes = System.IO.Path.Combine(strFolder, "notes.txt");
            System.IO.File.WriteAllText(strNotes, "not a mailbox");
            ViewDTO objDto = new ViewDTO();
            objDto.selFileDTO.FileArray.Add(strNotes);
            // The file with no reader comes first, so the run has to get past it to reach the real
            // mailbox.
            objDto.selFileDTO.FileArray.Add(Pst.Samples(strFolder)[0]);
            // Left set by an earlier export; a scan-only run writes no output of its own.
            ExportInfo.StrDestPath = App.NewFolder("noreader-out");
            ExportInfo.IsMakeConsolidated = true;
            // False makes this a scan-only run.
            MessageClass.IsAnalyseAndExptSelected = false;
            DuplicateManager objManager = new DuplicateManager();
            System.Collections.Generic.List<string> lstStatus = new System.Collections.Generic.List<string>();
            bool bCompleted = false;
            objManager.updateStatus += (f, s) => lstStatus.Add(f + " " + s);
            // Completion means both flags of scanComplete are false.
            objManager.scanComplete += (s, e) => bCompleted = !s && !e;

            objManager.startScan(objDto, false);
            // Cleared before the asserts, so a failing assert cannot leave the shared flag set for
            // later tests.
            ExportInfo.IsMakeConsolidated = false;

            Assert.True(bCompleted);
            // File 0 gets Processing and no final status. File 1 runs to Completed, and so does
            // the across row (index 2).
            Assert.Equal(new[] { "2 Processing", "0 Processing", "1 Processing", "1 Completed", "2 Completed" }, lstStatus);
            Assert.Empty(System.IO.Directory.GetFileSystemEntries(ExportInfo.StrDestPath));
        }

        [Fact]
        public void DistinctRowTableTakesTheFirstRowOfEachHash()
        {
            SQLiteDatabase objDatabase = new SQLiteDatabase();
            objDatabase.connect();
            objDatabase.insertFileDesc(0, "a.pst", "a.pst", "*.pst");
            objDatabase.insertFileDesc(1, "b.pst", "b.pst", "*.pst");
            objDatabase.insertMailDesc(0, "R_M_1_0_1", ItemType.Mail, "A");
            objDatabase.insertMailDesc(0, "R_M_1_0_2", ItemType.Mail, "B");
            // The hashes are A, B and A. The second A, in b.pst, repeats the first row's hash.
            objDatabase.insertMailDesc(1, "R_M_2_0_1", ItemType.Mail, "A");

            // Two distinct hashes give two rows. Both first rows belong to a.pst, so b.pst gets
            // none.
            Assert.Equal(2UL, objDatabase.CreateDistinctRowTable());
            Assert.Equal(new[] { "R_M_1_0_1", "R_M_1_0_2" }, objDatabase.getItemsFromDistntRowTable("a.pst").Cast<string>());
            Assert.Empty(objDatabase.getItemsFromDistntRowTable("b.pst"));
            objDatabase.CloseDatabaseConnection();
        }

        [Fact]
        public void DuplicateIsWithinTheFileThatHoldsTheHashAndAcrossForAnyOther()
        {
            DataManager objData = new DataManager();
            objData.addMailItem(0, "R_M_1_0_1", ItemType.Mail, "HASH");
            bool bAcross = false;

            // The hash belongs to file 0, so for file 0 it is a duplicate within the file and the
            // across flag stays clear.
            Assert.True(objData.isDuplicateItem(ref bAcross, 0, "HASH"));
            Assert.False(bAcross);
            // For any other file the same hash returns false and sets the across flag instead.
            Assert.False(objData.isDuplicateItem(ref bAcross, 1, "HASH"));
            Assert.True(bAcross);
            // Reset so the next check shows that an unknown hash leaves the flag clear.
            bAcross = false;
            Assert.False(objData.isDuplicateItem(ref bAcross, 0, "OTHER"));
            Assert.False(bAcross);
        }

        [Fact]
        public void MailFingerprintTakesSenderSubjectTimeAttachmentsAndBodiesOnly()
        {
            HashCodeCalculator objCalc = new HashCodeCalculator();
            string strFirst = objCalc.getMailHashCode(Sample("a.xlsx", "Body"));
            Mail objAgain = Sample("a.xlsx", "Body");
            objAgain.m_objMailID = new MailID();
            // A new item ID and a recipient must not change the fingerprint.
            objAgain.To = "someone@example.org";

            Assert.Equal(strFirst, objCalc.getMailHashCode(objAgain));
            // A different attachment name or a different body text changes the hash.
            Assert.NotEqual(strFirst, objCalc.getMailHashCode(Sample("b.xlsx", "Body")));
            Assert.NotEqual(strFirst, objCalc.getMailHashCode(Sample("a.xlsx", "Other body")));
            // Bodies that differ only by a space hash the same, so whitespace does not count in
            // the body part.
            Assert.Equal(strFirst, objCalc.getMailHashCode(Sample("a.xlsx", "Bo dy")));
        }

        /// <summary>
        /// Builds a mail with a fixed sender, subject and received time, the given body and one
        /// attachment with the given name.
        /// </summary>
        private static Mail Sample(string p_strAttachment, string p_strBody)
        {
            Mail objMail = new Mail();
            objMail.SenderEmailAddress = "alice@example.org";
            objMail.Subject = "Report";
            objMail.ReceivedDateTime = new System.DateTime(2026, 3, 2, 10, 15, 30);
            objMail.Body = p_strBody;
            Attachment objAttachment = new Attachment();
            objAttachment.FileName = p_strAttachment;
            objMail.Attachments.Add(objAttachment);
            return objMail;
        }

        [Fact]
        public void ItemIdSurvivesTheRoundTripThroughTheDatabaseForm()
        {
            MailID objId = new MailID();
            objId.m_objFolderID = new FolderID("{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}", "3F2A", "7");
            objId.m_strMailID = "12";
            DuplicateManager objManager = new DuplicateManager();

            // Parses the database form of the ID back with the private getItemId.
            MailID objParsed = (MailID)App.Call(objManager, "getItemId", objId.GetUniqueID());

            Assert.Equal(objId.GetUniqueID(), objParsed.GetUniqueID());
            Assert.Equal("12", objParsed.m_strMailID);
            // The folder must match both through the manager's folder key and through FolderID's
            // own string form.
            Assert.Equal(objManager.GetUniqueFolderID(objId.m_objFolderID), objManager.GetUniqueFolderID(objParsed.m_objFolderID));
            Assert.Equal(objId.m_objFolderID.GetUniqueFolderID(), FolderID.GetFolderObject(objParsed.m_objFolderID.GetUniqueFolderID()).GetUniqueFolderID());
        }

        [Fact]
        public void ReaderXmlNamesTheStandInReaderForPstFilesOnly()
        {
            DuplicateManager objManager = new DuplicateManager();
            // The extension is given in upper case. The second and third elements receive the
            // class and assembly names the method writes back.
            object[] arrArgs = { "*.PST", null, null };
            App.Call(objManager, "GetClassNameFromReaderXMLFile", arrArgs);
            Assert.Equal("PSTReader.PSTZipReader", arrArgs[1]);
            Assert.Equal("PSTReader.dll", arrArgs[2]);

            arrArgs = new object[] { "*.ost", null, null };
            App.Call(objManager, "GetClassNameFromReaderXMLFile", arrArgs);
            // An extension with no reader entry gives an empty class name.
            Assert.Equal("", arrArgs[1]);
        }
    }
}
