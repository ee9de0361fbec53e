/*
 * One attachment: its names, file details, content bytes and flags for hidden, embedded, OLE and
 * contact-photo parts.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class Attachment
    {
        public string FileName;
        public string DisplayName;
        public string Extension;
        public string PathName;
        public string ContentID;
        /// <summary>
        /// MailManipulator writes an empty part where this is null.
        /// </summary>
        public byte[] AsArray;
        public int Type;
        public int Position;
        public int AttachmentLinkID;
        public bool Hidden;
        public bool IsEmbeded;
        public bool IsOLEObject;
        public bool AttachmentContactPhoto;
    }
}
