// Stand-in for the PST reading engine that XML/Reader.xml names for *.pst. Parsing the real PST
// format would outgrow all its callers, so this reader reads the stand-in .pst format instead: a
// ZIP archive whose entries are RFC 822 messages (.eml), each in the folder that its entry path
// names (Inbox/1.eml, Inbox/Projects/2.eml); a folder with no message is a directory entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MimeKit;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.SysMessagingItems;

namespace PSTReader
{
    public class PSTZipReader : IReader2
    {
        private const string READER_NAME = "PSTReader";
        private readonly string m_strTempFolder;
        private readonly string m_strReaderID;
        private readonly string m_strMailboxID;
        private CheckItemType m_objItemTypes = new CheckItemType();
        private bool m_bStop;
        // What GetMail needs after a scan: folder id -> folder path, mail id -> entry name.
        private Dictionary<string, string> m_folders = new Dictionary<string, string>();
        private Dictionary<string, string> m_mails = new Dictionary<string, string>();

        public event MailboxFound eGetMailbox;
        public event FolderFound eGetFolder;
        public event MailFound eGetMail;
        public event ContactFound eventContactFound;
        public event DistributionListFound eventDistListFound;
        public event CalendarFound eventCalendarFound;
        public event JournalFound eventJournalFound;
        public event TaskFound eventTaskFound;
        public event NoteFound eventNoteFound;

        public string m_strSrcFilePath { get; private set; }

        /// <summary>
        /// The mailbox id is made from the file's full path, so it has no '_' and differs between
        /// files; the reader id is the id string the caller passes.
        /// </summary>
        public PSTZipReader(string p_strSrcFilePath, string p_strTempFolder, string p_strReaderID)
        {
            m_strSrcFilePath = p_strSrcFilePath;
            m_strTempFolder = p_strTempFolder;
            m_strReaderID = p_strReaderID;
            using (MD5 objMD5 = MD5.Create())
            {
                m_strMailboxID = BitConverter.ToString(objMD5.ComputeHash(Encoding.UTF8.GetBytes(Path.GetFullPath(p_strSrcFilePath)))).Replace("-", "");
            }
        }

        /// <summary>
        /// Reports the mailbox, then each folder in archive order, with the path
        /// \PSTReader\file name\Top of Personal Folders\folder.
        /// </summary>
        public void Scan(ScanParams p_objScanParams)
        {
            m_objItemTypes = p_objScanParams.ItemTypes;
            m_bStop = false;
            MailboxID objMailbox = new MailboxID();
            objMailbox.m_strReaderID = m_strReaderID;
            objMailbox.m_strMailboxID = m_strMailboxID;
            if (eGetMailbox != null)
            {
                eGetMailbox(objMailbox);
            }
            List<string> lstFolders = new List<string>();
            using (ZipArchive objArchive = ZipFile.OpenRead(m_strSrcFilePath))
            {
                foreach (ZipArchiveEntry objEntry in objArchive.Entries)
                {
                    string strFolder = objEntry.FullName.EndsWith("/") ? objEntry.FullName.TrimEnd('/') : GetFolderOf(objEntry.FullName);
                    // Each folder comes after its parents.
                    for (int i = strFolder.IndexOf('/'); i >= 0; i = strFolder.IndexOf('/', i + 1))
                    {
                        AddOnce(lstFolders, strFolder.Substring(0, i));
                    }
                    AddOnce(lstFolders, strFolder);
                }
            }
            string strFileName = Path.GetFileName(m_strSrcFilePath);
            foreach (string strFolder in lstFolders)
            {
                if (m_bStop)
                {
                    break;
                }
                string strFolderID = (m_folders.Count + 1).ToString();
                m_folders[strFolderID] = strFolder;
                string strParent = m_folders.FirstOrDefault(f => f.Value == GetFolderOf(strFolder)).Key ?? "";
                Folder objFolder = new Folder(new FolderID(m_strReaderID, m_strMailboxID, strFolderID), strFileName, strParent, strFolder.Substring(strFolder.LastIndexOf('/') + 1));
                objFolder.m_folderPath = "\\" + READER_NAME + "\\" + strFileName + "\\Top of Personal Folders\\" + strFolder.Replace('/', '\\');
                if (eGetFolder != null)
                {
                    eGetFolder(objFolder);
                }
            }
        }

