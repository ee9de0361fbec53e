using System;
using System.Drawing;
using System.Windows.Forms;

namespace EmailDuplicateAnalyzer
{
    /// <summary>
    /// Start-up screen. It shows the splash image and closes itself, so that Program.Main goes on
    /// to the main window.
    /// </summary>
    public class Splash : Form
    {
        private Timer m_timerClose;

        public Splash()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Size = new Size(480, 300);
            this.BackgroundImage = global::EmailDuplicateAnalyzer.Properties.Resources.splash_pst_duplicate_analyzer;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            m_timerClose = new Timer();
            m_timerClose.Interval = 2000;
            m_timerClose.Tick += new EventHandler(m_timerClose_Tick);
            m_timerClose.Start();
        }

        private void m_timerClose_Tick(object sender, EventArgs e)
        {
            m_timerClose.Stop();
            this.Close();
        }
    }
}
