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
            string[] arrFiles = Pst.Samples(App.NewFolder("analyze"));
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.AddFiles(objForm, arrFiles);
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                Assert.True(StartTests.WaitFor(() => objAnswer.Seen.Count > 0, 60));
                Assert.Contains("File(s) scanned successfully.", objAnswer.Seen.Single());
                DataGridView objGrid = App.Find<DataGridView>(objForm, "sysDGVFileStatus");
                Assert.Equal(new[] { arrFiles[0], arrFiles[1], "Across Files" }, App.Column(objGrid, 0));
                Assert.Equal(new[] { "1", "1", "1" }, App.Column(objGrid, 2));
                Assert.Equal(new[] { "Completed", "Completed", "Completed" }, App.Column(objGrid, 3));
                Assert.Equal(100, App.Find<ProgressBar>(objForm, "sysProgressBarStatus").Value);
                Assert.Equal("Close", App.Find<Button>(objForm, "sysButtonProcExpt").Text);
            }
        }

        [Fact]
        public void NextWithNoFileAsksForFilesAndStays()
        {
            using (ModalAnswer objAnswer = new ModalAnswer(DialogResult.OK))
            {
                MainForm_View objForm = App.Start();
                App.Find<Button>(objForm, "sysButtonAnalysis").PerformClick();

                Assert.Contains("Please select the file(s).", objAnswer.Seen.Single());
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

            objManager.stopScan();
            objManager.startScan(objDto, false);

            Assert.True(bStopped);
            Assert.Equal(new[] { "2 Processing", "0 Aborted", "0 Aborted", "1 Aborted", "1 Aborted", "2 Aborted" }, lstStatus);
        }

        [Fact]
        public void DuplicateIsWithinTheFileThatHoldsTheHashAndAcrossForAnyOther()
        {
            DataManager objData = new DataManager();
            objData.addMailItem(0, "R_M_1_0_1", ItemType.Mail, "HASH");
            bool bAcross = false;

            Assert.True(objData.isDuplicateItem(ref bAcross, 0, "HASH"));
            Assert.False(bAcross);
            Assert.False(objData.isDuplicateItem(ref bAcross, 1, "HASH"));
            Assert.True(bAcross);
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
            objAgain.To = "someone@example.org";

            Assert.Equal(strFirst, objCalc.getMailHashCode(objAgain));
            Assert.NotEqual(strFirst, objCalc.getMailHashCode(Sample("b.xlsx", "Body")));
            Assert.NotEqual(strFirst, objCalc.getMailHashCode(Sample("a.xlsx", "Other body")));
            Assert.Equal(strFirst, objCalc.getMailHashCode(Sample("a.xlsx", "Bo dy")));
        }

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

            MailID objParsed = (MailID)App.Call(objManager, "getItemId", objId.GetUniqueID());

            Assert.Equal(objId.GetUniqueID(), objParsed.GetUniqueID());
            Assert.Equal("12", objParsed.m_strMailID);
            Assert.Equal(objManager.GetUniqueFolderID(objId.m_objFolderID), objManager.GetUniqueFolderID(objParsed.m_objFolderID));
            Assert.Equal(objId.m_objFolderID.GetUniqueFolderID(), FolderID.GetFolderObject(objParsed.m_objFolderID.GetUniqueFolderID()).GetUniqueFolderID());
        }

        [Fact]
        public void ReaderXmlNamesTheStandInReaderForPstFilesOnly()
        {
            DuplicateManager objManager = new DuplicateManager();
            object[] arrArgs = { "*.PST", null, null };
            App.Call(objManager, "GetClassNameFromReaderXMLFile", arrArgs);
            Assert.Equal("PSTReader.PSTZipReader", arrArgs[1]);
            Assert.Equal("PSTReader.dll", arrArgs[2]);

            arrArgs = new object[] { "*.ost", null, null };
            App.Call(objManager, "GetClassNameFromReaderXMLFile", arrArgs);
            Assert.Equal("", arrArgs[1]);
        }
    }
}
