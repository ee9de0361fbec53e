using System;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// What every item kind shares. Recipients holds DistListEntry objects, Attachments holds
    /// Attachment objects.
    /// </summary>
    [Serializable]
    public class GenericMessageItem
    {
        public string Subject;
        public string SenderEmailAddress;
        public string To;
        public string CC;
        public string Body;
        public string HTMLBody;
        public string RTFBody;
        public string Categories;
        public DateTime ReceivedTime;
        public ArrayList Recipients = new ArrayList();
        public ArrayList Attachments = new ArrayList();
    }
}
