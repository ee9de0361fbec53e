namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Kind of a folder as Folder records it; no caller reads a value of it yet.
    /// </summary>
    public enum FolderType
    {
    }

    public class GlobalMessagingEnums
    {
        public enum enumFolderTypes
        {
            eJournalByFolder
        }
    }
}
