/*
 * Keeps one run's email item records in a SQLite file so duplicates can be found by hash. The
 * constructor removes any earlier file and prepares a connection, and connect opens it and creates
 * four tables. The insert methods then add file and item rows, isDuplicate checks a hash against
 * the stored items, and CreateDistinctRowTable copies one row per hash into the distinct table.
 * The getters map a file path to its id and return that file's ItemIds, and
 * CloseDatabaseConnection ends the sequence. All SQL is built as text by the Prepare helpers, and
 * every method logs and swallows exceptions, so failures show up only as default return values.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Data.SQLite;
using EmailDuplicateAnalyzer;
using EmailDuplicateAnalyzer.Common;
using log4net;

namespace EmailDuplicateAnalyzer.DAL
{
    #region CLASS SQLiteDatabase

    /// <summary>
    /// Each public method creates its own command, runs it and disposes it in finally, and on error
    /// returns false, null or 0 rather than throwing.
    /// </summary>
    internal class SQLiteDatabase : IDAL
    {
        #region Global Variables

        private const string CLASS_NAME = "SQLiteDatabase";
        /// <summary>
        /// Created in the constructor, opened by connect and closed and set to null by
        /// CloseDatabaseConnection; every method between those calls runs on this one connection.
        /// </summary>
        private SQLiteConnection objSQLiteCon;
        /// <summary>
        /// Shared by all methods: each one assigns, uses, disposes and nulls it, so calls on one
        /// instance must not overlap or one would dispose another's command.
        /// </summary>
        private SQLiteCommand objCommand;
        /// <summary>
        /// Static, so every instance writes to the same logger.
        /// </summary>
        public static ILog m_objLog4Net = LogManager.GetLogger(CLASS_NAME);
        private string ConString;

        #endregion

        #region Constructor

        /// <summary>
        /// This Function is a Constructor.
        /// </summary>
        public SQLiteDatabase()
        {
            // If anything in this block fails, the error is only logged and objSQLiteCon stays
            // null, so connect and every later call fail and log too.
            try
            {
                if (!Directory.Exists(MessageClass.DatabasePath))
                {
                    Directory.CreateDirectory(MessageClass.DatabasePath);
                }
                // The database is always MailDetails.db inside MessageClass.DatabasePath, so every
                // instance shares one file. New=True asks for a new database, which System.Data.SQLite
                // ignores, so a file left from an earlier run is removed first.
                File.Delete(MessageClass.DatabasePath + "\\" + "MailDetails.db");
                ConString = "Data Source=" + MessageClass.DatabasePath + "\\" + "MailDetails.db" + ";Version=3;New=True;Compress=True;";
                // The connection is created but not opened; connect must be called before any read
                // or write.
                objSQLiteCon = new SQLiteConnection(ConString);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> Constructor()" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
        }

        #endregion

        #region Interface Methods

        #region connect
        /// <summary>
        /// This Function is to connect to SQLite database and create all required tables
        /// </summary>
        public void connect()
        {
            string strQuery = null;
            ArrayList arrlst = null;

            try
            {
                // Opening here means that if Open fails, no table is created and the rest of the
                // block is skipped. Calling connect a second time on the same instance fails at
                // this point or at the first CREATE TABLE and is logged.
                objSQLiteCon.Open();
                arrlst = new ArrayList();

                // Each entry is a "name type" pair that PrepareCreateTableQuery joins into the
                // column list; FileDescTable maps a file path to the id used by every item table.
                arrlst.Add("FileId int");                    
                arrlst.Add("FileName Text");
                arrlst.Add("FilePath Text");
                arrlst.Add("FileType Text");

                // Gives "CREATE TABLE FILEDESCTABLE(FileId int,FileName Text,FilePath
                // Text,FileType Text)". The plain CREATE TABLE works only because the constructor
                // started from a fresh file.
                strQuery = PrepareCreateTableQuery("FileDescTable", arrlst);

                objCommand = new SQLiteCommand(strQuery, objSQLiteCon);
                objCommand.ExecuteNonQuery();

                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }

                if (arrlst != null)
                {
                    arrlst.Clear();
                    arrlst = null;
                }

                arrlst = new ArrayList();

                // ItemDescTable holds every item with its hash and is what isDuplicate and
                // CreateDistinctRowTable read; insertMailDesc always writes 1 into Count.
                arrlst.Add("FileId int");
                arrlst.Add("ItemId Text");
                arrlst.Add("ItemType Text");
                arrlst.Add("HashCode Text");
                arrlst.Add("Count int");

                strQuery = PrepareCreateTableQuery("ItemDescTable", arrlst);
                objCommand = new SQLiteCommand(strQuery, objSQLiteCon);
                objCommand.ExecuteNonQuery();

                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }

                if (arrlst != null)
                {
                    arrlst.Clear();
                    arrlst = null;
                }

                arrlst = new ArrayList();                    

                // DupItemDescTable has the same columns without Count and is read back by
                // getDuplicateItems.
                arrlst.Add("FileId int");
                arrlst.Add("ItemId Text");
                arrlst.Add("ItemType Text");
                arrlst.Add("HashCode Text");

                strQuery = PrepareCreateTableQuery("DupItemDescTable", arrlst);

                objCommand = new SQLiteCommand(strQuery, objSQLiteCon);
                objCommand.ExecuteNonQuery();

                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }

                if (arrlst != null)
                {
                    arrlst.Clear();
                    arrlst = null;
                }

                arrlst = new ArrayList();

                // DistinctItemDescTable is filled by CreateDistinctRowTable or
                // insertMailDescInCosolidatedTable and read by getItemsFromDistntRowTable and
                // getItemCountFromDistinctRowTable.
                arrlst.Add("FileId int");
                arrlst.Add("ItemId Text");
                arrlst.Add("ItemType Text");
                arrlst.Add("HashCode Text");

                strQuery = PrepareCreateTableQuery("DistinctItemDescTable", arrlst);

                objCommand = new SQLiteCommand(strQuery, objSQLiteCon);
                // This last command is left to the finally block to dispose.
                objCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> connect" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);

            }
            finally
            {
                // Runs after success or after a failure partway through, so whichever command was
                // live when an exception hit is still disposed.
                strQuery = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                if (arrlst != null)
                {
                    arrlst.Clear();
                    arrlst = null;
                }
            }
        }

        #endregion

        #region Functions to frame the query

        /// <summary>
        /// Function to create a Table Query
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnInfo"></param>
        /// <returns></returns>
        private string PrepareCreateTableQuery(string tableName, ArrayList columnInfo)
        {
            // Joins the column entries with bare commas, so ["A int","B Text"] for table t gives
            // "CREATE TABLE T(A int,B Text)". SQLite names are case-insensitive, so the uppercased
            // table name still matches the mixed-case names other queries use. A null list throws
            // inside the try, is logged, and null is returned.
            StringBuilder sbQuery = new StringBuilder();
            string strRetVal = null;
            try
            {
                string strColumns = string.Empty;

                for (int i = 0; i < columnInfo.Count; i++)
                {
                    if (i != 0)
                    {
                        strColumns += ",";
                        strColumns += columnInfo[i];
                    }
                    else
                    {
                        strColumns += columnInfo[i];
                    }
                }
                // An empty list gives "CREATE TABLE X()", which SQLite rejects when the command
                // runs, not here.
                sbQuery.Append("CREATE TABLE " + tableName.ToUpper() + "(" + strColumns + ")");
                strRetVal = sbQuery.ToString();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> PrepareCreateTableQuery" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                //Clearing the string builder to avoid unwanted memory consumption in the 
                // garbage collector as the string are immutable
                sbQuery.Length = 0;
                sbQuery = null;
            }
            return strRetVal;
        }

        /// <summary>
        /// Function to create a Insert Query
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fields"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string PrepareInsertQuery(string tableName, string[] fields, string[] data)
        {
            // Builds an INSERT with bracketed column names. An entry whose field is null is
            // skipped along with its data. Values that int.TryParse accepts go in unquoted, and
            // the rest are single-quoted with each ' doubled. Tracing fields [FileId, FileName]
            // and data [3, it's.pst] gives "INSERT INTO T([FileId],[FileName])
            // values(3,'it''s.pst' )". Returns null after logging if fields is longer than data or
            // every field is null.
            StringBuilder sbInsertQuery = new StringBuilder(100);
            string strRetVal = null;
            try
            {
                int nVal = 0;
                string strColumns = null;
                string strValues = null;

                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i] != null)
                    {
                        strColumns = strColumns + "[" + fields[i] + "],";

                        // int.TryParse also accepts surrounding spaces and a leading sign, so
                        // values such as "+5" or " 42" go in unquoted as numbers too.
                        if (int.TryParse(data[i], out nVal))
                        {
                            strValues = strValues + data[i] + ",";
                        }
                        else
                        {
                            string strdata = null;
                            // A null value is written as '' (an empty string), not as SQL NULL.
                            if (data[i] != null)
                            {
                                strdata = Convert.ToString(data[i]).Replace("'", "''");
                            }
                            strValues = strValues + "'" + strdata + "' ,";
                        }
                    }
                }

                // Drops the trailing comma. If every field was null, strColumns is still null
                // here, so this throws, the error is logged, and null is returned.
                strColumns = strColumns.Substring(0, strColumns.Length - 1);
                strColumns += ") values(";
                // Drops only the final comma, which leaves a space before the closing parenthesis
                // when the last value was quoted.
                strValues = strValues.Substring(0, strValues.Length - 1);

                sbInsertQuery.Append("INSERT INTO " + tableName.ToUpper() + "(");
                sbInsertQuery.Append(strColumns + strValues + ")");

                strRetVal = sbInsertQuery.ToString();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> PrepareInsertQuery" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                sbInsertQuery.Length = 0;
                sbInsertQuery = null;
            }
            return strRetVal;
        }

        /// <summary>
        /// Function to Select Query 
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fields"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private static string prepareReadQuery(string tableName, string[] fields, string filter)
        {
            // This check sits outside the try, so it is the one failure here that reaches the
            // caller rather than being logged; the callers in this class catch it themselves.
            if (String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("tableName");
            }
            StringBuilder sbSelectQry = new StringBuilder(100);
            string strRetVal = null;
            try
            {
                sbSelectQry.Append("SELECT ");
                // A null or empty fields array selects every column with *.
                if (fields != null)
                {
                    if (fields.Length > 0)
                    {
                        sbSelectQry.Append(String.Join(",", fields));
                    }
                    else
                    {
                        sbSelectQry.Append("*");
                    }
                }
                else
                {
                    sbSelectQry.Append("*");
                }

                if (tableName != null)
                {
                    sbSelectQry.Append(" FROM " + tableName.ToUpper());
                }

                // The filter is trimmed and prefixed with " WHERE " unless it already begins with
                // uppercase WHERE; the check is case-sensitive. For example ("ItemDescTable",
                // [FileId], "HashCode='ab'") gives "SELECT FileId FROM ITEMDESCTABLE WHERE
                // HashCode='ab'".
                if (filter != null && filter != "")
                {
                    filter = filter.Trim();
                    if (filter != "")
                    {
                        if (!filter.StartsWith("WHERE"))
                        {
                            sbSelectQry.Append(" WHERE " + filter);
                        }
                        else
                        {
                            sbSelectQry.Append(" " + filter);
                        }
                    }
                }
                strRetVal = sbSelectQry.ToString();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> prepareReadQuery" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                sbSelectQry.Length = 0;
                sbSelectQry = null;
            }
            return strRetVal;
        }

        /// <summary>
        /// Function to Update Query
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fields"></param>
        /// <param name="data"></param>
        /// <param name="p_strWhereExpr"></param>
        /// <returns></returns>
        public string PrepareUpdateQuery(string tableName, string[] fields, string[] data, string p_strWhereExpr)
        {
            // Follows the same quoting rule as PrepareInsertQuery and also turns each NUL
            // character into the two characters \0. Unlike the insert builder, a null non-numeric
            // value throws at Replace, is logged, and the method returns null.
            StringBuilder sbUpdateQuery = new StringBuilder(100);
            string strRetVal = null;
            try
            {
                sbUpdateQuery.Append("UPDATE " + tableName.ToUpper() + " SET ");
                int nVal = 0;

                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i] != null)
                    {
                        if (int.TryParse(data[i], out nVal))
                        {
                            sbUpdateQuery.Append(fields[i] + " =  " + data[i] + "  ,");
                        }
                        else
                        {
                            sbUpdateQuery.Append(fields[i] + " = '" + data[i].Replace("'", "''").Replace("\0", "\\0") + "' ,");
                        }
                    }
                }

                // The text is copied and rebuilt without its last character, which removes the
                // trailing comma. Fields [Count], data [2] and filter HashCode='ab' give "UPDATE T
                // SET Count =  2   WHERE HashCode='ab'".
                string str = sbUpdateQuery.ToString();
                sbUpdateQuery = new StringBuilder("");
                sbUpdateQuery.Append(str.Substring(0, str.Length - 1));
                //add filter - start

                if (!String.IsNullOrEmpty(p_strWhereExpr))
                {
                    sbUpdateQuery.Append(" WHERE ");
                    sbUpdateQuery.Append(p_strWhereExpr);
                }

                //add filter - stop

                strRetVal = sbUpdateQuery.ToString();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> PrepareUpdateQuery" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                sbUpdateQuery.Length = 0;
                sbUpdateQuery = null;
            }
            return strRetVal;
        }

        #endregion

        #region insertFileDesc
        /// <summary>
        /// This function is to insert file Description in FileDescTable
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fileName"></param>
        /// <param name="filePath"></param>
        /// <param name="fileType"></param>
        public void insertFileDesc(int id, string fileName, string filePath, string fileType)
        {
            // FileId comes from the caller and the table has no unique constraint, so the same id
            // or path can be stored twice; the path lookups in the get methods use only the first
            // matching row the reader returns.
            string[] fields = null;
            string[] data = null;
            string query = null;

            try
            {
                fields = new string[4];
                data = new string[4];
                fields[0] = "FileId";
                fields[1] = "FileName";
                fields[2] = "FilePath";
                fields[3] = "FileType";

                data[0] = id.ToString();
                data[1] = fileName;
                data[2] = filePath;
                data[3] = fileType;

                query = PrepareInsertQuery("FileDescTable", fields, data);

                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> insertFileDesc" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                query = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                fields = null;
                data = null;
            }
        }
        #endregion

        #region insertMailDesc
        /// <summary>
        /// This function is to insert Item Description in ItemDescTable
        /// </summary>
        /// <param name="fileId"></param>
        /// <param name="itemId"></param>
        /// <param name="itemType"></param>
        /// <param name="hashCode"></param>
        public void insertMailDesc(int fileId, string itemId, string itemType, string hashCode)
        {
            // Every item row starts with Count set to 1; no method in this class changes it
            // afterwards.
            string[] fields = null;
            string[] data = null;
            string query = null;

            try
            {
                fields = new string[5];
                data = new string[5];
                fields[0] = "FileId";
                fields[1] = "ItemId";
                fields[2] = "ItemType";
                fields[3] = "HashCode";
                fields[4] = "Count";

                data[0] = fileId.ToString();
                data[1] = itemId;
                data[2] = itemType;
                data[3] = hashCode;
                data[4] = "1";

                query = PrepareInsertQuery("ItemDescTable", fields, data);
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> insertMailDesc" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                query = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                fields = null;
                data = null;
            }
        }

        #endregion

        #region insertDupMailDesc

        /// <summary>
        /// Records an item in DupItemDescTable so getDuplicateItems can list it for its file later.
        /// </summary>
        public void insertDupMailDesc(int fileId, string itemId, string itemType, string hashCode)
        {
            string[] fields = null;
            string[] data = null;
            string query = null;

            try
            {
                fields = new string[4];
                data = new string[4];
                fields[0] = "FileId";
                fields[1] = "ItemId";
                fields[2] = "ItemType";
                fields[3] = "HashCode";

                data[0] = fileId.ToString();
                data[1] = itemId;
                data[2] = itemType;
                data[3] = hashCode;

                query = PrepareInsertQuery("DupItemDescTable", fields, data);
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> insertDupMailDesc" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                query = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                fields = null;
                data = null;
            }
        }
        #endregion

        #region insertMailDescInCosolidatedTable
        /// <summary>
        /// Writes straight into DistinctItemDescTable with no hash check, unlike
        /// CreateDistinctRowTable, which skips hashes it has already copied.
        /// </summary>
        public void insertMailDescInCosolidatedTable(int fileId, string itemId, string itemType, string hashCode)
        {

            string[] fields = null;
            string[] data = null;
            string query = null;

            try
            {
                fields = new string[4];
                data = new string[4];
                fields[0] = "FileId";
                fields[1] = "ItemId";
                fields[2] = "ItemType";
                fields[3] = "HashCode";

                data[0] = fileId.ToString();
                data[1] = itemId;
                data[2] = itemType;
                data[3] = hashCode;

                query = PrepareInsertQuery("DistinctItemDescTable", fields, data);
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> insertMailDescInCosolidatedTable" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                query = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                fields = null;
                data = null;
            }
        }

        #endregion

        #region isDuplicate
        /// <summary>
        /// THis function is to check whether a given mail is duplicate
        /// </summary>
        /// <param name="p_hashCode"></param>
        /// <returns></returns>
        public bool isDuplicate(ref bool m_bAccrossFile, int p_file, string p_hashCode)
        {
            // Reads the FileId of every ItemDescTable row with this hash. A row from another file
            // sets m_bAccrossFile to true, and a row from p_file makes the result true. The flag
            // is only ever set, never cleared, so the caller must reset it. For rows with FileId 1
            // and 2 and p_file 2, both come out true. If the item's own row is already inserted,
            // it matches itself and the result is true.
            bool retVal = false;
            String[] strfieldsrequired = null;
            string query = null;
            SQLiteDataReader objDataReader = null;
            try
            {
                strfieldsrequired = new string[1];
                strfieldsrequired[0] = "FileId";

                // A null hash is searched as an empty string, and quotes in it are doubled so they
                // stay inside the literal.
                query = prepareReadQuery("ItemDescTable", strfieldsrequired, "HashCode='" + (p_hashCode ?? "").Replace("'", "''") + "'");
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objDataReader = objCommand.ExecuteReader();
                while (objDataReader.Read())
                {
                    if (Convert.ToInt32(objDataReader["FileId"]) != p_file)
                    {
                        m_bAccrossFile = true;
                    }
                    else
                    {
                        retVal = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> isDuplicate" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                strfieldsrequired = null;
                if (objDataReader != null)
                {
                    objDataReader.Dispose();
                    objDataReader = null;
                }
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                query = null;
            }

            return retVal;
        }
        #endregion

        #region getItems
        /// <summary>
        /// This function is to get all the Item Id that are processed
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList getItems(string f_filePath)
        {
            // Works in two steps: it finds the FileId for the exact path in FileDescTable, then
            // reads that id's ItemIds from ItemDescTable. It returns null, not an empty list, when
            // the path is unknown or an error occurs, and an empty list when the file is known but
            // has no items.
            string[] fields = null;

            string query = null;
            SQLiteDataReader objDataReader = null;
            int retID = -1;
            System.Collections.ArrayList retItems = null;

            try
            {
                fields = new string[1];
                fields[0] = "FileId";
                query = prepareReadQuery("FileDescTable", fields, "FilePath = '" + (f_filePath ?? "").Replace("'", "''") + "'");
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objDataReader = objCommand.ExecuteReader();

                // Only the first matching row is read, so a path stored twice resolves to
                // whichever row SQLite returns first.
                if (objDataReader.Read())
                {
                    retID = Convert.ToInt32(objDataReader["FileId"]);
                }

                // retID starts at -1, so an unknown path, or one stored with a negative FileId,
                // skips the second query.
                if (retID >= 0)
                {
                    fields = new string[1];
                    fields[0] = "ItemId";

                    // The first query's command and reader are disposed before objCommand is
                    // reassigned, so only the second pair is left for finally.
                    if (query != null)
                    {
                        query = null;
                    }

                    if (objCommand != null)
                    {
                        objCommand.Dispose();
                        objCommand = null;
                    }

                    if (objDataReader != null)
                    {
                        objDataReader.Dispose();
                        objDataReader = null;
                    }


                    query = prepareReadQuery("ItemDescTable", fields, "FileId = " + retID);

                    objCommand = new SQLiteCommand(query, objSQLiteCon);
                    objDataReader = objCommand.ExecuteReader();
                    retItems = new System.Collections.ArrayList();

                    while (objDataReader.Read())
                    {
                        string ID = (string)objDataReader["ItemId"];
                        retItems.Add(ID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> getItems" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                if (query != null)
                {
                    query = null;
                }
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                if (objDataReader != null)
                {
                    objDataReader.Dispose();
                    objDataReader = null;
                }
                fields = null;
            }
            return retItems;
        }
        #endregion

        #region getDuplicateItems
        /// <summary>
        /// THis function is to get duplicate items
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList getDuplicateItems(string f_filePath)
        {
            // Takes the same two steps as getItems, path to FileId then ItemIds, but reads
            // DupItemDescTable; it likewise returns null for an unknown path or an error.
            string[] fields = null;

            string query = null;
            SQLiteDataReader objDataReader = null;
            int retID = -1;
            System.Collections.ArrayList retItems = null;

            try
            {
                fields = new string[1];
                fields[0] = "FileId";
                query = prepareReadQuery("FileDescTable", fields, "FilePath = '" + (f_filePath ?? "").Replace("'", "''") + "'");
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objDataReader = objCommand.ExecuteReader();

                if (objDataReader.Read())
                {
                    retID = Convert.ToInt32(objDataReader["FileId"]);
                }

                if (retID >= 0)
                {
                    fields = new string[1];
                    fields[0] = "ItemId";

                    if (query != null)
                    {
                        query = null;
                    }

                    if (objCommand != null)
                    {
                        objCommand.Dispose();
                        objCommand = null;
                    }

                    if (objDataReader != null)
                    {
                        objDataReader.Dispose();
                        objDataReader = null;
                    }

                    query = prepareReadQuery("DupItemDescTable", fields, "FileId = " + retID);
                    objCommand = new SQLiteCommand(query.ToString(), objSQLiteCon);
                    objDataReader = objCommand.ExecuteReader();
                    retItems = new System.Collections.ArrayList();

                    while (objDataReader.Read())
                    {
                        string ID = (string)objDataReader["ItemId"];
                        retItems.Add(ID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> getDuplicateItems" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                if (query != null)
                {
                    query = null;
                }
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                if (objDataReader != null)
                {
                    objDataReader.Dispose();
                    objDataReader = null;
                }
                fields = null;
            }
            return retItems;
        }
        #endregion

        #region CreateDistinctRowTable
        /// <summary>
        /// Copies the first row SQLite returns for each distinct HashCode from ItemDescTable into
        /// DistinctItemDescTable and returns how many rows this call added. Rows with hashes A, B,
        /// A, from files 1, 1 and 2, insert A/1 and B/1 and return 2. The target table is not
        /// cleared first, so the count covers only this call's inserts.
        /// </summary>
        public ulong CreateDistinctRowTable()
        {
            ulong distinctItemCount = 0;

            string query = null;
            ArrayList arrlst = null;
            string[] fields = null;
            string[] data = null;
            SQLiteDataReader objReader = null;

            try
            {
                arrlst = new ArrayList();
                arrlst.Add("FileId int");
                arrlst.Add("ItemId Text");
                arrlst.Add("ItemType Text");
                arrlst.Add("HashCode Text");

                // connect has already made the table, so it is made here only when missing.
                query = PrepareCreateTableQuery("DistinctItemDescTable", arrlst).Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ");

                // This command is disposed at once; objCommand then receives the reader's command,
                // which the finally block disposes.
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objCommand.ExecuteNonQuery();
                objCommand.Dispose();

                query = prepareReadQuery("ItemDescTable", null, null);
                
                objCommand = null;
                objCommand = new SQLiteCommand(query.ToString(), objSQLiteCon);
                objReader = objCommand.ExecuteReader();

                // Hashes already copied are kept in memory, and ArrayList.Contains scans the list,
                // so each row costs time in proportion to the number of distinct hashes seen so
                // far.
                ArrayList arrlstHashCode = new ArrayList();

                fields = new string[4];
                data = new string[4];
                fields[0] = "FileId";
                fields[1] = "ItemId";
                fields[2] = "ItemType";
                fields[3] = "HashCode";
                
                string strHashCode;
                string strInsertQuery;

                while (objReader.Read())
                {
                    strHashCode = (string)objReader["HashCode"];
                    if (!arrlstHashCode.Contains(strHashCode))
                    {
                        // FileId comes back as a number and is turned into text, then
                        // PrepareInsertQuery parses it again and writes it unquoted.
                        data[0] = objReader["FileId"].ToString();
                        data[1] = (string)objReader["ItemId"];
                        data[2] = (string)objReader["ItemType"];
                        data[3] = strHashCode;

                        strInsertQuery = PrepareInsertQuery("DistinctItemDescTable", fields, data);

                        // Each insert runs on the same connection while the reader over
                        // ItemDescTable is still open, through a separate command so the reader's
                        // command is left untouched.
                        using (SQLiteCommand objInsertCommand = new SQLiteCommand(strInsertQuery, objSQLiteCon))
                        {
                            objInsertCommand.ExecuteNonQuery();
                        }

                        arrlstHashCode.Add(strHashCode);
                        distinctItemCount++;
                    }
                }                
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> CreateDistinctRowTable" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                if (objReader != null)
                {
                    objReader.Dispose();
                    objReader = null;
                }
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
            }
            
            return distinctItemCount;
        }

        #endregion

        #region getItemCountFromDistinctRowTable
        /// <summary>
        /// COUNT(ITEMID) always yields one row; null ItemIds are not counted, and values written as
        /// '' are. Any error is logged and 0 is returned.
        /// </summary>
        public int getItemCountFromDistinctRowTable()
        {
            int retVal = 0;
            string query = "";
            object result = null;

            try
            {
                query = "SELECT COUNT(ITEMID)FROM DISTINCTITEMDESCTABLE;";
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                result = objCommand.ExecuteScalar();
                retVal = Convert.ToInt32(result.ToString());
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> getItemCountFromDistinctRowTable" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                result = null;
                query = null;
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
            }
            return retVal;
        }
        #endregion

        #region getItemsFromDistntRow table
        /// <summary>
        /// This function is to get the distinct Item Ids of a file
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList getItemsFromDistntRowTable(string f_FilePath)
        {
            // Takes the same two steps as getItems, path to FileId then ItemIds, but reads
            // DistinctItemDescTable, so it reflects CreateDistinctRowTable or
            // insertMailDescInCosolidatedTable output; it returns null for an unknown path or an
            // error.
            string[] fields = null;

            string query = null;
            SQLiteDataReader objDataReader = null;
            int retID = -1;
            System.Collections.ArrayList retItems = null;

            try
            {
                fields = new string[1];
                fields[0] = "FileId";
                query = prepareReadQuery("FileDescTable", fields, "FilePath = '" + (f_FilePath ?? "").Replace("'", "''") + "'");
                objCommand = new SQLiteCommand(query, objSQLiteCon);
                objDataReader = objCommand.ExecuteReader();

                if (objDataReader.Read())
                {
                    retID = Convert.ToInt32(objDataReader["FileId"]);
                }

                if (retID >= 0)
                {
                    fields = new string[1];
                    fields[0] = "ItemId";

                    if (query != null)
                    {
                        query = null;
                    }

                    if (objCommand != null)
                    {
                        objCommand.Dispose();
                        objCommand = null;
                    }

                    if (objDataReader != null)
                    {
                        objDataReader.Dispose();
                        objDataReader = null;
                    }

                    query = prepareReadQuery("DistinctItemDescTable", fields, "FileId = " + retID);
                    objCommand = new SQLiteCommand(query, objSQLiteCon);
                    objDataReader = objCommand.ExecuteReader();
                    retItems = new System.Collections.ArrayList();

                    while (objDataReader.Read())
                    {
                        string ID = (string)objDataReader["ItemId"];
                        retItems.Add(ID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> getItemsFromDistntRowTable" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                if (query != null)
                {
                    query = null;
                }
                if (objCommand != null)
                {
                    objCommand.Dispose();
                    objCommand = null;
                }
                if (objDataReader != null)
                {
                    objDataReader.Dispose();
                    objDataReader = null;
                }
                fields = null;
            }
            return retItems;
        }

        #endregion

        #region CloseDatabaseConnection
        /// <summary>
        /// After this call the connection is null, so any further call on the instance, including a
        /// second close, only logs an error. The database file stays on disk until the next
        /// constructor deletes it.
        /// </summary>
        public void CloseDatabaseConnection()
        {
            try
            {
                objSQLiteCon.Close();
                objSQLiteCon = null;  
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("SQLiteDatabase -> CloseDatabaseConnection" + ex.Message);
                m_objLog4Net.Error("StackTrace" + ex.StackTrace);
            }
            finally
            {
                objSQLiteCon = null;    
            }
        }

        #endregion

        #endregion
    }
    #endregion
}
