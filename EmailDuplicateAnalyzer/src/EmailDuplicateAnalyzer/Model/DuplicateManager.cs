using System;

using TORTEZA.Reader.Reader2;

using TORTEZA.Reader;

using TORTEZA.ReaderManager;

using TORTEZA.Writer;

using TORTEZA.WriterManager;

using EmailDuplicateAnalyzer.Common;

using System.Collections;

using System.Collections.Generic;

using System.IO;

using TORTEZA.SysMessagingItems;

using System.Threading;

using EmailDuplicateAnalyzer.DAL;

using System.Data.SQLite;

using TORTEZA.Writer.SysWriterCommon;

using TORTEZA.MessagingHelper;

using System.Xml;

using TORTEZA.MailExaminerCommon;

namespace EmailDuplicateAnalyzer.Model
{
    public class DuplicateManager
    {

        #region "Delegetes"
        public delegate void OnPercentageUpdate(int p_iPercentage);

        /// <summary>
        /// Raised with a whole percentage. startScan sends the share of the current file's folders
        /// that are done, and m_readerObj_eGetPercentage forwards a reader value unchanged.
        /// </summary>
        public event OnPercentageUpdate eventPercentageUpdate;

        public delegate void onMailFound(int file);

        /// <summary>
        /// The duplicate paths raise this with one of two indexes: m_no_of_files when the ref flag
        /// IsDuplcateExist comes back set, and the current file index when the item takes the
        /// duplicate path. A listener can therefore count per file and for all files together. One
        /// mail can raise it twice, once with each index.
        /// </summary>
        public event onMailFound dupMailFound;

        public delegate void onContactFound(int file);

        /// <summary>
        /// Distribution lists use this event too. deQueueDistListItem raises it instead of an event
        /// of its own, with the same two index choices as dupMailFound.
        /// </summary>
        public event onContactFound dupContactFound;

        public delegate void onCalenderFound(int file);

        /// <summary>
        /// dupCalenderFound, dupJournalFound, dupTaskFound and dupNoteFound follow the same
        /// two-index rule as dupMailFound. Each is raised only by its own deQueue method.
        /// </summary>
        public event onCalenderFound dupCalenderFound;

        public delegate void onJournalFound(int file);

        public event onJournalFound dupJournalFound;

        public delegate void onTaskFound(int file);

        public event onTaskFound dupTaskFound;

        public delegate void onNoteFound(int file);

        public event onNoteFound dupNoteFound;

        public delegate void onUpdateStatus(int file,string status);

        /// <summary>
        /// Sends a status text for a row. startScan uses Processing, Aborted and Completed. Index
        /// m_no_of_files is the row for all files, and startScan uses it only when more than one
        /// file is selected.
        /// </summary>
        public event onUpdateStatus updateStatus;

        public delegate void onUpdateProgress(int value);

        /// <summary>
        /// Raised once for each file that finishes without a stop, with the truncated share of
        /// files done. For three files the values are 33, 66 and 100.
        /// </summary>
        public event onUpdateProgress updateProgress;

        public delegate void onChangeButtonText(string buttonText);

        /// <summary>
        /// Tells the UI what the main button should read after a scan: Close or Export.
        /// </summary>
        public event onChangeButtonText changeButtonText;

        public delegate void onUpdateExportProg(int value);

        /// <summary>
        /// Carries a whole export percentage. startExport sends it once per file, and
        /// exportConsolidatedFile sends it per item across all files.
        /// </summary>
        public event onUpdateExportProg updateExportProg;

        public delegate void onUpdateExportFile(string fileName);

        public event onUpdateExportFile updateExportFile;

        /// <summary>
        /// The first argument is the scan stop flag as it stands at the end of the scan. The second
        /// says whether the scan was an export scan.
        /// </summary>
        public delegate void onScanComplete(bool f_bstatus, bool f_bExport);

        public event onScanComplete scanComplete;

        public delegate void onExportComplete();

        public event onExportComplete exportComplete;

        /// <summary>
        /// Raised when a unique mail is added to a writer. During a scan the index is the file
        /// index for individual output, and m_no_of_files or 0 for consolidated output. exportItem
        /// passes its exportingFile argument.
        /// </summary>
        public event onMailFound exportMail;

        /// <summary>
        /// Distribution lists are reported through exportContact as well as contacts.
        /// </summary>
        public event onContactFound exportContact;

        public event onCalenderFound exportCalender;

        public event onJournalFound exportJournal;

        public event onTaskFound exportTask;

        public event onNoteFound exportNote;

        public delegate void OnExportDupItem(int file);

        /// <summary>
        /// Raised for each item added to a duplicate output, with the index of the file it came
        /// from.
        /// </summary>
        public event OnExportDupItem exportDupItem;


        /// <summary>
        /// Follows the same row rule as updateStatus, but for the export column. The index is a
        /// file position, m_no_of_files for the all-files row when per-file outputs are also made,
        /// or 0 when consolidated output is the only output.
        /// </summary>
        public event onUpdateStatus updateFileExportStatus;

        public delegate void OnResetProgressbar();
        /// <summary>
        /// Raised just before startExport begins the consolidated pass. That pass sends its own
        /// per-item percentages, starting again from low values.
        /// </summary>
        public event OnResetProgressbar ResetProgressbar;
        #endregion

        #region "Variables"

        private const string CLASS_NAME = "DuplicateManager";

        /// <summary>
        /// Log4Net Object for the logging
        /// </summary>
        public static log4net.ILog m_objLog4Net = log4net.LogManager.GetLogger("DuplicateManagerClass");

        /// <summary>
        /// Reset when enQueue starts a deQueue worker, and set when that worker leaves its loop
        /// normally. It starts signalled, before any worker exists.
        /// </summary>
        private ManualResetEvent manualResetEvent = new ManualResetEvent(true);

        /// <summary>
        /// Holds the Reader serailize path for corresponding file path.
        /// </summary>
        private Dictionary<string, string> m_ReaderSerializePath = new Dictionary<string, string>();

        /// <summary>
        /// Holds all the folders
        /// </summary>
        private Dictionary<string, Folder> m_folders = new Dictionary<string, Folder>();

        /// <summary>
        /// Holds al the items temporary in the queue
        /// </summary>
        private Queue<GenericMessageItem> m_ItemQueue = new Queue<GenericMessageItem>();

        /// <summary>
        /// Holds the folders reported for the current file, in the order folderFound received them.
        /// startScan walks this list after Scan and clears it before the next file. The same Folder
        /// objects are also stored in m_folders, so a change made to one is seen through the other.
        /// </summary>
        private ArrayList M_arrOfFolder = new ArrayList();

        /// <summary>
        /// The worker thread running deQueue. This field is replaced each time enQueue starts a new
        /// worker.
        /// </summary>
        private Thread deQueueThread;
        /// <summary>
        /// Reader Manager obj.
        /// </summary>
        private ReaderManager m_readManager;

        /// <summary>
        /// Writer Manager obj.
        /// </summary>
        private WriterManager m_writerManager;

        /// <summary>
        /// Readder obj.
        /// </summary>
        private IReader2 m_readerObj;

        /// <summary>
        /// //Writder obj.
        /// </summary>
        private IWriter m_writer;

        /// <summary>
        /// Writer for the single combined output. It is created once before the file loop and
        /// released after it, so unique items from every file go into the same output.
        /// </summary>
        private IWriter m_ConsolidatedWriter;

        /// <summary>
        /// Writer for the current file's duplicates. It is created per file when duplicate output
        /// is chosen, and released and cleared in the file loop's finally block.
        /// </summary>
        private IWriter m_DuplicateWriter;

        /// <summary>
        /// HashCode calculation Object
        /// </summary>
        private HashCodeCalculator m_hashCodeCalc;

        /// <summary>
        /// Database Obj
        /// </summary>
        private DataManager m_dataManager;

        /// <summary>
        /// Holds current folder object.
        /// </summary>
        private Folder m_currentFolder;

        /// <summary>
        /// Holds true if the dequeue thread is running.
        /// </summary>
        private bool m_bStartDequeue = false;

        /// <summary>
        /// Holds true while scanning is in progress.
        /// </summary>
        private bool m_bIsScanning = true;

        /// <summary>
        /// Holds true if export true.
        /// </summary>
        private bool m_bExport = false;

        /// <summary>
        /// Holds true if scanning should be stoped.
        /// </summary>
        private bool m_stopScanning = false;

        /// <summary>
        /// Holds true if export should be stoped.
        /// </summary>
        private bool m_stopExporting = false;

        /// <summary>
        /// True if from actros the file file.
        /// </summary>
        private bool m_bAccrossFile = false;

        /// <summary>
        /// Holds user choice for Keep Duplicate check.
        /// </summary>
        private bool m_bkeepDuplicate = false;

        /// <summary>
        /// Holds Current file name.
        /// </summary>
        private string m_CurrentFilename = "";

        /// <summary>
        /// Holds Export report file name.
        /// </summary>
        private string m_file = "";

        /// <summary>
        /// Holds no of files for processing
        /// </summary>
        private int m_no_of_files = 0;

        /// <summary>
        /// Holds current file position.
        /// </summary>
        private int m_CurrentFile = 0;

        /// <summary>
        /// Holds unique item exported values.
        /// </summary>
        private int m_uniqueItemsExpted = 0;

        /// <summary>
        /// Holds duplicate item exported values.
        /// </summary>
        private int m_dupItemExpted = 0;

        /// <summary>
        /// Holds Consolidated item exported values.
        /// </summary>
        private int m_consolidatedItemsExpted = 0;

