// Stand-in for the Redemption COM library (RDO), which writes PST files through MAPI on Windows
// and is served by no package registry. It has only the members the PST writer calls, and writes
// the stand-in .pst format that the stand-in reader reads: a ZIP archive whose entries are RFC 822
// messages (.eml) in folders (Inbox/1.eml), a folder being a directory entry.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using MimeKit;

namespace Redemption
{
    public enum rdoItemType
    {
        olMailItem = 0,
        olDistributionListItem = 7
    }

    public enum rdoAttachmentType
    {
        olByValue = 1
    }

    public enum rdoSaveAsType
    {
        olRFC822 = 1024
    }

    public class RDOSession
    {
        private readonly List<ZipArchive> m_stores = new List<ZipArchive>();

        /// <summary>
        /// Opens the store at p_strPath, creating it when it does not exist.
        /// </summary>
        public RDOStore LogonPstStore(string p_strPath)
        {
            ZipArchive objArchive = ZipFile.Open(p_strPath, ZipArchiveMode.Update);
            m_stores.Add(objArchive);
            return new RDOStore(new RDOFolder(objArchive, ""));
        }

        /// <summary>
        /// Writes and closes the stores this session opened.
        /// </summary>
        public void Logoff()
        {
            m_stores.ForEach(s => s.Dispose());
            m_stores.Clear();
        }
    }

    public class RDOStore
    {
        public RDOFolder IPMRootFolder { get; private set; }

        internal RDOStore(RDOFolder p_objRoot)
        {
            IPMRootFolder = p_objRoot;
        }
    }

    public class RDOFolder
    {
        internal readonly ZipArchive Archive;
        internal readonly string Path;
        public RDOFolders Folders { get; private set; }
        public RDOItems Items { get; private set; }

        internal RDOFolder(ZipArchive p_objArchive, string p_strPath)
        {
            Archive = p_objArchive;
            Path = p_strPath;
            Folders = new RDOFolders(this);
            Items = new RDOItems(this);
        }

        /// <summary>
        /// Stores a message as the folder's next .eml entry.
        /// </summary>
        internal void SaveMessage(byte[] p_arrMessage)
        {
            using (Stream objStream = Archive.CreateEntry(Path + (Archive.Entries.Count + 1) + ".eml").Open())
            {
                objStream.Write(p_arrMessage, 0, p_arrMessage.Length);
            }
        }
    }

    public class RDOFolders
    {
        private readonly RDOFolder m_objParent;

        internal RDOFolders(RDOFolder p_objParent)
        {
            m_objParent = p_objParent;
        }

        /// <summary>
        /// The subfolder of that name, or null.
        /// </summary>
        public RDOFolder Item(string p_strName)
        {
            string strPath = m_objParent.Path + p_strName + "/";
            return m_objParent.Archive.GetEntry(strPath) == null ? null : new RDOFolder(m_objParent.Archive, strPath);
        }

        public RDOFolder Add(string p_strName)
        {
            string strPath = m_objParent.Path + p_strName + "/";
            m_objParent.Archive.CreateEntry(strPath);
            return new RDOFolder(m_objParent.Archive, strPath);
        }
    }

    public class RDOItems
    {
        private readonly RDOFolder m_objFolder;

        internal RDOItems(RDOFolder p_objFolder)
        {
            m_objFolder = p_objFolder;
        }

        /// <summary>
        /// A new, unsaved item of the given rdoItemType in this folder.
        /// </summary>
        public object Add(object p_objType)
        {
            if ((rdoItemType)p_objType == rdoItemType.olDistributionListItem)
            {
                return new RDODistListItem(m_objFolder);
            }
            return new RDOMail(m_objFolder);
        }
    }

    public class RDOMail
    {
        private readonly RDOFolder m_objFolder;
        private byte[] m_arrMessage;

        internal RDOMail(RDOFolder p_objFolder)
        {
            m_objFolder = p_objFolder;
        }

        /// <summary>
        /// Takes the message from an RFC 822 file.
        /// </summary>
        public void Import(string p_strPath, rdoSaveAsType p_type)
        {
            m_arrMessage = File.ReadAllBytes(p_strPath);
        }

