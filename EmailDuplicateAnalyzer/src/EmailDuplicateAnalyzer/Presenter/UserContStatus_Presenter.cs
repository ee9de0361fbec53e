/*
 * Relays a DuplicateManager's progress, status, duplicate-found and export notifications to
 * whatever view subscribes to this presenter's own events, and passes user commands (export, stop,
 * close database) back to the manager. The constructor stores the manager and subscribes the
 * private handlers. Each handler passes its arguments unchanged to the matching presenter event.
 * Every method catches and logs its own exceptions, so nothing propagates to the caller. Which
 * export notifications are wired up depends on two static flags read once, at construction time.
 */
using System;
using EmailDuplicateAnalyzer.View;
using System.Threading;
using log4net;

using EmailDuplicateAnalyzer.Common;
using EmailDuplicateAnalyzer.Model;

namespace EmailDuplicateAnalyzer.Presenter
{
    /// <summary>
    /// Handlers added in registerManagerEvents are not removed anywhere in this class, so the
    /// manager keeps a reference to this presenter for as long as the manager lives.
    /// </summary>
    class UserContStatus_Presenter
    {
        private const string CLASS_NAME = "UserContStatus_Presenter";
        /// <summary>
        /// The one manager passed to the constructor; every command and every subscription in this
        /// class goes through it.
        /// </summary>
        private DuplicateManager m_managerObj;
        private bool flag = false;
        private bool m_bkeepOneCopy;

        /// <summary>
        /// Holds the most recently started export thread; each onExport call replaces it without
        /// waiting for the previous one.
        /// </summary>
        private Thread m_threadObj;
        /// <summary>
        /// Static, so every instance of this presenter writes to the same logger.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("UserContStatus_PresenterClass");

