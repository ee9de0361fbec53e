using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Names one mailbox of one reader. Neither part may contain '_', since item ids join their
    /// parts with it.
    /// </summary>
    [Serializable]
    public class MailboxID
    {
        public string m_strReaderID;
        public string m_strMailboxID;
    }
}
