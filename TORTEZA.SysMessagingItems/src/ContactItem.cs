/*
 * A contact: the shared item fields plus id, full name, e-mail address and file-as name.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class ContactItem : GenericMessageItem
    {
        public GenericItemID Contact_ID;
        public string FullName;
        public string Email1Address;
        public string FileAs;
    }
}
