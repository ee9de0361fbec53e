/*
 * Holds application-wide settings as static members that any part of the program can read or
 * change: fixed identity strings, folder paths built from the directory of the running assembly,
 * and flags and export options that start with defaults and are set at run time. Each path is
 * computed once, when its class is first used, and joined with a backslash, so the paths take
 * Windows-style separators.
 */
using System.IO;
using System.Reflection;

namespace EmailDuplicateAnalyzer.Common
{
    internal static class MessageClass
    {
        internal const string COMPANY = "PrinoVex";
        internal const string APPTITLE = "PrinoVex Email Duplicate Analyzer v1.0";
        internal const string APPVERSION = "1.0.0.0";
        internal const string APPNAME = "PrinoVex Email Duplicate Analyzer";

        public const string PRODUCT_WEBSITE = "http://www.prinovex.example/email-duplicate-analyzer.html";
        public const string COMPANY_WEBSITE = "http://www.prinovex.example/";
        public const string KB_WEBSITE = "http://kb.prinovex.example/";
        public const string PRODUCT_BUYOLINE_WEBSITE = "http://www.prinovex.example/email-duplicate-analyzer/order-now.html";
        public const string SUPPORT_EMAIL_ID = "support@prinovex.example";
        internal static string CAPTION = "PrinoVex Email Duplicate Analyzer " + APPVERSION;
        internal static string VERSIONTYPE = "";
        internal static string DestinationPath = "";
        /// <summary>
        /// Path.GetDirectoryName strips the file name from the assembly location, so an assembly
        /// running from a folder named App gives App\Temp here and App\Database for DatabasePath.
        /// </summary>
        internal static string TEMPSTORAGE = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Temp";
        internal static string applicationpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        internal static string DatabasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Database";
        internal static bool IsDemoVersion = false;
        internal static bool IsAnalyseAndExptSelected = false;
        internal static bool IsConsolidatedRequired = true;
    }

    #region class ExportInfo
    /// <summary>
    /// Holds infromation about the Export option
    /// </summary>
    internal static class ExportInfo
    {
        /// <summary>
        /// Every flag starts false; StrDestPath stays null and MaxPSTSize stays 0 until other code
        /// assigns them.
        /// </summary>
        internal static bool IsMakeConsolidated = false;
        internal static bool IsMakeIndividual = false;
        internal static bool IsMakeDuplicate = false;
        internal static string StrDestPath;
        internal static int MaxPSTSize;
        internal static string ExportReportFileName = "ExportReport";
    }
    #endregion

    internal static class ConsolidatedFile
    {
        /// <summary>
        /// Reads MessageClass.applicationpath, so the DLL path always sits beside the running
        /// assembly.
        /// </summary>
        internal static string writerDllpath = MessageClass.applicationpath + "\\PSTWriter.dll";
        internal static string WriterfactClassName = "PSTWriterFactory";
        internal static int FileSizeLimit = 20;
    }
}
