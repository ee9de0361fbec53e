using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Reader
{
    /// <summary>
    /// Raised by a reader for each mailbox, folder and item it finds. The object-typed ones carry
    /// a MailboxID, a Folder and a Mail.
    /// </summary>
    public delegate void MailboxFound(object p_objMailbox);
    public delegate void FolderFound(object p_objFolder);
    public delegate void MailFound(object p_objMail);
    public delegate void ContactFound(ContactItem p_objContact);
    public delegate void DistributionListFound(DistListItem p_objDistList);
    public delegate void CalendarFound(AppointmentItem p_objAppointment);
    public delegate void JournalFound(JournalItem p_objJournal);
    public delegate void TaskFound(TaskItem p_objTask);
    public delegate void NoteFound(NoteItem p_objNote);
}

namespace TORTEZA.Reader.Reader2
{
    /// <summary>
    /// A mailbox file reader. Scan reports the mailbox and its folders; GetFolderItems then
    /// reports the items of one folder; GetMail reads one mail again by its id, also after the
    /// reader's state was saved with Serialize and restored with DeSerialize.
    /// </summary>
    public interface IReader2
    {
        string m_strSrcFilePath { get; }

        event MailboxFound eGetMailbox;
        event FolderFound eGetFolder;
        event MailFound eGetMail;
        event ContactFound eventContactFound;
        event DistributionListFound eventDistListFound;
        event CalendarFound eventCalendarFound;
        event JournalFound eventJournalFound;
        event TaskFound eventTaskFound;
        event NoteFound eventNoteFound;

        void Scan(ScanParams p_objScanParams);
        void GetFolderItems(FolderID p_objFolderID);
        object GetMail(GetParams p_objGetParams, MailID p_objMailID);
        void StopProcess();
        void Serialize(string p_strPath);
        void DeSerialize(string p_strPath);
    }
}
