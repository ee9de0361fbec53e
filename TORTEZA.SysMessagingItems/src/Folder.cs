/*
 * Holds a mail folder's identity and location as public fields, which either constructor fills.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Summary description for Folder.
    /// </summary>
    [Serializable]
    public class Folder
    {
        public string m_strMailboxName;
        public string m_strFolderName;
        public string m_parentFolderID;
        public string m_folderPath;
        public FolderID m_objFolderID;
        public FolderType m_FolderType;
        /// <summary>
        /// Sets only the mailbox, folder and parent strings to empty, so m_folderPath stays null.
        /// </summary>
        public Folder()
        {
            m_strMailboxName=string.Empty;
            m_strFolderName=string.Empty;
            m_parentFolderID=string.Empty;
        }
        /// <summary>
        /// Stores the arguments as given, without checks; m_folderPath and m_FolderType keep their
        /// default values.
        /// </summary>
        public Folder(FolderID p_objFolderID,string p_strMailboxName,string p_parentFolderID,string p_strFolderName)
        {
            m_objFolderID=p_objFolderID;
            m_strMailboxName=p_strMailboxName;
            m_parentFolderID=p_parentFolderID;
            m_strFolderName=p_strFolderName;
        }
    }
}
