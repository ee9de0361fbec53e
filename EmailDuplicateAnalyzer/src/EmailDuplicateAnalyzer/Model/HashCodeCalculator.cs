/*
 * Builds comparison keys for mailbox items so that duplicates can be found by matching them. Each
 * public method reads a few fields of one item type, doubles single quotes in some of them, and
 * joins them with commas. Only mail keys go through createMD5Hash: first each body text is hashed,
 * then the whole joined string, giving a 32-character uppercase hex digest. The other item types
 * return the readable joined text. Date parts go through createDateTime, ANSIDateFormat or an
 * inline formatter for notes, all producing yyyy-MM-dd HH:mm:ss. Every method catches its own
 * exceptions, logs them through the shared static logger and returns whatever its result variable
 * held at that point.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using TORTEZA.SysMessagingItems;
using log4net;


namespace EmailDuplicateAnalyzer.Model
{
    class HashCodeCalculator
    {
        #region member_variables

        private const string CLASS_NAME = "HashCodeCalculator";


        /// <summary>
        /// Static and public, so one logger is shared by every HashCodeCalculator. Each catch block
        /// writes two error entries: the method name with the message, then the stack trace.
        /// </summary>
        public static ILog m_objLog4Net = log4net.LogManager.GetLogger("DeDupeDuplicateManagerClass");

        #endregion

        #region Constructor
        /// <summary>
        /// Holds no state; the methods depend only on their arguments and the static logger.
        /// </summary>
        public HashCodeCalculator()
        {
        }



        #endregion


        #region Methods

        /// <summary>
        /// Key for a mail: sender, subject, received time, attachment count and attachment names
        /// joined by commas, then one MD5 digest for each present body form in RTF, plain, HTML
        /// order, with the whole string hashed again by MD5. On a null mail or a failure before the
        /// final hash, the error is logged and the text built so far is returned, which is empty or
        /// unhashed.
        /// </summary>
        public string getMailHashCode(Mail p_objMail)
        {
            string Subject = "";
            string Sender = "";
            string strReceivedTime = null;
            string strAttachmentNames = "";
            string totalstring = "";
            string strBody = "";
            // Stays 0 when Attachments is null, so such a mail gets the same key as one with an
            // empty collection.
            int iAttachmentCount = 0;

            try
            {
                if (string.IsNullOrEmpty(p_objMail.Subject))
                {
                    Subject = "";
                }
                else
                {
                    // The subject is trimmed before its quotes are doubled, so "  It's " becomes
                    // "It''s".
                    Subject = p_objMail.Subject;
                    Subject = Subject.Trim();
                    Subject = Subject.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
                {
                    Sender = "";
                }
                else
                {
                    // The sender is not trimmed here; the Trim at the join removes its outer
                    // spaces.
                    Sender = p_objMail.SenderEmailAddress;
                    Sender = Sender.Replace("'", "''");
                }


                // The received time in its normalized form; the arguments are passed in day, month,
                // second, minute, hour, year order, matching createDateTime's parameters.
                strReceivedTime = createDateTime(p_objMail.ReceivedDateTime.Day, p_objMail.ReceivedDateTime.Month, p_objMail.ReceivedDateTime.Second, p_objMail.ReceivedDateTime.Minute, p_objMail.ReceivedDateTime.Hour, p_objMail.ReceivedDateTime.Year);

                if (p_objMail.Attachments != null)
                {
                    for (int iCount = 0; iCount < p_objMail.Attachments.Count; iCount++)
                    {
                        try
                        {
                            // A failing cast or FileName read skips only that attachment's name;
                            // the attachment is still counted through Attachments.Count below.
                            strAttachmentNames = strAttachmentNames + ((Attachment)p_objMail.Attachments[iCount]).FileName + "-";
                        }
                        catch { }
                    }
                    iAttachmentCount = p_objMail.Attachments.Count;
                }

                // Drops the separator after the last name, so names "a.txt" and "b.pdf" end as
                // "a.txt-b.pdf". A name that itself ends in '-' loses those dashes too.
                strAttachmentNames = strAttachmentNames.TrimEnd('-');

                // Field order and separators fix the key layout, and each field is trimmed so
                // outer whitespace never tells two mails apart.
                totalstring = Sender.Trim() + "," + Subject.Trim() + "," + strReceivedTime.Trim() + "," + iAttachmentCount.ToString() + "," + strAttachmentNames.Trim();
                // Each body form that is not null adds its own digest, even an empty one, while a
                // null form adds nothing. So a mail with only a plain body never matches one with
                // plain and HTML bodies.
                if (p_objMail.RTFBody != null)
                {
                    strBody = p_objMail.RTFBody.Trim();
                    // Only the space character is removed before hashing; tabs, line breaks and
                    // other whitespace still change the digest.
                    totalstring = totalstring + "," + createMD5Hash(strBody.Replace(" ", System.String.Empty));
                }
                if (p_objMail.Body!=null)
                {
                    strBody = p_objMail.Body.Trim();
                    totalstring = totalstring + "," + createMD5Hash(strBody.Replace(" ", System.String.Empty));
                }
                if (p_objMail.HTMLBody != null)
                {
                    strBody = p_objMail.HTMLBody.Trim();
                    totalstring = totalstring + "," + createMD5Hash(strBody.Replace(" ", System.String.Empty));
                }

                // Final digest over the whole joined string, so on success the key is 32 uppercase
                // hex characters whatever the mail's size.
                totalstring = createMD5Hash(totalstring);

            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getMailHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            finally
            {
                // Clears locals only; totalstring keeps its value for the return below.
                Subject = null;
                Sender = null;
                strReceivedTime = null;
                strAttachmentNames = null;
                strBody = null;
            }
            return totalstring;
        }

        /// <summary>
        /// Key for a contact: full name, first email address and FileAs text, each with quotes
        /// doubled, joined by commas and not hashed; three empty fields give ",,".
        /// </summary>
        public string getContactHashCode(ContactItem p_objContact)
        {
            string fullname = "";
            string emailid = "";
            string fileasstring = "";
            string totalstring = "";

            try
            {
                if (string.IsNullOrEmpty(p_objContact.FullName))
                {
                    fullname = "";
                }
                else
                {
                    fullname = p_objContact.FullName;
                    fullname = fullname.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objContact.Email1Address))
                {
                    emailid = "";
                }
                else
                {
                    emailid = p_objContact.Email1Address;
                    emailid = emailid.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objContact.FileAs))
                {
                    fileasstring = "";
                }
                else
                {
                    fileasstring = p_objContact.FileAs;
                    fileasstring = fileasstring.Replace("'", "''");
                }
                // Trim runs after quote doubling, so only outer spaces are removed and doubled
                // quotes stay.
                totalstring = fullname.Trim() + "," + emailid.Trim() + "," + fileasstring.Trim();
             }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getContactHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }

        /// <summary>
        /// Key for an appointment: location, start time and subject, in that order and not hashed.
        /// Unlike the subject, the location is never trimmed, so outer spaces in it change the key.
        /// </summary>
        public string getCalenderHashCode(TORTEZA.SysMessagingItems.AppointmentItem p_objCalender)
        {
            string strSubject = null;
            string strLocation = null;
            string totalstring = "";
            string strTime = null;

            try
            {
                if (string.IsNullOrEmpty(p_objCalender.Subject))
                {
                    strSubject = "";
                }
                else
                {
                    strSubject = p_objCalender.Subject;
                    strSubject = strSubject.Trim();
                    strSubject = strSubject.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objCalender.Location))
                {
                    strLocation = "";
                }
                else
                {
                    strLocation = p_objCalender.Location;
                    strLocation = strLocation.Replace("'", "''");
                }
               
                
                // Start is formatted exactly to the second through ANSIDateFormat, without
                // createDateTime's minute shift for second 0.
                strTime = ANSIDateFormat(p_objCalender.Start.Year, p_objCalender.Start.Month, p_objCalender.Start.Day,p_objCalender.Start.Hour, p_objCalender.Start.Minute, p_objCalender.Start.Second, false);
		                totalstring = strLocation + "," + strTime + "," + strSubject.Trim();
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getCalenderHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }

        /// <summary>
        /// Key for a journal entry: subject with quotes doubled, type, and start time to the
        /// second, joined by commas in that order.
        /// </summary>
        public string getJournalHashCode(JournalItem p_objJournal)
        {
            string strSubject = "";
            string strType = "";
            string totalstring = "";
            try
            {

                if (string.IsNullOrEmpty(p_objJournal.Subject))
                {
                    strSubject = "";
                }
                else
                {
                    strSubject = p_objJournal.Subject;
                    strSubject = strSubject.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objJournal.Type))
                {
                    strType = "";
                }
                else
                {
                    strType = p_objJournal.Type;
                }


                // AddSeconds(0) yields the same instant, so the key uses Start unchanged.
                DateTime dtTime = p_objJournal.Start.AddSeconds(0);
                string strTime = ANSIDateFormat(dtTime.Year, dtTime.Month, dtTime.Day, dtTime.Hour, dtTime.Minute, dtTime.Second, false);



                totalstring = strSubject.Trim() + "," + strType.Trim() + "," + strTime;
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getJournalHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }

        /// <summary>
        /// Key for a task: subject, categories, owner and start date to the second, in that order;
        /// only the subject has its single quotes doubled.
        /// </summary>
        public string getTaskHashCode(TaskItem p_objTask)
        {
            string strSubject = "";
            string strCategory = "";
            string strOwner = "";
            string totalstring = "";

            try
            {

                if (string.IsNullOrEmpty(p_objTask.Subject))
                {
                    strSubject = "";
                }
                else
                {
                    strSubject = p_objTask.Subject;
                    strSubject = strSubject.Replace("'", "''");
                }

                if (string.IsNullOrEmpty(p_objTask.Categories))
                {
                    strCategory = "";
                }
                else
                {
                    strCategory = p_objTask.Categories;
                }

                if (string.IsNullOrEmpty(p_objTask.Owner))
                {
                    strOwner = "";
                }
                else
                {
                    strOwner = p_objTask.Owner;
                }

                DateTime dtTime = p_objTask.StartDate.AddSeconds(0);
                string strTime = ANSIDateFormat(dtTime.Year, dtTime.Month, dtTime.Day, dtTime.Hour, dtTime.Minute, dtTime.Second, false);
                totalstring = strSubject.Trim() + "," + strCategory.Trim() + "," + strOwner.Trim() + "," + strTime;
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getTaskHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }

        /// <summary>
        /// Key for a note: received time with its second moved one forward, then the subject with
        /// quotes doubled. The minute is never carried, so second 59 wraps to 00 in the same
        /// minute: 12:30:08 gives 12:30:09 and 12:30:59 gives 12:30:00.
        /// </summary>
        public string getNoteHashCode(NoteItem p_objNote)
        {
            int minute = 0;
            int prevsec = 0;
            int nextsec = 0;
            int day = 0;
            int month = 0;
            string strSubject = "";
            string strHour = "";
            string prevsecstr = "";
            string nextsecstr = "";
            string dayString = "";
            string monthString = "";
            string strMinute = "";
            string totalstring = "";

            try
            {

                if (string.IsNullOrEmpty(p_objNote.Subject))
                {
                    strSubject = "";
                }
                else
                {
                    strSubject = p_objNote.Subject;
                    strSubject = strSubject.Replace("'", "''");
                }


                
                day = p_objNote.ReceivedTime.Day;
                month = p_objNote.ReceivedTime.Month;

                minute = p_objNote.ReceivedTime.Minute;
                nextsec = p_objNote.ReceivedTime.Second;
                // Hour, minute, day and month are zero-padded by hand to two digits; the year is
                // printed as it is.
                int hour=p_objNote.ReceivedTime.Hour;
                if (hour < 10)
                {
                    strHour = "0" + hour.ToString();
                }
                else
                {
                    strHour = hour.ToString();
                }

                if (minute < 10)
                    strMinute = "0" + minute.ToString();
                else
                    strMinute = minute.ToString();

                // Second minus one, held at 0 for second 0, and formatted into the psb string.
                if (nextsec > 0)
                { 
                    prevsec = nextsec - 1;
                    if (prevsec < 10)
                        prevsecstr = "0" + prevsec.ToString();
                    else
                        prevsecstr = prevsec.ToString();
                }
                else
                {
                    prevsec = nextsec;
                    prevsecstr = "0" + prevsec.ToString();
                }
                

                // This forward-shifted second, not the received one, is what reaches the key.
                if (nextsec < 59)
                {
                    nextsec = nextsec + 1;
                    if (nextsec < 10)
                        nextsecstr = "0" + nextsec.ToString();
                    else
                        nextsecstr = nextsec.ToString();
                }
                else
                {
                    prevsec = nextsec;
                    nextsecstr = "00";
                }


                if (day < 10)
                {
                    dayString = "0" + day.ToString();
                }
                else
                {
                    dayString = day.ToString();
                }

                if (month < 10)
                {
                    monthString = "0" + month.ToString();
                }
                else
                {
                    monthString = month.ToString();
                }

                StringBuilder psb = new StringBuilder(100);
                StringBuilder nsb = new StringBuilder(100);

                psb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", p_objNote.ReceivedTime.Year, monthString, dayString, strHour, strMinute, prevsecstr);

                nsb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", p_objNote.ReceivedTime.Year, monthString, dayString, strHour, strMinute, nextsecstr);

                string pstr = psb.ToString();
                string xstr = nsb.ToString();

        
                // Only the forward-shifted time xstr goes into the key, ahead of the trimmed
                // subject.
                totalstring =  xstr + "," + strSubject.Trim();
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getNoteHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }

        /// <summary>
        /// Key for a distribution list: the department name or nothing, then ",Name,+EmailID" for
        /// each member. Department "Ops" with one member named "Ann" whose EmailID is "X" gives
        /// "Ops,Ann,+X". Members keep their list order, so the same members in another order give
        /// another key. A null Members throws on Count, and only the department text is returned.
        /// </summary>
        public string getDistListHashCode(DistListItem p_objDistListItem)
        {
            string totalstring = "";
            try
            {
                if (!string.IsNullOrEmpty(p_objDistListItem.DepartmentName))
                {
                    totalstring = p_objDistListItem.DepartmentName;
                }

                if (p_objDistListItem.Members.Count > 0)
                {
                    foreach (Object objProp in p_objDistListItem.Members)
                    {
                        // A member that is not a DistListEntry makes the cast throw, ending the
                        // loop; the members appended so far are returned.
                        DistListEntry objDistListEntry = (DistListEntry)objProp;
                        totalstring = totalstring + "," + objDistListEntry.Name + ",+" + objDistListEntry.EmailID;
                    }
                }
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> getDistListHashCode" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Formats yyyy-MM-dd HH:mm:ss, but at second 0 the time is moved back one minute, e.g.
        /// 10:15:00 gives 10:14:00 and 10:00:00 gives 09:59:00.
        /// </summary>
        private string createDateTime(int p_iDay,int p_iMonth,int p_iSec,int p_iMin,int p_iHr,int p_iYear)
        {
            int iDate = 0;
            int iMonth = 0;
            int minute = 0;
            int sec = 0;
            int prevsec = 0;
            int hour = 0;

            string strSec = "";
            string strDate = "";
            string strMonth = "";
            string strHour = "";
            string strMinute = "";
            string strYear = "";
            string totalstring = "";
            StringBuilder isb = null;
    
            try
            {
                iDate = p_iDay;
                iMonth = p_iMonth;

                sec = p_iSec;
                minute = p_iMin;
                hour = p_iHr ;
                strYear = p_iYear.ToString();
                
              

                
                
                // A nonzero second is kept and padded, so 10:15:07 stays 10:15:07.
                if(sec > 0)
                {
                    prevsec = sec;
                    if (prevsec < 10)
                        strSec = "0" + prevsec.ToString();
                    else
                        strSec = prevsec.ToString();
                }
                else
                {
                    prevsec = sec;

                    // The minute before may fall in the previous hour, day, month or year; the
                    // first minute of all has none.
                    DateTime dtPrevMinute = new DateTime(p_iYear, iMonth, iDate, hour, minute, 0);
                    if (dtPrevMinute > DateTime.MinValue)
                        dtPrevMinute = dtPrevMinute.AddMinutes(-1);
                    // Every date part comes from the shifted value, so 00:00:00 on day 1 of month
                    // 1 gives 23:59:00 on day 31 of month 12 of the year before.
                    strYear = dtPrevMinute.Year.ToString();
                    iMonth = dtPrevMinute.Month;
                    iDate = dtPrevMinute.Day;
                    hour = dtPrevMinute.Hour;
                    minute = dtPrevMinute.Minute;
                    // After the shift the second stays "00", so any time at second 0 maps to
                    // second 0 of the minute before.
                    strSec = "00";
                }

                if (minute < 10)
                    strMinute = "0" + minute.ToString();
                else
                    strMinute = minute.ToString();

                if (hour < 10)
                    strHour = "0" + hour.ToString();
                else
                    strHour = hour.ToString();

                if (iDate < 10)
                {
                    strDate = "0" + iDate.ToString(); 
                }
                else
                {
                    strDate =iDate.ToString();
                }

                if (iMonth < 10)
                {
                    strMonth = "0" + iMonth.ToString();
                }
                else
                {
                    strMonth = iMonth.ToString();
                }

                isb = new StringBuilder(100);
                isb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDate, strHour, strMinute, strSec);

                totalstring = isb.ToString();
                
            }
            catch (Exception objExp)
            {
                // Only the second-0 path builds a DateTime, so invalid parts such as month 13
                // throw there and give an empty string. With a nonzero second they are formatted
                // as passed.
                m_objLog4Net.Error("HashCodeCalculator -> createDateTime" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            finally
            {
                // Clears and drops the builder; the string already taken from it is unaffected.
                if (isb != null)
                {
                    isb.Length = 0;
                }
                isb = null;
            }
            return totalstring;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input with MD5 and writes the 16 digest bytes as 32 uppercase
        /// hex characters, two per byte through "X2". On any failure the error is logged and null
        /// is returned.
        /// </summary>
        private string createMD5Hash(string input)
        {
            // Use input string to calculate MD5 hash
            StringBuilder sb = new StringBuilder();
            string strtemp = null;
            MD5 md5 = null;
            byte[] inputBytes = null;
            byte[] hash = null;
            try
            {
                // Convert the input string to a byte array and compute the hash.
                md5 = MD5.Create();
                // UTF-8 keeps every character, so texts differing only in non-ASCII characters hash
                // apart; ASCII text gives the same bytes as in ASCII.
                inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
                hash = md5.ComputeHash(inputBytes);


                // Loop through each byte of the hashed data
                // and format each one as a hexadecimal string.
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
                // Return the hexadecimal string.
                strtemp = sb.ToString();
            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> createMD5Hash" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            finally
            {
                inputBytes = null;
                hash = null;
                if (md5 != null)
                {
                    // MD5.Create gives a new instance on each call, and it is disposed here
                    // whether or not hashing succeeded.
                    md5.Dispose();
                }
                md5 = null;
                sb.Length = 0;
                sb = null;
            }
            return strtemp;
        }

        /// <summary>
        /// Formats the parts as yyyy-MM-dd HH:mm:ss, or as yyyy-MM-dd when OnlyDate is true,
        /// padding month, day, hour, minute and second to two digits; month 3, day 7 and 9:05:00
        /// give "-03-07 09:05:00" after the year. The year is not padded and no ranges are checked,
        /// so values print as passed.
        /// </summary>
        private string ANSIDateFormat(int p_iYear, int p_iMonth, int p_iDay, int p_iHr, int p_iMin, int p_iSec, bool OnlyDate)
        {
            int iDate = 0;
            int iMonth = 0;
            int minute = 0;
            int hour = 0;
            int sec = 0;
           
            string strSec = "";
            string strDate = "";
            string strMonth = "";
            string strHour = "";
            string strMinute = "";
            string strYear = "";
            string totalstring = "";
            try
            {
              
                iMonth = p_iMonth;
                iDate = p_iDay;
                hour = p_iHr;
                minute = p_iMin;
                sec = p_iSec;
                strYear = p_iYear.ToString();

                if (iMonth < 10) 
                { 
                    strMonth = "0" + iMonth.ToString(); 
                }
                else 
                { 
                    strMonth = iMonth.ToString(); 
                }
                if (iDate < 10)
                {
                    strDate = "0" + iDate.ToString(); 
                }
                else
                {
                    strDate = iDate.ToString();
                }

                if (hour < 10)
                {
                    strHour = "0" + hour.ToString();
                }
                else
                {
                    strHour = hour.ToString();
                }
                if (minute < 10)
                {
                    strMinute = "0" + minute.ToString();
                }
                else
                {
                    strMinute = minute.ToString();
                }
                if (sec < 10)
                {
                    strSec = "0" + sec.ToString();
                }
                else
                {
                    strSec = sec.ToString();
                }

                StringBuilder isb = new StringBuilder(100);
                if (OnlyDate)
                    isb.AppendFormat("{0}-{1}-{2}", strYear, strMonth, strDate);
                else
                    isb.AppendFormat("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDate, strHour, strMinute, strSec);

                totalstring = isb.ToString();
                // The normal result returns from inside the try; the later return gives "" only
                // after a caught exception.
                return totalstring;


            }
            catch (Exception objExp)
            {
                m_objLog4Net.Error("HashCodeCalculator -> ANSIDateFormat" + objExp.Message);
                m_objLog4Net.Error("StackTrace" + objExp.StackTrace);

            }
            return totalstring;
        }
        #endregion
    }
}
