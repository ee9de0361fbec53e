/*
 * Keeps the supported item kind names as shared static strings, each holding text identical to its
 * field name.
 */
using System.Windows.Forms;
using EmailDuplicateAnalyzer.Model;
using System.Drawing.Imaging;



namespace EmailDuplicateAnalyzer.Model
{
	/// <summary>
	/// Class store supported itemtype details
	/// </summary>
	static class ItemType
	{
		public static string Mail = "Mail";
		public static string Contact = "Contact";
		/// <summary>
		/// The value is exactly "Calender", so any text compared against it must use this spelling.
		/// </summary>
		public static string Calender = "Calender";
		public static string Journal = "Journal";
		public static string Task = "Task";
		public static string Note = "Note";
		public static string DistListItem = "DistListItem";
	}
	}
