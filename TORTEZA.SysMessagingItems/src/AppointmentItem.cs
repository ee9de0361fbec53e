/*
 * An appointment: the shared item fields plus its id, location and start.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class AppointmentItem : GenericMessageItem
    {
        public GenericItemID Appointment_ID;
        public string Location;
        public DateTime Start;
    }
}
