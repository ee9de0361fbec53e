using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Serializable lets runtime formatters persist each of the five public string fields below.
    /// </summary>
    [Serializable]
    public class DistListEntry
    {
        public string Name;
        public string flags;
        public string Type;
        public string EmailID;
        public string EntryID;
    }
}