        private ViewDTO m_dtoObj;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Default Consructor.
        /// </summary>
        public DuplicateManager()
        {
            // If one of these constructors throws, the error is logged and the object is still
            // created. The failing field and the fields after it stay null, and later calls that
            // use them fail inside their own try blocks.
            try
            {
                m_readManager = new ReaderManager();
                m_hashCodeCalc = new HashCodeCalculator();
                m_dataManager = new DataManager();
                m_writerManager = new WriterManager();
            }
            catch (Exception Ex)
            {

                m_objLog4Net.Error("DuplicateManager -> Constructor()" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Starts scanning 
        /// </summary>
        /// <param name="p_dtoObj"></param>
        /// <param name="f_bExport"></param>
        public void startScan(ViewDTO p_dtoObj, bool f_bExport)
        {
            // Runs the whole scan. It makes one pass over the selected files with a new reader
            // each, and when f_bExport is true it writes each mail to the chosen outputs as soon
            // as the mail is classified. The parameter object declared here is reused for every
            // writer made in this call. fileToWrite is the CSV report and stays null on a
            // scan-only run.
            CreateWriterParams valCreateWritrParaObject = null;
            object[] valWriterConstArgs = null;
            string XMLClassName = null;
            string XMLDllName = null;
            string valWriterDllClassPath = null;
            StreamWriter fileToWrite = null;
            string valDirAddedInDest = null;
            string valDirPath = null;
            string file = null;
            // Counts the .dat files that hold each reader's saved state on a scan-only run. It
            // starts at 1 for every call.
            int iSerializeFile = 1;
            try
            {
                // Fixed before the loop. It is the denominator of the per-file percentage and the
                // index of the all-files status row.
                this.m_no_of_files = p_dtoObj.selFileDTO.FileArray.Count;
                if (f_bExport)
                {
                    this.m_bExport = f_bExport;
                    // Chooses a report name that is not yet taken. The loop tests Name(1), Name(2)
                    // and so on, and the post-increment leaves count one past the last number
                    // tested. So count - 1 is the first free suffix: if Name.csv and Name(1).csv
                    // exist, the loop stops after testing Name(2) with count at 3, and the report
                    // becomes Name(2).csv. The chosen name is written back into
                    // ExportInfo.ExportReportFileName, so later readers of that setting see the
                    // suffixed name.
                    if (File.Exists(ExportInfo.StrDestPath + @"\" + ExportInfo.ExportReportFileName + ".csv"))
                    {
                        int count = 1;
                        while (File.Exists(ExportInfo.StrDestPath + @"\" + ExportInfo.ExportReportFileName + "(" + count++.ToString() + ").csv"))
                        {
                        }
                        ExportInfo.ExportReportFileName = ExportInfo.ExportReportFileName + "(" + (count = count - 1).ToString() + ")";
                        fileToWrite = new StreamWriter(System.IO.Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"));
                    }
                    else
                    {
                        fileToWrite = new StreamWriter(System.IO.Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"));
                    }
                    // Writes the header row. Each file later adds one row in two pieces: the
                    // source path and output folder when the file starts, and the two counts when
                    // it ends.
                    fileToWrite.WriteLine("File,Exported File Path,Unique Items,Duplicate Items");
                }
                // The consolidated writer is made once for the whole run, before any file is read.
                // It writes under a fresh folder from CreateDirectory, either ConsolidateFile or,
                // if that is taken, ConsolidateFile(1) and so on.
                if (f_bExport && ExportInfo.IsMakeConsolidated)
                {
                    valDirPath = this.CreateDirectory("ConsolidateFile");
                    valDirAddedInDest = valDirPath;
                    if (valCreateWritrParaObject == null)
                    {
                        valCreateWritrParaObject = new CreateWriterParams();
                    }
                    valWriterConstArgs = new object[] { valCreateWritrParaObject };
                    // On this path the combined output is named Consolidated File.pst. Its class
                    // and DLL come from the ConsolidatedFile settings, not from the Writer.xml
                    // lookup used for each file.
                    valCreateWritrParaObject.p_strPath = valDirPath + "\\" + "Consolidated File.pst";
                    valCreateWritrParaObject.SizeLimit = ExportInfo.MaxPSTSize;
                    // Kept in a field because deQueueMailItem and the other item methods add
                    // unique items to it directly while the reader is running.
                    this.m_ConsolidatedWriter = (IWriter)this.m_writerManager.GetWriter(ConsolidatedFile.writerDllpath, ConsolidatedFile.WriterfactClassName, valWriterConstArgs);
                }
                // The all-files row exists only when more than one file is selected, so a single
                // file gets no summary status.
                if (p_dtoObj.selFileDTO.FileArray.Count > 1 && this.updateStatus != null)
                {
                    this.updateStatus(this.m_no_of_files, "Processing");
                }
                // With export selected, the all-files export row has index m_no_of_files when
                // individual or duplicate outputs are also made. It has index 0 when consolidated
                // output is the only output, so that row is the only export row.
                if (MessageClass.IsAnalyseAndExptSelected)
                {
                    if (ExportInfo.IsMakeConsolidated && (ExportInfo.IsMakeDuplicate || ExportInfo.IsMakeIndividual))
                    {
                        if (this.updateFileExportStatus != null)
                        {
                            this.updateFileExportStatus(this.m_no_of_files, "Processing");
                        }
                    }
                    else if (ExportInfo.IsMakeConsolidated && this.updateFileExportStatus != null)
                    {
                        this.updateFileExportStatus(0, "Processing");
                    }
                }
                // Files are handled one at a time. m_CurrentFile must be set before the reader
                // starts, because the item handlers use it to tag database rows and events while
                // Scan and GetFolderItems run.
                for (int fileNo = 0; fileNo < p_dtoObj.selFileDTO.FileArray.Count; fileNo++)
                {
                    try
                    {
                        // A stop request does not skip the file. The file is marked Aborted, but
                        // its reader is still created and Scan still runs; the folder loop below
                        // then breaks at its first check, and the handlers call StopProcess.
                        if (this.m_stopScanning)
                        {
                            if (this.updateStatus != null)
                            {
                                this.updateStatus(fileNo, "Aborted");
                            }
                            if (MessageClass.IsAnalyseAndExptSelected && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate) && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(fileNo, "Aborted");
                            }
                        }
                        else
                        {
                            if (this.updateStatus != null)
                            {
                                this.updateStatus(fileNo, "Processing");
                            }
                            if (MessageClass.IsAnalyseAndExptSelected && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate) && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(fileNo, "Processing");
                            }
                        }
                        // FileArray is read as path strings. An entry that is not a string becomes
                        // null here, and getFilename and getReaderFileType then log and return
                        // empty strings.
                        file = (p_dtoObj.selFileDTO.FileArray[fileNo] as string);
                        string valfilename = this.getFilename(file);
                        string filetype = this.getReaderFileType(file);
                        this.m_CurrentFile = fileNo;
                        this.m_CurrentFilename = System.IO.Path.GetFileNameWithoutExtension(file);
                        // Add file to Database
                        this.m_dataManager.addFile(this.m_CurrentFile, valfilename, file, filetype);
                        // The reader is built from the source path, the temporary storage folder
                        // and a fixed identifier string passed as the third constructor argument.
                        // startExport and exportConsolidatedFile pass the same three arguments.
                        object[] objReaderConstructorArgs = new object[] { file, MessageClass.TEMPSTORAGE, "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}" };
                        // Reader.xml maps the *.ext pattern from getReaderFileType to a factory
                        // class and DLL. The DLL is then loaded from the application folder.
                        GetClassNameFromReaderXMLFile(filetype, out XMLClassName, out XMLDllName);
                        string valdllPath = MessageClass.applicationpath + "\\" + XMLDllName;
                        // GetReader builds the object from the DLL path, class name and arguments.
                        // The result is cast to IReader2, so an object of another type throws into
                        // the per-file catch.
                        m_readerObj = (IReader2)m_readManager.GetReader(valdllPath, XMLClassName, objReaderConstructorArgs);
                        // Handlers must be attached before Scan, because folders and items arrive
                        // only through these events.
                        registerReaderEvent();
                        // On an export scan the per-file writers are made now, before any item is
                        // read, because deQueueMailItem writes each item as soon as it has been
                        // classified.
                        if (this.m_bExport)
                        {
                            if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                            {
                                // Each source gets its own fresh output folder under the
                                // destination, named after the file. If box already exists,
                                // box.pst gets box(1).
                                valDirPath = CreateDirectory(file);
                                // Writes the first half of this file's report row, for example
                                // C:\in\box.pst,D:\out\box\, ending in a comma. The counts are
                                // appended when the file ends.
                                fileToWrite.Write(file + "," + valDirPath + Path.DirectorySeparatorChar + ",");
                                if (valCreateWritrParaObject == null)
                                {
                                    valCreateWritrParaObject = new CreateWriterParams();
                                }
                                // The same parameter object is reused. SizeLimit is set once per
                                // file, and p_strPath is overwritten before each GetWriter call,
                                // so the individual and duplicate writers get different paths.
                                valCreateWritrParaObject.SizeLimit = ExportInfo.MaxPSTSize;
                                valWriterConstArgs = new object[] { valCreateWritrParaObject };
                                // Writer.xml is keyed by the plain extension, such as .pst, while
                                // Reader.xml is keyed by the *.pst form.
                                string valfiletype = this.getWriterFileType(valfilename);
                                this.GetClassNameFromWriterXMLFile(valfiletype, out XMLClassName, out XMLDllName);
                                valWriterDllClassPath = MessageClass.applicationpath + "\\" + XMLDllName;
                                if (ExportInfo.IsMakeIndividual)
                                {
                                    // The individual output keeps the source file name inside the
                                    // new folder, for example D:\out\box\box.pst.
                                    valCreateWritrParaObject.p_strPath = valDirPath + "\\" + valfilename;
                                    valWriterConstArgs[0] = valCreateWritrParaObject;
                                    // m_writer is the writer that deQueueMailItem and the other
                                    // item methods use for this file's unique items.
                                    m_writer = (IWriter)m_writerManager.GetWriter(valWriterDllClassPath, XMLClassName, valWriterConstArgs);
                                    registerWriterEvent();
                                }
                                if (ExportInfo.IsMakeDuplicate)
                                {
                                    // The duplicate output goes beside the individual output and
                                    // is named as the file name followed by _Duplicate and the
                                    // extension, so box.pst gives box_Duplicate.pst.
                                    valCreateWritrParaObject.p_strPath = valDirPath + @"\" + this.m_CurrentFilename + "_Duplicate" + valfiletype;
                                    valWriterConstArgs[0] = valCreateWritrParaObject;
                                    this.m_DuplicateWriter = (IWriter)this.m_writerManager.GetWriter(valWriterDllClassPath, XMLClassName, valWriterConstArgs);
                                }
                            }
                        }
                        ScanParams objScan = null;
                        // Only mail is switched on for this scan; every other item kind is off.
                        CheckItemType opt = new CheckItemType();
                        opt.bCkhMail = true;
                        opt.bCkhContact = false;
                        opt.bCkhCalendar = false;
                        opt.bCkhJournal = false;
                        opt.bCkhNote = false;
                        opt.bCkhTask = false;
                        opt.bCkhDistList = false;
                        // An export scan uses Mode.Full and a scan-only run uses Mode.Manual. The
                        // other two arguments are the same in both cases.
                        if (this.m_bExport)
                        {
                            objScan = new ScanParams(TORTEZA.MailExaminerCommon.ScanType.Fully, 1, TORTEZA.MailExaminerCommon.Mode.Full, opt);
                        }
                        else
                        {
                            objScan = new ScanParams(TORTEZA.MailExaminerCommon.ScanType.Fully, 1, TORTEZA.MailExaminerCommon.Mode.Manual, opt);
                        }
                        // The loop below walks M_arrOfFolder, which only folderFound fills. The
                        // folders must therefore have been reported through eGetFolder by the time
                        // Scan returns.
                        this.m_readerObj.Scan(objScan);
                        for (int foldnum = 0; foldnum < this.M_arrOfFolder.Count; foldnum++)
                        {
                            // A stop ends the folder walk for this file, and the folders not yet
                            // walked are not read.
                            if (this.m_stopScanning)
                            {
                                break;
                            }
                            this.m_currentFolder = (this.M_arrOfFolder[foldnum] as Folder);
                            // On an export scan each folder path is rewritten once, in place, on
                            // the Folder object shared with m_folders, to suit the writer type in
                            // use. The individual writer's type is used first, then the duplicate
                            // writer's, then the consolidated writer's. The extension passed is
                            // always .pst, so the pst rule of getValidFolderPath applies whatever
                            // the source type is.
                            if ((this.m_bExport) && ((this.m_writer != null) || (this.m_DuplicateWriter != null) || (this.m_ConsolidatedWriter != null)))
                            {
                                Type destType = null;
                                if (this.m_writer != null)
                                {
                                    destType = this.m_writer.GetType();
                                }
                                else if (this.m_DuplicateWriter != null)
                                {
                                    destType = this.m_DuplicateWriter.GetType();
                                }
                                else if (this.m_ConsolidatedWriter != null)
                                {
                                    destType = this.m_ConsolidatedWriter.GetType();
                                }
                                this.m_currentFolder.m_folderPath = getValidFolderPath(this.m_currentFolder.m_folderPath, ".pst", destType);
                            }
                            // Asks the reader for this folder's items. They come back through the
                            // handlers attached in registerReaderEvent.
                            this.m_readerObj.GetFolderItems(this.m_currentFolder.m_objFolderID);
                            // Gives the percentage within this file by folders done. For the
                            // second of four folders, (1 + 1) / 4 = 0.5, which is sent as 50.
                            float per = ((float)foldnum + 1) / (float)this.M_arrOfFolder.Count;
                            int value = (int)(per * 100.0);
                            if (this.eventPercentageUpdate != null)
                            {
                                this.eventPercentageUpdate(value);
                            }
                        }
                        // From here until the reset to true below, a deQueue worker that finds the
                        // queue empty leaves its loop.
                        this.m_bIsScanning = false;
                        // Ends this file's report row with the unique and duplicate counts
                        // gathered by the item handlers, then zeroes them for the next file.
                        if (fileToWrite != null && this.m_bExport)
                        {
                            fileToWrite.WriteLine(this.m_uniqueItemsExpted.ToString() + "," + this.m_dupItemExpted.ToString());
                            this.m_uniqueItemsExpted = 0;
                            this.m_dupItemExpted = 0;
                        }
                        this.m_bIsScanning = true;
                        // Cleared for each file so the next file's folders start a fresh list.
                        // m_folders is not cleared and keeps every file's folders, which
                        // exportItem looks up later.
                        this.M_arrOfFolder.Clear();
                        // A stop seen after the folder walk marks the file Aborted instead of
                        // Completed, and the per-file progress event is not raised for it.
                        if (this.m_stopScanning)
                        {
                            if (this.updateStatus != null)
                            {
                                this.updateStatus(fileNo, "Aborted");
                            }
                            if (MessageClass.IsAnalyseAndExptSelected && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate) && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(fileNo, "Aborted");
                            }
                        }
                        else
                        {
                            // Gives the truncated share of files finished. The first of three
                            // files gives 33.
                            float per = ((float)fileNo + 1) / this.m_no_of_files;
                            int value = (int)(per * 100.0);
                            if (this.updateProgress != null)
                            {
                                this.updateProgress(value);
                            }
                            if (this.updateStatus != null)
                            {
                                this.updateStatus(fileNo, "Completed");
                            }
                            if (MessageClass.IsAnalyseAndExptSelected && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate) && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(fileNo, "Completed");
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        m_objLog4Net.Error("DuplicateManager->startScan" + Ex.Message);
                        m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                    }
                    finally
                    {
                        // Per-file writers are released whether or not the file failed, and the
                        // fields are cleared so the next file starts with none open.
                        if (this.m_writer != null)
                        {
                            this.m_writer.Release();
                            this.m_writer = null;
                        }
                        if (this.m_DuplicateWriter != null)
                        {
                            this.m_DuplicateWriter.Release();
                            this.m_DuplicateWriter = null;
                        }
                        // On a scan-only run, the reader state is saved to "<n>.dat" in the
                        // database folder and mapped by source path. startExport and
                        // exportConsolidatedFile deserialise it instead of rescanning.
                        // iSerializeFile runs 1, 2, 3, and so on across files.
                        if (this.m_bExport == false)
                        {
                            string serializePath = MessageClass.DatabasePath + @"\" + iSerializeFile++ + ".dat";
                            if (m_readerObj != null)
                            {
                                m_readerObj.Serialize(serializePath);
                            }
                            // Add throws if the same source path was already recorded in this call
                            // or an earlier one, for example when one file is selected twice.
                            // Because this happens in a finally block, the exception ends the file
                            // loop and the outer catch logs it.
                            this.m_ReaderSerializePath.Add(file, serializePath);
                        }
                        // Nothing later in this method uses the reader. On a scan-only run its
                        // state now survives only in the .dat file.
                        this.m_readerObj = null;
                        GC.Collect();
                        Thread.Sleep(1);
                    }
                }
                // m_ConsolidatedWriter is set only on an export run, where fileToWrite is open.
                // The closing report row gives the combined folder and the consolidated count,
                // with 0 duplicates.
                if (this.m_ConsolidatedWriter != null)
                {
                    fileToWrite.WriteLine("ConsolidatedFile," + valDirAddedInDest + Path.DirectorySeparatorChar + "," + this.m_consolidatedItemsExpted.ToString() + ",0");
                    this.m_ConsolidatedWriter.Release();
                    this.m_ConsolidatedWriter = null;
                    GC.Collect();
                }
                // The closing all-files status mirrors the one sent before the loop. It reads
                // Aborted if a stop was requested at any point during the run.
                if (p_dtoObj.selFileDTO.FileArray.Count > 1)
                {
                    if (this.m_stopScanning)
                    {
                        if (this.updateStatus != null)
                        {
                            this.updateStatus(this.m_no_of_files, "Aborted");
                        }
                        if (MessageClass.IsAnalyseAndExptSelected)
                        {
                            if (ExportInfo.IsMakeConsolidated && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate))
                            {
                                if (this.updateFileExportStatus != null)
                                {
                                    this.updateFileExportStatus(this.m_no_of_files, "Aborted");
                                }
                            }
                            else if (ExportInfo.IsMakeConsolidated && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(0, "Aborted");
                            }
                        }
                    }
                    else
                    {
                        if (this.updateStatus != null)
                        {
                            this.updateStatus(this.m_no_of_files, "Completed");
                        }
                        if (MessageClass.IsAnalyseAndExptSelected)
                        {
                            if (ExportInfo.IsMakeConsolidated && (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate))
                            {
                                if (this.updateFileExportStatus != null)
                                {
                                    this.updateFileExportStatus(this.m_no_of_files, "Completed");
                                }
                            }
                            else if (ExportInfo.IsMakeConsolidated && this.updateFileExportStatus != null)
                            {
                                this.updateFileExportStatus(0, "Completed");
                            }
                        }
                    }
                }
                // In the demo build the button always becomes Close. Otherwise it becomes Close
                // after an export scan and Export after a scan-only run.
                if (!MessageClass.IsDemoVersion)
                {
                    if (f_bExport)
                    {
                        if (this.changeButtonText != null)
                        {
                            this.changeButtonText("Close");
                        }
                    }
                    else if (this.changeButtonText != null)
                    {
                        this.changeButtonText("Export");
                    }
                }
                else if (this.changeButtonText != null)
                {
                    this.changeButtonText("Close");
                }
                // Raised after the writers are released and before the report is closed in
                // finally.
                if (this.scanComplete != null)
                {
                    this.scanComplete(this.m_stopScanning, this.m_bExport);
                }
                // Only the export flag is cleared here, so a stop given during this scan does not
                // also stop a later startExport. m_stopScanning stays set.
                this.m_stopExporting = false;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager->startScan" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                // The scan is over, so a running deQueue worker leaves once the queue is empty.
                this.m_bIsScanning = false;
                // The report is closed even after an exception. On a scan-only run it was never
                // opened.
                if (fileToWrite != null)
                {
                    fileToWrite.Close();
                }
            }
        }

        /// <summary>
        /// Start Export operation
        /// </summary>
        public void startExport()
        {
            // Writes the outputs from a finished scan-only run without scanning again. For each
            // source path in m_ReaderSerializePath it builds a new reader, restores the saved
            // state and copies items by the ids the DataManager stored for that path.
            // exportingFile is the row index for status events and ends equal to the number of
            // files handled.
            int exportingFile = 0;
            ArrayList itemArray = null;
            string filepath = null;
            IWriter objWriter = null;
            StreamWriter fileToWrite = null;
            string DirPathToSave = null;
            try
            {
                // Uses the same search for a free report name as startScan, and again stores the
                // suffixed name back into ExportInfo.ExportReportFileName.
                if (File.Exists(ExportInfo.StrDestPath + @"\" + ExportInfo.ExportReportFileName + ".csv"))
                {
                    int count = 1;
                    while (File.Exists(ExportInfo.StrDestPath + @"\" + ExportInfo.ExportReportFileName + "(" + count++.ToString() + ").csv"))
                    {
                    }
                    ExportInfo.ExportReportFileName = ExportInfo.ExportReportFileName + "(" + (count = count - 1).ToString() + ")";
                    fileToWrite = new StreamWriter(System.IO.Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"));
                }
                else
                {
                    fileToWrite = new StreamWriter(System.IO.Path.Combine(ExportInfo.StrDestPath, ExportInfo.ExportReportFileName + ".csv"));
                }
                fileToWrite.WriteLine("File,Exported File Path,Unique Items,Duplicate Items");
                // The per-file loop runs only when individual or duplicate output is chosen. With
                // consolidated output alone, exportingFile stays 0.
                if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                {
                    CreateWriterParams valCreateWritrParaObject = null;
                    object[] valWriterConstArgs = null;
                    string XMLClassName = null;
                    string XMLDllName = null;
                    string valWriterDllClassPath = null;
                    string valdirPath = null;
                    // The key is the source path, and the value is the .dat file written at the
                    // end of that file's scan-only pass.
                    foreach (KeyValuePair<string, string> Files in this.m_ReaderSerializePath)
                    {
                        try
                        {
                            // Once a stop is seen, later files skip all work. They still get an
                            // Aborted status, and the finally block writes a report line with zero
                            // counts for each of them.
                            if (m_stopExporting == false)
                            {
                                if (this.updateFileExportStatus != null)
                                    this.updateFileExportStatus(exportingFile, "Processing");

                                // filepath is the source path, and it is the key that the
                                // DataManager queries below take.
                                filepath = Files.Key;

                                string file = Files.Value;
                                string valfilename = getFilename(filepath);
                                string filetype = getReaderFileType(filepath);

                                object[] objReaderConstructorArgs = new object[] { filepath, MessageClass.TEMPSTORAGE, "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}" };
                                GetClassNameFromReaderXMLFile(filetype, out XMLClassName, out XMLDllName);
                                string valdllPath = MessageClass.applicationpath + "\\" + XMLDllName;
                                // A new reader is made for each file. If the .dat file is missing,
                                // the reader is used without any restored state.
                                m_readerObj = (IReader2)m_readManager.GetReader(valdllPath, XMLClassName, objReaderConstructorArgs);
                                if (System.IO.File.Exists(file))
                                {
                                    m_readerObj.DeSerialize(file);
                                }
                                // Outputs go to a fresh folder for each source, as in startScan,
                                // and the report row is started in the same form.
                                valdirPath = this.CreateDirectory(filepath);
                                fileToWrite.Write(filepath + "," + valdirPath + Path.DirectorySeparatorChar + ",");
                                // The writer extension is taken from the full source path here,
                                // where startScan uses the file name. getWriterFileType gives the
                                // same extension either way.
                                string valfiletype = this.getWriterFileType(filepath);
                                GetClassNameFromWriterXMLFile(valfiletype, out XMLClassName, out XMLDllName);
                                valWriterDllClassPath = MessageClass.applicationpath + "\\" + XMLDllName;
                                if (ExportInfo.IsMakeIndividual)
                                {
                                    // Each writer here gets a new parameter object, where
                                    // startScan reuses a single one.
                                    valCreateWritrParaObject = new CreateWriterParams();
                                    valCreateWritrParaObject.p_strPath = valdirPath + "\\" + System.IO.Path.GetFileName(filepath);
                                    valCreateWritrParaObject.SizeLimit = ExportInfo.MaxPSTSize;
                                    valWriterConstArgs = new object[] { valCreateWritrParaObject };
                                    objWriter = (IWriter)m_writerManager.GetWriter(valWriterDllClassPath, XMLClassName, valWriterConstArgs);
                                    registerWriterEvent();
                                    // getAllItems returns the stored id strings for this path.
                                    // Each id is rebuilt by exportItem through m_readerObj, which
                                    // must be this file's restored reader at that moment.
                                    itemArray = this.m_dataManager.getAllItems(filepath);
                                    foreach (string item in itemArray)
                                    {
                                        try
                                        {
                                            // A stop breaks out of this file's items. The writer
                                            // is still released below, and the count written
                                            // covers only the items already added.
                                            if (this.m_stopExporting == true)
                                            {
                                                break;
                                            }
                                            this.exportItem(objWriter, item, exportingFile, false);
                                            // The count goes up only when exportItem returns
                                            // normally, since exportItem throws for an item it
                                            // could not add.
                                            this.m_uniqueItemsExpted++;
                                        }
                                        catch (Exception Ex)
                                        {
                                            m_objLog4Net.Error("DuplicateManager -> startExport" + Ex.Message);
                                            m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                                        }
                                    }
                                    itemArray.Clear();
                                    itemArray = null;
                                    if (objWriter != null)
                                    {
                                        objWriter.Release();
                                        objWriter = null;
                                    }
                                    GC.Collect();
                                }
                            }
                            // Uses valdirPath, valWriterDllClassPath and XMLClassName as set in
                            // the block above for this file.
                            if (ExportInfo.IsMakeDuplicate && m_stopExporting == false)
                            {
                                valCreateWritrParaObject = new CreateWriterParams();
                                // The duplicate output is named from the source path, so box.pst
                                // gives box_Duplicate.pst, the same name startScan uses.
                                valCreateWritrParaObject.p_strPath = valdirPath + @"\" + System.IO.Path.GetFileNameWithoutExtension(filepath) + "_Duplicate" + System.IO.Path.GetExtension(filepath);
                                valCreateWritrParaObject.SizeLimit = ExportInfo.MaxPSTSize;
                                valWriterConstArgs = new object[] { valCreateWritrParaObject };
                                objWriter = (IWriter)m_writerManager.GetWriter(valWriterDllClassPath, XMLClassName, valWriterConstArgs);
                                itemArray = null;
                                // These are the ids of the items recorded as duplicates for this
                                // path.
                                itemArray = this.m_dataManager.getDuplicateItems(filepath);
                                if (itemArray != null)
                                {
                                    foreach (string item in itemArray)
                                    {
                                        try
                                        {
                                            if (this.m_stopExporting == true)
                                            {
                                                break;
                                            }
                                            this.exportItem(objWriter, item, exportingFile, true);
                                            this.m_dupItemExpted++;
                                        }
                                        catch (Exception Ex)
                                        {
                                            m_objLog4Net.Error("DuplicateManager -> startExport" + Ex.Message);
                                            m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                                        }
                                    }
                                }
                                itemArray.Clear();
                                itemArray = null;
                                if (objWriter != null)
                                {
                                    objWriter.Release();
                                    objWriter = null;
                                }
                                GC.Collect();
                            }
                            // Status and progress for the file are sent only after both outputs
                            // are done. A stop seen at any point turns the status into Aborted and
                            // sends no progress.
                            if (m_stopExporting == false)
                            {
                                if (this.updateFileExportStatus != null)
                                    this.updateFileExportStatus(exportingFile, "Completed");
                                // Gives the share of files done. The second of four files gives
                                // 50.
                                float per = ((float)exportingFile + 1) / this.m_ReaderSerializePath.Count;
                                int value = (int)(per * 100.0);
                                if (this.updateExportProg != null)
                                {
                                    this.updateExportProg(value);
                                }
                            }
                            else
                            {
                                if (this.updateFileExportStatus != null)
                                    this.updateFileExportStatus(exportingFile, "Aborted");
                            }
                        }
                        catch (Exception Ex)
                        {
                            m_objLog4Net.Error("DuplicateManager -> startExport" + Ex.Message);
                            m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                        }
                        finally
                        {
                            // Every file, including one that failed or was skipped after a stop,
                            // ends its report line with the two counts. The counts are then zeroed
                            // for the next file.
                            fileToWrite.WriteLine(this.m_uniqueItemsExpted.ToString() + "," + this.m_dupItemExpted.ToString());
                            this.m_uniqueItemsExpted = 0;
                            this.m_dupItemExpted = 0;
                            exportingFile++;
                            m_readerObj = null;
                            // A writer is still open here only when its file failed part way.
                            if (objWriter != null)
                            {
                                objWriter.Release();
                                objWriter = null;
                            }
                        }
                    }
                }
                // The consolidated pass comes last and runs only if no stop was requested. It gets
                // its own fresh ConsolidateFile folder.
                if (ExportInfo.IsMakeConsolidated && m_stopExporting == false)
                {
                    if (this.ResetProgressbar != null)
                        this.ResetProgressbar();
                    DirPathToSave = this.CreateDirectory("ConsolidateFile");
                    // Starts the combined report row. exportConsolidatedFile does the writing, and
                    // the count is appended after it returns.
                    fileToWrite.Write("Consolidated File," + DirPathToSave + Path.DirectorySeparatorChar + ",");
                    this.exportConsolidatedFile(exportingFile, DirPathToSave);
                    // Finishes the combined row with the count exportConsolidatedFile built up,
                    // and 0 duplicates.
                    fileToWrite.WriteLine(this.m_consolidatedItemsExpted.ToString() + ",0");
                }
                // The all-files export status uses exportingFile. After the loop this equals the
                // number of files handled, or 0 when only consolidated output was chosen, which
                // matches the index startScan uses for that row.
                if (ExportInfo.IsMakeConsolidated && m_stopExporting == true)
                {
                    if (this.updateFileExportStatus != null)
                        this.updateFileExportStatus(exportingFile, "Aborted");
                }
                else if (ExportInfo.IsMakeConsolidated && m_stopExporting == false)
                {
                    if (this.updateFileExportStatus != null)
                        this.updateFileExportStatus(exportingFile, "Completed");
                }
                // Raised whether or not the export was stopped, but not when the outer try fails.
                if (this.exportComplete != null)
                    this.exportComplete();
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> startExport" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                if (fileToWrite != null)
                {
                    fileToWrite.Close();
                }
            }
        }

        /// <summary>
        /// Exports the consolidated file.
        /// </summary>
        private void exportConsolidatedFile(int exportingFile, string DirPathToSave)
        {
            // Writes one combined output from every scanned file. For each entry in
            // m_ReaderSerializePath it restores that file's reader, then adds the ids returned by
            // getConsolidatedItems for the path to a single writer through exportItem. Progress is
            // counted by item against the total from getExportItemsCount, so the bar runs once
            // across all files rather than once per file.
            IWriter objWriter = null;
            int rowCount = 0;
            int currentRow = 1;
            int lastProgress = 0;
            try
            {
                CreateWriterParams valCreateWritrParaObject = new CreateWriterParams();
                // On this path the combined output is named ConsolidatedFile.pst, without the
                // space used by the export-scan path in startScan.
                valCreateWritrParaObject.p_strPath = DirPathToSave + "\\" + "ConsolidatedFile.pst";
                valCreateWritrParaObject.SizeLimit = ExportInfo.MaxPSTSize;
                object[] valWriterConstArgs = { valCreateWritrParaObject };
                // The total is taken before any file is read, and the percentages below are
                // measured against it.
                rowCount = this.m_dataManager.getExportItemsCount();
                // The combined writer's class and DLL come from the ConsolidatedFile settings, as
                // in startScan.
                objWriter = (IWriter)this.m_writerManager.GetWriter(ConsolidatedFile.writerDllpath, ConsolidatedFile.WriterfactClassName, valWriterConstArgs);
                foreach (KeyValuePair<string, string> files in this.m_ReaderSerializePath)
                {
                    ArrayList itemArray = null;
                    try
                    {
                        string file = files.Key;
                        string fileSerialize = files.Value;
                        string valfilename = getFilename(file);
                        string filetype = getReaderFileType(file);
                        object[] objReaderConstructorArgs = new object[] { file, MessageClass.TEMPSTORAGE, "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}" };
                        string readerClassName = null;
                        string readerDllName = null;
                        GetClassNameFromReaderXMLFile(filetype, out readerClassName, out readerDllName);
                        string valdllPath = MessageClass.applicationpath + "\\" + readerDllName;
                        m_readerObj = (IReader2)m_readManager.GetReader(valdllPath, readerClassName, objReaderConstructorArgs);
                        if (System.IO.File.Exists(fileSerialize))
                        {
                            m_readerObj.DeSerialize(fileSerialize);
                        }
                        // getConsolidatedItems returns this file's ids for the combined output. A
                        // null result means there is nothing to write for the file.
                        itemArray = this.m_dataManager.getConsolidatedItems(file);
                        if (itemArray != null)
                        {
                            foreach (string item in itemArray)
                            {
                                try
                                {
                                    if (this.m_stopExporting == true)
                                    {
                                        break;
                                    }
                                    this.exportItem(objWriter, item, exportingFile, false);
                                    // currentRow starts at 1 and counts every item tried, failed
                                    // ones included. With 400 items the third gives 3 / 400 =
                                    // 0.0075, which becomes 0.75 and is truncated to 0, so nothing
                                    // is sent. An event goes out only when the whole percentage is
                                    // above 0 and has changed, so at most one is sent per point.
                                    float per = ((float)currentRow) / rowCount;
                                    int value = (int)(per * 100.0);
                                    if (value > 0 && value != lastProgress)
                                    {
                                        lastProgress = value;
                                        if (this.updateExportProg != null)
                                            this.updateExportProg(value);
                                    }
                                    this.m_consolidatedItemsExpted++;
                                }
                                catch (Exception Ex)
                                {
                                    m_objLog4Net.Error("DuplicateManager -> exportConsolidatedFile" + Ex.Message);
                                    m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                                }
                                finally
                                {
                                    // Incremented in finally, so failed items and the item at
                                    // which a stop breaks the loop still move the bar.
                                    currentRow++;
                                }
                            }
                        }
                        itemArray = null;
                    }
                    catch (Exception Ex)
                    {
                        m_objLog4Net.Error("DuplicateManager -> exportConsolidatedFile" + Ex.Message);
                        m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                    }
                    finally
                    {
                        m_readerObj = null;
                    }
                    // Checked after each file as well as for each item, so a stop ends the pass
                    // without building the next file's reader.
                    if (this.m_stopExporting == true)
                    {
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> exportConsolidatedFile" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                // 100 is sent only when a writer was created and no stop was requested, so a
                // stopped pass leaves the bar where it was.
                if (objWriter != null)
                {
                    objWriter.Release();
                    objWriter = null;
                    if (!this.m_stopExporting)
                    {
                        if (this.updateExportProg != null)
                        {
                            this.updateExportProg(100);
                        }
                    }
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Export item to a file.
        /// </summary>
        /// <param name="WriterObj">Writer to add the item to.</param>
        /// <param name="MsgItem">Item ID string to export.</param>
        /// <param name="exportingFile">Index of the file being exported.</param>
        /// <param name="IsDuplicate">True if the item is a duplicate.</param>
        private void exportItem(IWriter WriterObj, string MsgItem, int exportingFile, bool IsDuplicate)
        {
            // Rebuilds one stored item from its id string through the current m_readerObj and adds
            // it to WriterObj. m_readerObj must already be the restored reader for the file that
            // owns the id. An item that is not added raises no export event and is thrown on.
            Mail objMail = null;
            GenericMessageItem objItem = null;
            Folder folderItemobj = null;
            string valStrfolderUid = null;
            CreateParams createParam = null;
            Folder fold = null;
            GenericItemID valObjItemId = null;
            try
            {
                // Parses the id string into a MailID. A malformed string makes getItemId log and
                // return null, and the next call then throws into the catch.
                valObjItemId = getItemId(MsgItem);
                valStrfolderUid = this.GetUniqueFolderID(valObjItemId.m_objFolderID);
                // The folder must have been recorded by folderFound during the scan. If it was
                // not, folderItemobj stays null, copying its fields below throws, and the item is
                // logged and thrown on.
                if (this.m_folders.ContainsKey(valStrfolderUid))
                {
                    folderItemobj = this.m_folders[valStrfolderUid];
                }
                GetParams objParam = new GetParams();
                objParam.EnumMode = Mode.Full;
                // Mode.Full asks the reader for the whole item. getItemId always builds a MailID,
                // so every id exported here is fetched as mail.
                objMail = (Mail)m_readerObj.GetMail(objParam, valObjItemId as MailID);
                objItem = objMail;
                // If no EML file exists at the item's path yet, one is made from the item in
                // temporary storage. It is deleted after a successful add.
                if (!System.IO.File.Exists(objMail.m_strEMLFilePath))
                {
                    MailManipulator objManipulator = new MailManipulator();
                    objManipulator.convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TEMPSTORAGE);
                }
                if (createParam == null)
                {
                    createParam = new CreateParams();
                }
                createParam.objGenericMsgItem = objItem;
                // A copy of the stored Folder is made, so rewriting its path for this writer
                // leaves the entry in m_folders unchanged for later items from the same folder.
                fold = new Folder();
                fold.m_folderPath = folderItemobj.m_folderPath;
                fold.m_FolderType = folderItemobj.m_FolderType;
                fold.m_parentFolderID = folderItemobj.m_parentFolderID;
                fold.m_strFolderName = folderItemobj.m_strFolderName;
                fold.m_strMailboxName = folderItemobj.m_strMailboxName;
                fold.m_objFolderID = folderItemobj.m_objFolderID;
                // This call passes the source file's own extension, where the scan loop in
                // startScan passes .pst. For the writer type named in getValidFolderPath, an ost
                // source therefore drops up to four leading path segments.
                fold.m_folderPath = DuplicateManager.getValidFolderPath(fold.m_folderPath, System.IO.Path.GetExtension(m_readerObj.m_strSrcFilePath), WriterObj.GetType());
                createParam.DestinationFolderPath = fold.m_folderPath;
                createParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                if (!WriterObj.AddItem(fold, createParam))
                {
                    throw new IOException("The writer did not add " + MsgItem);
                }
                // Items for a duplicate output raise exportDupItem. All others, individual and
                // consolidated alike, raise exportMail with the same exportingFile index.
                if (!IsDuplicate)
                {
                    if (this.exportMail != null)
                    {
                        this.exportMail(exportingFile);
                    }
                }
                else
                {
                    if (this.exportDupItem != null)
                    {
                        this.exportDupItem(exportingFile);
                    }
                }
                if ((objMail != null) && (System.IO.File.Exists(objMail.m_strEMLFilePath)))
                {
                    System.IO.File.Delete(objMail.m_strEMLFilePath);
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> exportItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                // The caller counts the item as exported only when this returns.
                throw;
            }
            finally
            {
                objMail = null;
                objItem = null;
                folderItemobj = null;
                createParam = null;
                fold = null;
                valStrfolderUid = null;
                valObjItemId = null;
            }
        }

        /// <summary>
        /// Register Writder related events.
        /// </summary>
        private void registerWriterEvent()
        {
        }

        /// <summary>
        /// event fires when disk is full while exporting.
        /// </summary>
        private void m_writer_OnExportDriveFull()
        {
        }

        /// <summary>
        /// Event fires when export fails.
        /// </summary>
        /// <param name="p_objItemInfo"></param>
        private void m_writer_OnExportFailure(TORTEZA.Writer.ItemInfo p_objItemInfo)
        {
        }

        /// <summary>
        /// Event fires when export is done.
        /// </summary>
        /// <param name="p_objItemInfo"></param>
        private void m_writer_OnExportSuccess(TORTEZA.Writer.ItemInfo p_objItemInfo)
        {
        }

        /// <summary>
        /// Register Reader related events.
        /// </summary>
        private void registerReaderEvent()
        {
            // Attaches this class's handlers to the reader just created. startScan calls it once
            // per reader, before Scan. mailFound handles mail on the spot, while the contact,
            // list, calendar, journal, task and note handlers put items on m_ItemQueue through
            // enQueue. The readers in startExport and exportConsolidatedFile are used only through
            // GetMail and get no handlers.
            try
            {
                m_readerObj.eGetFolder += new FolderFound(folderFound);
                m_readerObj.eGetMail += new MailFound(mailFound);
                m_readerObj.eventContactFound += new ContactFound(contactFound);
                m_readerObj.eventDistListFound += new DistributionListFound(distListFound);
                m_readerObj.eventCalendarFound += new CalendarFound(calenderFound);
                m_readerObj.eventJournalFound += new JournalFound(journalFound);
                m_readerObj.eventTaskFound += new TaskFound(taskFound);
                m_readerObj.eventNoteFound += new NoteFound(noteFound);
                m_readerObj.eGetMailbox += new MailboxFound(reader_eGetMailbox);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> registerReaderEvent" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Method Handle Percentage update event from reader.
        /// </summary>
        /// <param name="p_iPercentatge"></param>
        private void m_readerObj_eGetPercentage(int p_iPercentatge)
        {
            // Forwards a reader percentage unchanged to eventPercentageUpdate, the same event the
            // folder loop of startScan raises.
            try
            {
                if (this.eventPercentageUpdate != null)
                {
                    this.eventPercentageUpdate(p_iPercentatge);
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> m_readerObj_eGetPercentage" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }

        }

        /// <summary>
        /// Handles Distribution List Found event from reader.
        /// </summary>
        /// <param name="p_objDistList"></param>
        private void distListFound(DistListItem p_objDistList)
        {
            // When a stop was requested it asks the reader to stop, but the item already delivered
            // is still queued.
            if (this.m_stopScanning)
            {
                m_readerObj.StopProcess();
            }
            this.enQueue(p_objDistList);
        }

        /// <summary>
        /// Method added to check the unused event
        /// </summary>
        /// <param name="p_obj"></param>
        private void reader_eGetMailbox(object p_obj)
        {

        }

        /// <summary>
        /// Handles Folder Found event from reader.
        /// </summary>
        /// <param name="obj"></param>
        private void folderFound(object obj)
        {
            // Records each folder twice: in M_arrOfFolder for this file's folder loop, and in
            // m_folders under its reader_mailbox_folder key for lookups by item id. The list add
            // comes first, so if the key is already in m_folders the second Add throws and is
            // logged. The folder is still walked, and the dictionary keeps the Folder recorded
            // first.
            try
            {
                Folder objFolder = obj as Folder;
                this.M_arrOfFolder.Add(objFolder);
                m_folders.Add(this.GetUniqueFolderID(objFolder.m_objFolderID), objFolder);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> folderFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles Mail Found event from reader.
        /// </summary>
        /// <param name="p_objMail"></param>
        private void mailFound(object p_objMail)
        {
            // Mail is not queued. deQueueMailItem runs inside this handler, on whichever thread
            // raised the event, so classification ends before the handler returns. A stop request
            // calls StopProcess, but this mail is still classified.
            Mail objMail = null;
            try
            {
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                objMail = p_objMail as Mail;
                deQueueMailItem(objMail);
                objMail = null;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> mailFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                objMail = null;
            }

        }

        /// <summary>
        /// Handles Contact found event from reader.
        /// </summary>
        /// <param name="p_objContact"></param>
        private void contactFound(ContactItem p_objContact)
        {
            try
            {
                // Uses the same stop check as mailFound. The contact then goes onto m_ItemQueue,
                // which starts a deQueue worker if none is marked running.
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                this.enQueue(p_objContact);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> contactFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles Clender found event from reader.
        /// </summary>
        /// <param name="p_objAppointment"></param>
        private void calenderFound(AppointmentItem p_objAppointment)
        {
            try
            {
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                this.enQueue(p_objAppointment);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> calenderFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles Journal found event from reader.
        /// </summary>
        /// <param name="p_objJournal"></param>
        private void journalFound(JournalItem p_objJournal)
        {
            try
            {
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                this.enQueue(p_objJournal);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> journalFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles Task found event from reader.
        /// </summary>
        /// <param name="p_objTask"></param>
        private void taskFound(TaskItem p_objTask)
        {
            try
            {
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                this.enQueue(p_objTask);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> taskFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles Note found event from reader.
        /// </summary>
        /// <param name="p_objNote"></param>
        private void noteFound(NoteItem p_objNote)
        {
            try
            {
                if (this.m_stopScanning)
                {
                    m_readerObj.StopProcess();
                }
                this.enQueue(p_objNote);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> noteFound" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Add the item to database.
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="p_hashCode"></param>
        private void addItemToDatabase(string itemId, string itemType, string p_hashCode)
        {
            try
            {
                // Records a unique item under m_CurrentFile, so it must be called while that field
                // still names the file the item came from. A failure is only logged, and the
                // caller carries on as if the row were stored.
                this.m_dataManager.addMailItem(this.m_CurrentFile, itemId, itemType, p_hashCode);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> addItemToDatabase" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Add Consolodated item to database
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="p_hashCode"></param>
        private void addConsolidatedItemToDatabase(string itemId, string itemType, string p_hashCode)
        {
            try
            {
                // Records the item through addMailItemToDistinctRowtable under m_CurrentFile.
                // deQueueMailItem calls it only when both of its duplicate flags are false.
                this.m_dataManager.addMailItemToDistinctRowtable(this.m_CurrentFile, itemId, itemType, p_hashCode);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> addConsolidatedItemToDatabase" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }

        }

        /// <summary>
        /// Add Duplicate item to database
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="p_hashCode"></param>
        private void addDupItemToDatabase(string itemId, string itemType, string p_hashCode)
        {
            try
            {
                // Records a duplicate under m_CurrentFile. As with the two methods above, a
                // failure is only logged and is not passed to the caller.
                this.m_dataManager.addDupMailItem(this.m_CurrentFile, itemId, itemType, p_hashCode);
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> addDupItemToDatabase" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }

        }

        /// <summary>
        /// Stop the operation
        /// </summary>
        public void stopScan()
        {
            try
            {
                // Sets both flags, so a stop during an export scan also ends any export loop. The
                // loops and reader handlers read the flags between steps, so the step under way
                // finishes first.
                this.m_stopScanning = true;
                this.m_stopExporting = true;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> stopScan" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Stop the operation
        /// </summary>
        public void stopExport()
        {
            try
            {
                // startScan never reads this flag, so any scan that is running, including an
                // export scan, carries on writing its items.
                this.m_stopExporting = true;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> stopExport" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Get The Receiver Email ID
        /// </summary>
        /// <param name="p_msgItem"></param>
        /// <returns></returns>
        private string getReceiver(GenericMessageItem p_msgItem)
        {
            // Builds a comma-separated list of the recipients' EmailID values, so recipients A and
            // B give A,B. An entry that is not a DistListEntry is logged and left out, and a null
            // or empty recipient list gives an empty string.
            string _strReceiver = "";
            try
            {
                if (p_msgItem.Recipients != null)
                {
                    for (int i = 0; i < p_msgItem.Recipients.Count; i++)
                    {
                        try
                        {
                            _strReceiver = _strReceiver + ((DistListEntry)p_msgItem.Recipients[i]).EmailID + ",";
                        }
                        catch (Exception Ex)
                        {

                            m_objLog4Net.Error("DuplicateManager -> getReceiver" + Ex.Message);
                            m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                        }
                    }
                    _strReceiver = _strReceiver.TrimEnd(',');
                }
            }
            catch (Exception Ex)
            {

                m_objLog4Net.Error("DuplicateManager -> getReceiver" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return _strReceiver;
        }

        /// <summary>
        /// Get the File name from file path.
        /// </summary>
        /// <param name="p_file"></param>
        /// <returns></returns>
        private string getFilename(string p_file)
        {
            // Splits on '\\' and on '/', so a path of either form gives its last part.
            string filename = "";
            try
            {
                string[] arrFilename = p_file.Split('\\', '/');
                filename = arrFilename[arrFilename.Length - 1];
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> getFilename" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return filename;
        }

        /// <summary>
        /// Returns the Extension of the file.
        /// </summary>
        /// <param name="p_file">File</param>
        /// <returns>Extention of the Files.</returns>
        private string getReaderFileType(string p_file)
        {
            // Returns the extension with * in front, so C:\in\box.pst gives *.pst, the form
            // matched against Reader.xml. A path without an extension gives * alone, and a null
            // path is logged and gives an empty string.
            string _strFiletype = "";
            try
            {
                FileInfo info = new FileInfo(p_file);
                _strFiletype = info.Extension;
                _strFiletype = "*" + _strFiletype;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> getFileType" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return _strFiletype;
        }

        /// <summary>
        /// Returns the Extension of the file.
        /// </summary>
        /// <param name="p_file">File</param>
        /// <returns>Extention of the Files.</returns>
        private string getWriterFileType(string p_file)
        {
            // Returns the bare extension, such as .pst. GetClassNameFromWriterXMLFile matches on
            // it, and startScan appends it to duplicate file names.
            string _strFiletype = "";
            try
            {
                FileInfo info = new FileInfo(p_file);
                _strFiletype = info.Extension;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> getFileType" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return _strFiletype;
        }

        /// <summary>
        /// Handles Adding Folder to Destination
        /// </summary>
        private void addFolderToDest()
        {
            // Adds every folder of the current file to m_writer, which must already exist. A
            // folder that fails is logged and the rest are still tried.
            foreach (Folder fold in this.M_arrOfFolder)
            {
                try
                {
                    m_writer.AddFolder(fold);
                }
                catch (Exception Ex)
                {
                    m_objLog4Net.Error("DuplicateManager -> addFolderToDest" + Ex.Message);
                    m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Get the valid folder path based on writer type.
        /// </summary>
        /// <param name="FolderPath">Current value for actual folder path.</param>
        /// <param name="SourceExtension">Extension of the source file.</param>
        /// <param name="DestType">Specifies the type of writer(Outlook,Redumtion,Thunderbird)</param>
        /// <returns>Valid Folder Path.</returns>
        private static string getValidFolderPath(string FolderPath, string SourceExtension, Type DestType)
        {
            // Shortens the folder path only for a writer whose full type name equals the literal
            // below, ignoring case. Any other writer, a null type or an empty path gets the path
            // back unchanged. The source extension decides how many leading segments getSubstring
            // drops: four for ost, three for pst and edb, one for nsf and olm. The tests use
            // Contains and run in this order, so an extension is tested for ost before pst.
            string strConvertedFolderPath = FolderPath;
            try
            {
                if (!(string.IsNullOrEmpty(FolderPath)) && DestType != null)
                {
                    if (SourceExtension.Contains("ost"))
                    {

                        if (DestType.ToString().ToLower() == "PSTWriter.RedemptionWriter".ToLower())
                        {
                            strConvertedFolderPath = getSubstring(FolderPath, '\\', 4);

                        }
                    }
                    else if (SourceExtension.Contains("pst"))
                    {
                        if (DestType.ToString().ToLower() == "PSTWriter.RedemptionWriter".ToLower())
                        {
                            // With a pst source and that writer type, \A\B\C\D loses three leading
                            // segments and becomes D.
                            strConvertedFolderPath = getSubstring(FolderPath, '\\', 3);

                        }
                    }
                    else if (SourceExtension.Contains("edb"))
                    {
                        if (DestType.ToString().ToLower() == "PSTWriter.RedemptionWriter".ToLower())
                        {
                            strConvertedFolderPath = getSubstring(FolderPath, '\\', 3);

                        }
                    }
                    else if (SourceExtension.Contains("nsf"))
                    {
                        if (DestType.ToString().ToLower() == "PSTWriter.RedemptionWriter".ToLower())
                        {
                            // With an nsf source and that writer type, \A\B becomes B.
                            strConvertedFolderPath = getSubstring(FolderPath, '\\', 1);

                        }
                    }
                    else if (SourceExtension.Contains("olm"))
                    {
                        if (DestType.ToString().ToLower() == "PSTWriter.RedemptionWriter".ToLower())
                        {
                            strConvertedFolderPath = getSubstring(FolderPath, '\\', 1);

                        }

                    }//end of if of checking for extensions.

                }//end of if check for destination and destination path.

            }//end of a try.
            catch (Exception exc)
            {

                m_objLog4Net.Error("DuplicateManager -> GetValidFolderPath" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);

            }//end of a catch.

            finally
            {
                FolderPath = null;
                DestType = null;
                SourceExtension = null;
            }
            return strConvertedFolderPath;
        }//end of function GetValidFolderPath.	
  
        /// <summary>
        /// Returns the subsStr of the given string.
        /// </summary>
        /// <param name="SourceStr">Source string.</param>
        /// <param name="CharToConsiderForSubstr">Char to consider for substring.</param>
        /// <param name="numOfOccOfCharToConsiderForSubstr">No of occurances of character to consider for substring.</param>
        /// <returns>SubStr of the given string.</returns>
        private static string getSubstring(String SourceStr, Char CharToConsiderForSubstr, int numOfOccOfCharToConsiderForSubstr)
        {
            // Drops leading segments of a path split on the given character. Leading separators
            // are trimmed first; then each pass cuts up to the next separator and trims again. It
            // stops early when no separator is left, so A\B with a count of 3 keeps B. Trailing
            // backslashes are then removed, and an empty result, such as \A\ with a count of 1
            // gives, becomes the two-character string \\.
            String strSubStr = null;
            try
            {
                strSubStr = SourceStr.TrimStart(CharToConsiderForSubstr);
                for (int i = 0; i < numOfOccOfCharToConsiderForSubstr; i++)
                {
                    if (strSubStr.Contains(CharToConsiderForSubstr.ToString()))
                    {
                        strSubStr = strSubStr.Substring(strSubStr.IndexOf(CharToConsiderForSubstr));
                        strSubStr = strSubStr.TrimStart(CharToConsiderForSubstr);
                    }
                    else
                    {
                        break;
                    }
                }
                strSubStr = strSubStr.TrimEnd('\\');
                if (strSubStr == String.Empty)
                {
                    strSubStr = @"\\";
                }
            }
            catch (Exception Ex)
            {
                // On any exception the source string is returned as it was given.
                strSubStr = SourceStr;
                m_objLog4Net.Error("DuplicateManager -> GetSubstring" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                SourceStr = null;
            }
            return strSubStr;
        }//end of function getSubstring.

        /// <summary>
        /// Extract the info from item id string
        /// </summary>
        /// <param name="f_strId"></param>
        /// <returns></returns>
        private GenericItemID getItemId(string f_strId)
        {
            // Splits an id string on '_' and reads the parts by position: reader id, mailbox id,
            // folder id, folder type as an integer, and mail id. R1_MB_F9_3_M42 gives folder key
            // R1_MB_F9, type 3 and mail M42. Because the parts are found by position, none of them
            // may contain '_'. Fewer than five parts or a type that is not a number throws into
            // the catch, which logs and returns null.
            MailboxID objMailBoxId = null;
            FolderID objFolderId = null;
            GenericItemID itemObj = null;
            MailID objMailId = null;
            string[] _arrId = null;

            try
            {
                _arrId = f_strId.Split('_');
                objMailBoxId = new MailboxID();
                objMailBoxId.m_strReaderID = _arrId[0];
                objMailBoxId.m_strMailboxID = _arrId[1];

                objFolderId = new FolderID();
                objFolderId.m_objMailboxId = objMailBoxId;
                objFolderId.m_strFolderID = _arrId[2];
                objFolderId.m_FolderType = Convert.ToInt32(_arrId[3]);

                objMailId = new MailID();
                objMailId.m_objFolderID = objFolderId;
                objMailId.m_strMailID = _arrId[4];

                itemObj = objMailId;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> getItemId" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                objMailBoxId = null;
                objFolderId = null;
                objMailId = null;
                _arrId = null;
            }

            return itemObj;
        }

        /// <summary>
        /// GetUniqueFolderID
        /// </summary>
        /// <param name="p_objFolderID">Folder ID Object.</param>
        /// <returns>Unique ID in form of String.</returns>
        internal string GetUniqueFolderID(FolderID p_objFolderID)
        {
            // The folder type is not part of the key, so the key equals the first three parts of
            // an item id string, which is how exportItem finds folders. A null argument or a
            // missing mailbox id is logged and gives null.
            string strFolderUID = null;
            try
            {
                // The Concatenation of ReaderID + _ + MailboxID + _ + FolderID gives
                // a unique ID String for a Folder.
                strFolderUID = p_objFolderID.m_objMailboxId.m_strReaderID + "_" + p_objFolderID.m_objMailboxId.m_strMailboxID + "_" + p_objFolderID.m_strFolderID;
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> GetUniqueFolderID" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return strFolderUID;
        }

        /// <summary>
        /// Get Itemtype from item Id
        /// </summary>
        /// <param name="p_itemId"></param>
        /// <returns></returns>
        private string getItemType(string p_itemId)
        {
            // Returns the sixth '_'-separated part of an id. If there are fewer than six parts, it
            // logs and returns an empty string.
            string strItemType = "";
            try
            {
                string[] _arrId = p_itemId.Split('_');
                strItemType = _arrId[5];
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> getItemType" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return strItemType;



        }

        /// <summary>
        /// Gets the Reader Class name From the Reader.xml
        /// </summary>
        /// <param name="p_Filetype"></param>
        /// <param name="p_FactoryClassName"></param>
        /// <param name="p_DllName"></param>
        private void GetClassNameFromReaderXMLFile(string p_Filetype, out string p_FactoryClassName, out string p_DllName)
        {
            // Looks the file type up in XML\Reader.xml under the application folder. The file's
            // text comes from DecryptXMLFile and is parsed only when it is not empty. Attributes
            // are read by position: the second is the type to match, compared without case, the
            // third is the DLL name and the fourth the factory class. A node is used only when it
            // has a non-null fifth attribute. The search does not stop at the first match, so the
            // last matching node wins; with no match or no file both outputs stay empty.
            p_FactoryClassName = String.Empty;
            p_DllName = String.Empty;
            try
            {
                string xmlfilepath = MessageClass.applicationpath + @"\XML\Reader.xml";
                if (File.Exists(xmlfilepath))
                {
                    FileProtection objProtection = new FileProtection();
                    string decrptXML = objProtection.DecryptXMLFile(xmlfilepath);
                    if (!string.IsNullOrEmpty(decrptXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(decrptXML);
                        XmlNodeList nameList = doc.GetElementsByTagName("Reader");
                        if (nameList != null && nameList.Count > 0)
                        {
                            foreach (XmlNode node in nameList)
                            {
                                if (node != null)
                                {
                                    if (node.Attributes[4] != null)
                                    {
                                        if (node.Attributes[1].Value.ToLower() == p_Filetype.ToLower())
                                        {
                                            p_FactoryClassName = node.Attributes[3].Value;
                                            p_DllName = node.Attributes[2].Value;
                                        }

                                    }
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception exc)
            {

                m_objLog4Net.Error("DuplicateManager -> GetClassNameFromReaderXMLFile" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Gets the Writer Class name From the Writer.xml
        /// </summary>
        /// <param name="p_Filetype"></param>
        /// <param name="p_FactoryClassName"></param>
        /// <param name="p_DllName"></param>
        private void GetClassNameFromWriterXMLFile(string p_Filetype, out string p_FactoryClassName, out string p_DllName)
        {
            // Performs the same lookup against XML\Writer.xml and its Writer nodes. The difference
            // is that the guard checks the second attribute, the one that is matched, instead of
            // the fifth.
            p_FactoryClassName = String.Empty;
            p_DllName = String.Empty;
            try
            {
                String xmlfilepath = MessageClass.applicationpath + @"\XML\Writer.xml";

                if (File.Exists(xmlfilepath))
                {
                    FileProtection objProtection = new FileProtection();
                    string decrptXML = objProtection.DecryptXMLFile(xmlfilepath);
                    if (!string.IsNullOrEmpty(decrptXML))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(decrptXML);
                        XmlNodeList nameList = doc.GetElementsByTagName("Writer");
                        if (nameList != null && nameList.Count > 0)
                        {
                            foreach (XmlNode node in nameList)
                            {
                                if (node != null)
                                {
                                    if (node.Attributes[1] != null)
                                    {
                                        if (node.Attributes[1].Value.ToLower() == p_Filetype.ToLower())
                                        {
                                            p_FactoryClassName = node.Attributes[3].Value;
                                            p_DllName = node.Attributes[2].Value;
                                        }

                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {

                m_objLog4Net.Error("DuplicateManager -> GetClassNameFromWriterXMLFile" + exc.Message);
                m_objLog4Net.Error("StackTrace" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Enqueue all the items to the Queue.
        /// </summary>
        /// <param name="p_GenMsgItem">Item to be added to the queue</param>
        private void enQueue(GenericMessageItem p_GenMsgItem)
        {
            // Adds a non-null item, and starts a deQueue worker if none is marked running.
            // m_bStartDequeue is set before the thread starts, so later calls made while the
            // worker runs do not start another. A null item can still start a worker.
            try
            {
                if (p_GenMsgItem != null)
                {
                    m_ItemQueue.Enqueue(p_GenMsgItem);
                }
                if (!m_bStartDequeue)
                {
                    m_bStartDequeue = true;
                    manualResetEvent.Reset();
                    deQueueThread = new Thread(new ThreadStart(deQueue));
                    deQueueThread.Start();
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> enQueue" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the items from the Queue
        /// </summary>
        private void deQueue()
        {
            // Drains m_ItemQueue on its own thread. Each item whose runtime type name is Mail is
            // handed to deQueueMailItem on the thread pool; any other item is removed with no
            // further work here. When the queue is empty it sleeps for a second while
            // m_bIsScanning is true, and leaves once it is false. If an exception ends the loop,
            // the catch returns without clearing m_bStartDequeue or setting manualResetEvent.
            GenericMessageItem item = null;
            try
            {

                while (true)
                {
                    if (m_ItemQueue.Count > 0)
                    {
                        item = m_ItemQueue.Dequeue();
                        Type typ = item.GetType();
                        if (typ.Name.Equals("Mail"))
                        {
                            // Because these calls run on the thread pool, mails taken from the
                            // queue can be classified at the same time as each other and as mail
                            // handled in mailFound.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(deQueueMailItem), item as Mail);
                        }
                        item = null;
                    }
                    else if (m_bIsScanning && m_ItemQueue.Count == 0)
                    {
                        Thread.Sleep(1000);
                    }
                    else if (!m_bIsScanning && m_ItemQueue.Count == 0)
                    {
                        break;
                    }
                }
                m_bStartDequeue = false;
                manualResetEvent.Set();
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueue" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
                return;
            }

        }

        /// <summary>
        /// Deque the Note items from the Queue
        /// </summary>
        /// <param name="p_objNote">Note item</param>
        private void deQueueNoteItem(NoteItem p_objNote)
        {
            // Classifies one note. Its hash from getNoteHashCode goes to isDuplicateItem together
            // with m_CurrentFile. A true return takes the duplicate path: on an export run with
            // duplicate output the note is added to m_DuplicateWriter, and it is always recorded
            // with addDupItemToDatabase. Otherwise it is added to m_writer for individual output,
            // and to m_ConsolidatedWriter only when the ref flag IsDuplcateExist stayed false,
            // then recorded with addItemToDatabase. When IsDuplcateExist is set, dupNoteFound is
            // also raised for index m_no_of_files.
            CreateParams exportParam = null;
            Folder fold = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objNote != null)
                {
                    string _strHashCode = m_hashCodeCalc.getNoteHashCode(p_objNote);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupNoteFound != null)
                    {
                        dupNoteFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {


                        string applicationItemId = p_objNote.Note_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {
                            string strFolUid = GetUniqueFolderID(p_objNote.Note_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objNote;
                            // fold stays null when folderFound never recorded this folder id, and
                            // then this line throws. The catch logs it, and the note is not
                            // recorded in the database.
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            // The note is counted only when AddItem returns true. A false return
                            // leaves it out of the duplicate count, but it is still recorded
                            // below.
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }
                        this.addDupItemToDatabase(applicationItemId, ItemType.Note, _strHashCode);
                        if (this.dupNoteFound != null)
                        {
                            this.dupNoteFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {
                            string strFolUid = GetUniqueFolderID(p_objNote.Note_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objNote;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportNote != null)
                                {
                                    this.exportNote(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }

                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objNote.Note_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objNote;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportNote != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        // The consolidated index follows the
                                        // updateFileExportStatus rule: m_no_of_files when per-file
                                        // outputs also exist, otherwise 0.
                                        this.exportNote(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportNote(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }
                        string applicationItemId = p_objNote.Note_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.Note, _strHashCode);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueNoteItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the Task items from the Queue
        /// </summary>
        /// <param name="p_objTask">Task item</param>
        private void deQueueTaskItem(TaskItem p_objTask)
        {
            // Classifies a task the same way deQueueNoteItem classifies a note, using
            // getTaskHashCode, Task_ID and the task events.
            CreateParams exportParam = null;
            Folder fold = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objTask != null)
                {
                    string _strHashCode = m_hashCodeCalc.getTaskHashCode(p_objTask);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupTaskFound != null)
                    {
                        dupTaskFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {
                        string applicationItemId = p_objTask.Task_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {

                            string strFolUid = GetUniqueFolderID(p_objTask.Task_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objTask;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }


                        this.addDupItemToDatabase(applicationItemId, ItemType.Task, _strHashCode);
                        if (this.dupTaskFound != null)
                        {
                            this.dupTaskFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {
                            string strFolUid = GetUniqueFolderID(p_objTask.Task_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objTask;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportTask != null)
                                {
                                    this.exportTask(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }

                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objTask.Task_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objTask;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportTask != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        this.exportTask(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportTask(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }
                        string applicationItemId = p_objTask.Task_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.Task, _strHashCode);

                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueTaskItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the Journal items from the Queue
        /// </summary>
        /// <param name="p_objJournal">Journal item</param>
        private void deQueueJournalItem(JournalItem p_objJournal)
        {
            // Classifies a journal item the same way deQueueNoteItem classifies a note, using
            // getJournalHashCode, Journal_ID and the journal events.
            Folder fold = null;
            CreateParams exportParam = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objJournal != null)
                {
                    string _strHashCode = m_hashCodeCalc.getJournalHashCode(p_objJournal);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupJournalFound != null)
                    {
                        dupJournalFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {
                        string applicationItemId = p_objJournal.Journal_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {

                            string strFolUid = GetUniqueFolderID(p_objJournal.Journal_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objJournal;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }


                        this.addDupItemToDatabase(applicationItemId, ItemType.Journal, _strHashCode);
                        if (this.dupJournalFound != null)
                        {
                            this.dupJournalFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {
                            string strFolUid = GetUniqueFolderID(p_objJournal.Journal_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objJournal;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportJournal != null)
                                {
                                    this.exportJournal(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }


                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objJournal.Journal_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objJournal;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportJournal != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        this.exportJournal(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportJournal(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }
                        string applicationItemId = p_objJournal.Journal_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.Journal, _strHashCode);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueJournalItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the Calender items from the Queue
        /// </summary>
        /// <param name="p_objAppointment">Calender item</param>
        private void deQueueCalenderItem(AppointmentItem p_objAppointment)
        {
            // Classifies an appointment the same way deQueueNoteItem classifies a note, using
            // getCalenderHashCode, Appointment_ID and the calendar events.
            Folder fold = null;
            CreateParams exportParam = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objAppointment != null)
                {
                    string _strHashCode = m_hashCodeCalc.getCalenderHashCode(p_objAppointment);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupCalenderFound != null)
                    {
                        dupCalenderFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {
                        string applicationItemId = p_objAppointment.Appointment_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {

                            string strFolUid = GetUniqueFolderID(p_objAppointment.Appointment_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objAppointment;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }

                        this.addDupItemToDatabase(applicationItemId, ItemType.Calender, _strHashCode);
                        if (this.dupCalenderFound != null)
                        {
                            this.dupCalenderFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {
                            string strFolUid = GetUniqueFolderID(p_objAppointment.Appointment_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objAppointment;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportCalender != null)
                                {
                                    this.exportCalender(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }


                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objAppointment.Appointment_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objAppointment;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportCalender != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        this.exportCalender(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportCalender(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }
                        string applicationItemId = p_objAppointment.Appointment_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.Calender, _strHashCode);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueCalenderItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the Contact items from the Queue
        /// </summary>
        /// <param name="p_objContact">Contact item</param>
        private void deQueueContactItem(ContactItem p_objContact)
        {
            // Classifies a contact the same way deQueueNoteItem classifies a note, using
            // getContactHashCode, Contact_ID and the contact events.
            CreateParams exportParam = null;
            Folder fold = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objContact != null)
                {
                    string _strHashCode = m_hashCodeCalc.getContactHashCode(p_objContact);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupContactFound != null)
                    {
                        dupContactFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {


                        string applicationItemId = p_objContact.Contact_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {
                            string strFolUid = GetUniqueFolderID(p_objContact.Contact_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objContact;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }


                        this.addDupItemToDatabase(applicationItemId, ItemType.Contact, _strHashCode);
                        if (this.dupContactFound != null)
                        {
                            this.dupContactFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {

                            string strFolUid = GetUniqueFolderID(p_objContact.Contact_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objContact;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportContact != null)
                                {
                                    this.exportContact(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }


                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objContact.Contact_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objContact;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportContact != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        this.exportContact(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportContact(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }
                        string applicationItemId = p_objContact.Contact_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.Contact, _strHashCode);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueContactItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the DistList items from the Queue
        /// </summary>
        /// <param name="p_objDistListItem">DistList item</param>
        private void deQueueDistListItem(DistListItem p_objDistListItem)
        {
            // Classifies a distribution list the same way deQueueNoteItem classifies a note. It
            // reports through the contact events dupContactFound and exportContact, and records
            // rows as ItemType.DistListItem.
            CreateParams exportParam = null;
            Folder fold = null;
            bool IsDuplcateExist = false;

            try
            {
                if (p_objDistListItem != null)
                {
                    string _strHashCode = m_hashCodeCalc.getDistListHashCode(p_objDistListItem);
                    bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                    if (IsDuplcateExist && dupContactFound != null)
                    {
                        dupContactFound(this.m_no_of_files);
                    }
                    if (retVal)
                    {

                        string applicationItemId = p_objDistListItem.DistList_ID.GetUniqueID();
                        if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                        {
                            string strFolUid = GetUniqueFolderID(p_objDistListItem.DistList_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objDistListItem;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                            if (retVal2)
                            {
                                if (this.exportDupItem != null)
                                {
                                    this.exportDupItem(this.m_CurrentFile);
                                }
                                this.m_dupItemExpted++;
                            }
                        }


                        this.addDupItemToDatabase(applicationItemId, ItemType.DistListItem, _strHashCode);
                        if (this.dupContactFound != null)
                        {
                            this.dupContactFound(this.m_CurrentFile);
                        }
                    }
                    else
                    {
                        if (this.m_bExport && ExportInfo.IsMakeIndividual)
                        {
                            string strFolUid = GetUniqueFolderID(p_objDistListItem.DistList_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objDistListItem;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportContact != null)
                                {
                                    this.exportContact(this.m_CurrentFile);
                                }
                                this.m_uniqueItemsExpted++;
                            }
                        }

                        if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                        {
                            string strFolUid = GetUniqueFolderID(p_objDistListItem.DistList_ID.m_objFolderID);
                            if (m_folders.ContainsKey(strFolUid))
                            {
                                fold = m_folders[strFolUid];
                            }
                            if (exportParam == null)
                            {
                                exportParam = new CreateParams();
                            }
                            exportParam.objGenericMsgItem = p_objDistListItem;
                            exportParam.DestinationFolderPath = fold.m_folderPath;
                            exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                            bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                            if (retVal1)
                            {
                                if (this.exportContact != null)
                                {
                                    if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                    {
                                        this.exportContact(this.m_no_of_files);
                                    }
                                    else
                                    {
                                        this.exportContact(0);
                                    }
                                }
                                this.m_consolidatedItemsExpted++;
                            }
                        }

                        string applicationItemId = p_objDistListItem.DistList_ID.GetUniqueID();
                        this.addItemToDatabase(applicationItemId, ItemType.DistListItem, _strHashCode);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueDistListItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }

        /// <summary>
        /// Deque the item from the Queue
        /// </summary>
        /// <param name="p_mailObj">Mail item</param>
        private void deQueueMailItem(object p_mailObj)
        {
            // Classifies one mail and, on an export scan, writes it at once. The hash from
            // getMailHashCode and m_CurrentFile go to isDuplicateItem, whose return value chooses
            // the duplicate path and which sets IsDuplcateExist through ref. For example, a false
            // return with IsDuplcateExist set sends the mail to the individual output but keeps it
            // out of the consolidated output and out of addConsolidatedItemToDatabase. Each writer
            // gets its own CreateParams, and each branch makes the EML file if it does not exist
            // yet.
            Folder fold = null;
            CreateParams exportParam = null;
            // The parameter is typed object so the method also fits WaitCallback for the
            // thread-pool call in deQueue. This cast sits before the try, so an object that is not
            // a Mail throws to the caller.
            Mail objMail = (Mail)p_mailObj;

            bool IsDuplcateExist = false;
            string _strHashCode = null;
            string applicationItemId = null;
            try
            {
            if (objMail != null)
            {
                _strHashCode = m_hashCodeCalc.getMailHashCode(objMail); // Calculate the HashCode for Mail Object.
                bool retVal = m_dataManager.isDuplicateItem(ref IsDuplcateExist, this.m_CurrentFile, _strHashCode);
                // IsDuplcateExist reports against the all-files index. This event can fire here
                // and again below for the current file when both flags are set.
                if (IsDuplcateExist  && dupMailFound != null)
                {
                    dupMailFound(this.m_no_of_files);
                }
                if (retVal) // Check if the obj is prersent in the Database
                {
                    applicationItemId = objMail.m_objMailID.GetUniqueID(); // Get the ID for the item to add to the Database

                    // On an export scan the duplicate goes straight to m_DuplicateWriter, which
                    // startScan created for this file.
                    if (this.m_bExport && ExportInfo.IsMakeDuplicate)
                    {
                        if (!System.IO.File.Exists(objMail.m_strEMLFilePath))
                        {
                            MailManipulator objManipulator = new MailManipulator();
                            objManipulator.convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TEMPSTORAGE);
                        }
                        string strFolUid = GetUniqueFolderID(objMail.m_objMailID.m_objFolderID);
                        if (m_folders.ContainsKey(strFolUid))
                        {
                            fold = m_folders[strFolUid];
                        }
                        exportParam = new CreateParams();
                        exportParam.objGenericMsgItem = objMail;
                        exportParam.DestinationFolderPath = fold.m_folderPath;
                        exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                        bool retVal2 = this.m_DuplicateWriter.AddItem(fold, exportParam);
                        if (retVal2)
                        {
                            if (this.exportDupItem != null)
                            {
                                this.exportDupItem(this.m_CurrentFile);
                            }
                            this.m_dupItemExpted++;
                        }
                    }
                    // Mail duplicates are written to the duplicate table only on scan-only runs.
                    // An export scan writes them straight to m_DuplicateWriter and records no row
                    // for them.
                    if (!m_bExport)
                    {
                        this.addDupItemToDatabase(applicationItemId, ItemType.Mail, _strHashCode);
                    }
                    if (this.dupMailFound != null)
                    {
                        this.dupMailFound(this.m_CurrentFile);
                    }
                }
                else
                {
                    // The unique path adds the mail to m_writer only when individual output is
                    // chosen. The database row below is written in every case.
                    if (this.m_bExport && ExportInfo.IsMakeIndividual)
                    {
                        if (!System.IO.File.Exists(objMail.m_strEMLFilePath))
                        {
                            MailManipulator objManipulator = new MailManipulator();
                            objManipulator.convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TEMPSTORAGE);
                        }
                        string strFolUid = GetUniqueFolderID(objMail.m_objMailID.m_objFolderID);
                        if (m_folders.ContainsKey(strFolUid))
                        {
                            fold = m_folders[strFolUid];
                        }
                        exportParam = new CreateParams();
                        exportParam.objGenericMsgItem = objMail;
                        exportParam.DestinationFolderPath = fold.m_folderPath;
                        exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                        bool retVal1 = this.m_writer.AddItem(fold, exportParam);
                        if (retVal1)
                        {
                            if (this.exportMail != null)
                            {
                                this.exportMail(this.m_CurrentFile);
                            }
                            this.m_uniqueItemsExpted++;
                        }
                    }

                    // Only mail whose IsDuplcateExist flag stayed false reaches the combined
                    // output.
                    if (this.m_bExport && ExportInfo.IsMakeConsolidated && !IsDuplcateExist)
                    {
                        if (!System.IO.File.Exists(objMail.m_strEMLFilePath))
                        {
                            MailManipulator objManipulator = new MailManipulator();
                            objManipulator.convertEmailItemToEml(ref objMail, objMail.m_strEMLFilePath, MessageClass.TEMPSTORAGE);
                        }
                        string strFolUid = GetUniqueFolderID(objMail.m_objMailID.m_objFolderID);
                        if (m_folders.ContainsKey(strFolUid))
                        {
                            fold = m_folders[strFolUid];
                        }
                        exportParam = new CreateParams();
                        exportParam.objGenericMsgItem = objMail;
                        exportParam.DestinationFolderPath = fold.m_folderPath;
                        exportParam.TempStorageFolderPath = MessageClass.TEMPSTORAGE;
                        bool retVal1 = this.m_ConsolidatedWriter.AddItem(fold, exportParam);
                        if (retVal1)
                        {
                            if (this.exportMail != null)
                            {
                                if (ExportInfo.IsMakeIndividual || ExportInfo.IsMakeDuplicate)
                                {
                                    this.exportMail(this.m_no_of_files);
                                }
                                else
                                {
                                    this.exportMail(0);
                                }
                            }
                            this.m_consolidatedItemsExpted++;
                        }
                    }
                    string receiver = getReceiver(objMail);
                    applicationItemId = objMail.m_objMailID.GetUniqueID();
                    // Unique mail is always recorded, on scan-only and export runs alike.
                    this.addItemToDatabase(applicationItemId, ItemType.Mail, _strHashCode);
                }
                // The extra row is written when both flags are false, which is the same condition
                // the consolidated branch above uses on an export run. applicationItemId was set
                // on the unique path just above.
                if (!IsDuplcateExist && !retVal)
                {
                    this.addConsolidatedItemToDatabase(applicationItemId, ItemType.Mail, _strHashCode);
                }
                // Any EML file at this path is removed at the end, whichever branch made it,
                // including one the reader had made.
                if ((objMail != null) && (System.IO.File.Exists(objMail.m_strEMLFilePath)))
                {
                    System.IO.File.Delete(objMail.m_strEMLFilePath);
                }
            }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> deQueueMailItem" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            finally
            {
                fold = null;
                exportParam = null;
                objMail = null;
                _strHashCode = null;
                applicationItemId = null;
            }
        }

        /// <summary>
        /// Creates the output folder for the file being processed.
        /// </summary>
        /// <param name="Filepath">Currently processing file.</param>
        /// <returns></returns>
        private string CreateDirectory(string Filepath)
        {
            // Makes a new folder under ExportInfo.StrDestPath, named after the file without its
            // extension, adding (1), (2) and so on until the name is free. With box and box(1)
            // already present, box.pst gets box(2). A plain name such as ConsolidateFile works the
            // same way. Returns the full path, or null after logging if creation fails.
            string dirPath = null;
            DirectoryInfo dir = null;
            try
            {
                string filename = System.IO.Path.GetFileNameWithoutExtension(Filepath);
                string TempFileName = filename;
                int count = 1;
                while (true)
                {
                    if (!Directory.Exists(ExportInfo.StrDestPath + @"\" + TempFileName))
                    {
                        dir = Directory.CreateDirectory(ExportInfo.StrDestPath + @"\" + TempFileName);
                        dirPath = dir.FullName;
                        break;
                    }
                    else
                    {
                        TempFileName = filename + "(" + count.ToString() + ")";
                        count++;
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> CreateDirectory" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
            return dirPath;
        }

        /// <summary>
        /// Closes the Database Connection.
        /// </summary>
        public void CloseDatabaseConnection()
        {
            // Passes the close on to the DataManager. A failure is logged and not rethrown.
            try
            {
                m_dataManager.CloseDatabaseConnection();
            }
            catch (Exception Ex)
            {
                m_objLog4Net.Error("DuplicateManager -> CloseDatabaseConnection" + Ex.Message);
                m_objLog4Net.Error("StackTrace" + Ex.StackTrace);
            }
        }
        #endregion
    }
}
