using System;
using System.Collections.Generic;
using System.Linq;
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

        private readonly Func<Form, bool> m_handler;

        /// <summary>
        /// p_handler, when given, sees each dialog first and returns true when it dealt with it.
        /// </summary>
        public ModalAnswer(DialogResult p_answer, Func<Form, bool> p_handler = null)
        {
            m_answer = p_answer;
            m_handler = p_handler;
            m_timer.Interval = 200;
            m_timer.Tick += delegate { AnswerOpenDialog(); };
            m_timer.Start();
        }

        private void AnswerOpenDialog()
        {
            foreach (Form objForm in Application.OpenForms.Cast<Form>().Reverse())
            {
                if (objForm.Modal && objForm.Visible)
                {
                    if (m_handler != null && m_handler(objForm))
                    {
                        return;
                    }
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
