namespace TORTEZA.MailExaminerCommon
{
    public enum ScanType
    {
        Fully
    }

    /// <summary>
    /// Full asks a reader for the whole item, Manual for what a scan needs.
    /// </summary>
    public enum Mode
    {
        Full,
        Manual
    }

    /// <summary>
    /// The item kinds a scan asks the reader for.
    /// </summary>
    public class CheckItemType
    {
        public bool bCkhMail;
        public bool bCkhContact;
        public bool bCkhCalendar;
        public bool bCkhJournal;
        public bool bCkhNote;
        public bool bCkhTask;
        public bool bCkhDistList;
    }

    public class ScanParams
    {
        public ScanType EnumScanType;
        public int Level;
        public Mode EnumMode;
        public CheckItemType ItemTypes;

        public ScanParams(ScanType p_enumScanType, int p_iLevel, Mode p_enumMode, CheckItemType p_objItemTypes)
        {
            EnumScanType = p_enumScanType;
            Level = p_iLevel;
            EnumMode = p_enumMode;
            ItemTypes = p_objItemTypes;
        }
    }

    public class GetParams
    {
        public Mode EnumMode;
    }
}
