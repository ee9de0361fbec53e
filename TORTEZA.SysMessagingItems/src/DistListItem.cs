/*
 * Derives from GenericMessageItem, so a list also has subject, bodies, recipients and attachments;
 * RedemptionWriter.AddItem tells it apart by type and passes it to SaveDistListToPST.
 */
using System;
using System.Collections;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// A distribution list: its members (DistListEntry objects) and the message properties a
    /// writer copies to the saved list.
    /// </summary>
    [Serializable]
    public class DistListItem : GenericMessageItem
    {
        public GenericItemID DistList_ID;
        public string DepartmentName;
        /// <summary>
        /// Starts empty, not null, so a new list can be filled or looped over at once; an ArrayList
        /// checks no element type.
        /// </summary>
        public ArrayList Members = new ArrayList();
        public long Flags;
        public string Contacts;

        /// <summary>
        /// Until a reader sets them, these flat property copies hold their defaults: false, 0,
        /// DateTime.MinValue or null.
        /// </summary>
        public bool AlternateRecipientAllowed, AutoForwarded, DeleteAfterSubmit, DownloadPictures, HidePaperClip, NoAging,
            OriginatorDeliveryReportRequested, ReadReceiptRequested, RecipientReassignmentProhibited, ReminderOverrideDefault,
            ReminderPlaySound, ReminderSet;
        public int _Reserved4, BodyFormat, CheckSum, FlagIcon, FlagStatus, Importance, InternetCodepage, Sensitivity;
        public DateTime DeferredDeliveryTime, ExpiryTime, FlagDueBy, ReminderTime, SentOn;
        public string BCC, BillingInformation, Companies, ConversationTopic, DLName, FlagRequest, MessageClass, Mileage,
            ReceivedByName, ReceivedOnBehalfOfEntryID, ReceivedOnBehalfOfName, ReminderSoundFile, SenderEmailType,
            SenderEntryID, SenderName, SentOnBehalfOfEmailAddress, SentOnBehalfOfEmailType, SentOnBehalfOfEntryID,
            SentOnBehalfOfName, VotingOptions, VotingResponse;
    }
}
