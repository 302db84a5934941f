/*
 * Turns rows and tables read out of a PST into message parts. GenericMessageItem is an abstract
 * base whose protected helpers do four jobs: fill an attachment list from an attachment table,
 * fill a recipient list with DistListEntry objects, look up a message row in the static tables
 * held by PSTReaderManager, and decompress compressed RTF bodies. Attachment turns one attachment
 * DataRow into typed fields. Each column name is split at a comma into a property name and a
 * source kind, and the string value is parsed. checkIsDeleted can only return true after
 * PSTReaderManager's dictionary and email table have been filled.
 */
using System;
using PrinoVex.DBDataExport.MSOutlook;

namespace PrinoVex.Recovery.Email
{
    [Serializable]
    public abstract class GenericMessageItem
    {
        #region Private Fields
        protected long m_msgID = 0L;
        protected System.Data.DataRow m_msgDataRowObj;
        protected System.Data.DataTable m_msgAttachments;
        protected System.Data.DataTable m_msgRecipients;
        protected string m_IPMClass;
        protected bool m_IsDeleted = false;

        /// <summary>
        /// Stays null until readAttachments sees its first row.
        /// </summary>
        protected System.Collections.ArrayList m_Attachments;
        /// <summary>
        /// Stays null until readRecipients gets a non-empty table.
        /// </summary>
        protected System.Collections.ArrayList m_Recipients;
        #endregion

        #region Public Properties
        public string IPMClass
        {
            get { return m_IPMClass; }
            set { m_IPMClass = value; }
        }

