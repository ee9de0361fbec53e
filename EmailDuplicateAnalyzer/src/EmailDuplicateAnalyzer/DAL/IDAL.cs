/*
 * Declares a data-access contract for opening and closing a database connection, storing file and
 * mail records with hash codes, checking hash codes for duplicates, building a distinct-row table
 * and reading item lists back.
 */
using System;
using System.Collections;

namespace EmailDuplicateAnalyzer.DAL
{
    interface IDAL
    {
        void connect();
        /// <summary>
        /// Because the flag is passed by ref, an implementation can write a second result back to
        /// the caller.
        /// </summary>
        bool isDuplicate( ref bool p_bAcrossFile, int p_file, string p_hashCode);
        ArrayList getItems(string f_fileName);
        ArrayList getDuplicateItems(string f_fileName);
        ArrayList getItemsFromDistntRowTable(string f_File);
        int getItemCountFromDistinctRowTable();
        void insertFileDesc(int id, string fileName, string filePath, string fileType);
        void insertMailDesc(int fileId, string itemId, string itemType, string hashCode);
        void insertDupMailDesc(int fileId, string itemId,  string itemType, string hashCode);
        void insertMailDescInCosolidatedTable(int fileId, string itemId, string itemType, string hashCode);
        UInt64 CreateDistinctRowTable();
        void CloseDatabaseConnection();
    }
}
