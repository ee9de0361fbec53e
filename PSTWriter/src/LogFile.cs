/*
 * Appends timestamped INFO and ERROR lines to one file, whose folder is made at construction.
 */
using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Appends timestamped lines to a log file.
    /// </summary>
    public class LogFile
    {
        private readonly string m_strPath;

        public LogFile(string p_strPath)
        {
            m_strPath = p_strPath;
            // p_strPath needs a folder part; AppendAllText then creates the file itself on the
            // first write.
            Directory.CreateDirectory(Path.GetDirectoryName(p_strPath));
        }

        public void LogInformation(string p_strMessage)
        {
            Write("INFO  " + p_strMessage);
        }

        public void LogError(string p_strClass, string p_strMethod, string p_strMessage, Exception p_objException)
        {
            Write("ERROR " + p_strClass + " -> " + p_strMethod + ": " + p_strMessage + Environment.NewLine + p_objException);
        }

        private void Write(string p_strLine)
        {
            // Locking on the type makes writes from all instances, whatever their path, run one at
            // a time.
            lock (typeof(LogFile))
            {
                File.AppendAllText(m_strPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + p_strLine + Environment.NewLine);
            }
        }
    }
}
