/*
 * Relays progress and result events from a DuplicateManager to whatever view subscribes to this
 * presenter's own events, and passes stop and close requests back to the manager. The constructor
 * stores the manager and at once hooks eleven manager events, each to a private handler that
 * raises the matching public event only when it has subscribers. Every handler and forwarding call
 * catches any exception and logs its message and stack trace instead of rethrowing it. An error
 * thrown by a subscriber is therefore logged here rather than reaching the manager code that
 * raised the event.
 */
namespace EmailDuplicateAnalyzer.Presenter
{
    using log4net;
    using System;
    using System.Windows.Forms;
    using EmailDuplicateAnalyzer;
    using EmailDuplicateAnalyzer.Common;
    using EmailDuplicateAnalyzer.Model;

    internal class ExportStatus_Presenter
    {
        private const string CLASS_NAME = "ExportStatus_Presenter";
        /// <summary>
        /// Shared manager given to the constructor; all subscriptions and forwarding calls go
        /// through it. If it is null, registerEvents and each forwarding call fail with an
        /// exception that is only logged.
        /// </summary>
        private DuplicateManager m_managerObj;
        /// <summary>
        /// Logger shared by all instances; each catch block writes the message and the stack trace
        /// as two separate error entries.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger("ExportStatus_PresenterClass");

        /// <summary>
        /// The public events below mirror the manager's events one for one, so a view can subscribe
        /// here instead of to the manager.
        /// </summary>
        public event onUpdateProgress updateProgress;

        public event onUpdateMail updateMail;

        public event onUpdateContact updateContact;

        public event onUpdateCalender updateCalender;

        public event onUpdateJournal updateJournal;

        public event onUpdateTask updateTask;

        public event onUpdateNote updateNote;

        public event onUpdateStatus updateStatus;

        /// <summary>
        /// Raised with the fixed text "Close" when the manager reports that the export has
        /// finished.
        /// </summary>
        public event onExportComplete exportComplete;

        /// <summary>
        /// Fed by the manager's exportDupItem event, not by an event of a matching name.
        /// </summary>
        public event onUpdateDupCount updateDupCount;

        /// <summary>
        /// Fed by the manager's ResetProgressbar event; it carries no arguments.
        /// </summary>
        public event OnResetExportProg ResetExportProg;

