using System;
using System.Reflection;

namespace TORTEZA.ReaderManager
{
    /// <summary>
    /// Creates a reader from a plug-in library found at run time.
    /// </summary>
    public class ReaderManager
    {
        /// <summary>
        /// Loads the library at p_strDllPath and creates the class named p_strClassName (full or
        /// short name) with the given constructor arguments.
        /// </summary>
        public object GetReader(string p_strDllPath, string p_strClassName, object[] p_arrArgs)
        {
            return Activator.CreateInstance(GetPluginType(p_strDllPath, p_strClassName), p_arrArgs);
        }

        internal static Type GetPluginType(string p_strDllPath, string p_strClassName)
        {
            foreach (Type objType in Assembly.LoadFrom(p_strDllPath).GetTypes())
            {
                if (objType.FullName == p_strClassName || objType.Name == p_strClassName)
                {
                    return objType;
                }
            }
            throw new TypeLoadException(p_strClassName + " is not in " + p_strDllPath);
        }
    }
}