        /// <summary>
        /// Has no setter. Within this class the flag is assigned only by checkIsDeleted, and only
        /// to false.
        /// </summary>
        public bool IsDeleted
        {
            get { return m_IsDeleted; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers that change it change the item. It is null
        /// when no attachments were read.
        /// </summary>
        public System.Collections.ArrayList Attachments
        {
            get { return m_Attachments; }
        }

        public System.Collections.ArrayList Recipients
        {
            get { return m_Recipients; }
        }

        #endregion

        #region Construtor
        /// <summary>
        /// Fields start at their initializer values. Both lists are null until the read helpers
        /// run.
        /// </summary>
        protected GenericMessageItem()
        {
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// This method is responsible for checking the message deletion flage from PST.
        /// The check is carried out by matching the Node ID of the Folder in which message was found with
        /// the Node ID's of deleted folders and deleted messages
        /// </summary>
        /// <param name="p_msgID">The Node ID of the message being checked for deletion flag</param>
        /// <returns>True or False depending on deletion status</returns>
        protected bool checkIsDeleted(long p_msgID)
        {
            // Returns false for any failure along the way. That includes a missing dictionary
            // entry, a missing table or column, no matching row, or an exception such as the
            // string cast below.
            try
            {
                // Is message deleted?
                BTreeDescLeafNode _nodeID;

                // obtain the current node properties for the given node ID
                if (PSTReaderManager.m_uniqueDescDictList == null ||
                    !PSTReaderManager.m_uniqueDescDictList.TryGetValue(p_msgID, out _nodeID) ||
                    PSTReaderManager.m_dTblEmail == null || !PSTReaderManager.m_dTblEmail.Columns.Contains("PR_PARENT_NID")
                    )
                    return false;

                // find the corresponding message in PST table
                System.Data.DataRow[] rowsSelected = PSTReaderManager.m_dTblEmail.Select("NID = '" + p_msgID.ToString() + "'");
                // Verify whether the email item was found
                if (rowsSelected == null || rowsSelected.Length == 0)
                    return false;

                // Check if message row has entries regarding deleted folders
                bool flgFound = false; // to set appropriate return value
                // Select compares NID as a quoted string. For example, p_msgID 2097188 gives the
                // filter NID = '2097188', so the column must hold the ID in that text form.
                foreach (System.Data.DataRow row in rowsSelected) // there should be only 1 iteration
                {
                    // Both sides are compared as strings. A non-string value in the parent column
                    // makes the cast throw, which the catch turns into false.
                    if (row.Table.Columns.Contains(BTreeDescLeafColumns.ParentNodeID) &&
                        row[BTreeDescLeafColumns.ParentNodeID] != System.DBNull.Value &&
                        (string)row[BTreeDescLeafColumns.ParentNodeID] == _nodeID.ParentID.ToString()
                       )
                    {
                        // A match only sets m_IsDeleted to false. No path in this method sets it
                        // to true.
                        flgFound = true;
                        break;
                    }
                }

                // Verify whether the email item was found
                if (flgFound)
                    m_IsDeleted = false; //!!! Key point - as per the latest decision, all folders are always not deleted

                // Reached once a row with this NID exists, whether or not a parent matched. The
                // result therefore reports that the message was found, not its deletion state.
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This method is responsible for reading the attachments
        /// </summary>
        /// <param name="p_Attachments">The attachment table for a given message NDB, LTP table</param>
        /// <returns></returns>
        protected bool readAttachments(System.Data.DataTable p_Attachments)
        {
            // A null or empty table leaves any earlier attachment list untouched.
            if (p_Attachments == null || p_Attachments.Rows.Count == 0)
                return false;

            foreach (System.Data.DataRow row in p_Attachments.Rows)
            {
                // Each row is parsed on its own. A bad column skips only that column inside the
                // Attachment constructor.
                Attachment attachObj = new Attachment(row);
                // The list is created lazily, so repeated calls append to the same list rather
                // than replacing it.
                if (this.m_Attachments == null)
                    this.m_Attachments = new System.Collections.ArrayList();

                this.m_Attachments.Add(attachObj);
            }

            return true;
        }

        /// <summary>
        /// This method is responsible for reading the recipent information method
        /// </summary>
        /// <param name="p_Recipients">The recipient table for a given message NDB, LTP tables</param>
        /// <returns></returns>
        protected bool readRecipients(System.Data.DataTable p_Recipients)
        {
            // On null or empty input the previous recipient list is kept.
            if (p_Recipients == null || p_Recipients.Rows.Count == 0)
                return false;

            // Unlike readAttachments, each successful call replaces the list, so only the last
            // table's recipients remain.
            this.m_Recipients = new System.Collections.ArrayList();
            
            foreach (System.Data.DataRow row in p_Recipients.Rows)
            {
                // Any field whose column is missing or DBNull keeps the DistListEntry default.
                DistListEntry recipInfo = new DistListEntry();

                // Each value is cast to string with no try. A non-string column value throws
                // InvalidCastException out to the caller.
                if (row.Table.Columns.Contains(RecipsEntryIDsColumns.DisplayName) && row[RecipsEntryIDsColumns.DisplayName] != System.DBNull.Value)
                    recipInfo.Name = (string)row[RecipsEntryIDsColumns.DisplayName];

                if (row.Table.Columns.Contains(RecipsEntryIDsColumns.RecipientFlags) && row[RecipsEntryIDsColumns.RecipientFlags] != System.DBNull.Value)
                    recipInfo.flags = (string)row[RecipsEntryIDsColumns.RecipientFlags];

                if (row.Table.Columns.Contains(RecipsEntryIDsColumns.RecipientType) && row[RecipsEntryIDsColumns.RecipientType] != System.DBNull.Value)
                    recipInfo.Type = (string)row[RecipsEntryIDsColumns.RecipientType];

                if (row.Table.Columns.Contains(RecipsEntryIDsColumns.RecipientEmailAddress) && row[RecipsEntryIDsColumns.RecipientEmailAddress] != System.DBNull.Value)
                    recipInfo.EmailID = (string)row[RecipsEntryIDsColumns.RecipientEmailAddress];

                if (row.Table.Columns.Contains(RecipsEntryIDsColumns.RecipientRecordKey) && row[RecipsEntryIDsColumns.RecipientRecordKey] != System.DBNull.Value)
                    recipInfo.EntryID = (string)row[RecipsEntryIDsColumns.RecipientRecordKey];

                m_Recipients.Add(recipInfo);
            }

            return true;
        }

        /// <summary>
        /// Decompresses compressed RTF ([MS-OXRTFCP]) into the RTF text. Content marked as not
        /// compressed ("MELA") is copied as it is.
        /// </summary>
        protected void lzfuDecoder(byte[] p_compressed, out string p_strRtf)
        {
            // Preloaded into the ring buffer before decoding. Back-references may point into this
            // fixed text as well as into bytes already written.
            const string strInitialDictionary = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";
            // Windows-1252 is used for both the preload and the output text. On .NET Core this
            // call needs the code-pages encoding provider registered.
            System.Text.Encoding objEncoding = System.Text.Encoding.GetEncoding(1252);
            // The header is 16 bytes. The first Int32 counts the bytes after itself, so adding 4
            // gives the end index, capped at the array length. The input must hold at least the 12
            // bytes read by the header checks, or BitConverter throws.
            int iEnd = System.Math.Min(p_compressed.Length, System.BitConverter.ToInt32(p_compressed, 0) + 4);
            // The Int32 at offset 8 is the compression signature.
            if (System.BitConverter.ToUInt32(p_compressed, 8) == 0x414C454D)
            {
                // For uncompressed content, the Int32 at offset 4 gives the raw size. The text is
                // copied straight from the byte after the header.
                p_strRtf = objEncoding.GetString(p_compressed, 16, System.BitConverter.ToInt32(p_compressed, 4));
                return;
            }

            // The ring buffer holds 4096 bytes. Writing starts right after the preloaded text, at
            // the byte count GetBytes returns.
            byte[] dictionary = new byte[4096];
            int iWrite = objEncoding.GetBytes(strInitialDictionary, 0, strInitialDictionary.Length, dictionary, 0);
            System.IO.MemoryStream objOutput = new System.IO.MemoryStream();
            // Tokens start right after the 16-byte header.
            int iRead = 16;
            bool bDone = false;
            // Ends on the end marker or when the input runs out, whichever comes first.
            while (!bDone && iRead < iEnd)
            {
                // Each control byte tells, from its lowest bit up, whether the next 8 tokens are
                // literal bytes (0) or 2-byte dictionary references (1): 12 bits of offset, then
                // 4 bits of length less 2. A reference to the write position ends the data.
                int iControl = p_compressed[iRead++];
                // Also stops mid-group when the input ends, so a final control byte may cover
                // fewer than 8 tokens.
                for (int iBit = 0; iBit < 8 && !bDone && iRead < iEnd; iBit++)
                {
                    // For a literal, the source is the write slot just filled and the length is 1,
                    // so the inner copy loop emits that byte and advances the write position.
                    int iOffset = iWrite, iLength = 1;
                    if ((iControl & (1 << iBit)) == 0)
                    {
                        dictionary[iWrite] = p_compressed[iRead++];
                    }
                    else
                    {
                        // The reference is read big-endian: the first byte is the high byte.
                        int iReference = p_compressed[iRead] << 8 | p_compressed[iRead + 1];
                        iRead += 2;
                        // For example, bytes 0x12 0x34 give reference 0x1234. That means offset
                        // 0x123 (291) and length 4 + 2 = 6.
                        iOffset = iReference >> 4;
                        iLength = (iReference & 0xF) + 2;
                        // An offset equal to the current write position marks the end. That token
                        // copies nothing.
                        bDone = iOffset == iWrite;
                    }
                    // Bytes are copied one at a time and written back into the ring. A reference
                    // that starts just behind the write position therefore repeats bytes it has
                    // itself just produced, so a 1-byte-back reference of length 6 emits the same
                    // byte six times.
                    for (int i = 0; i < iLength && !bDone; i++)
                    {
                        // The modulo lets an offset plus length run past the end of the ring and
                        // wrap to its start.
                        byte b = dictionary[(iOffset + i) % 4096];
                        objOutput.WriteByte(b);
                        dictionary[iWrite] = b;
                        // The write position wraps at 4096, overwriting the oldest dictionary
                        // bytes.
                        iWrite = (iWrite + 1) % 4096;
                    }
                }
            }
            // Only bytes written by tokens are returned. The preloaded dictionary text never
            // appears in the output.
            p_strRtf = objEncoding.GetString(objOutput.ToArray());
        }

        #endregion
    }

    /// <summary>
    /// Holds one attachment's properties. The only constructor is internal and takes a DataRow, but
    /// every property except AttachmentNo, MIMESeq and MIMEEncoding can be set afterwards.
    /// </summary>
    [Serializable]
    public class Attachment
    {
        #region Private Fields

        //Attachment Fields
        private int m_FileSize = 0;
        private int m_Position = 0;
        private int m_Type = 0;
        private int m_attachmentNo = 0;
        private int m_MIMESeq = 0;
        private int m_AttachmentLinkID = 0;
        private long m_Flags = 0;

        private bool m_Hidden = false;
        private bool m_AttachmentContactPhoto = false;

        /// <summary>
        /// Holds the attachment content. It is raw bytes for a PC source column, or ASCII bytes of
        /// the string value for the other handled source kinds.
        /// </summary>
        private byte[] m_Data = null;
        private byte[] m_AdditionalInfo;

        private string m_DisplayName = null;
        private string m_FileName = null;
        private string m_FileNameLong = null;
        private string m_MIMEEncoding = null;
        private string m_PathName = null;
        private string m_PathNameLong = null;
        private string m_ContentID = null;
        private string m_ContentBase = null;
        private string m_ContentLocation = null;
        private string m_Extension = null;

        private DateTime m_CreationTime;
        private DateTime m_LastModificationTime;
        private DateTime m_ExceptionEndTime;
        private DateTime m_ExceptionStartTime;
    
        #endregion

        #region Public Properties

        public int AttachmentNo
        {
            get { return m_attachmentNo; }
        }

        public int MIMESeq
        {
            get { return m_MIMESeq; }
        }


        public string MIMEEncoding
        {
            get { return m_MIMEEncoding; }
        }

        public string AsText
        {
            // Encodes as ASCII, so any character outside ASCII is stored as '?'.
            set { m_Data = System.Text.Encoding.ASCII.GetBytes(value); }
            get
            {
                // Treats the stored bytes as Windows-1252, converts them to UTF-8, and decodes
                // them. Encoding.Convert throws when m_Data is null, so content must be present
                // first.
                return System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding(1252), System.Text.Encoding.UTF8, m_Data));
            }
        }

        /// <summary>
        /// Returns and stores the array itself, not a copy.
        /// </summary>
        public byte[] AsArray
        {
            set { m_Data = value; }
            get { return m_Data; }
        }

        public string DisplayName
        {
            set { m_DisplayName = value; }
            get { return m_DisplayName; }
        }

        public string FileName
        {
            set { m_FileName = value; }
            get { return m_FileName; }
        }

        public string ContentID
        {
            set { m_ContentID = value; }
            get { return m_ContentID; }
        }

        public int FileSize
        {
            set { m_FileSize = value; }
            get { return m_FileSize; }
        }

        public int AttachmentLinkID
        {
            set { m_AttachmentLinkID = value; }
            get { return m_AttachmentLinkID; }
        }  

        public bool Hidden
        {
            set { m_Hidden = value; }
            get { return m_Hidden; }
        }

        public bool AttachmentContactPhoto
        {
            set { m_AttachmentContactPhoto = value; }
            get { return m_AttachmentContactPhoto; }
        }

        public System.DateTime CreationTime
        {
            set { m_CreationTime = value; }
            get { return m_CreationTime; }
        }

        public System.DateTime LastModificationTime
        {
            set { m_LastModificationTime = value; }
            get { return m_LastModificationTime; }
        }

        public string PathName
        {
            set { m_PathName = value; }
            get { return m_PathName; }
        }

        public int Position
        {
            set { m_Position = value; }
            get { return m_Position; }
        }

        public int Type
        {
            set { m_Type = value; }
            get { return m_Type; }
        }

        public string FileNameLong
        {
            set { m_FileNameLong = value; }
            get { return m_FileNameLong; }
        }

        public string PathNameLong
        {
            set { m_PathNameLong = value; }
            get { return m_PathNameLong; }
        }

        public string ContentBase
        {
            set { m_ContentBase = value; }
            get { return m_ContentBase; }
        }

        public string ContentLocation
        {
            set { m_ContentLocation = value; }
            get { return m_ContentLocation; }
        }

        public string Extension
        {
            set { m_Extension = value; }
            get { return m_Extension; }
        }

        public byte[] AdditionalInfo
        {
            set { m_AdditionalInfo = value; }
            get { return m_AdditionalInfo; }
        }

        public DateTime ExceptionEndTime
        {
            set { m_ExceptionEndTime = value; }
            get { return m_ExceptionEndTime; }
        }

        public DateTime ExceptionStartTime
        {
            set { m_ExceptionStartTime = value; }
            get { return m_ExceptionStartTime; }
        }

        public long Flags
        {
            set { m_Flags = value; }
            get { return m_Flags; }
        }
        #endregion

        #region Constructors

        internal Attachment(System.Data.DataRow p_attach)
        {
            // Resets every field to its default before parsing. Any column that is absent or
            // unparsable keeps that default.
            initialize();

            System.Data.DataColumn col;

            string colName;
            string[] colNames = null;
            string colOnlyName = null, colType = null;

            // Columns are visited in table order. Where two columns feed the same field, such as
            // the two size or two flags columns, the later column wins.
            for (int i = 0; i < p_attach.Table.Columns.Count; ++i)
            {
                col = p_attach.Table.Columns[i];
                colName = col.ColumnName;
                colNames = null;
                colOnlyName = null;
                colType = null;

                // DBNull values are skipped, keeping the default.
                if (p_attach[colName] == System.DBNull.Value)
                    continue;

                // Any failure inside this block is swallowed, so only the current column is
                // skipped and parsing goes on. Failures include a name without a comma (index 1 is
                // out of range), a failed parse, or a cast of a non-string value.
                try
                {
                    // Column names have the form property,kind. The part before the comma picks
                    // the field, and the part after tells how the value was stored.
                    colNames = colName.Split(',');
                    colOnlyName = colNames[0];
                    colType = colNames[1];
                    switch (colOnlyName)
                    {

                        case AttachmentsColumns.AttachmentSize:         //0	File size of the attachment
                        case AttachmentsColumns.MessageAttachmentSize:  //1	File size of the attachment
                            // Numeric fields arrive as strings. For example, the value 2048 in a
                            // size column sets m_FileSize to 2048, while a non-number leaves it at
                            // 0.
                            m_FileSize = int.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.AttachmentNumber:       //2	Number of attachment
                        case AttachmentsColumns.MessageAttachmentNumber://3	Number of attachment
                            m_attachmentNo = int.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.DisplayName:            //4	The name displayed for this attachment 
                            m_DisplayName = (string)p_attach[col];
                            break;
                        case AttachmentsColumns.CreationTime:           //5	The time the attachment was created 
                            // DateTime.Parse uses the current culture, so a date string that
                            // culture cannot read leaves the default time.
                            m_CreationTime = DateTime.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.LastModificationTime:   //6	The last modification time of the attachment
                            m_LastModificationTime = DateTime.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.MessageAttachmentData:  //7 The data of the attachment as byte array
                            // Any source kind not listed here leaves m_Data null.
                            if (colType == BuildHierarchy.PC)
                                m_Data = (byte[])p_attach[col];
                            else if (colType == BuildHierarchy.Thread || colType == BuildHierarchy.ThreadAttachmentsTable || colType == BuildHierarchy.Message || colType == BuildHierarchy.AttachmentsTableObj)
                                m_Data = System.Text.Encoding.ASCII.GetBytes((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.AttachmentFileExtension://8	File extension of the attachment
                            m_Extension = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.AttachmentType:         //9	Type of the attachment
                            m_Type = int.Parse((string)p_attach[col]);
                            break;
                        // The same value fills both the short and the long file name.
                        case AttachmentsColumns.FileName:               //10 Long filename of the attachment
                            m_FileName = (string)p_attach[col]; 
                            m_FileNameLong = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.AttachmentRenderingPosition: //11 Rendering position of the attachment
                        case AttachmentsColumns.AttachmentMessageRenderingPosition: //11 Rendering position of the attachment
                            m_Position = int.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.LongPathName:           //12 Long file path of the attachment
                            m_PathNameLong = (string)p_attach[col];
                            break;
                        case AttachmentsColumns.MimeTag:                //13 MIME tag of the attachment
                            m_MIMEEncoding = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.AdditionalInformation:  //14 Additional information of the attachment
                            m_AdditionalInfo = (byte[])p_attach[col];
                            break;
                        case AttachmentsColumns.MimeSequence:           //15
                            m_MIMESeq = int.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.ContentBase:            //16
                            m_ContentBase = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.ContentIdentification:  //17
                            m_ContentID = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.ContentLocation:        //18
                            m_ContentLocation = (string)p_attach[col]; 
                            break;
                        case AttachmentsColumns.Hidden:                 //19
                            // Any non-zero integer means true: 1 and -1 both give true, and 0
                            // gives false.
                            m_Hidden = (int.Parse((string)p_attach[col]) == 0 ? false : true);
                            break;
                        case AttachmentsColumns.AttachmentLinkId:
                            m_AttachmentLinkID = int.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.ExceptionStartTime:
                            m_ExceptionStartTime = DateTime.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.ExceptionEndTime:
                            m_ExceptionEndTime = DateTime.Parse((string)p_attach[col]);
                            break;
                        // Both flag columns write the same field, so the later column in the table
                        // overwrites the earlier one.
                        case AttachmentsColumns.Flags:
                            m_Flags = long.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.Attachment_Flags:
                            m_Flags = long.Parse((string)p_attach[col]);
                            break;
                        case AttachmentsColumns.AttachmentContactPhoto:
                            // Same non-zero rule as Hidden. Both contact-photo columns write one
                            // field.
                            m_AttachmentContactPhoto = (int.Parse((string)p_attach[col]) == 0 ? false : true);
                            break;
                        case AttachmentsColumns.AttachmentContactPhoto_Attachment:
                            m_AttachmentContactPhoto = (int.Parse((string)p_attach[col]) == 0 ? false : true);
                            break;
                        default:
                            break;
                    }
                }
                catch (System.Exception)
                {
                }
            }

            // Runs after all columns are read, so the file name fills an empty display name no
            // matter which column came first.
            if (string.IsNullOrEmpty( m_DisplayName) && !string.IsNullOrEmpty(m_FileName))
                m_DisplayName = m_FileName;
        }

        /// <summary>
        /// Repeats the field initializers and also sets the DateTime defaults, which have no
        /// initializers.
        /// </summary>
        private void initialize()
        {
            // Initializing the fields to default
            m_FileSize = 0;
            m_Position = 0;
            m_Type = 0;
            m_attachmentNo = 0;
            m_MIMESeq = 0;
            m_AttachmentLinkID = 0;
            m_Flags = 0;

            m_Hidden = false;
            m_AttachmentContactPhoto = false;

            m_Data = null;
            m_AdditionalInfo = null;

            m_DisplayName = null;
            m_FileName = null;
            m_FileNameLong = null;
            m_MIMEEncoding = null;
            m_PathName = null;
            m_PathNameLong = null;
            m_ContentID = null;
            m_ContentBase = null;
            m_ContentLocation = null;
            m_Extension = null;

            // Rows without time columns get midnight today as the creation time and the current
            // instant as the last modification time.
            m_CreationTime = DateTime.Today;
            m_LastModificationTime = DateTime.Now;
            // Both exception times start at this fixed far-future value. A row without those
            // columns keeps it.
            m_ExceptionEndTime = DateTime.Parse("4501-1-1 0:00:00");
            m_ExceptionStartTime = DateTime.Parse("4501-1-1 0:00:00");
        }
        #endregion
    }
    
}
