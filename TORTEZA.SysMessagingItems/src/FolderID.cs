using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Names one folder of one mailbox. Its unique form is reader_mailbox_folder_type.
    /// </summary>
    [Serializable]
    public class FolderID
    {
        public MailboxID m_objMailboxId;
        public string m_strFolderID;
        public int m_FolderType;

        public FolderID()
        {
            m_objMailboxId = new MailboxID();
        }

        public FolderID(FolderID p_objFolderID)
            : this(p_objFolderID.m_objMailboxId.m_strReaderID, p_objFolderID.m_objMailboxId.m_strMailboxID, p_objFolderID.m_strFolderID)
        {
            m_FolderType = p_objFolderID.m_FolderType;
        }

        public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID)
            : this()
        {
            m_objMailboxId.m_strReaderID = p_strReaderID;
            m_objMailboxId.m_strMailboxID = p_strMailboxID;
            m_strFolderID = p_strFolderID;
        }

        public string GetUniqueFolderID()
        {
            return m_objMailboxId.m_strReaderID + "_" + m_objMailboxId.m_strMailboxID + "_" + m_strFolderID + "_" + m_FolderType;
        }

        /// <summary>
        /// Parses the form GetUniqueFolderID gives; anything without exactly four parts, or with a
        /// type that is not a number, returns null.
        /// </summary>
        public static FolderID GetFolderObject(string p_strUniqueFolderID)
        {
            string[] arrParams = p_strUniqueFolderID.Split('_');
            int iType;
            if (arrParams.Length != 4 || !int.TryParse(arrParams[3], out iType))
            {
                return null;
            }
            FolderID objFolderID = new FolderID(arrParams[0], arrParams[1], arrParams[2]);
            objFolderID.m_FolderType = iType;
            return objFolderID;
        }
    }
}