        /// <summary>
        /// Suppose the manager is null: the NullReferenceException is caught inside
        /// registerManagerEvents itself, not here. The object is still built, and later command
        /// calls only log errors.
        /// </summary>
        public UserContStatus_Presenter(DuplicateManager p_managerObj)
        {
            m_bkeepOneCopy=true;
            try
            {
                // Must be assigned before registerManagerEvents runs, because that method
                // dereferences m_managerObj for every subscription.
                m_managerObj = p_managerObj;
                registerManagerEvents();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> Constructor()" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The order matters. The modal options dialog comes first, then the status view, then the
        /// notifications, and only then the worker thread. A cancelled dialog therefore leaves the
        /// UI and the manager untouched.
        /// </summary>
        public void onExport()
        {
            try
            {
                ExportOption objExportOption = new ExportOption();
                // ShowDialog blocks until the dialog closes, so m_IsCancled is read only after the
                // user has made a choice.
                objExportOption.ShowDialog();
                // On cancel, no view is loaded, no event is raised and no thread is started.
                if (objExportOption.m_IsCancled)
                    return;
                // The export status view gets the same manager instance, so it observes the same
                // export run.
                ViewManager.LoadView("ExportStatus",m_managerObj);
                if (changeButtonText != null)
                {
                    // Raised on the calling thread, before the worker starts, so subscribers can
                    // relabel the button before any export notification arrives.
                    changeButtonText("Stop");
                }
                if (exportStart != null)
                {
                    exportStart();
                }
                // Each call creates a new thread. Calling onExport twice starts two concurrent
                // startExport calls on the same manager.
                m_threadObj = new Thread(new ThreadStart(this.export));
                // A background thread does not keep the process alive once every foreground thread
                // has ended.
                m_threadObj.IsBackground = true;
                m_threadObj.Start();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> onExport" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Worker-thread entry point. The catch is needed here because an exception left unhandled
        /// on a worker thread would end the whole process instead of returning to onExport.
        /// </summary>
        private void export()
        {
            try
            {
                m_managerObj.startExport();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> export" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Only asks the manager to stop through stopScan. The export thread held in m_threadObj is
        /// neither joined nor aborted here.
        /// </summary>
        public void onStop()
        {
            try
            {
                m_managerObj.stopScan();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> onStop" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is public, so a second call adds every handler again. Each manager event
        /// would then be relayed twice per occurrence.
        /// </summary>
        public void registerManagerEvents()
        {
            try
            {
                // Every subscription names the manager's own delegate type, and the handler
                // signatures must match it exactly.
                m_managerObj.eventPercentageUpdate += new DuplicateManager.OnPercentageUpdate(m_managerObj_eventPercentageUpdate);
                m_managerObj.dupMailFound += new DuplicateManager.onMailFound(mailFound);
                m_managerObj.dupContactFound += new DuplicateManager.onContactFound(contactFound);
                m_managerObj.dupCalenderFound += new DuplicateManager.onCalenderFound(calenderFound);
                m_managerObj.dupJournalFound += new DuplicateManager.onJournalFound(journalFound);
                m_managerObj.dupTaskFound += new DuplicateManager.onTaskFound(taskFound);
                m_managerObj.dupNoteFound += new DuplicateManager.onNoteFound(noteFound);
                m_managerObj.updateStatus += new DuplicateManager.onUpdateStatus(updateFileStatus);
                m_managerObj.updateProgress += new DuplicateManager.onUpdateProgress(updateProg);
                m_managerObj.changeButtonText += new DuplicateManager.onChangeButtonText(m_managerObj_changeButtonText);
                m_managerObj.scanComplete += new DuplicateManager.onScanComplete(m_managerObj_scanComplete);
                // Read only once, at registration. Changing the flag later does not add or remove
                // the export subscriptions for this instance.
                if (MessageClass.IsAnalyseAndExptSelected)
                {
                    // The export status reuses the manager's onUpdateStatus delegate type, the
                    // same one used for the scan status in updateStatus.
                    m_managerObj.updateFileExportStatus += new DuplicateManager.onUpdateStatus(m_managerObj_updateFileExportStatus);
                    m_managerObj.exportMail += new DuplicateManager.onMailFound(m_managerObj_exportMail);
                    m_managerObj.exportContact += new DuplicateManager.onContactFound(m_managerObj_exportContact);
                    m_managerObj.exportCalender += new DuplicateManager.onCalenderFound(m_managerObj_exportCalender);
                    m_managerObj.exportJournal += new DuplicateManager.onJournalFound(m_managerObj_exportJournal);
                    m_managerObj.exportNote += new DuplicateManager.onNoteFound(m_managerObj_exportNote);
                    m_managerObj.exportTask += new DuplicateManager.onTaskFound(m_managerObj_exportTask);
                }
                // The duplicate-export relay is wired up only when this flag is set at
                // registration time, independently of the analyse-and-export flag.
                if (ExportInfo.IsMakeDuplicate)
                {
                    m_managerObj.exportDupItem += new DuplicateManager.OnExportDupItem(m_managerObj_exportDupItem);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> registerManagerEvents" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Passes the manager's percentage through unchanged. The null check skips raising the
        /// event when nothing is subscribed, since invoking a null event throws.
        /// </summary>
        private void m_managerObj_eventPercentageUpdate(int p_iPercentage)
        {
            try
            {
                if (eventPercentageUpdate != null)
                    eventPercentageUpdate(p_iPercentage);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_eventPercentageUpdate"+ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Subscribed only when analyse-and-export was selected. Passes the file index and status
        /// text unchanged to updateExportStatus.
        /// </summary>
        private void m_managerObj_updateFileExportStatus(int file, string status)
        {
            try
            {
                if (updateExportStatus!=null)
                {
                    updateExportStatus(file, status);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_updateFileExportStatus" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Subscribed only when ExportInfo.IsMakeDuplicate was true at registration. Passes the
        /// value to ExportDuplicate.
        /// </summary>
        private void m_managerObj_exportDupItem(int file)
        {
            try
            {
                if (ExportDuplicate!=null)
                {
                    ExportDuplicate(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportDupItem" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same relay pattern as the other export handlers: the null check, then the int from the
        /// manager, passed unchanged.
        /// </summary>
        private void m_managerObj_exportTask(int file)
        {
            try
            {
                if (ExportTask != null)
                {
                    ExportTask(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportTask" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays the manager's exportNote to ExportNote. If nothing is subscribed, nothing
        /// happens.
        /// </summary>
        private void m_managerObj_exportNote(int file)
        {
            try
            {
                if (ExportNote!=null)
                {
                    ExportNote(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportNote" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays the manager's exportJournal to ExportJournal with the same int argument.
        /// </summary>
        private void m_managerObj_exportJournal(int file)
        {
            try
            {
                if (ExportJournal!=null)
                {
                    ExportJournal(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportJournal" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays the manager's exportCalender to ExportCalender with the same int argument.
        /// </summary>
        private void m_managerObj_exportCalender(int file)
        {
            try
            {
                if (ExportCalender!=null)
                {
                    ExportCalender(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportCalender" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays to the lower-case exportContact event of this presenter, which is a different
        /// member from the manager's exportContact that it is subscribed to.
        /// </summary>
        private void m_managerObj_exportContact(int file)
        {
            try
            {
                if (exportContact!=null)
                {
                    exportContact(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportContact" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Relays the manager's exportMail to ExportMail with the same int argument.
        /// </summary>
        private void m_managerObj_exportMail(int file)
        {
            try
            {
                if (ExportMail!=null)
                {
                    ExportMail(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_exportMail" + ex.Message);
            m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Raises updateExportProg with the fixed value 10 and has no null check. With no
        /// subscriber, the resulting NullReferenceException is caught and logged below.
        /// </summary>
        private void m_managerObj_updateExportProg()
        {
            try
            {
                updateExportProg(10);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_updateExportProg" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Passes the manager's button text through as given. onExport raises the same presenter
        /// event directly with "Stop".
        /// </summary>
        void m_managerObj_changeButtonText(string buttonText)
        {
            try
            {
                if (changeButtonText != null)
                {
                    changeButtonText(buttonText);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_changeButtonText" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Both flags pass through unchanged: the first is the manager's completion status, and the
        /// second says whether it was an export run.
        /// </summary>
        void m_managerObj_scanComplete(bool f_bStatus,bool f_bExport)
        {
            try
            {
                if (completeProgress != null)
                {
                    completeProgress(f_bStatus,f_bExport);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> m_managerObj_scanComplete" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Unlike the other relays, this one raises updateProgress with no null check. If nothing
        /// is subscribed, every progress update ends in the catch and writes an error log entry.
        /// </summary>
        void updateProg(int value)
        {
            try
            {
                updateProgress(value);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> updateProg" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Raises updateStatus first, then maps two status strings to a percentage. For example,
        /// "Processing" gives updateStatus(file, "Processing") and then eventPercentageUpdate(0),
        /// and "Completed" gives eventPercentageUpdate(100). Any other text only raises
        /// updateStatus.
        /// </summary>
        void updateFileStatus(int file, string status)
        {
            try
            {
                if (updateStatus != null)
                {
                    updateStatus(file, status);
                }
                // The string comparison is case-sensitive, so "completed" matches neither branch.
                // A null status throws here, after updateStatus has already been raised, and is
                // logged.
                if (eventPercentageUpdate != null && status.Equals("Processing"))
                {
                    eventPercentageUpdate(0);
                }
                else if (eventPercentageUpdate != null && status.Equals("Completed"))
                {
                    eventPercentageUpdate(100);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> updateFileStatus" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupMailFound with the manager's int unchanged. This handler and the five below it
        /// share the same null-check-then-raise shape.
        /// </summary>
        void mailFound(int file)
        {
            try
            {
                if (dupMailFound!=null)
                {
                    dupMailFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> mailFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupContactFound with the manager's int unchanged, and only when it has
        /// subscribers.
        /// </summary>
        void contactFound(int file)
        {
            try
            {
                if (dupContactFound!=null)
                {
                    dupContactFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> contactFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupCalenderFound with the manager's int unchanged, and only when it has
        /// subscribers.
        /// </summary>
        void calenderFound(int file)
        {
            try
            {
                if (dupCalenderFound!=null)
                {
                    dupCalenderFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> calenderFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupJournalFound with the manager's int unchanged, and only when it has
        /// subscribers.
        /// </summary>
        void journalFound(int file)
        {
            try
            {
                if (dupJournalFound!=null)
                {
                    dupJournalFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> journalFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupTaskFound with the manager's int unchanged, and only when it has subscribers.
        /// </summary>
        void taskFound(int file)
        {
            try
            {
                if (dupTaskFound!=null)
                {
                    dupTaskFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> taskFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Raises dupNoteFound with the manager's int unchanged, and only when it has subscribers.
        /// </summary>
        void noteFound(int file)
        {
            try
            {
                if (dupNoteFound!=null)
                {
                    dupNoteFound(file);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> noteFound" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Forwards to the manager. A failure is logged and not rethrown, so the caller cannot tell
        /// whether the connection actually closed.
        /// </summary>
        public void CloseDatabaseConnection()
        {
            try
            {
                m_managerObj.CloseDatabaseConnection();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("UserContStatus_Presenter-> CloseDatabaseConnection: " + ex.Message);
                m_objLog4Net.Error("StackTrace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The presenter's own delegate types. Views subscribe to these, while the handlers above
        /// subscribe to the manager's delegates of matching signatures.
        /// </summary>
        public delegate void OnPercentageUpdate(int p_iPercentage);
        public event OnPercentageUpdate eventPercentageUpdate;

        public delegate void onUpdateStatus(int file, string status);
        public event onUpdateStatus updateStatus;

        public delegate void onupdateTotalDupItem(int count);
        public event onupdateTotalDupItem updateTotalDupItem;

        public delegate void onMailFound(int file);
        public event onMailFound dupMailFound;

        public delegate void onContactFound(int file);
        public event onContactFound dupContactFound;

        public delegate void onCalenderFound(int file);
        public event onCalenderFound dupCalenderFound;

        public delegate void onJournalFound(int file);
        public event onJournalFound dupJournalFound;

        public delegate void onTaskFound(int file);
        public event onTaskFound dupTaskFound;

        public delegate void onNoteFound(int file);
        public event onNoteFound dupNoteFound;

        /// <summary>
        /// The event raised by updateProg for every manager progress update, without a null check.
        /// </summary>
        public delegate void onUpdateProgress(int value);
        public event onUpdateProgress updateProgress;

        public delegate void onChangeButtonText(string buttonText);
        /// <summary>
        /// Raised both from onExport with "Stop" and whenever the manager asks for a new button
        /// label.
        /// </summary>
        public event onChangeButtonText changeButtonText;

        public delegate void onUpdateExportProg(int value);
        public event onUpdateExportProg updateExportProg;

        public delegate void onUpdateExportFile(string filename);
        public event onUpdateExportFile updateExportFile;

        public delegate void onExportStart();
        /// <summary>
        /// Raised only from onExport, after the dialog was not cancelled and before the export
        /// thread starts.
        /// </summary>
        public event onExportStart exportStart;

        public delegate void onCompleteProgress(bool f_bStatus,bool f_bExport);
        /// <summary>
        /// Raised when the manager reports that a scan is complete, with its status flag and its
        /// export flag.
        /// </summary>
        public event onCompleteProgress completeProgress;

        /// <summary>
        /// The export events reuse the scan delegate types, so a view can attach the same handler
        /// method to both a found event and its export counterpart.
        /// </summary>
        public event onUpdateStatus updateExportStatus;
        public event onMailFound ExportMail;
        public event onContactFound exportContact;
        public event onCalenderFound ExportCalender;
        public event onJournalFound ExportJournal;
        public event onTaskFound ExportTask;
        public event onNoteFound ExportNote;
        public delegate void onExportDuplicate(int file);
        /// <summary>
        /// Raised only if ExportInfo.IsMakeDuplicate was set when the manager's events were
        /// registered.
        /// </summary>
        public event onExportDuplicate ExportDuplicate;
    }
}
