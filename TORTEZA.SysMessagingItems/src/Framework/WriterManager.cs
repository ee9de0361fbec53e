using System;
using TORTEZA.Writer;

namespace TORTEZA.WriterManager
{
    /// <summary>
    /// Creates a writer from a plug-in library found at run time.
    /// </summary>
    public class WriterManager
    {
        /// <summary>
        /// Loads the library at p_strDllPath, creates its factory class p_strFactoryClassName with
        /// the given arguments and returns the writer the factory makes.
        /// </summary>
        public object GetWriter(string p_strDllPath, string p_strFactoryClassName, object[] p_arrArgs)
        {
            Type objType = TORTEZA.ReaderManager.ReaderManager.GetPluginType(p_strDllPath, p_strFactoryClassName);
            return ((IWriterFactory)Activator.CreateInstance(objType, p_arrArgs)).GetWriter();
        }
    }
}
