/*
 * Wraps one database access object behind methods that record files and mail items, test a hash
 * for duplicates and read back item lists. The object is created as an SQLite implementation of
 * IDAL and connected in the constructor. Every public method forwards a single call and catches
 * any exception, logging the message and stack trace through a log4net logger shared by all
 * instances. It then returns false, null or 0 instead of throwing, so callers cannot tell a
 * failure from an empty or negative result and must check lists for null. CloseDatabaseConnection
 * ends the connection once no more calls are needed.
 */
using System.Collections;
using log4net;
using log4net.Appender;

namespace EmailDuplicateAnalyzer.DAL
{
    class DataManager
    {
        private const string CLASS_NAME = "DataManager";
        private IDAL m_iDALOj;
        bool IsConstbleCreated = false;

        /// <summary>
        /// Created once in the static constructor, before any instance exists, so even a failing
        /// instance constructor can log.
        /// </summary>
        public static ILog m_objLog4Net;
		static DataManager()
		{
            m_objLog4Net = LogManager.GetLogger("DataManagerClass");
		}

        public DataManager()
        {
            try
            {
                // If construction or connect throws, the error is only logged. When the object was
                // never created the field stays null, and every later call fails with a
                // NullReferenceException that its own catch logs.
                m_iDALOj = new SQLiteDatabase();
                m_iDALOj.connect();
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> Constructor()" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        public bool isDuplicateItem(ref bool p_bAcrossFile, int p_file, string p_hashCode)
        {
            bool bReturn = false;
            try {
                // Doubles single quotes so the hash can sit inside a quoted SQL literal; for
                // example a'b becomes a''b. Only the local copy changes, not the caller's string.
                p_hashCode = p_hashCode.Replace("'", "''");
                // The DAL may update p_bAcrossFile through the reference for the caller to read;
                // if the call throws, the method returns false.
                bReturn = m_iDALOj.isDuplicate(ref p_bAcrossFile, p_file, p_hashCode);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> isDuplicateItem" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
            return bReturn;
        }

        public void addFile(int id, string fileName, string filePath,string fileType)
        {
            try
            {
                m_iDALOj.insertFileDesc(id, fileName, filePath, fileType);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> addFile" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        public void addMailItem(int fileId, string itemId, string itemType, string hashCode)
        {
            try {
                m_iDALOj.insertMailDesc(fileId, itemId, itemType, hashCode);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> addMailItem" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        public void addMailItemToDistinctRowtable(int fileId, string itemId, string itemType, string hashCode)
        {
            try
            {
                m_iDALOj.insertMailDescInCosolidatedTable(fileId, itemId, itemType, hashCode);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> addMailItem" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        public void addDupMailItem(int fileId, string itemId, string itemType, string hashCode)
        {
            try
            {
                m_iDALOj.insertDupMailDesc(fileId, itemId, itemType, hashCode);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> addDupMailItem" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }

        public ArrayList getAllItems(string f_fileName)
        {
            try
            {
                return m_iDALOj.getItems(f_fileName);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> getAllItems" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
            // Reached only after a caught exception, so null means failure, while a non-null list
            // always comes from the DAL.
            return null;
        }

        public ArrayList getDuplicateItems(string f_fileName)
        {
            try
            {
                return m_iDALOj.getDuplicateItems(f_fileName);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> getDuplicateItems" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
            return null;
        }

        public ArrayList getConsolidatedItems(string f_File)
        {
            try
            {
                return m_iDALOj.getItemsFromDistntRowTable(f_File);
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> getConsolidatedItems" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
            return null;

        }

        public int getExportItemsCount()
        {
            int count=0;
            try
            {
                // Only the first successful call asks the database; every later call returns 0
                // because the flag is already set. If the query throws, the flag stays false and
                // the next call tries again.
                if (IsConstbleCreated == false)
                {
                    count = m_iDALOj.getItemCountFromDistinctRowTable();
                    IsConstbleCreated = true;
                }

            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> getExportItemsCount" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);

            }
           return  count;
        }

        public void CloseDatabaseConnection()
        {
            try
            {
               m_iDALOj.CloseDatabaseConnection();
            }
            catch (System.Exception err)
            {
                m_objLog4Net.Error("DataManager -> CloseDatabaseConnection" + err.Message);
                m_objLog4Net.Error("StackTrace" + err.StackTrace);
            }
        }
    }
}
