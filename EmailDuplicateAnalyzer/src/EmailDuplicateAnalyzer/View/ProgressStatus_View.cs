/*
 * Progress window for an export. The constructor wraps the given DuplicateManager in an
 * ExportStatus_Presenter, the Stop button forwards to that presenter, and updateProgress and
 * updateFilename let callers move the bar and show the current file name. When called off the UI
 * thread, both update methods re-invoke themselves through a matching delegate, so the control
 * change runs on the thread that owns the form.
 */
using log4net.Core;
using System;
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Presenter;
using EmailDuplicateAnalyzer.Properties;
using EmailDuplicateAnalyzer.Model;


namespace EmailDuplicateAnalyzer.View
{
    public partial class ProgressStatus_View : Form
    {
        #region DELEGATE

        public delegate void onUpdateProgress(int value);
        public delegate void onUpdateFile(string fileName);
        #endregion

        public ProgressStatus_View(DuplicateManager p_managerObj)
        {
            InitializeComponent();
            // InitializeComponent must run first; the presenter is built afterwards and held for
            // the Stop button and the event hookup.
            presenterObj = new ExportStatus_Presenter(p_managerObj);
        }

        private void registerPresenterEvent()
        {
            try
            {
                // Routes the presenter's updateProgress event into this form's updateProgress,
                // which handles the switch to the UI thread itself.
                presenterObj.updateProgress += new ExportStatus_Presenter.onUpdateProgress(updateProgress);
            }
            catch (Exception ex)
            {

            }
        }

        private void sysButtonStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping is delegated entirely to the presenter; this form keeps no state of its
                // own.
                presenterObj.stopExport();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// to update process bar
        /// </summary>
        /// <param name="f_value"></param>
        public void updateProgress(int f_value)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    onUpdateProgress _delegateUpdateStatus = new onUpdateProgress(updateProgress);
                    // Invoke blocks until the UI thread has run updateProgress with the same
                    // value.
                    this.Invoke(_delegateUpdateStatus, new object[1] { f_value });
                }
                else
                {
                    // The value is added to the current position rather than set, so 40 plus an
                    // f_value of 5 gives 45.
                    sysProgressBarScanStatus.Value = sysProgressBarScanStatus.Value + f_value;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// to update file name
        /// </summary>
        /// <param name="f_filename"></param>
        public void updateFilename(string f_filename)
        {
            try
            {
                // Checks the label's own thread affinity and invokes through the label, then
                // re-enters this method on its thread.
                if (sysLabelExportFileName.InvokeRequired)
                {
                    onUpdateFile _delegateUpdateStatus = new onUpdateFile(updateFilename);
                    this.sysLabelExportFileName.Invoke(_delegateUpdateStatus, new object[1] { f_filename });
                }
                else
                {
                    sysLabelExportFileName.Text = f_filename;
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
