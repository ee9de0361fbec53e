using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class MailID : GenericItemID
    {
        /// <summary>
        /// The mail's own id; it is the generic id under the name mail code uses.
        /// </summary>
        public string m_strMailID
        {
            get { return m_strGenericID; }
            set { m_strGenericID = value; }
        }
    }
}
