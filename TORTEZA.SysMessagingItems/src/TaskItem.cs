/*
 * A task: the shared item fields plus id, owner and start date.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class TaskItem : GenericMessageItem
    {
        public GenericItemID Task_ID;
        public string Owner;
        public DateTime StartDate;
    }
}
