using System.IO;
using System.Linq;
using Logger;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace PSTWriter
{
    /// <summary>
    /// Base of the PST writers: the output file and the log that every writer keeps.
    /// </summary>
    public abstract class PSTWriter : IWriter
    {
        protected string m_pstFileName;
        protected LogFile m_objLogFile;

        protected PSTWriter(CreateWriterParams p_objParams)
        {
            m_pstFileName = p_objParams.p_strPath;
            m_objLogFile = new LogFile(Path.Combine(Path.GetDirectoryName(typeof(PSTWriter).Assembly.Location), "Log", "PSTWriter.log"));
        }

        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams);

        public abstract void AddFolder(Folder p_objFolder);

        public abstract void Release();

        /// <summary>
        /// Drops the characters a file name may not hold.
        /// </summary>
        protected string removeInvalidChar(string p_strName)
        {
            return new string(p_strName.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }
    }
}
