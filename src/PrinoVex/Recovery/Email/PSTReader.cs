using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using PrinoVex.DBDataExport.MSOutlook;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// The item types Folder hands out, numbered as Outlook numbers them.
    /// </summary>
    public enum iMailItemType
    {
        olMail = 0,
        olAppointment = 1,
        olContact = 2,
        olTask = 3,
        olJournal = 4,
        olNote = 5,
        olDistributionList = 7
    }

    /// <summary>
    /// One recipient of a message, as text.
    /// </summary>
    [Serializable]
    public class DistListEntry
    {
        public string Name;
        public string flags;
        public string Type;
        public string EmailID;
        public string EntryID;
    }

    public class LeafNodeDictionary<K, V> : Dictionary<K, V>
    {
    }

    /// <summary>
    /// One entry of the file's node B-tree: the node, its parent and where its data lies.
    /// </summary>
    public class BTreeDescLeafNode
    {
        public long Id;
        public long ParentID;
        public List<BTreeDescLeafNode> ChildNodes;
        internal ulong DataBid;
        internal ulong SubBid;
    }

    /// <summary>
    /// Opens PST files and holds what the folders and items of the open file share.
    /// </summary>
    public static class PSTReaderManager
    {
        /// <summary>Every node of the open file's node B-tree, by NID.</summary>
        public static LeafNodeDictionary<long, BTreeDescLeafNode> m_uniqueDescDictList;
        /// <summary>One row per message: EmailID, NID, FolderID and PR_PARENT_NID, as text.</summary>
        public static DataTable m_dTblEmail;
        public static DataTable m_dTblMailObj;
        public static bool m_bRecoverDeletedItems = false;
        /// <summary>True when the open file is a Unicode PST, false when it is an ANSI one.</summary>
        public static bool m_bUnicode;

        private static PSTReader32Bit m_objReader;

        /// <summary>
        /// Opens a PST file and returns its root folder (NID 0x122) with the whole folder tree
        /// linked. The file stays open until the next one is opened. A missing file, or one that
        /// is not an ANSI or Unicode PST, throws.
        /// </summary>
        public static Folder OpenPST(string p_strFileName)
        {
            FileStream objStream = new FileStream(p_strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                byte[] header = new byte[12];
                int iVersion = objStream.Read(header, 0, 12) == 12 && Encoding.ASCII.GetString(header, 0, 4) == "!BDN" ? BitConverter.ToUInt16(header, 10) : 0;
                PSTReader32Bit objReader;
                if (iVersion == 14 || iVersion == 15)
                    objReader = new PSTReader32Bit(objStream);
                else if (iVersion == 23)
                    objReader = new PSTReader64Bit(objStream);
                else
                    throw new InvalidDataException(p_strFileName + " is not an ANSI or Unicode PST file.");

                Folder objRoot = objReader.ReadFolderTree();
                if (m_objReader != null)
                    m_objReader.Close();
                m_objReader = objReader;
                m_bUnicode = objReader is PSTReader64Bit;
                return objRoot;
            }
            catch
            {
                objStream.Close();
                throw;
            }
        }
    }

    /// <summary>
    /// Reads ANSI PST files ([MS-PST]): the node and block B-trees, blocks, data and subnode trees,
    /// heap-on-node, BTH, property contexts and table contexts. PSTReader64Bit reads Unicode files
    /// with the same code; the formats differ in sizes only.
    /// </summary>
    public class PSTReader32Bit
    {
        #region Tables

        /// <summary>
        /// The block encoding table of [MS-PST] 5.1: encode (R), the second table (S), decode (I).
        /// </summary>
        private static readonly byte[] s_CryptTable =
        {
            65, 54, 19, 98, 168, 33, 110, 187, 244, 22, 204, 4, 127, 100, 232, 93,
            30, 242, 203, 42, 116, 197, 94, 53, 210, 149, 71, 158, 150, 45, 154, 136,
            76, 125, 132, 63, 219, 172, 49, 182, 72, 95, 246, 196, 216, 57, 139, 231,
            35, 59, 56, 142, 200, 193, 223, 37, 177, 32, 165, 70, 96, 78, 156, 251,
            170, 211, 86, 81, 69, 124, 85, 0, 7, 201, 43, 157, 133, 155, 9, 160,
            143, 173, 179, 15, 99, 171, 137, 75, 215, 167, 21, 90, 113, 102, 66, 191,
            38, 74, 107, 152, 250, 234, 119, 83, 178, 112, 5, 44, 253, 89, 58, 134,
            126, 206, 6, 235, 130, 120, 87, 199, 141, 67, 175, 180, 28, 212, 91, 205,
            226, 233, 39, 79, 195, 8, 114, 128, 207, 176, 239, 245, 40, 109, 190, 48,
            77, 52, 146, 213, 14, 60, 34, 50, 229, 228, 249, 159, 194, 209, 10, 129,
            18, 225, 238, 145, 131, 118, 227, 151, 230, 97, 138, 23, 121, 164, 183, 220,
            144, 122, 92, 140, 2, 166, 202, 105, 222, 80, 26, 17, 147, 185, 82, 135,
            88, 252, 237, 29, 55, 73, 27, 106, 224, 41, 51, 153, 189, 108, 217, 148,
            243, 64, 84, 111, 240, 198, 115, 184, 214, 62, 101, 24, 68, 31, 221, 103,
            16, 241, 12, 25, 236, 174, 3, 161, 20, 123, 169, 11, 255, 248, 163, 192,
            162, 1, 247, 46, 188, 36, 104, 117, 13, 254, 186, 47, 181, 208, 218, 61,
            20, 83, 15, 86, 179, 200, 122, 156, 235, 101, 72, 23, 22, 21, 159, 2,
            204, 84, 124, 131, 0, 13, 12, 11, 162, 98, 168, 118, 219, 217, 237, 199,
            197, 164, 220, 172, 133, 116, 214, 208, 167, 155, 174, 154, 150, 113, 102, 195,
            99, 153, 184, 221, 115, 146, 142, 132, 125, 165, 94, 209, 93, 147, 177, 87,
            81, 80, 128, 137, 82, 148, 79, 78, 10, 107, 188, 141, 127, 110, 71, 70,
            65, 64, 68, 1, 17, 203, 3, 63, 247, 244, 225, 169, 143, 60, 58, 249,
            251, 240, 25, 48, 130, 9, 46, 201, 157, 160, 134, 73, 238, 111, 77, 109,
            196, 45, 129, 52, 37, 135, 27, 136, 170, 252, 6, 161, 18, 56, 253, 76,
            66, 114, 100, 19, 55, 36, 106, 117, 119, 67, 255, 230, 180, 75, 54, 92,
            228, 216, 53, 61, 69, 185, 44, 236, 183, 49, 43, 41, 7, 104, 163, 14,
            105, 123, 24, 158, 33, 57, 190, 40, 26, 91, 120, 245, 35, 202, 42, 176,
            175, 62, 254, 4, 140, 231, 229, 152, 50, 149, 211, 246, 74, 232, 166, 234,
            233, 243, 213, 47, 112, 32, 242, 31, 5, 103, 173, 85, 16, 206, 205, 227,
            39, 59, 218, 186, 215, 194, 38, 212, 145, 29, 210, 28, 34, 51, 248, 250,
            241, 90, 239, 207, 144, 182, 139, 181, 189, 192, 191, 8, 151, 30, 108, 226,
            97, 224, 198, 193, 89, 171, 187, 88, 222, 95, 223, 96, 121, 126, 178, 138,
            71, 241, 180, 230, 11, 106, 114, 72, 133, 78, 158, 235, 226, 248, 148, 83,
            224, 187, 160, 2, 232, 90, 9, 171, 219, 227, 186, 198, 124, 195, 16, 221,
            57, 5, 150, 48, 245, 55, 96, 130, 140, 201, 19, 74, 107, 29, 243, 251,
            143, 38, 151, 202, 145, 23, 1, 196, 50, 45, 110, 49, 149, 255, 217, 35,
            209, 0, 94, 121, 220, 68, 59, 26, 40, 197, 97, 87, 32, 144, 61, 131,
            185, 67, 190, 103, 210, 70, 66, 118, 192, 109, 91, 126, 178, 15, 22, 41,
            60, 169, 3, 84, 13, 218, 93, 223, 246, 183, 199, 98, 205, 141, 6, 211,
            105, 92, 134, 214, 20, 247, 165, 102, 117, 172, 177, 233, 69, 33, 112, 12,
            135, 159, 116, 164, 34, 76, 111, 191, 31, 86, 170, 46, 179, 120, 51, 80,
            176, 163, 146, 188, 207, 25, 28, 167, 99, 203, 30, 77, 62, 75, 27, 155,
            79, 231, 240, 238, 173, 58, 181, 89, 4, 234, 64, 85, 37, 81, 229, 122,
            137, 56, 104, 82, 123, 252, 39, 174, 215, 189, 250, 7, 244, 204, 142, 95,
            239, 53, 156, 132, 43, 21, 213, 119, 52, 73, 182, 18, 10, 127, 113, 136,
            253, 157, 24, 65, 125, 147, 216, 88, 44, 206, 254, 36, 175, 222, 184, 54,
            200, 161, 128, 166, 153, 152, 168, 47, 14, 129, 101, 115, 228, 194, 162, 138,
            212, 225, 17, 208, 8, 139, 42, 242, 237, 154, 100, 63, 193, 108, 249, 236
        };

        /// <summary>
        /// Property tag, its PR_ name, the column the item classes read it from and
        /// AppointmentItem's label for the same field. An ANSI file's strings go under the
        /// Unicode tags.
        /// </summary>
        private static readonly string[,] s_Properties =
        {
            { "001A001F", "PR_MESSAGE_CLASS_W", "MessageClass", "PR_MESSAGE_CLASS/-4093-" },
            { "0037001F", "PR_SUBJECT_W", "Subject", "PR_SUBJECT/-4095-" },
            { "00390040", "PR_CLIENT_SUBMIT_TIME", "SentOn", "PR_CLIENT_SUBMIT_TIME/-4088-" },
            { "0040001F", "PR_RECEIVED_BY_NAME_W", "ReceivedByName", "PR_RECEIVED_BY_NAME/-3074-" },
            { "0042001F", "PR_SENT_REPRESENTING_NAME_W", "SentOnBehalfOfName", "PR_SENT_REPRESENTING_NAME/-3583-" },
            { "00600040", "PR_START_DATE", "Start", "PR_START/-4094-" },
            { "00610040", "PR_END_DATE", "End", "PR_END/-4093-" },
            { "0065001F", "PR_SENT_REPRESENTING_EMAIL_ADDRESS_W", "SentOnBehalfOfEmailAddress", "PR_SENT_REPRESENTING_EMAIL_ADDRESS_W/-3586-" },
            { "0070001F", "PR_CONVERSATION_TOPIC_W", "ConversationTopic", "PR_RULE_TRIGGER_HISTORY/-3003-" },
            { "0C1A001F", "PR_SENDER_NAME_W", "SenderName", "PR_SENDER_ADDRTYPE_W_F/-2845-" },
            { "0C1E001F", "PR_SENDER_ADDRTYPE_W", "SenderEmailType", "PR_SENDER_ADDRTYPE_W/-3589-" },
            { "0C1F001F", "PR_SENDER_EMAIL_ADDRESS_W", "SenderEmailAddress", "PR_SENDER_ADDRTYPE/-3586-" },
            { "0E02001F", "PR_DISPLAY_BCC_W", "BCC", null },
            { "0E03001F", "PR_DISPLAY_CC_W", "CC", null },
            { "0E04001F", "PR_DISPLAY_TO_W", "To", "PR_DISPLAY_TO/-3647-" },
            { "0E060040", "PR_MESSAGE_DELIVERY_TIME", "ReceivedTime", null },
            { "0E070003", "PR_MESSAGE_FLAGS", "Flags", "PR_MESSAGE_FLAGS/-4093-" },
            { "0E080003", "PR_MESSAGE_SIZE", "Size", "PR_MESSAGE_SIZE/-4092-" },
            { "1000001F", "PR_BODY_W", "Body", "PR_BODY/-4096-" },
            { "10090102", "PR_RTF_COMPRESSED", "RTFBody", "PR_RTF_COMPRESSED/-4090-" },
            { "10130102", "PR_HTML", "HTMLBody", "PR_HTML/-4093-" },
            { "30070040", "PR_CREATION_TIME", "CreationTime", "PR_CREATION_TIME/-4088-" },
            { "30080040", "PR_LAST_MODIFICATION_TIME", "LastModificationTime", "PR_LAST_MODIFICATION_TIME/-4088-" },
            { "3FDE0003", "PR_INTERNET_CPID", "InternetCodepage", "PR_MESSAGE_CODEPAGE/-3065-" },
            { "3001001F", "PR_DISPLAY_NAME_W", null, null },
            { "3004001F", "PR_COMMENT_W", null, null },
            { "36020003", "PR_CONTENT_COUNT", null, null },
            { "36030003", "PR_CONTENT_UNREAD", null, null },
            { "3613001F", "PR_CONTAINER_CLASS_W", null, null }
        };

        private static readonly Dictionary<int, string> s_MailColumns = new Dictionary<int, string>();
        private static readonly Dictionary<int, string> s_AppointmentColumns = new Dictionary<int, string>();

        private static readonly Dictionary<int, string> s_RecipientColumns = new Dictionary<int, string>
        {
            { 0x0C15, RecipsEntryIDsColumns.RecipientType },
            { 0x0FF9, RecipsEntryIDsColumns.RecipientRecordKey },
            { 0x3001, RecipsEntryIDsColumns.DisplayName },
            { 0x3003, RecipsEntryIDsColumns.RecipientEmailAddress },
            { 0x5FFD, RecipsEntryIDsColumns.RecipientFlags }
        };

        private static readonly Dictionary<int, string> s_AttachmentColumns = new Dictionary<int, string>
        {
            { 0x0E20, AttachmentsColumns.AttachmentSize },
            { 0x0E21, AttachmentsColumns.AttachmentNumber },
            { 0x3001, AttachmentsColumns.DisplayName },
            { 0x3007, AttachmentsColumns.CreationTime },
            { 0x3008, AttachmentsColumns.LastModificationTime },
            { 0x3701, AttachmentsColumns.MessageAttachmentData },
            { 0x3703, AttachmentsColumns.AttachmentFileExtension },
            { 0x3704, AttachmentsColumns.FileName },
            { 0x3705, AttachmentsColumns.AttachmentType },
            { 0x3707, AttachmentsColumns.FileName },
            { 0x370B, AttachmentsColumns.AttachmentRenderingPosition },
            { 0x370D, AttachmentsColumns.LongPathName },
            { 0x370E, AttachmentsColumns.MimeTag },
            { 0x370F, AttachmentsColumns.AdditionalInformation },
            { 0x3710, AttachmentsColumns.MimeSequence },
            { 0x3711, AttachmentsColumns.ContentBase },
            { 0x3712, AttachmentsColumns.ContentIdentification },
            { 0x3713, AttachmentsColumns.ContentLocation },
            { 0x3714, AttachmentsColumns.Flags },
            { 0x7FFA, AttachmentsColumns.AttachmentLinkId },
            { 0x7FFB, AttachmentsColumns.ExceptionStartTime },
            { 0x7FFC, AttachmentsColumns.ExceptionEndTime },
            { 0x7FFD, AttachmentsColumns.Attachment_Flags },
            { 0x7FFE, AttachmentsColumns.Hidden },
            { 0x7FFF, AttachmentsColumns.AttachmentContactPhoto }
        };

        /// <summary>Message class prefixes and their item types; any other class is a mail.</summary>
        private static readonly string[] s_MessageClasses = { "IPM.Contact", "IPM.DistList", "IPM.Appointment", "IPM.StickyNote", "IPM.Task", "IPM.Activity" };
        private static readonly iMailItemType[] s_ItemTypes = { iMailItemType.olContact, iMailItemType.olDistributionList, iMailItemType.olAppointment, iMailItemType.olNote, iMailItemType.olTask, iMailItemType.olJournal };

        private static readonly Encoding s_AnsiEncoding = Encoding.GetEncoding(1252);

        static PSTReader32Bit()
        {
            for (int i = 0; i < s_Properties.GetLength(0); i++)
            {
                int iId = Int32.Parse(s_Properties[i, 0], NumberStyles.HexNumber) >> 16;
                if (s_Properties[i, 2] != null)
                    s_MailColumns[iId] = s_Properties[i, 2];
                if (s_Properties[i, 3] != null)
                    s_AppointmentColumns[iId] = s_Properties[i, 3];
            }
        }

        #endregion

        #region Members

        private readonly Stream m_objStream;
        private readonly bool m_bUnicode;
        /// <summary>Bytes of a BID, IB or NID field: 4 in ANSI files, 8 in Unicode ones.</summary>
        private readonly int m_iIdSize;
        private readonly byte m_bCryptMethod;
        private readonly long m_ibNodeBTree;
        /// <summary>The block B-tree: BID to { file offset, byte count }.</summary>
        private readonly Dictionary<ulong, long[]> m_BlockIndex = new Dictionary<ulong, long[]>();

        #endregion

        #region Constructors

        internal PSTReader32Bit(Stream p_objStream)
            : this(p_objStream, false)
        {
        }

        protected PSTReader32Bit(Stream p_objStream, bool p_bUnicode)
        {
            m_objStream = p_objStream;
            m_bUnicode = p_bUnicode;
            m_iIdSize = p_bUnicode ? 8 : 4;

            byte[] header = ReadAt(0, 514);
            m_bCryptMethod = header[p_bUnicode ? 513 : 461];
            m_ibNodeBTree = (long)ReadId(header, p_bUnicode ? 224 : 188);
            WalkBTree((long)ReadId(header, p_bUnicode ? 240 : 196), (page, offset) =>
                m_BlockIndex[ReadId(page, offset) & ~1UL] = new long[] { (long)ReadId(page, offset + m_iIdSize), BitConverter.ToUInt16(page, offset + 2 * m_iIdSize) });
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives the PR_ name of a property tag this reader knows.
        /// </summary>
        public static bool getItemNameFrmItemType(int p_iTag, ref string p_strName)
        {
            string strTag = p_iTag.ToString("X8");
            for (int i = 0; i < s_Properties.GetLength(0); i++)
            {
                if (s_Properties[i, 0] == strTag)
                {
                    p_strName = s_Properties[i, 1];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads one message: its type from PR_MESSAGE_CLASS, its properties as text (binary ones
        /// as byte[]) into p_objRow under the columns its item class reads, and its attachment and
        /// recipient tables.
        /// </summary>
        public bool recoverItem(BTreeDescLeafNode p_objNode, ref DataRow p_objRow, out DataTable p_Attachments, out DataTable p_Recipients, ref int p_iItemType)
        {
            p_Attachments = null;
            p_Recipients = null;
            Dictionary<uint, ulong[]> subnodes = ReadSubnodes(p_objNode.SubBid);
            List<KeyValuePair<int, object>> properties = ReadProperties(p_objNode.DataBid, subnodes);

            p_iItemType = (int)iMailItemType.olMail;
            foreach (KeyValuePair<int, object> property in properties)
            {
                for (int i = 0; property.Key >> 16 == 0x001A && i < s_MessageClasses.Length; i++)
                {
                    if (((string)property.Value).StartsWith(s_MessageClasses[i], StringComparison.OrdinalIgnoreCase))
                        p_iItemType = (int)s_ItemTypes[i];
                }
            }
            FillRow(p_objRow, properties, p_iItemType == (int)iMailItemType.olAppointment ? s_AppointmentColumns : s_MailColumns, "", false);

            ulong[] table;
            if (subnodes.TryGetValue(0x692, out table))
            {
                p_Recipients = new DataTable();
                foreach (List<KeyValuePair<int, object>> row in ReadTableRows(table[0], ReadSubnodes(table[1])))
                    p_Recipients.Rows.Add(FillRow(p_Recipients.NewRow(), row, s_RecipientColumns, "", true));
            }
            if (subnodes.TryGetValue(0x671, out table))
            {
                p_Attachments = new DataTable();
                foreach (List<KeyValuePair<int, object>> row in ReadTableRows(table[0], ReadSubnodes(table[1])))
                {
                    // Each row's LTP row ID is the NID of the attachment's own property context.
                    ulong[] attachment = subnodes[UInt32.Parse((string)row.Find(cell => cell.Key == 0x67F20003).Value)];
                    p_Attachments.Rows.Add(FillRow(p_Attachments.NewRow(), ReadProperties(attachment[0], ReadSubnodes(attachment[1])), s_AttachmentColumns, "," + BuildHierarchy.PC, false));
                }
            }
            return true;
        }

        #endregion

        #region Folder Tree

        protected virtual Folder CreateFolder(DataRow p_objRow)
        {
            return new Folder(p_objRow, this);
        }

        /// <summary>
        /// Reads the node B-tree, builds every folder (NID type 0x02) through Folder's own API and
        /// gives the messages (NID type 0x04) to the folders they belong to.
        /// </summary>
        internal Folder ReadFolderTree()
        {
            LeafNodeDictionary<long, BTreeDescLeafNode> nodes = new LeafNodeDictionary<long, BTreeDescLeafNode>();
            WalkBTree(m_ibNodeBTree, (page, offset) =>
            {
                BTreeDescLeafNode node = new BTreeDescLeafNode();
                node.Id = (uint)ReadId(page, offset);
                node.DataBid = ReadId(page, offset + m_iIdSize);
                node.SubBid = ReadId(page, offset + 2 * m_iIdSize);
                node.ParentID = BitConverter.ToUInt32(page, offset + 3 * m_iIdSize);
                nodes[node.Id] = node;
            });

            DataTable emails = new DataTable();
            emails.Columns.Add("EmailID");
            emails.Columns.Add("NID");
            emails.Columns.Add("FolderID");
            emails.Columns.Add(BTreeDescLeafColumns.ParentNodeID);
            DataTable folders = new DataTable();
            folders.Columns.Add("FolderID");
            folders.Columns.Add("ParentFolderID");
            folders.Columns.Add("AbsolutePath");
            folders.Columns.Add("IsDeleted");
            Dictionary<long, ArrayList> messages = new Dictionary<long, ArrayList>();
            Dictionary<long, string> names = new Dictionary<long, string>();

            foreach (BTreeDescLeafNode node in nodes.Values)
            {
                if ((node.Id & 0x1F) == 0x04)
                {
                    emails.Rows.Add(node.Id.ToString(), node.Id.ToString(), node.ParentID.ToString(), node.ParentID.ToString());
                    if (!messages.ContainsKey(node.ParentID))
                        messages[node.ParentID] = new ArrayList();
                    messages[node.ParentID].Add(node.Id);
                }
                else if ((node.Id & 0x1F) == 0x02)
                {
                    DataRow row = folders.NewRow();
                    row["FolderID"] = node.Id.ToString();
                    row["ParentFolderID"] = node.ParentID.ToString();
                    row["IsDeleted"] = "0";
                    names[node.Id] = "";
                    foreach (KeyValuePair<int, object> property in ReadProperties(node.DataBid, ReadSubnodes(node.SubBid)))
                    {
                        if (!(property.Value is string))
                            continue;
                        string strColumn = (property.Key & 0xFFFF) == 0x001E ? (property.Key + 1).ToString("X8") : property.Key.ToString("X8");
                        if (!folders.Columns.Contains(strColumn))
                            folders.Columns.Add(strColumn);
                        row[strColumn] = property.Value;
                        if (strColumn == "3001001F")
                            names[node.Id] = (string)property.Value;
                    }
                    folders.Rows.Add(row);
                }
            }

            // A folder's path is the names from below the root down to it.
            foreach (DataRow row in folders.Rows)
            {
                long lId = Int64.Parse((string)row["FolderID"]);
                string strPath = "";
                BTreeDescLeafNode node;
                while (nodes.TryGetValue(lId, out node) && node.ParentID != lId && names.ContainsKey(lId))
                {
                    strPath = "\\" + names[lId] + strPath;
                    lId = node.ParentID;
                }
                row["AbsolutePath"] = strPath;
            }

            PSTReaderManager.m_uniqueDescDictList = nodes;
            PSTReaderManager.m_dTblEmail = emails;
            Folder[] folderObjs = new Folder[folders.Rows.Count];
            for (int i = 0; i < folderObjs.Length; i++)
                folderObjs[i] = CreateFolder(folders.Rows[i]);

            Folder objRoot = null;
            foreach (Folder objFolder in folderObjs)
            {
                ArrayList folderMessages;
                if (!messages.TryGetValue(objFolder.FolderID, out folderMessages))
                    folderMessages = new ArrayList();
                objFolder.GetSubFoldersList(ref folders);
                objFolder.GetObjectLinks(ref folderObjs);
                objFolder.GetEmailList(ref nodes, folderMessages);
                if (objFolder.FolderID == 0x122)
                    objRoot = objFolder;
            }
            return objRoot;
        }

        internal void Close()
        {
            m_objStream.Close();
        }

        #endregion

        #region Node Database

        private byte[] ReadAt(long p_ib, int p_cb)
        {
            byte[] data = new byte[p_cb];
            m_objStream.Seek(p_ib, SeekOrigin.Begin);
            int iRead = 0, iCount;
            while (iRead < p_cb && (iCount = m_objStream.Read(data, iRead, p_cb - iRead)) > 0)
                iRead += iCount;
            if (iRead < p_cb)
                throw new InvalidDataException("The PST file ends before offset " + (p_ib + p_cb) + ".");
            return data;
        }

        private ulong ReadId(byte[] p_data, int p_iOffset)
        {
            return m_bUnicode ? BitConverter.ToUInt64(p_data, p_iOffset) : BitConverter.ToUInt32(p_data, p_iOffset);
        }

        /// <summary>
        /// Walks a B-tree of 512-byte pages and hands each leaf entry (page, offset) on.
        /// </summary>
        private void WalkBTree(long p_ib, Action<byte[], int> p_leafEntry)
        {
            byte[] page = ReadAt(p_ib, 512);
            int iInfo = m_bUnicode ? 488 : 496;
            int cEnt = page[iInfo], cbEnt = page[iInfo + 2], cLevel = page[iInfo + 3];
            for (int i = 0; i < cEnt; i++)
            {
                if (cLevel > 0)
                    WalkBTree((long)ReadId(page, i * cbEnt + 2 * m_iIdSize), p_leafEntry);
                else
                    p_leafEntry(page, i * cbEnt);
            }
        }

        /// <summary>
        /// Reads one block; external (data) blocks are decoded as the header's bCryptMethod says.
        /// </summary>
        private byte[] ReadBlock(ulong p_bid)
        {
            long[] entry;
            if (!m_BlockIndex.TryGetValue(p_bid & ~1UL, out entry))
                throw new InvalidDataException("Block " + p_bid + " is not in the block B-tree.");
            byte[] data = ReadAt(entry[0], (int)entry[1]);
            if ((p_bid & 2) != 0 || m_bCryptMethod == 0)
                return data;

            ushort w = (ushort)((uint)p_bid ^ ((uint)p_bid >> 16));
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (m_bCryptMethod == 2)
                {
                    b = s_CryptTable[(byte)(b + (byte)w)];
                    b = s_CryptTable[256 + (byte)(b + (byte)(w >> 8))];
                    b = (byte)(b - (byte)(w >> 8));
                    data[i] = (byte)(s_CryptTable[512 + b] - (byte)w);
                    w++;
                }
                else
                {
                    data[i] = s_CryptTable[512 + b];
                }
            }
            return data;
        }

        /// <summary>
        /// Reads a node's data: one block, or the blocks an XBLOCK or XXBLOCK lists.
        /// </summary>
        private List<byte[]> ReadNodeData(ulong p_bid)
        {
            List<byte[]> blocks = new List<byte[]>();
            if (p_bid == 0)
                return blocks;
            byte[] data = ReadBlock(p_bid);
            if ((p_bid & 2) == 0)
            {
                blocks.Add(data);
                return blocks;
            }
            for (int i = 0; i < BitConverter.ToUInt16(data, 2); i++)
                blocks.AddRange(ReadNodeData(ReadId(data, 8 + i * m_iIdSize)));
            return blocks;
        }

        /// <summary>
        /// Reads a subnode tree (SLBLOCKs and SIBLOCKs): subnode NID to { data BID, subnode BID }.
        /// </summary>
        private Dictionary<uint, ulong[]> ReadSubnodes(ulong p_bid)
        {
            Dictionary<uint, ulong[]> subnodes = new Dictionary<uint, ulong[]>();
            if (p_bid != 0)
                AddSubnodes(p_bid, subnodes);
            return subnodes;
        }

        private void AddSubnodes(ulong p_bid, Dictionary<uint, ulong[]> p_subnodes)
        {
            byte[] data = ReadBlock(p_bid);
            int cLevel = data[1], iStart = m_bUnicode ? 8 : 4, cbEntry = (cLevel == 0 ? 3 : 2) * m_iIdSize;
            for (int i = 0; i < BitConverter.ToUInt16(data, 2); i++)
            {
                int iOffset = iStart + i * cbEntry;
                if (cLevel == 0)
                    p_subnodes[(uint)ReadId(data, iOffset)] = new ulong[] { ReadId(data, iOffset + m_iIdSize), ReadId(data, iOffset + 2 * m_iIdSize) };
                else
                    AddSubnodes(ReadId(data, iOffset + m_iIdSize), p_subnodes);
            }
        }

        #endregion

        #region Lists, Tables and Properties

        /// <summary>
        /// A heap-on-node: the node's data blocks and its subnodes.
        /// </summary>
        private class Heap
        {
            internal readonly List<byte[]> Blocks;
            internal readonly Dictionary<uint, ulong[]> Subnodes;

            internal Heap(List<byte[]> p_blocks, Dictionary<uint, ulong[]> p_subnodes)
            {
                Blocks = p_blocks;
                Subnodes = p_subnodes;
            }

            internal uint UserRoot
            {
                get { return BitConverter.ToUInt32(Blocks[0], 4); }
            }

            /// <summary>
            /// One allocation, by HID: block index in the high 16 bits, allocation index above
            /// the 5 type bits.
            /// </summary>
            internal byte[] Get(uint p_hid)
            {
                if (p_hid == 0)
                    return new byte[0];
                byte[] block = Blocks[(int)(p_hid >> 16)];
                int iPageMap = BitConverter.ToUInt16(block, 0) + 2 + 2 * (int)((p_hid >> 5) & 0x7FF);
                int iStart = BitConverter.ToUInt16(block, iPageMap), iEnd = BitConverter.ToUInt16(block, iPageMap + 2);
                byte[] data = new byte[iEnd - iStart];
                Array.Copy(block, iStart, data, 0, data.Length);
                return data;
            }
        }

        /// <summary>
        /// An HNID: a heap allocation, or (when its type bits are set) a subnode's whole data.
        /// </summary>
        private byte[] ReadHnid(Heap p_heap, uint p_hnid)
        {
            if ((p_hnid & 0x1F) == 0)
                return p_heap.Get(p_hnid);
            MemoryStream objData = new MemoryStream();
            foreach (byte[] block in ReadNodeData(p_heap.Subnodes[p_hnid][0]))
                objData.Write(block, 0, block.Length);
            return objData.ToArray();
        }

        /// <summary>
        /// The records (key and data) of the BTH whose header is at p_hidHeader.
        /// </summary>
        private List<byte[]> ReadBTH(Heap p_heap, uint p_hidHeader)
        {
            byte[] header = p_heap.Get(p_hidHeader);
            List<byte[]> records = new List<byte[]>();
            AddBTHRecords(p_heap, BitConverter.ToUInt32(header, 4), header[1], header[1] + header[2], header[3], records);
            return records;
        }

        private void AddBTHRecords(Heap p_heap, uint p_hid, int p_cbKey, int p_cbRecord, int p_iLevels, List<byte[]> p_records)
        {
            byte[] data = p_heap.Get(p_hid);
            int cbEntry = p_iLevels > 0 ? p_cbKey + 4 : p_cbRecord;
            for (int iOffset = 0; iOffset + cbEntry <= data.Length; iOffset += cbEntry)
            {
                if (p_iLevels > 0)
                {
                    AddBTHRecords(p_heap, BitConverter.ToUInt32(data, iOffset + p_cbKey), p_cbKey, p_cbRecord, p_iLevels - 1, p_records);
                }
                else
                {
                    byte[] record = new byte[cbEntry];
                    Array.Copy(data, iOffset, record, 0, cbEntry);
                    p_records.Add(record);
                }
            }
        }

        /// <summary>
        /// Reads a property context: property tag to value (text, or byte[] for binary ones).
        /// </summary>
        private List<KeyValuePair<int, object>> ReadProperties(ulong p_bidData, Dictionary<uint, ulong[]> p_subnodes)
        {
            Heap objHeap = new Heap(ReadNodeData(p_bidData), p_subnodes);
            List<KeyValuePair<int, object>> properties = new List<KeyValuePair<int, object>>();
            foreach (byte[] record in ReadBTH(objHeap, objHeap.UserRoot))
            {
                int iType = BitConverter.ToUInt16(record, 2);
                object value = ReadValue(objHeap, iType, IsInline(iType), record, 4, 4);
                int iId = BitConverter.ToUInt16(record, 0);
                // A subject that starts with char 1 has a prefix marker: that char and the next
                // (the prefix length) are not part of the subject.
                if (iId == 0x0037 && value is string strSubject && strSubject.StartsWith("\u0001"))
                    value = strSubject.Substring(2);
                if (value != null)
                    properties.Add(new KeyValuePair<int, object>(iId << 16 | iType, value));
            }
            return properties;
        }

        /// <summary>
        /// Reads a table context: one list of property tag and value per row.
        /// </summary>
        private List<List<KeyValuePair<int, object>>> ReadTableRows(ulong p_bidData, Dictionary<uint, ulong[]> p_subnodes)
        {
            Heap objHeap = new Heap(ReadNodeData(p_bidData), p_subnodes);
            byte[] info = objHeap.Get(objHeap.UserRoot);
            int cCols = info[1], ibBitmap = BitConverter.ToUInt16(info, 6), cbRow = BitConverter.ToUInt16(info, 8);
            int cRows = ReadBTH(objHeap, BitConverter.ToUInt32(info, 10)).Count;
            uint hnidRows = BitConverter.ToUInt32(info, 14);
            List<byte[]> rowBlocks = (hnidRows & 0x1F) == 0 ? new List<byte[]> { objHeap.Get(hnidRows) } : ReadNodeData(p_subnodes[hnidRows][0]);
            // Rows do not span blocks: a block holds as many whole rows as fit in 8 KB less its trailer.
            int iRowsPerBlock = (8192 - (m_bUnicode ? 16 : 12)) / cbRow;

            List<List<KeyValuePair<int, object>>> rows = new List<List<KeyValuePair<int, object>>>();
            for (int iRow = 0; iRow < cRows; iRow++)
            {
                byte[] block = rowBlocks[iRow / iRowsPerBlock];
                int ibRow = iRow % iRowsPerBlock * cbRow;
                List<KeyValuePair<int, object>> cells = new List<KeyValuePair<int, object>>();
                for (int iCol = 0; iCol < cCols; iCol++)
                {
                    int iDesc = 22 + 8 * iCol, iTag = BitConverter.ToInt32(info, iDesc), iType = iTag & 0xFFFF;
                    int ibData = ibRow + BitConverter.ToUInt16(info, iDesc + 4), iBit = info[iDesc + 7];
                    if ((block[ibRow + ibBitmap + iBit / 8] & (0x80 >> (iBit % 8))) == 0)
                        continue;
                    object value = ReadValue(objHeap, iType, IsFixed(iType), block, ibData, info[iDesc + 6]);
                    if (value != null)
                        cells.Add(new KeyValuePair<int, object>(iTag, value));
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>
        /// A value kept in place (p_bInPlace) at p_iOffset, or else in the heap or a subnode that
        /// the HNID at p_iOffset names.
        /// </summary>
        private object ReadValue(Heap p_heap, int p_iType, bool p_bInPlace, byte[] p_data, int p_iOffset, int p_iCount)
        {
            if (p_bInPlace)
                return FormatValue(p_iType, p_data, p_iOffset, p_iCount);
            byte[] data = ReadHnid(p_heap, BitConverter.ToUInt32(p_data, p_iOffset));
            return FormatValue(p_iType, data, 0, data.Length);
        }

        /// <summary>Types whose value a property context keeps in its 4-byte record.</summary>
        private static bool IsInline(int p_iType)
        {
            return p_iType == 0x0002 || p_iType == 0x0003 || p_iType == 0x0004 || p_iType == 0x000A || p_iType == 0x000B;
        }

        /// <summary>Types whose value a table context keeps in the row itself.</summary>
        private static bool IsFixed(int p_iType)
        {
            return IsInline(p_iType) || p_iType == 0x0005 || p_iType == 0x0006 || p_iType == 0x0007 || p_iType == 0x0014 || p_iType == 0x0040;
        }

        /// <summary>
        /// A value as text (times as UTC "yyyy-MM-dd HH:mm:ss", booleans as 1 or 0), binary ones as
        /// byte[]; null for types the item classes do not read.
        /// </summary>
        private static object FormatValue(int p_iType, byte[] p_data, int p_iOffset, int p_iCount)
        {
            switch (p_iType)
            {
                case 0x0002:
                    return BitConverter.ToInt16(p_data, p_iOffset).ToString();
                case 0x0003:
                    return BitConverter.ToInt32(p_data, p_iOffset).ToString();
                case 0x0014:
                    return BitConverter.ToInt64(p_data, p_iOffset).ToString();
                case 0x000B:
                    return p_data[p_iOffset] != 0 ? "1" : "0";
                case 0x0040:
                    return DateTime.FromFileTimeUtc(BitConverter.ToInt64(p_data, p_iOffset)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case 0x001E:
                    return s_AnsiEncoding.GetString(p_data, p_iOffset, p_iCount).TrimEnd('\0');
                case 0x001F:
                    return Encoding.Unicode.GetString(p_data, p_iOffset, p_iCount).TrimEnd('\0');
                case 0x0102:
                    byte[] bytes = new byte[p_iCount];
                    Array.Copy(p_data, p_iOffset, bytes, 0, p_iCount);
                    return bytes;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Puts the properties p_columns names into the row, adding their columns to its table.
        /// </summary>
        private static DataRow FillRow(DataRow p_objRow, List<KeyValuePair<int, object>> p_properties, Dictionary<int, string> p_columns, string p_strSuffix, bool p_bBinaryAsHex)
        {
            foreach (KeyValuePair<int, object> property in p_properties)
            {
                string strColumn;
                if (!p_columns.TryGetValue(property.Key >> 16, out strColumn))
                    continue;
                strColumn += p_strSuffix;
                if (!p_objRow.Table.Columns.Contains(strColumn))
                    p_objRow.Table.Columns.Add(strColumn, p_bBinaryAsHex ? typeof(string) : typeof(object));
                p_objRow[strColumn] = p_bBinaryAsHex && property.Value is byte[] ? BitConverter.ToString((byte[])property.Value).Replace("-", "") : property.Value;
            }
            return p_objRow;
        }

        #endregion
    }

    /// <summary>
    /// Reads Unicode PST files: the ANSI reader with 8-byte BIDs, IBs and NIDs and the Unicode
    /// header, page and block layouts.
    /// </summary>
    public class PSTReader64Bit : PSTReader32Bit
    {
        internal PSTReader64Bit(Stream p_objStream)
            : base(p_objStream, true)
        {
        }

        /// <summary>
        /// The same call as the base one, but here `this` picks Folder's PSTReader64Bit
        /// constructor, whose folders read their items through the Unicode reader.
        /// </summary>
        protected override Folder CreateFolder(DataRow p_objRow)
        {
            return new Folder(p_objRow, this);
        }
    }
}