        /// <summary>
        /// Subscription happens here, so events the manager raises before this constructor runs are
        /// not relayed.
        /// </summary>
        public ExportStatus_Presenter(DuplicateManager p_managerObj)
        {
            try
            {
                this.m_managerObj = p_managerObj;
                this.registerEvents();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("UserContStatus_Presenter -> Constructor()" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Forwards to the manager; an exception is logged and swallowed, so the caller cannot tell
        /// whether the close succeeded.
        /// </summary>
        public void CloseDatabaseConnection()
        {
            try
            {
                this.m_managerObj.CloseDatabaseConnection();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter-> CloseDatabaseConnection: " + exception.Message);
                m_objLog4Net.Error("StackTrace:" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Pattern shared by every private handler below: the null check skips raising when no view
        /// has subscribed, and the catch stops a subscriber's exception from reaching the manager.
        /// </summary>
        private void m_managerObj_exportCalender(int file)
        {
            try
            {
                if (this.updateCalender != null)
                {
                    // The int is passed through unchanged; this class neither checks nor
                    // interprets it.
                    this.updateCalender(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportCalender" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Raises exportComplete with "Close", which subscribers receive as their buttonText
        /// argument.
        /// </summary>
        private void m_managerObj_exportComplete()
        {
            try
            {
                if (this.exportComplete != null)
                {
                    this.exportComplete("Close");
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportComplete" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportContact(int file)
        {
            try
            {
                if (this.updateContact != null)
                {
                    this.updateContact(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportContact" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportDupItem(int file)
        {
            try
            {
                if (this.updateDupCount != null)
                {
                    this.updateDupCount(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportDupItem" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportJournal(int file)
        {
            try
            {
                if (this.updateJournal != null)
                {
                    this.updateJournal(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportJournal" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportMail(int file)
        {
            try
            {
                if (this.updateMail != null)
                {
                    this.updateMail(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportMail" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportNote(int file)
        {
            try
            {
                if (this.updateNote != null)
                {
                    this.updateNote(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportNote" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_exportTask(int file)
        {
            try
            {
                if (this.updateTask != null)
                {
                    this.updateTask(file);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_exportTask" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        private void m_managerObj_ResetProgressbar()
        {
            try
            {
                if (this.ResetExportProg != null)
                {
                    this.ResetExportProg();
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_ResetProgressbar" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Passes the manager's progress value through as is; no range is checked or clamped here.
        /// </summary>
        private void m_managerObj_updateExportProg(int value)
        {
            try
            {
                if (this.updateProgress != null)
                {
                    this.updateProgress(value);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_updateExportProg" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Forwards the file number and the status string exactly as given, including a null
        /// status.
        /// </summary>
        private void m_managerObj_updateFileExportStatus(int file, string status)
        {
            try
            {
                if (this.updateStatus != null)
                {
                    this.updateStatus(file, status);
                }
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> m_managerObj_updateFileExportStatus" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Each += adds another delegate, so a second call would relay every event twice; only the
        /// constructor calls it. Nothing in this class removes these handlers, so the manager keeps
        /// this presenter reachable for as long as the manager lives. If one subscription throws,
        /// the ones after it are skipped.
        /// </summary>
        private void registerEvents()
        {
            try
            {
                this.m_managerObj.updateExportProg += new DuplicateManager.onUpdateExportProg(this.m_managerObj_updateExportProg);
                this.m_managerObj.exportMail += new DuplicateManager.onMailFound(this.m_managerObj_exportMail);
                this.m_managerObj.exportContact += new DuplicateManager.onContactFound(this.m_managerObj_exportContact);
                this.m_managerObj.exportCalender += new DuplicateManager.onCalenderFound(this.m_managerObj_exportCalender);
                this.m_managerObj.exportJournal += new DuplicateManager.onJournalFound(this.m_managerObj_exportJournal);
                this.m_managerObj.exportTask += new DuplicateManager.onTaskFound(this.m_managerObj_exportTask);
                this.m_managerObj.exportNote += new DuplicateManager.onNoteFound(this.m_managerObj_exportNote);
                this.m_managerObj.updateFileExportStatus += new DuplicateManager.onUpdateStatus(this.m_managerObj_updateFileExportStatus);
                this.m_managerObj.exportComplete += new DuplicateManager.onExportComplete(this.m_managerObj_exportComplete);
                this.m_managerObj.exportDupItem += new DuplicateManager.OnExportDupItem(this.m_managerObj_exportDupItem);
                this.m_managerObj.ResetProgressbar += new DuplicateManager.OnResetProgressbar(this.m_managerObj_ResetProgressbar);
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> registerEvents" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Asks the manager to stop; how the stop takes effect is up to the manager, and a failure
        /// is only logged.
        /// </summary>
        public void stopExport()
        {
            try
            {
                this.m_managerObj.stopExport();
            }
            catch (Exception exception)
            {
                m_objLog4Net.Error("ExportStatus_Presenter -> stopExport" + exception.Message);
                m_objLog4Net.Error("StackTrace" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Delegate types for the public events; each int argument is whatever value the manager
        /// supplied.
        /// </summary>
        public delegate void OnResetExportProg();

        public delegate void onExportComplete(string buttonText);

        public delegate void onUpdateCalender(int file);

        public delegate void onUpdateContact(int file);

        public delegate void onUpdateDupCount(int file);

        public delegate void onUpdateJournal(int file);

        public delegate void onUpdateMail(int file);

        public delegate void onUpdateNote(int file);

        public delegate void onUpdateProgress(int value);

        public delegate void onUpdateStatus(int file, string Status);

        public delegate void onUpdateTask(int file);
    }
}
