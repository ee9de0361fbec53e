using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Base of the item ids: the folder the item sits in and the item's own id within it.
    /// </summary>
    [Serializable]
    public class GenericItemID
    {
        public FolderID m_objFolderID;
        public string m_strGenericID;

        /// <summary>
        /// reader_mailbox_folder_type_item, the five parts that DuplicateManager.getItemId splits.
        /// </summary>
        public string GetUniqueID()
        {
            return m_objFolderID.GetUniqueFolderID() + "_" + m_strGenericID;
        }
    }
}
