/*
 * Identifies a journal entry by a folder ID plus a journal string, and converts it to and from one
 * underscore-joined text key. Each constructor sets the folder type to the journal-by-folder value
 * and stores the journal string in both strJournalID and the inherited generic ID.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable()]
	public class JournalID : GenericItemID
	{
		//Members
		public string strJournalID;

		#region Constructors
		public JournalID()
		{
		}

		public JournalID( JournalID p_objJournalID )
		{
			this.m_objFolderID = new FolderID(p_objJournalID.m_objFolderID);
			this.m_objFolderID.m_FolderType = (int) GlobalMessagingEnums.enumFolderTypes.eJournalByFolder;
			this.m_strGenericID = this.strJournalID = p_objJournalID.strJournalID;
		}

		public JournalID( string p_strReaderID , string p_strMailboxID , string p_strFolderID, string p_strJournalID )
		{
			this.m_objFolderID = new FolderID( p_strReaderID , p_strMailboxID , p_strFolderID );
			this.m_objFolderID.m_FolderType = (int) GlobalMessagingEnums.enumFolderTypes.eJournalByFolder;
			this.m_strGenericID = this.strJournalID = p_strJournalID;
		}
		#endregion Constructors

		public string GetUniqueID()
		{
			return this.m_objFolderID.GetUniqueFolderID() + "_" + this.strJournalID;
		}
		public static JournalID GetJournalIDObject( string p_strUniqueID )
		{
			JournalID objJournalID = null;
			char strBreaker = '_';
			string[] arrParams = null;
			string strFolderID = string.Empty ;

			if( p_strUniqueID.Contains( strBreaker.ToString() ) )
			{
				arrParams = p_strUniqueID.Split( strBreaker );
				// A key without exactly five underscore-separated parts yields null. Otherwise the
				// text before the last underscore goes to FolderID as its key, and the last part
				// becomes the journal ID.
				if( arrParams.Length == 5 )
				{
					objJournalID = new JournalID();
					strFolderID = p_strUniqueID.Substring( 0 , p_strUniqueID.LastIndexOf( strBreaker ) );
					objJournalID.m_objFolderID =FolderID.GetFolderObject( strFolderID );
					objJournalID.m_strGenericID = objJournalID.strJournalID = arrParams[ arrParams.Length - 1 ];
				}
			}

			return objJournalID;
		}

	}
}