        /// <summary>
        /// Raises eGetMail for each message of the folder, when the scan asked for mail.
        /// </summary>
        public void GetFolderItems(FolderID p_objFolderID)
        {
            string strFolder;
            if (!m_objItemTypes.bCkhMail || !m_folders.TryGetValue(p_objFolderID.m_strFolderID, out strFolder))
            {
                return;
            }
            using (ZipArchive objArchive = ZipFile.OpenRead(m_strSrcFilePath))
            {
                for (int i = 0; i < objArchive.Entries.Count && !m_bStop; i++)
                {
                    ZipArchiveEntry objEntry = objArchive.Entries[i];
                    if (objEntry.FullName.EndsWith(".eml", StringComparison.OrdinalIgnoreCase) && GetFolderOf(objEntry.FullName) == strFolder)
                    {
                        string strMailID = (i + 1).ToString();
                        m_mails[strMailID] = objEntry.FullName;
                        Mail objMail = ReadMail(objEntry, p_objFolderID, strMailID);
                        if (eGetMail != null)
                        {
                            eGetMail(objMail);
                        }
                    }
                }
            }
        }

        public object GetMail(GetParams p_objGetParams, MailID p_objMailID)
        {
            string strEntry;
            if (!m_mails.TryGetValue(p_objMailID.m_strMailID, out strEntry))
            {
                return null;
            }
            using (ZipArchive objArchive = ZipFile.OpenRead(m_strSrcFilePath))
            {
                return ReadMail(objArchive.GetEntry(strEntry), p_objMailID.m_objFolderID, p_objMailID.m_strMailID);
            }
        }

        public void StopProcess()
        {
            m_bStop = true;
        }

        public void Serialize(string p_strPath)
        {
            File.WriteAllLines(p_strPath, m_folders.Select(f => "F\t" + f.Key + "\t" + f.Value)
                .Concat(m_mails.Select(m => "M\t" + m.Key + "\t" + m.Value)));
        }

        public void DeSerialize(string p_strPath)
        {
            foreach (string strLine in File.ReadAllLines(p_strPath))
            {
                string[] arrParts = strLine.Split('\t');
                (arrParts[0] == "F" ? m_folders : m_mails)[arrParts[1]] = arrParts[2];
            }
        }

        private Mail ReadMail(ZipArchiveEntry p_objEntry, FolderID p_objFolderID, string p_strMailID)
        {
            MimeMessage objMessage;
            using (Stream objStream = p_objEntry.Open())
            {
                objMessage = MimeMessage.Load(objStream);
            }
            Mail objMail = new Mail();
            objMail.m_objMailID = new MailID();
            objMail.m_objMailID.m_objFolderID = p_objFolderID;
            objMail.m_objMailID.m_strMailID = p_strMailID;
            MailboxAddress objFrom = objMessage.From.Mailboxes.FirstOrDefault();
            objMail.SenderEmailAddress = objFrom == null ? null : objFrom.Address;
            objMail.Subject = objMessage.Subject;
            objMail.ReceivedDateTime = objMessage.Date.UtcDateTime;
            objMail.Body = objMessage.TextBody;
            objMail.HTMLBody = objMessage.HtmlBody;
            objMail.To = objMessage.To.ToString();
            objMail.CC = objMessage.Cc.ToString();
            foreach (MailboxAddress objAddress in objMessage.To.Mailboxes.Concat(objMessage.Cc.Mailboxes))
            {
                DistListEntry objRecipient = new DistListEntry();
                objRecipient.Name = objAddress.Name;
                objRecipient.EmailID = objAddress.Address;
                objRecipient.Type = "SMTP";
                objMail.Recipients.Add(objRecipient);
            }
            foreach (MimePart objPart in objMessage.Attachments.OfType<MimePart>())
            {
                using (MemoryStream objContent = new MemoryStream())
                {
                    objPart.Content.DecodeTo(objContent);
                    Attachment objAttachment = new Attachment();
                    objAttachment.FileName = objAttachment.DisplayName = objPart.FileName;
                    objAttachment.AsArray = objContent.ToArray();
                    objMail.Attachments.Add(objAttachment);
                }
            }
            objMail.m_strEMLFilePath = Path.Combine(m_strTempFolder, m_strMailboxID + "-" + p_strMailID + ".eml");
            return objMail;
        }

        private static string GetFolderOf(string p_strEntry)
        {
            int iSlash = p_strEntry.LastIndexOf('/');
            return iSlash < 0 ? "" : p_strEntry.Substring(0, iSlash);
        }

        private static void AddOnce(List<string> p_lstFolders, string p_strFolder)
        {
            if (p_strFolder.Length > 0 && !p_lstFolders.Contains(p_strFolder))
            {
                p_lstFolders.Add(p_strFolder);
            }
        }
    }
}
