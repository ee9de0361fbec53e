using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class Mail : GenericMessageItem
    {
        public MailID m_objMailID;
        public DateTime ReceivedDateTime;
        /// <summary>
        /// Where the mail is written as an RFC 822 file when a writer needs it.
        /// </summary>
        public string m_strEMLFilePath;
    }
}
