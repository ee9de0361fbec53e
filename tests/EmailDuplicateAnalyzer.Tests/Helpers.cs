/*
 * Builds sample mail text, packs it into ZIP archives that carry a .pst name, and reads those
 * archives back into sorted text lines that tests can compare. In each archive the folder part of
 * an entry name stands for the mail folder. App puts the program's static state back by
 * reflection, then creates and shows the main form. Its other helpers reach named controls,
 * private methods and fields, and grid columns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Common;
using GalneVan.Widgets.RenroRa;

namespace EmailDuplicateAnalyzer.Tests
{
    /// <summary>
    /// Stand-in .pst files (ZIP archives of .eml entries) and the sample mails of the analysis:
    /// a.pst = Inbox {m1, m2, m1 again}, Sent Items {m3}; b.pst = Inbox {m1, m4, m4 again}.
    /// </summary>
    internal static class Pst
    {
        /// <summary>
        /// M1 takes the multipart branch because it has an attachment name. The samples hold it
        /// three times (twice in a.pst, once in b.pst) and M4 twice, so the duplicates are known in
        /// advance.
        /// </summary>
        public static readonly string M1 = Eml("alice@example.org", "Quarterly report", "Mon, 02 Mar 2026 10:15:30 +0000", "Numbers attached.", "q1.xlsx");
        /// <summary>
        /// The -0700 offset means Dates turns 12:01:05 into 19:01:05 UTC.
        /// </summary>
        public static readonly string M2 = Eml("bob@example.org", "Lunch", "Tue, 03 Mar 2026 12:01:05 -0700", "Pizza on Friday?", null);
        public static readonly string M3 = Eml("carol@example.org", "Re: Budget", "Wed, 04 Mar 2026 09:30:10 +0000", "Agreed.", null);
        public static readonly string M4 = Eml("dave@example.org", "Holiday plan", "Thu, 05 Mar 2026 16:45:12 +0000", "Away in May.", "plan.txt");

        /// <summary>
        /// Header lines end in CRLF, and an empty line separates them from the body. A null
        /// attachment gives one text/plain part. Otherwise the result is multipart/mixed with
        /// boundary "b": a text part, then an attachment part with fixed base64 content, closed by
        /// "--b--".
        /// </summary>
        public static string Eml(string p_strFrom, string p_strSubject, string p_strDate, string p_strBody, string p_strAttachment)
        {
            string strHead = "From: " + p_strFrom + "\r\nTo: team@example.org\r\nSubject: " + p_strSubject + "\r\nDate: " + p_strDate + "\r\nMIME-Version: 1.0\r\n";
            if (p_strAttachment == null)
            {
                return strHead + "Content-Type: text/plain\r\n\r\n" + p_strBody + "\r\n";
            }
            return strHead + "Content-Type: multipart/mixed; boundary=\"b\"\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\n" + p_strBody
                + "\r\n--b\r\nContent-Type: application/octet-stream\r\nContent-Disposition: attachment; filename=\"" + p_strAttachment
                + "\"\r\nContent-Transfer-Encoding: base64\r\n\r\naGVsbG8=\r\n--b--\r\n";
        }

        /// <summary>
        /// Writes a stand-in .pst; each pair is an entry name ("Inbox/1.eml") and its message.
        /// </summary>
        public static string Write(string p_strPath, params string[] p_arrEntries)
        {
            // Create mode needs a path that is not yet a file, so an earlier run's archive is
            // removed first. File.Delete raises no error when the file is absent.
            File.Delete(p_strPath);
            using (ZipArchive objZip = ZipFile.Open(p_strPath, ZipArchiveMode.Create))
            {
                // The arguments come in pairs. Even indexes hold entry names and odd indexes hold
                // message text.
                for (int i = 0; i < p_arrEntries.Length; i += 2)
                {
                    // Create mode allows one open entry stream at a time. Disposing the writer
                    // flushes and closes this entry before the next one is created.
                    using (StreamWriter objWriter = new StreamWriter(objZip.CreateEntry(p_arrEntries[i]).Open()))
                    {
                        objWriter.Write(p_arrEntries[i + 1]);
                    }
                }
            }
            return p_strPath;
        }

        /// <summary>
        /// Creates the folder if needed and returns the paths in the order a.pst, b.pst.
        /// </summary>
        public static string[] Samples(string p_strFolder)
        {
            Directory.CreateDirectory(p_strFolder);
            return new[]
            {
                Write(Path.Combine(p_strFolder, "a.pst"), "Inbox/1.eml", M1, "Inbox/2.eml", M2, "Inbox/3.eml", M1, "Sent Items/4.eml", M3),
                Write(Path.Combine(p_strFolder, "b.pst"), "Inbox/1.eml", M1, "Inbox/2.eml", M4, "Inbox/3.eml", M4)
            };
        }

        /// <summary>
        /// Subjects of the messages per folder of a stand-in .pst, sorted: "Inbox: Lunch".
        /// </summary>
        public static string[] Contents(string p_strPath)
        {
            // M3 in a.pst, for example, gives "Sent Items: Re: Budget".
            return Messages(p_strPath, (strFolder, objMessage) => strFolder + ": " + objMessage.Subject);
        }

        /// <summary>
        /// Subject and Date, as an instant in UTC, of each message of a stand-in .pst, sorted.
        /// </summary>
        public static string[] Dates(string p_strPath)
        {
            // "u" formats as "yyyy-MM-dd HH:mm:ssZ", so offsets no longer affect the comparison.
            return Messages(p_strPath, (strFolder, objMessage) => objMessage.Subject + " " + objMessage.Date.UtcDateTime.ToString("u"));
        }

        /// <summary>
        /// Each message of a stand-in .pst as p_describe gives it from its folder and content, sorted.
        /// </summary>
        public static string[] Messages(string p_strPath, Func<string, MimeKit.MimeMessage, string> p_describe)
        {
            // Only .eml entries count. Each entry name must contain '/', or Substring gets a
            // length of -1 and throws. ToArray runs the query before the archive is disposed; a
            // lazy result would read closed entries.
            using (ZipArchive objZip = ZipFile.OpenRead(p_strPath))
            {
                return objZip.Entries.Where(e => e.FullName.EndsWith(".eml")).Select(e =>
                {
                    using (Stream objStream = e.Open())
                    {
                        return p_describe(e.FullName.Substring(0, e.FullName.LastIndexOf('/')), MimeKit.MimeMessage.Load(objStream));
                    }
                }).OrderBy(s => s).ToArray();
            }
        }
    }

    /// <summary>
    /// The program's static state, put back as a new start has it.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// The GUID in "N" form (32 hex digits) makes each call's folder unique under the temp
        /// path's eda-tests folder. Nothing here deletes it.
        /// </summary>
        public static string NewFolder(string p_strName)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "eda-tests", p_strName + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        public static MainForm_View Start()
        {
            // Replaces ViewManager's private static view cache and DTO so screens from an earlier
            // test are not reused. The field names must match exactly, or GetField returns null
            // and this throws.
            typeof(ViewManager).GetField("viewCollection", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<string, UserControl>());
            typeof(ViewManager).GetField("dtoObj", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ViewDTO());
            MessageClass.IsAnalyseAndExptSelected = false;
            ExportInfo.IsMakeConsolidated = ExportInfo.IsMakeIndividual = ExportInfo.IsMakeDuplicate = false;
            ExportInfo.ExportReportFileName = "ExportReport";
            // DoEvents handles pending messages after Show, such as Load, so the form is ready
            // when returned.
            MainForm_View objForm = new MainForm_View();
            objForm.Show();
            Application.DoEvents();
            return objForm;
        }

        /// <summary>
        /// Searches all descendants. Single throws when no control or more than one has the name,
        /// and the cast throws on another type.
        /// </summary>
        public static T Find<T>(Control p_objParent, string p_strName) where T : Control
        {
            return (T)p_objParent.Controls.Find(p_strName, true).Single();
        }

        public static void AddFiles(MainForm_View p_objForm, params string[] p_arrFiles)
        {
            RenroRa objList = Find<RenroRa>(p_objForm, "renroRaSelectFile");
            // AddFilesToGrid is private, so it is called by reflection once per path, in the given
            // order.
            MethodInfo objAdd = typeof(RenroRa).GetMethod("AddFilesToGrid", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string strFile in p_arrFiles)
            {
                objAdd.Invoke(objList, new object[] { strFile });
            }
        }

        public static object Call(object p_objTarget, string p_strMethod, params object[] p_arrArgs)
        {
            // The lookup is by name only: an overloaded method makes GetMethod throw, and a
            // missing one gives null. Exceptions from the call come wrapped in
            // TargetInvocationException.
            return p_objTarget.GetType().GetMethod(p_strMethod, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p_objTarget, p_arrArgs);
        }

        public static T Field<T>(object p_objTarget, string p_strField)
        {
            // Only non-public fields declared on the runtime type are found, not those of base
            // types. For a static field the target is ignored.
            return (T)p_objTarget.GetType().GetField(p_strField, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(p_objTarget);
        }

        public static string[] Column(DataGridView p_objGrid, int p_iColumn)
        {
            // Convert.ToString turns a null cell into an empty string. Rows includes the new-row
            // placeholder when the grid allows adding rows.
            return p_objGrid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[p_iColumn].Value)).ToArray();
        }
    }
}
