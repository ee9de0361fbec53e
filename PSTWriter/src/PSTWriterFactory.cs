using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace PSTWriter
{
    /// <summary>
    /// The factory that Writer.xml and ConsolidatedFile name: made with the writer's parameters,
    /// it hands back a RedemptionWriter.
    /// </summary>
    public class PSTWriterFactory : IWriterFactory
    {
        private readonly CreateWriterParams m_objParams;

        public PSTWriterFactory(CreateWriterParams p_objParams)
        {
            m_objParams = p_objParams;
        }

        public IWriter GetWriter()
        {
            return new RedemptionWriter(m_objParams);
        }
    }
}
