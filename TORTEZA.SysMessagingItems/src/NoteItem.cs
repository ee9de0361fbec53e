/*
 * A note: the shared item fields plus its id.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class NoteItem : GenericMessageItem
    {
        public GenericItemID Note_ID;
    }
}
