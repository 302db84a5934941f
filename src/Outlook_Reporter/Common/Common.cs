using System;
using System.IO;
using log4net;

namespace Outlook_Reporter.Common
{
    /// <summary>
    /// Writes errors to the log4net log that App.config sets up.
    /// </summary>
    internal static class ExceptionLogger
    {
        private static readonly ILog m_objLog = LogManager.GetLogger(typeof(ExceptionLogger));

        /// <summary>
        /// Writes one Error entry whose text is the first two arguments joined by " | ", with the
        /// exception attached; ("A", "B", ex) logs "A | B".
        /// </summary>
        public static void LogError(string p_strMessage, string p_strSource, Exception p_objException)
        {
            m_objLog.Error(p_strMessage + " | " + p_strSource, p_objException);
        }
    }

    internal static class Constants
    {
        /// <summary>
        /// Export file names are the chosen folder + report name + time stamp + extension, so each
        /// report name starts with the directory separator.
        /// </summary>
        internal static class Database
        {
            /// <summary>
            /// Each name ends in an underscore so the time stamp follows it directly, as in
            /// &lt;folder&gt;\TopSenders_&lt;stamp&gt;.csv.
            /// </summary>
            public static readonly string Table_SenderReport = Path.DirectorySeparatorChar + "TopSenders_";
            public static readonly string Table_ReceiverReport = Path.DirectorySeparatorChar + "TopRecipients_";
            public static readonly string Table_AttachmentReport = Path.DirectorySeparatorChar + "AttachmentTypes_";
            /// <summary>
            /// Holds no colons or slashes, which Windows file names cannot contain, and sorts by
            /// time as plain text.
            /// </summary>
            public const string date_format = "yyyyMMdd_HHmmss";
            public const string ExtCsv = ".csv";
        }
    }

    internal static class DefinedConstants
    {
        /// <summary>
        /// Starts with the separator for the same reason as the Database report names: it is
        /// appended straight to a folder path.
        /// </summary>
        public static readonly string YEAR_WISE_DATASET = Path.DirectorySeparatorChar + "YearWise_";
        public static readonly string FOLDER_WISE_DATASET = Path.DirectorySeparatorChar + "FolderWise_";
        public const string CSV_FILE_SAVED = "The CSV files are saved in ";
        public const string CSV_FILE_SAVED_IN_PATH = ".";
        public const string NO_DATA_TO_EXPORT = "No data to export: choose a destination folder and at least one report with data.";
    }

    internal static class MessageClass
    {
        public const string APPTITLE = "Outlook Reporter";
    }

    internal static class TableName
    {
        public const string StrMaster = "MasterTable";
        public const string StrFolderTable = "FolderTable";
        /// <summary>The item rows; the report SQL reads them through the EmailTable view.</summary>
        public const string StrEmailTable = "ItemTable";
        public const string StrAttachTable = "AttachTable";
    }

    /// <summary>
    /// Values must equal the MasterTable column names in DataAccess.Schema.
    /// </summary>
    internal static class MasterField
    {
        public const string StrPst = "PST_Path";
        public const string StrPSTStatus = "Scan_Status";
        public const string StrPSTType = "PST_Type";
    }

    internal static class FolderTableField
    {
        public const string StrMID = "MasterID";
        public const string StrFolderPath = "Folder_Path";
        public const string StrFolderType = "Folder_Type";
        public const string StrFolderName = "Foldername";
    }

    /// <summary>
    /// Each value must equal an ItemTable column in DataAccess.Schema exactly as spelled there.
    /// Otherwise SQL built from it names a column that does not exist.
    /// </summary>
    internal static class EmailTable
    {
        public const string StrFolderID = "FolderID";
        public const string StrItemType = "Item_Type";
        public const string StrItemSize = "Item_Size";
        public const string StrAttachmentCount = "Attachment_Count";
        public const string StrSenderEmailAddress = "SenderEmailAddress";
        public const string StrRecipentEmailAddress = "RecipentEmailAddress";
        public const string StrRecivedDate = "recivedDate";
        public const string StrFlagRead = "Flag_Read";
        public const string StrMasterID = "MasterID";
    }

    internal static class AttachmentTable
    {
        public const string StrItem_ID = "Item_ID";
        public const string StrAttachmentType = "Attachment_Type";
        public const string StrAttachmentSize = "Attachment_Size";
        public const string StrMasterID = "MasterID";
    }

    /// <summary>
    /// BaseDirectory ties the database file to the program's folder, whatever the working directory
    /// is. The EmailTable view names ItemTable and FolderTable, so it must be created after them
    /// and stay last. Its LEFT JOIN keeps items whose FolderID has no folder row, with null folder
    /// columns.
    /// </summary>
    internal static class DataAccess
    {
        /// <summary>
        /// The SQLite file beside the program. Tests point it elsewhere.
        /// </summary>
        public static string m_ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookReporter.db") + ";Version=3;";

        /// <summary>
        /// The store's schema, created by Operation when the database has no MasterTable yet.
        /// </summary>
        public static readonly string[] Schema =
        {
            "CREATE TABLE MasterTable (MasterID INTEGER PRIMARY KEY AUTOINCREMENT, PST_Path TEXT, Scan_Status INTEGER, PST_Type TEXT)",
            "CREATE TABLE FolderTable (FolderID INTEGER PRIMARY KEY AUTOINCREMENT, MasterID INTEGER, Folder_Path TEXT, Folder_Type TEXT, Foldername TEXT)",
            "CREATE TABLE ItemTable (Item_ID INTEGER PRIMARY KEY AUTOINCREMENT, FolderID INTEGER, Item_Type TEXT, Item_Size INTEGER, Attachment_Count INTEGER, " +
                "SenderEmailAddress TEXT, RecipentEmailAddress TEXT, recivedDate TEXT, Flag_Read TEXT, MasterID INTEGER)",
            "CREATE TABLE AttachTable (ID INTEGER PRIMARY KEY AUTOINCREMENT, Item_ID INTEGER, Attachment_Type TEXT, Attachment_Size INTEGER, MasterID INTEGER)",
            "CREATE VIEW EmailTable AS SELECT ItemTable.*, FolderTable.Folder_Path, FolderTable.Foldername, FolderTable.Folder_Type " +
                "FROM ItemTable LEFT JOIN FolderTable ON FolderTable.FolderID = ItemTable.FolderID"
        };
    }
}
