using System.Drawing;
using System.Windows.Forms;

namespace EmailDuplicateAnalyzer
{
    /// <summary>
    /// The export options dialog. Its body is UserContExptOpt_View, which records the choice in
    /// ExportInfo and closes the dialog with OK; any other way of closing leaves m_IsCancled set.
    /// </summary>
    public class ExportOption : Form
    {
        public bool m_IsCancled = true;

        public ExportOption()
        {
            // Scaled with the view, as the designer-made forms are, so that its footer stays inside.
            this.SuspendLayout();
            UserContExptOpt_View objView = new UserContExptOpt_View(null, null);
            objView.Dock = DockStyle.Fill;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(objView);
            this.ClientSize = new Size(732, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PrinoVex Email Duplicate Analyzer";
            this.ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_IsCancled = this.DialogResult != DialogResult.OK;
            base.OnFormClosed(e);
        }
    }
}
