using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace EmailDuplicateAnalyzer.Tests
{
    /// <summary>
    /// Answers the modal dialogs that code run on this thread opens: a timer on this thread fires
    /// inside the dialog's own loop, records its caption and text and closes it with the answer.
    /// </summary>
    internal sealed class ModalAnswer : IDisposable
    {
        private readonly Timer m_timer = new Timer();
        private readonly DialogResult m_answer;
        public readonly List<string> Seen = new List<string>();

        public ModalAnswer(DialogResult p_answer)
        {
            m_answer = p_answer;
            m_timer.Interval = 200;
            m_timer.Tick += delegate { AnswerOpenDialog(); };
            m_timer.Start();
        }

        private void AnswerOpenDialog()
        {
            foreach (Form objForm in Application.OpenForms)
            {
                if (objForm.Modal && objForm.Visible)
                {
                    FieldInfo objText = objForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(objForm.Text + ": " + (objText == null ? "" : objText.GetValue(objForm)));
                    objForm.DialogResult = m_answer;
                    return;
                }
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
