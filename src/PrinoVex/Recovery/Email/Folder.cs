using System;
using System.Collections;
using System.Data;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// This class is used to store folder information.  
    /// </summary>
    [Serializable]
    public class Folder
    {
        # region "Private Members"

        /// <summary>
        /// Total number of items stored within the folder
        /// </summary>
        private int m_TotalItems;

        /// <summary>
        /// Number of unread items stored within the folder
        /// </summary>
        private int m_UnreadItems;

        /// <summary>
        /// Get the last email index, use for the GetNextItem function;
        /// </summary>
        private int m_LastEmailIndex;

        /// <summary>
        /// Get the last folder index, use for the GetNextSubFolder function;
        /// </summary>
        private int m_LastFolderIndex;

        /// <summary>
        /// Resembles whether the folder has sub folders
        /// </summary>
        private bool m_HasSubFolder;

        /// <summary>
        /// Resembles whether the folder is deleted or not.
        /// True if the folder is deleted/ is a part of Deleted Items folder.
        /// False if fodler is not deleted.
        /// </summary>
        private bool m_isDeleted;

        /// <summary>
        /// FolderID of the folder in the database
        /// </summary>
        private long m_FolderID;

        /// <summary>
        /// ParentID of the folder in the database
        /// </summary>
        private long m_ParentID;

        /// <summary>
        /// Name of the folder as displayed in the outlook folder list
        /// </summary>
        private string m_Name;

        /// <summary>
        /// AbsolutePath of the folder
        /// </summary>
        private string m_AbsolutePath;

        /// <summary>
        /// Comments of the folder
        /// </summary>
        private string m_Comment;

        /// <summary>
        /// Item type of the folder;
        /// </summary>
        private string m_defaultFolderType;

        /// <summary>
        /// List that contains the descriptor leaf nodes of all the mails of the folder
        /// </summary>
        private ArrayList m_allMails;

        /// <summary>
        /// List that contains all the sub folders Ids
        /// </summary>
        private ArrayList m_allSubFolders;

        /// <summary>
        /// Array that contains all the sub folder objects of this folder
        /// </summary>
        private Folder[] m_allSubFolderObj;

        /// <summary>
        /// Object of the parent folder of this folder
        /// </summary>
        private Folder m_ParentFolderObj;

        /// <summary>
        /// Reference store the object of the PST Reader
        /// It helps us to get the items from the pst file on demand.
        /// 32 Bit Version
        /// </summary>
        private PSTReader32Bit m_PSTReader32BitObj;

        /// <summary>
        /// Reference store the object of the PST Reader
        /// It helps us to get the items from the pst file on demand.
        /// 64 Bit Version
        /// </summary>
        private PSTReader64Bit m_PSTReader64BitObj;

        #endregion

        #region "Public Properties"

        /// <summary>
        /// This property returns the total number of recoverable emails stored within this folder.
        /// </summary>
        public int TotalRecoverableEmails
        {
            get
            {
                // This counts the entries GetEmailList kept, and is 0 until GetEmailList has run.
                // It can differ from TotalItems, which is read from the file.
                int iTotalItems = (m_allMails != null) ? m_allMails.Count : 0;
                return iTotalItems;
            }
        }

        /// <summary>
        /// This property returns the total number of recoverable sub folders stored within this folder.
        /// </summary>
        public int TotalRecoverableSubfolders
        {
            get
            {
                // This counts the slots made by GetObjectLinks, including slots left null for ids
                // with no matching object. It is 0 until GetObjectLinks has run.
                int iTotalItems = (m_allSubFolderObj != null) ? m_allSubFolderObj.Length : 0;
                return iTotalItems;
            }
        }

        /// <summary>
        /// This property returns the total number of items stored within this folder.
        /// </summary>
        public int TotalItems
        {
            get
            {
                int iTotalItems = m_TotalItems;
                return iTotalItems;
            }
        }

        /// <summary>
        /// This property returns the total number of unread items stored within this folder.
        /// </summary>
        public int UnreadItems
        {
            get
            {
                int iTotalItems = m_UnreadItems;
                return iTotalItems;
            }
        }

        /// <summary>
        /// This property returns whether this folder contains any subfolder within it.
        /// </summary>
        public bool HasSubFolder
        {
            get
            {
                bool bHasSubFolder = m_HasSubFolder;
                return bHasSubFolder;
            }
        }

        /// <summary>
        /// This property returns whether this folder is deleted or not.
        /// True if the folder is deleted/ is a part of Deleted Items folder.
        /// False if fodler is not deleted.
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                bool bIsDeleted = m_isDeleted;
                return bIsDeleted;
            }
        }

        /// <summary>
        /// This property returns the name of the current folder
        /// </summary>
        public string Name
        {
            get
            {
                string strName = m_Name;
                return strName;
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// This property returns the absolute of the current folder
        /// </summary>
        public string AbsolutePath
        {
            get
            {
                string strAbsolutePath = m_AbsolutePath;
                return strAbsolutePath;
            }
        }

        /// <summary>
        /// This property returns the comments of the current folder
        /// </summary>
        public string Comment
        {
            get
            {
                string strComment = m_Comment;
                return strComment;
            }
            set
            {
                m_Comment = value;
            }
        }

        /// <summary>
        /// This property returns the Default Folder Type (Item type) 
        /// of the current folder
        /// </summary>
        public string DefaultFolderType
        {
            get
            {
                string strDefaultFolderType = m_defaultFolderType;
                return strDefaultFolderType;
            }
        }

        /// <summary>
        /// Gets or sets the Folder Id of the current folder
        /// </summary>
        public long FolderID
        {
            get
            {
                long lFolderID = m_FolderID;
                return lFolderID;
            }
            set
            {
                // GetSubFoldersList, GetSubFolders, GetEmailList and GetObjectLinks match on this
                // value when called. Changing it afterwards does not update lists already built.
                m_FolderID = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent Id of the current folder
        /// </summary>
        public long ParentID
        {
            get
            {
                long lParentID = m_ParentID;
                return lParentID;
            }
            set
            {
                // GetObjectLinks looks up the parent by this value when it runs. Changing it later
                // does not relink m_ParentFolderObj.
                m_ParentID = value;
            }
        }

        #endregion

        # region "Constructors"

        /// <summary>
        /// This is the default constructor of the class
        /// </summary>
        public Folder()
        {
            m_TotalItems = 0;
            m_UnreadItems = 0;
            m_LastEmailIndex = 0;
            m_LastFolderIndex = 0;
            m_HasSubFolder = false;
            m_isDeleted = false;
            m_FolderID = 0;
            m_ParentID = 0;
            m_Name = "";
            m_AbsolutePath = "";
            m_Comment = "";
            // The parameterless constructor defaults the item type to "IPF.Folder". initialize,
            // which the DataRow constructors use, defaults it to "IPF.Note". No PST reader and no
            // mail list are attached here, so the item functions return false for such a folder.
            m_defaultFolderType = "IPF.Folder";
        }

        /// <summary>
        /// This function initializes the variable to default values
        /// </summary>
        private void initialize()
        {
            m_TotalItems = 0;
            m_UnreadItems = 0;
            m_LastEmailIndex = 0;
            m_LastFolderIndex = 0;
            m_HasSubFolder = false;
            m_isDeleted = false;
            m_FolderID = 0;
            m_ParentID = 0;
            m_Name = "";
            m_AbsolutePath = "";
            m_Comment = "";
            m_defaultFolderType = "IPF.Note";

            m_allMails = null;
            m_allSubFolders = null;
            m_allSubFolderObj = null;
            m_ParentFolderObj = null;

            m_PSTReader32BitObj = null;
            m_PSTReader64BitObj = null;
        }

        /// <summary>
        /// This constructor is called when we need to create
        /// 32 bit version of folder class.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="p_PSTReader32BitObj"></param>
        internal Folder(DataRow data, PSTReader32Bit p_PSTReader32BitObj)
        {
            // First initialize all the variables to their default values
            initialize();

            int iItemType = 0;
            string strItemName = "";
            string strColumnName = "";
            string strNewValue = "";
            // initialize has cleared both reader references. A folder built here therefore holds
            // only the 32 bit reader, and the item functions use that reader.
            m_PSTReader32BitObj = p_PSTReader32BitObj;

            // Iterate through all the columns in the datarow
            for (int jLoop = 0; jLoop < data.Table.Columns.Count; jLoop++)
            {
                // Each column has its own try block. A value that fails to cast or parse leaves
                // only that field at its default, and the loop moves on to the next column.
                try
                {
                    //Get the column name, it can be FolderID, AbsolutePath, 
                    //or any property from the MessageStore
                    strColumnName = data.Table.Columns[jLoop].ColumnName;

                    //If the value is not null, then we only fill the value within 
                    //the variable. Otherwise, that variable is set to deafault.
                    if (data[strColumnName] != DBNull.Value &&
                        (!string.IsNullOrEmpty((string)data[strColumnName])))
                    {
                        // Only non-empty string cells reach this switch. A cell of another type
                        // fails the (string) cast above and is skipped by the catch. DBNull and
                        // empty cells keep the values set by initialize.
                        switch (strColumnName)
                        {
                            case "FolderID":
                                m_FolderID = Int64.Parse((string)data["FolderID"]);
                                break;

                            case "ParentFolderID":
                                m_ParentID = Int64.Parse((string)data["ParentFolderID"]);
                                break;

                            case "AbsolutePath":
                                m_AbsolutePath = (string)data["AbsolutePath"];
                                break;

                            case "IsDeleted":
                                // Only a value that parses to 1 marks the folder deleted. Any
                                // other integer leaves it false, and non-numeric text is skipped
                                // by the catch.
                                m_isDeleted = (Int32.Parse((string)data["IsDeleted"]) == 1) ? true : false;
                                break;

                            default:

                                //Convert Hex value of the string to Int32 value & check
                                //if Property is present in the PropertyTagDictionary
                                iItemType = Int32.Parse(strColumnName, System.Globalization.NumberStyles.HexNumber);
                                // Column names other than the four above are read as hexadecimal
                                // property tags. A name that is not valid hex throws, and the
                                // column is skipped. Tags the lookup does not know are ignored, as
                                // are known names not listed below.
                                if (PSTReader32Bit.getItemNameFrmItemType(iItemType, ref strItemName))
                                {
                                    switch (strItemName)
                                    {
                                        case "PR_DISPLAY_NAME_W":
                                            m_Name = (string)data[strColumnName];
                                            break;

                                        case "PR_COMMENT_W":
                                            m_Comment = (string)data[strColumnName];
                                            break;

                                        case "PR_CONTENT_COUNT":
                                            // This is the count recorded in the file. It can
                                            // differ from TotalRecoverableEmails, which counts
                                            // only the entries GetEmailList kept.
                                            m_TotalItems = Int32.Parse((string)data[strColumnName]);
                                            break;

                                        case "PR_CONTENT_UNREAD":
                                            m_UnreadItems = Int32.Parse((string)data[strColumnName]);
                                            break;

                                        case "PR_CONTAINER_CLASS_W":
                                            // This overrides the "IPF.Note" default set by
                                            // initialize. A row without this column keeps
                                            // "IPF.Note".
                                            m_defaultFolderType = (string)data[strColumnName];
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This constructor is called when we need to create
        /// 64 bit version of folder class.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="p_PSTReader64BitObj"></param>
        internal Folder(DataRow data, PSTReader64Bit p_PSTReader64BitObj)
        {
            // First initialize all the variables to their default values
            initialize();

            int iItemType = 0;
            string strItemName = "";
            string strColumnName = "";
            string strNewValue = "";
            // initialize has cleared both reader references. A folder built here therefore holds
            // only the 64 bit reader, which the item functions check first.
            m_PSTReader64BitObj = p_PSTReader64BitObj;

            // Iterate through all the columns in the datarow
            for (int jLoop = 0; jLoop < data.Table.Columns.Count; jLoop++)
            {
                // As in the 32 bit constructor, each column has its own try block. A bad value
                // resets nothing except that it leaves its own field at the default.
                try
                {
                    //Get the column name, it can be FolderID, AbsolutePath, 
                    //or any property from the MessageStore
                    strColumnName = data.Table.Columns[jLoop].ColumnName;

                    //If the value is not null, then we only fill the value within 
                    //the variable. Otherwise, that variable is set to deafault.
                    if (data[strColumnName] != DBNull.Value &&
                        (!string.IsNullOrEmpty((string)data[strColumnName])))
                    {
                        switch (strColumnName)
                        {
                            case "FolderID":
                                m_FolderID = Int64.Parse((string)data["FolderID"]);
                                break;

                            case "ParentFolderID":
                                m_ParentID = Int64.Parse((string)data["ParentFolderID"]);
                                break;

                            case "AbsolutePath":
                                m_AbsolutePath = (string)data["AbsolutePath"];
                                break;

                            case "IsDeleted":
                                m_isDeleted = (Int32.Parse((string)data["IsDeleted"]) == 1) ? true : false;
                                break;

                            default:

                                //Convert Hex value of the string to Int32 value & check
                                //if Property is present in the PropertyTagDictionary
                                iItemType = Int32.Parse(strColumnName, System.Globalization.NumberStyles.HexNumber);
                                // The tag lookup is the static one on PSTReader32Bit, the same one
                                // the 32 bit constructor uses. Both constructors therefore
                                // recognise the same column names.
                                if (PSTReader32Bit.getItemNameFrmItemType(iItemType, ref strItemName))
                                {
                                    switch (strItemName)
                                    {
                                        case "PR_DISPLAY_NAME_W":
                                            m_Name = (string)data[strColumnName];
                                            break;

                                        case "PR_COMMENT_W":
                                            m_Comment = (string)data[strColumnName];
                                            break;

                                        case "PR_CONTENT_COUNT":
                                            m_TotalItems = Int32.Parse((string)data[strColumnName]);
                                            break;

                                        case "PR_CONTENT_UNREAD":
                                            m_UnreadItems = Int32.Parse((string)data[strColumnName]);
                                            break;

                                        case "PR_CONTAINER_CLASS_W":
                                            m_defaultFolderType = (string)data[strColumnName];
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #endregion

        # region "Public Access Functions"

        /// <summary>
        /// This function retrieves the sub folders of the current folder.
        /// Create a list that contains all the sub folder Ids
        /// </summary>
        /// <param name="p_FolderTbl">
        /// Resembles the folder table which helps us to get the
        /// sub folders.
        /// </param>
        /// <returns>
        /// true; if loaded the sub folder ids and stored them within the folder object.
        /// false; if fails.
        /// </returns>
        internal bool GetSubFoldersList(ref DataTable p_FolderTbl)
        {
            bool bRetValue = false;
            DataRow[] AllRows;

            try
            {
                //Initialize the Array List
                m_allSubFolders = new ArrayList();

                //Select all the rows having the Folder parent as the current folder.
                AllRows = p_FolderTbl.Select("ParentFolderID = '" + m_FolderID.ToString() + "'");
                if (AllRows == null || AllRows.Length <= 0)
                {
                    // An empty selection leaves m_allSubFolders as an empty list rather than null.
                    return false;
                }
                //Iterate through all the rows
                for (int iLoop = 0; iLoop < AllRows.Length; iLoop++)
                {
                    // Reading the value of FolderIDs
                    if (m_FolderID == 290)
                    {
                        // FolderID is stored as text here and parsed with Int64.Parse. A
                        // non-numeric value throws, which leads to the false result below.
                        if (Int64.Parse((string)AllRows[iLoop]["FolderID"]) == 290)
                        {
                            continue;
                        }
                    }
                    m_allSubFolders.Add(Int64.Parse((string)AllRows[iLoop]["FolderID"]));
                }
                // we have added all the values of all the sub folders of this folder.
                return true;
            }
            catch
            {
                // Any ids added before the failing row stay in m_allSubFolders.
                return false;
            }
        }

        /// <summary>
        /// This function sets up the variable m_allSubFolderObj;
        /// m_allSubFolderObj variable will contain the sub folder objects.
        /// It also sets up the parent folder object.
        /// </summary>
        /// <param name="f_folderObjs">
        /// Contains all the folder objects among which the sub folders and the parent folder are searched
        /// </param>
        /// <returns>
        /// true; if all links were established correctly.
        /// false; if the function fails.
        /// </returns>
        internal bool GetObjectLinks(ref Folder[] f_folderObjs)
        {
            bool bRetValue = false;
            int iCounter2;
            // Set the sub folder objects
            try
            {
                if (m_allSubFolders == null || m_allSubFolders.Count <= 0)
                {
                    return false;
                }

                // There is one slot per sub folder id, in the order of m_allSubFolders. An id with
                // no matching object leaves its slot null, and TotalRecoverableSubfolders still
                // counts that slot.
                m_allSubFolderObj = new Folder[m_allSubFolders.Count];
                if (m_allSubFolderObj == null || m_allSubFolderObj.Length < 0)
                {
                    return false;
                }
                m_HasSubFolder = true;

                for (int iCounter1 = 0; iCounter1 < m_allSubFolders.Count; iCounter1++)
                {
                    bRetValue = false;
                    for (iCounter2 = 0; iCounter2 < f_folderObjs.Length; iCounter2++)
                    {
                        // This is a linear search, and with duplicate FolderIDs the first match
                        // wins. A null entry in f_folderObjs throws, and the function returns
                        // false keeping the links made so far.
                        if (f_folderObjs[iCounter2].m_FolderID == (long)m_allSubFolders[iCounter1])
                        {
                            bRetValue = true;
                            break;
                        }
                    }
                    if (bRetValue)
                    {
                        // After the break, iCounter2 is the index of the match. bRetValue stops
                        // the loop's end value from being used when nothing matched.
                        m_allSubFolderObj[iCounter1] = f_folderObjs[iCounter2];
                    }
                }
                // Set the parent folder

                bRetValue = false;
                for (iCounter2 = 0; iCounter2 < f_folderObjs.Length; iCounter2++)
                {
                    if (f_folderObjs[iCounter2].m_FolderID == this.m_ParentID)
                    {
                        bRetValue = true;
                        break;
                    }
                }
                // If no object carries m_ParentID, m_ParentFolderObj stays null and the result is
                // still true.
                if (bRetValue)
                {
                    m_ParentFolderObj = f_folderObjs[iCounter2];
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This function retrieves the Object List of mails which resides in the curret folder.
        /// </summary>
        /// <param name="p_uniqueDescDictList">
        /// Dictionary that contains all the useful unique descriptor leaves of the indexed pst file.
        /// </param>
        /// <param name="p_allMessageList">List of all the messages of the folder</param>
        /// <returns>
        /// true; if the mails were recoved.
        /// false; if the process failed.
        /// </returns>
        internal bool GetEmailList(ref LeafNodeDictionary<long, BTreeDescLeafNode> p_uniqueDescDictList, ArrayList p_allMessageList)
        {
            bool bRetValue = false;

            BTreeDescLeafNode TempDescLeafObj;
            long lEmailID;
            DataRow[] tempMessageStoreTable;
            bool bFound;
            DataRow CurRow;

            try
            {
                //Create a list that will contain all the EmailIDs
                m_allMails = new ArrayList();

                // Get the recorded emails list objects from the file;
                foreach (long Id in p_allMessageList)
                {
                    // Ids are processed in list order, and that order becomes the item order. A
                    // duplicate id adds its leaf twice. Ids missing from p_uniqueDescDictList are
                    // skipped.
                    lEmailID = Id;

                    //If deleted items are not to be recovered, then 
                    //we need to validate that the current Email object is deleted or not.
                    //So to validate, we cross check with the MessageStore table
                    if (PSTReaderManager.m_bRecoverDeletedItems == false)
                    {

                        // When deleted items are excluded, an id is kept only if the static email
                        // table has a row for it whose FolderID matches this folder. Ids with no
                        // row at all are dropped.
                        tempMessageStoreTable = PSTReaderManager.m_dTblEmail.Select("EmailID = '" + lEmailID.ToString() + "'");

                        if (tempMessageStoreTable == null || tempMessageStoreTable.Length == 0)
                        {
                            continue;
                        }

                        //check if the corresponding email corresponds to the current folder only.
                        bFound = true;
                        foreach (DataRow rw in tempMessageStoreTable)
                        {
                            // FolderID is compared as text against m_FolderID.ToString(), so the
                            // stored value must be in plain decimal form. For example, "0042" does
                            // not match 42.
                            if (rw.Table.Columns.Contains("FolderID") &&
                                rw["FolderID"] != DBNull.Value &&
                                (string)rw["FolderID"] == m_FolderID.ToString())
                            {
                                // bFound stays true when no row matched. A true value means the id
                                // is skipped below.
                                bFound = false;
                                break;
                            }
                        }
                        if (bFound)
                        {
                            continue;
                        }
                    }


                    // Get the the descriptor leaf object corresponding to the email
                    // Save it in a local temp object.
                    if (!p_uniqueDescDictList.TryGetValue(lEmailID, out TempDescLeafObj))
                        continue;

                    //Cross check that we have the same folder ids.
                    if (TempDescLeafObj.ParentID == m_FolderID)
                    {
                        //folder Id is the same, so we add the current email to the current folder.
                        m_allMails.Add(TempDescLeafObj);
                    }

                    // If the descriptor leaf contains any child nodes, then we have to check for them too.
                    else
                    {
                        // Child nodes are only examined when the top leaf's ParentID differs. Each
                        // child whose ParentID matches this folder is added, so one id can
                        // contribute several entries.
                        if (TempDescLeafObj.ChildNodes != null)
                        {
                            foreach (BTreeDescLeafNode tempDescLeafNodeObjt in TempDescLeafObj.ChildNodes)
                            {
                                // we check if the child node folder id is the same as current folder id
                                if (tempDescLeafNodeObjt.ParentID == m_FolderID)
                                {
                                    //If it is true then we add the current email to this folder too.
                                    m_allMails.Add(tempDescLeafNodeObjt);
                                }

                            }//foreach loop
                        }
                    }

                }
                return true;
            }
            catch
            {
                // A null p_allMessageList, or a failure partway through, leaves m_allMails holding
                // only the entries added so far. For a null list that means an empty list.
                return false;
            }
        }

        /// <summary>
        /// This function gets all the sub folder objects from the part table.
        /// </summary>
        /// <returns>
        /// true; if all the sub folders are retrieved.
        /// false; if the process failed.
        /// </returns>
        internal bool GetSubFolders(ref DataTable p_FolderTbl, out Folder[] p_FolderArrObj)
        {
            int iItemType = 0;
            string strTempItemName = "";
            string strColumnName = "";
            DataRow CurRow;

            p_FolderArrObj = new Folder[0];
            //Select all rows from the folders table which have the folder id
            //as the parent id of this folder
            DataRow[] AllRows = p_FolderTbl.Select("ParentFolderID = '" + m_FolderID.ToString() + "'");

            // The array is sized before the empty check. An empty selection therefore returns
            // false with a zero-length array.
            p_FolderArrObj = new Folder[AllRows.Length];

            if (AllRows == null || AllRows.Length <= 0)
            {
                return false;
            }

            //Iterate throuh all the selected rows
            for (int iLoop = 0; iLoop < AllRows.Length; iLoop++)
            {
                CurRow = AllRows[iLoop];
                // Each sub folder is built with the parameterless constructor. It gets no reader
                // and "IPF.Folder" as its item type, and it is not linked to this folder.
                p_FolderArrObj[iLoop] = new Folder();
                //Iterate through all the columns of the current row.
                for (int jLoop = 0; jLoop < CurRow.Table.Columns.Count; jLoop++)
                {
                    try
                    {
                        //Get the column name of the current cell;
                        //Can be FolderID, AbsolutePath or from the message store
                        strColumnName = CurRow.Table.Columns[jLoop].ColumnName;

                        //Follow the same procedure as written in the constructor of the 
                        //Folders Class.
                        //The only difference is here the sub folder objects are stored and 
                        //are returned.
                        switch (strColumnName)
                        {
                            case "FolderID":
                                // As in the DataRow constructors, the cells are read as text. A
                                // value that does not parse is skipped by the per-column catch.
                                p_FolderArrObj[iLoop].m_FolderID = Int64.Parse((string)CurRow["FolderID"]);
                                break;

                            case "ParentFolderID":
                                p_FolderArrObj[iLoop].m_ParentID = Int64.Parse((string)CurRow["ParentFolderID"]);
                                break;

                            case "AbsolutePath":
                                p_FolderArrObj[iLoop].m_AbsolutePath = (string)CurRow["AbsolutePath"];
                                break;

                            case "IsDeleted":
                                p_FolderArrObj[iLoop].m_isDeleted = (Int32.Parse((string)CurRow["IsDeleted"]) == 1) ? true : false;
                                break;

                            default:
                                //Convert Hex value of the string to Int32 value & check
                                //if Property is present in the PropertyTagDictionary
                                iItemType = Int32.Parse(strColumnName, System.Globalization.NumberStyles.HexNumber);
                                // Property column names are hexadecimal tags, as in the
                                // constructors. Names that do not parse are skipped by the catch.
                                if (PSTReader32Bit.getItemNameFrmItemType(iItemType, ref strTempItemName))
                                {
                                    switch (strTempItemName)
                                    {
                                        case "PR_DISPLAY_NAME_W":
                                            p_FolderArrObj[iLoop].m_Name = (string)CurRow[strColumnName];
                                            break;

                                        case "PR_COMMENT_W":
                                            p_FolderArrObj[iLoop].m_Comment = (string)CurRow[strColumnName];
                                            break;

                                        case "PR_CONTENT_COUNT":
                                            p_FolderArrObj[iLoop].m_TotalItems = Int32.Parse((string)CurRow[strColumnName]);
                                            break;

                                        case "PR_CONTENT_UNREAD":
                                            p_FolderArrObj[iLoop].m_UnreadItems = Int32.Parse((string)CurRow[strColumnName]);
                                            break;

                                        case "PR_CONTAINER_CLASS_W":
                                            p_FolderArrObj[iLoop].m_defaultFolderType = (string)CurRow[strColumnName];
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    catch
                    {
                    }

                }//jLoop ends
            }//iLoop ends

            //The sub folder objects are successfully created and returned.
            return true;
        }

        /// <summary>
        /// This function retrieves the first item present within the folder.
        /// </summary>
        /// <param name="p_GenericObj">
        /// Pass by reference; contains the recovered item.
        /// </param>
        /// <param name="p_iMailItemType">
        /// Contains the item type of the recovered item
        /// </param>
        /// <returns>
        /// true; if the object was successfully created.
        /// false; if the process failed.
        /// </returns>
        public bool GetFirstItem(out Object p_GenericObj, ref int p_iMailItemType)
        {
            p_GenericObj = null;
            // The type is reset to 0 first, so a caller sees 0 whenever the call returns before
            // recoverItem runs.
            p_iMailItemType = 0;

            if (m_allMails == null || m_allMails.Count <= 0)
            {
                return false;
            }

            //Create temp objects; required for recovery
            DataTable dTempAttachmentsTable;
            DataTable dTempRecipientsTable;
            DataRow rowNewRecoveredItem;

            dTempAttachmentsTable = null;
            dTempRecipientsTable = null;
            rowNewRecoveredItem = null;

            // The 64 bit reader is checked first. A folder built by a DataRow constructor holds
            // only one of the two readers.
            if (m_PSTReader64BitObj != null)
            {
                // Recover the message item
                PSTReaderManager.m_dTblMailObj = new DataTable();
                // PSTReaderManager.m_dTblMailObj is a static shared by all folders. Every recovery
                // replaces it with a new empty table and takes the row from that table, so it
                // always holds the table of the most recent recovery.
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();


                // recoverItem fills the row and the two out tables, and sets p_iMailItemType. That
                // type selects which wrapper is built below.
                if (!m_PSTReader64BitObj.recoverItem((BTreeDescLeafNode)m_allMails[0], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }


            }
            else if (m_PSTReader32BitObj != null)
            {
                PSTReaderManager.m_dTblMailObj = new DataTable();
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();

                if (!m_PSTReader32BitObj.recoverItem((BTreeDescLeafNode)m_allMails[0], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }

            }
            else
            {
                // A folder with no reader attached, such as one made by GetSubFolders, cannot
                // recover items.
                return false;
            }

            if (p_iMailItemType == (int)iMailItemType.olMail)
            {
                EmailItem EmailItemObj = null;

                EmailItemObj = new EmailItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                            rowNewRecoveredItem,
                                            dTempAttachmentsTable,
                                            dTempRecipientsTable);

                // Setting the cursor to 1 makes the next GetNextItem start with the second entry.
                // This only happens when the item type is recognised. A failed recovery leaves the
                // cursor unchanged.
                m_LastEmailIndex = 1;
                p_GenericObj = EmailItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olContact)
            {
                ContactItem ContactItemObj = null;

                // Contact, note, task, journal and distribution list items take only the first out
                // table. Mail and appointment items take both.
                ContactItemObj = new ContactItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = ContactItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olAppointment)
            {
                AppointmentItem AppointmentItemObj = null;

                AppointmentItemObj = new AppointmentItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable,
                                        dTempRecipientsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = AppointmentItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olNote)
            {
                NoteItem NoteItemObj = null;

                NoteItemObj = new NoteItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = NoteItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olTask)
            {
                TaskItem TaskItemObj = null;

                TaskItemObj = new TaskItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = TaskItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olJournal)
            {
                JournalItem JournalItemObj = null;

                JournalItemObj = new JournalItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = JournalItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olDistributionList)
            {
                DistListItem DistListItemObj = null;

                DistListItemObj = new DistListItem(((BTreeDescLeafNode)m_allMails[0]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);
                m_LastEmailIndex = 1;
                p_GenericObj = DistListItemObj;
            }

            //Check if the object is mail item, appointment, contact etc.
            //If anyone is true. then the method will return true.

            if (p_GenericObj == null)
            {
                // An item type not listed above leaves p_GenericObj null. The call then returns
                // false and leaves m_LastEmailIndex unchanged.
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function retrieves the next item present in the folder.
        /// </summary>
        /// <param name="p_GenericObj">
        /// Pass by reference; contains the recovered item.
        /// </param>
        /// <param name="p_iMailItemType">
        /// Contains the item type of the recovered item
        /// </param>
        /// <returns>
        /// true; if the object was successfully created.
        /// false; if the process failed.
        /// </returns>
        public bool GetNextItem(out Object p_GenericObj, ref int p_iMailItemType)
        {
            p_GenericObj = null;
            // The type is reset to 0 first, so a caller sees 0 whenever the call returns before
            // recoverItem runs.
            p_iMailItemType = 0;

            if (m_allMails == null || m_allMails.Count <= 0)
            {
                return false;
            }
            // m_LastEmailIndex holds the index of the next entry to recover. It starts at 0, so
            // calling GetNextItem without GetFirstItem begins with the first entry. With 3 entries
            // and the cursor at 3, the test 3 < 4 holds and the call returns false.
            if (m_allMails.Count < (m_LastEmailIndex + 1))
            {
                return false;
            }

            DataTable dTempAttachmentsTable;
            DataTable dTempRecipientsTable;
            DataRow rowNewRecoveredItem;

            dTempAttachmentsTable = null;
            dTempRecipientsTable = null;
            rowNewRecoveredItem = null;

            if (m_PSTReader64BitObj != null)
            {
                // Recover the message item
                PSTReaderManager.m_dTblMailObj = new DataTable();
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();


                // The index is advanced before recoverItem runs. A failed or unrecognised entry
                // therefore still moves the cursor on, and the next call tries the following
                // entry. The blocks below read m_allMails[m_LastEmailIndex - 1] to reach the entry
                // that was just recovered.
                if (!m_PSTReader64BitObj.recoverItem((BTreeDescLeafNode)m_allMails[m_LastEmailIndex++], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }


            }
            else if (m_PSTReader32BitObj != null)
            {
                PSTReaderManager.m_dTblMailObj = new DataTable();
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();

                if (!m_PSTReader32BitObj.recoverItem((BTreeDescLeafNode)m_allMails[m_LastEmailIndex++], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

            if (p_iMailItemType == (int)iMailItemType.olMail)
            {
                EmailItem EmailItemObj = null;

                EmailItemObj = new EmailItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                            rowNewRecoveredItem,
                                            dTempAttachmentsTable,
                                            dTempRecipientsTable);
                p_GenericObj = EmailItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olContact)
            {
                ContactItem ContactItemObj = null;

                ContactItemObj = new ContactItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = ContactItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olAppointment)
            {
                AppointmentItem AppointmentItemObj = null;

                AppointmentItemObj = new AppointmentItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable,
                                        dTempRecipientsTable);

                p_GenericObj = AppointmentItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olNote)
            {
                NoteItem NoteItemObj = null;

                NoteItemObj = new NoteItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = NoteItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olTask)
            {
                TaskItem TaskItemObj = null;

                TaskItemObj = new TaskItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = TaskItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olJournal)
            {
                JournalItem JournalItemObj = null;

                JournalItemObj = new JournalItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = JournalItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olDistributionList)
            {
                DistListItem DistListItemObj = null;

                DistListItemObj = new DistListItem(((BTreeDescLeafNode)m_allMails[m_LastEmailIndex - 1]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = DistListItemObj;
            }

            //Check if the object is mail item, appointment, contact etc.
            //If anyone is true. then the method will return true.

            if (p_GenericObj == null)
            {
                // An unrecognised item type returns false here, but the cursor has already moved
                // past the entry.
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method gets the parent folder of the current folder
        /// </summary>
        /// <returns>
        /// Always true; the out parameter is null if there is no parent folder.
        /// </returns>
        public bool GetParentFolder(out Folder p_FolderObj)
        {
            p_FolderObj = null;

            if (m_ParentFolderObj != null)
            {
                p_FolderObj = m_ParentFolderObj;
            }
            // The result is true even when no parent was linked, so callers must test the out
            // value instead.
            return true;
        }

        /// <summary>
        /// This function returns the first sub folder.
        /// So, if there is a list of sub-folders in terms we have array
        /// then the this function will return the object at index zero of 
        /// the list of sub-folders.
        /// </summary>
        /// <returns>
        /// true; if the sub folder object is present.
        /// false; if there are no sub folders present.
        /// </returns>
        public bool GetFirstSubFolder(out Folder p_FirstSubFolder)
        {
            p_FirstSubFolder = null;
            if (m_allSubFolderObj != null && m_allSubFolderObj.Length > 0)
            {
                // The slot can be null if GetObjectLinks found no object for the first id, and the
                // result is still true.
                p_FirstSubFolder = m_allSubFolderObj[0];
                // GetNextSubFolder goes on from here, so a second pass starts over.
                m_LastFolderIndex = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the next sub folder of the current folder
        /// </summary>
        /// <returns>
        /// true; if the next sub folder object is present
        /// false; if the next sub folder object is not present.
        /// </returns>
        public bool GetNextSubFolder(out Folder p_NextSubFolder)
        {
            p_NextSubFolder = null;
            if (m_allSubFolderObj != null && m_allSubFolderObj.Length > 0 &&
                    m_allSubFolderObj.Length > (m_LastFolderIndex + 1))
            {
                // The cursor starts at 0 and is incremented before use, so the first call returns
                // index 1. Index 0 is only handed out by GetFirstSubFolder. With 3 sub folders the
                // calls return [1], then [2], then false, since 3 > 3 fails. GetFirstSubFolder
                // resets this cursor, so each pass starts over.
                p_NextSubFolder = m_allSubFolderObj[++m_LastFolderIndex];
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the folder at the specified index.
        /// </summary>
        /// <param name="p_Index">
        /// Index of the array
        /// </param>
        /// <returns>
        /// true; if the index is in range.
        /// false; if the index is out of range.
        /// </returns>
        public bool GetFolder(int p_Index, out Folder p_FirstSubFolder)
        {
            p_FirstSubFolder = null;
            if (m_allSubFolderObj != null && m_allSubFolderObj.Length > 0 &&
                p_Index >= 0 && p_Index < m_allSubFolderObj.Length)
            {
                // This does not move m_LastFolderIndex. A slot left null by GetObjectLinks is
                // returned as null with a true result.
                p_FirstSubFolder = m_allSubFolderObj[p_Index];
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function returns the item at the specified index
        /// </summary>
        public bool GetItem(int p_Index, out Object p_GenericObj, ref int p_iMailItemType)
        {
            p_GenericObj = null;
            p_iMailItemType = 0;

            // This is random access by index, valid from 0 to Count - 1. It leaves
            // m_LastEmailIndex alone, so it can be mixed with GetFirstItem and GetNextItem.
            if (m_allMails == null || m_allMails.Count <= 0 ||
                p_Index < 0 || p_Index >= m_allMails.Count)
            {
                return false;
            }

            DataTable dTempAttachmentsTable;
            DataTable dTempRecipientsTable;
            DataRow rowNewRecoveredItem;

            dTempAttachmentsTable = null;
            dTempRecipientsTable = null;
            rowNewRecoveredItem = null;

            if (m_PSTReader64BitObj != null)
            {
                // Recover the message item
                PSTReaderManager.m_dTblMailObj = new DataTable();
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();


                if (!m_PSTReader64BitObj.recoverItem((BTreeDescLeafNode)m_allMails[p_Index], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }


            }
            else if (m_PSTReader32BitObj != null)
            {
                PSTReaderManager.m_dTblMailObj = new DataTable();
                rowNewRecoveredItem = PSTReaderManager.m_dTblMailObj.NewRow();

                if (!m_PSTReader32BitObj.recoverItem((BTreeDescLeafNode)m_allMails[p_Index], ref rowNewRecoveredItem,
                                                        out dTempAttachmentsTable,
                                                        out dTempRecipientsTable,
                                                        ref p_iMailItemType))
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

            if (p_iMailItemType == (int)iMailItemType.olMail)
            {
                EmailItem EmailItemObj = null;

                EmailItemObj = new EmailItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                            rowNewRecoveredItem,
                                            dTempAttachmentsTable,
                                            dTempRecipientsTable);

                p_GenericObj = EmailItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olContact)
            {
                ContactItem ContactItemObj = null;

                ContactItemObj = new ContactItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = ContactItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olAppointment)
            {
                AppointmentItem AppointmentItemObj = null;

                AppointmentItemObj = new AppointmentItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable,
                                        dTempRecipientsTable);

                p_GenericObj = AppointmentItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olNote)
            {
                NoteItem NoteItemObj = null;

                NoteItemObj = new NoteItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = NoteItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olTask)
            {
                TaskItem TaskItemObj = null;

                TaskItemObj = new TaskItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = TaskItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olJournal)
            {
                JournalItem JournalItemObj = null;

                JournalItemObj = new JournalItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = JournalItemObj;
            }
            else if (p_iMailItemType == (int)iMailItemType.olDistributionList)
            {
                DistListItem DistListItemObj = null;

                DistListItemObj = new DistListItem(((BTreeDescLeafNode)m_allMails[p_Index]).Id,
                                        rowNewRecoveredItem,
                                        dTempAttachmentsTable);

                p_GenericObj = DistListItemObj;
            }

            //Check if the object is mail item, appointment, contact etc.
            //If anyone is true. then the method will return true.

            if (p_GenericObj == null)
            {
                return false;
            }

            return true;
        }

        # endregion
    }
}
