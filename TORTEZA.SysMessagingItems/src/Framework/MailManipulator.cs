/*
 * Builds a MimeKit message from a Mail's sender, recipients, subject, date, bodies and
 * attachments, writes it to p_strEmlPath and stores that path in the Mail. Only p_strTempFolder is
 * created, so p_strEmlPath must lie in it or in a folder that already exists.
 */
using System;
using System.IO;
using MimeKit;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Turns a Mail into an RFC 822 (.eml) file, the form writers import.
    /// </summary>
    public class MailManipulator
    {
        public void convertEmailItemToEml(ref Mail p_objMail, string p_strEmlPath, string p_strTempFolder)
        {
            MimeMessage objMessage = new MimeMessage();
            AddAddresses(objMessage.From, p_objMail.SenderEmailAddress);
            AddAddresses(objMessage.To, p_objMail.To);
            AddAddresses(objMessage.Cc, p_objMail.CC);
            objMessage.Subject = p_objMail.Subject ?? "";
            // MinValue marks a date that was never set; the message then keeps its own Date.
            if (p_objMail.ReceivedDateTime != DateTime.MinValue)
            {
                objMessage.Date = p_objMail.ReceivedDateTime;
            }
            BodyBuilder objBody = new BodyBuilder();
            objBody.TextBody = p_objMail.Body;
            objBody.HtmlBody = p_objMail.HTMLBody;
            foreach (Attachment objAttachment in p_objMail.Attachments)
            {
                // Null names become "attachment" and null content an empty part, so no attachment
                // is dropped.
                objBody.Attachments.Add(objAttachment.FileName ?? "attachment", objAttachment.AsArray ?? new byte[0]);
            }
            objMessage.Body = objBody.ToMessageBody();
            Directory.CreateDirectory(p_strTempFolder);
            objMessage.WriteTo(p_strEmlPath);
            p_objMail.m_strEMLFilePath = p_strEmlPath;
        }

        private static void AddAddresses(InternetAddressList p_objList, string p_strAddresses)
        {
            InternetAddressList objParsed;
            if (!string.IsNullOrEmpty(p_strAddresses) && InternetAddressList.TryParse(p_strAddresses, out objParsed))
            {
                p_objList.AddRange(objParsed);
            }
        }
    }
}
