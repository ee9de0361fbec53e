using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer
{
    /// <summary>
    /// An output mailbox. AddItem adds one item to the folder named by the parameters and tells
    /// whether it was written; Release finishes the output.
    /// </summary>
    public interface IWriter
    {
        bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams);
        void AddFolder(Folder p_objFolder);
        void Release();
    }

    /// <summary>
    /// The class a writer library names in Writer.xml: built with the writer's constructor
    /// arguments, it hands back the writer.
    /// </summary>
    public interface IWriterFactory
    {
        IWriter GetWriter();
    }

    public class CreateParams
    {
        public GenericMessageItem objGenericMsgItem;
        public string DestinationFolderPath;
        public string TempStorageFolderPath;
    }

    /// <summary>
    /// Describes one item for the writer's export events.
    /// </summary>
    public class ItemInfo
    {
    }
}

namespace TORTEZA.Writer.SysWriterCommon
{
    /// <summary>
    /// The output file to create and its size limit in GB.
    /// </summary>
    public class CreateWriterParams
    {
        public string p_strPath;
        public int SizeLimit;
    }
}