        public void Save()
        {
            m_objFolder.SaveMessage(m_arrMessage);
        }
    }

    public class RDOAttachments
    {
        internal readonly List<RDOAttachment> List = new List<RDOAttachment>();

        /// <summary>
        /// Attaches p_objSource: the content itself (bytes) or the path of a file holding it.
        /// </summary>
        public RDOAttachment Add(object p_objSource, object p_objType, object p_objPosition, object p_objDisplayName)
        {
            RDOAttachment objAttachment = new RDOAttachment();
            objAttachment.Content = p_objSource as byte[] ?? File.ReadAllBytes((string)p_objSource);
            objAttachment.DisplayName = objAttachment.FileName = Convert.ToString(p_objDisplayName);
            List.Add(objAttachment);
            return objAttachment;
        }
    }

    public class RDOAttachment
    {
        internal byte[] Content;
        public string DisplayName, FileName, PathName;
        public bool Hidden;
        public int Position;

        /// <summary>
        /// MAPI properties set by tag have no place in the stand-in format.
        /// </summary>
        public void set_Fields(object p_objTag, object p_objValue)
        {
        }

        /// <summary>
        /// An attachment is written with the item that holds it.
        /// </summary>
        public void Save()
        {
        }
    }

    /// <summary>
    /// A distribution list, saved as a message to its members: subject, body and attachments.
    /// </summary>
    public class RDODistListItem
    {
        private readonly RDOFolder m_objFolder;
        private readonly InternetAddressList m_members = new InternetAddressList();
        public RDOAttachments Attachments { get; private set; }

        public bool AlternateRecipientAllowed, AutoForwarded, DeleteAfterSubmit, DownloadPictures, HidePaperClip, NoAging,
            OriginatorDeliveryReportRequested, ReadReceiptRequested, RecipientReassignmentProhibited, ReminderOverrideDefault,
            ReminderPlaySound, ReminderSet, Sent;
        public int _Reserved4, BodyFormat, CheckSum, FlagIcon, FlagStatus, Importance, InternetCodepage, Sensitivity;
        public DateTime DeferredDeliveryTime, ExpiryTime, FlagDueBy, ReceivedTime, ReminderTime, SentOn;
        public string BCC, BillingInformation, Body, Categories, CC, Companies, ConversationTopic, DLName, FlagRequest,
            HTMLBody, MessageClass, Mileage, ReceivedByName, ReceivedOnBehalfOfEntryID, ReceivedOnBehalfOfName,
            ReminderSoundFile, RTFBody, SenderEmailAddress, SenderEmailType, SenderEntryID, SenderName,
            SentOnBehalfOfEmailAddress, SentOnBehalfOfEmailType, SentOnBehalfOfEntryID, SentOnBehalfOfName, Subject, To,
            VotingOptions, VotingResponse;

        internal RDODistListItem(RDOFolder p_objFolder)
        {
            m_objFolder = p_objFolder;
            Attachments = new RDOAttachments();
        }

        public void AddMemberEx(string p_strName, string p_strAddress, string p_strType)
        {
            m_members.Add(new MailboxAddress(p_strName, p_strAddress));
        }

        /// <summary>
        /// MAPI properties set by tag have no place in the stand-in format.
        /// </summary>
        public void set_Fields(object p_objTag, object p_objValue)
        {
        }

        public void Save()
        {
            MimeMessage objMessage = new MimeMessage();
            objMessage.To.AddRange(m_members);
            objMessage.Subject = Subject ?? DLName ?? "";
            BodyBuilder objBody = new BodyBuilder();
            objBody.TextBody = Body;
            Attachments.List.ForEach(a => objBody.Attachments.Add(a.FileName, a.Content));
            objMessage.Body = objBody.ToMessageBody();
            using (MemoryStream objStream = new MemoryStream())
            {
                objMessage.WriteTo(objStream);
                m_objFolder.SaveMessage(objStream.ToArray());
            }
        }
    }
}
