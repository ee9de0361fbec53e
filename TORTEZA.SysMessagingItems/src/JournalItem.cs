/*
 * A journal entry: the shared item fields plus id, type and start.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class JournalItem : GenericMessageItem
    {
        public JournalID Journal_ID;
        public string Type;
        public DateTime Start;
    }
}
