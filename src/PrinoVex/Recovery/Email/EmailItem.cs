/*
 * Holds one recovered email message as a flat set of fields, filled from a DataRow whose column
 * names pick the field each value lands in. The internal constructor first sets most fields to
 * defaults through initialize, then stores the message id and the row, attachment and recipient
 * tables in inherited fields, decides m_IsDeleted, and calls readRecipients, readMailProperties
 * and readAttachments in that order. readMailProperties copies text columns as they are, turns
 * "1"/"0" text into booleans, parses numbers and dates, and hex-encodes or decodes byte columns. A
 * value that fails to convert is skipped, so its default stays. The public properties are plain
 * get/set pairs over these fields, with MessageClass and Recipients backed by inherited fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// this is major class for email message which contains details of any email message
    /// this class contains the overridden constructor which is used to send required param
    /// for setting the email messages
    /// </summary>

    [Serializable]
    public class EmailItem : GenericMessageItem
    {

        #region Private Variables

        int m__Reserved4;
        int m__Reserved5;
        bool m_AlternateRecipientAllowed;
        bool m_AutoForwarded;
        string m_BCC;
        string m_BillingInformation;
        string m_Body;
        int m_BodyFormat;
        string m_Categories;
        string m_CC;
        string m_Companies;
        string m_Contacts;
        string m_ConversationIndex;
        string m_ConversationTopic;
        DateTime m_CreationTime;
        DateTime m_DeferredDeliveryTime;
        bool m_DeleteAfterSubmit;
        bool m_DownloadPictures;
        string m_EntryID;
        DateTime m_ExpiryTime;
        /// <summary>
        /// Once a Flags column has been read, only bits 0x01 and 0x08 remain here; until then it
        /// keeps the value 1 from initialize.
        /// </summary>
        int m_Flags;
        DateTime m_FlagDueBy;
        int m_FlagIcon;
        string m_FlagRequest;
        int m_FlagStatus;
        bool m_HidePaperClip;
        string m_HTMLBody;
        /// <summary>
        /// Raw bytes of the HTMLBody column, kept next to the decoded m_HTMLBody string. initialize
        /// does not touch it, so it is null unless that column held a byte array.
        /// </summary>
        Byte[] m_byteArrHtmlBody;
        int m_Importance;
        int m_InternetCodepage;
        DateTime m_LastModificationTime;
        string m_Mileage;
        bool m_Modified;
        bool m_NoAging;
        bool m_OriginatorDeliveryReportRequested;
        int m_OutlookInternalVersion;
        string m_OutlookVersion;
        string m_Parent;
        /// <summary>
        /// m_Read and m_UnRead are both written from bit 0x01 of the Flags column as opposites, but
        /// nothing keeps them in step after that.
        /// </summary>
        bool m_Read;
        bool m_ReadReceiptRequested;
        string m_ReceivedByEntryID;
        string m_ReceivedByName;
        string m_ReceivedOnBehalfOfEntryID;
        string m_ReceivedOnBehalfOfName;
        DateTime m_ReceivedTime;
        bool m_RecipientReassignmentProhibited;
        bool m_ReminderOverrideDefault;
        bool m_ReminderPlaySound;
        bool m_ReminderSet;
        string m_ReminderSoundFile;
        DateTime m_ReminderTime;
        string m_ReplyRecipientNames;
        string m_RTFBody;
        string m_SenderEmailAddress;
        string m_SenderEmailType;
        /// <summary>
        /// Holds the entry id bytes as uppercase hex with no separators, not the raw bytes.
        /// </summary>
        string m_SenderEntryID;
        string m_SenderName;
        int m_Sensitivity;
        /// <summary>
        /// Set from bit 0x08 of the Flags column: true when that bit is clear. It starts true from
        /// initialize.
        /// </summary>
        bool m_Sent;
        DateTime m_SentOn;
        string m_SentOnBehalfOfEmailAddress;
        string m_SentOnBehalfOfEmailType;
        string m_SentOnBehalfOfEntryID;
        string m_SentOnBehalfOfName;
        int m_Size;
        string m_Subject;
        string m_Submitted;
        string m_To;
        bool m_UnRead;
        string m_VotingOptions;
        string m_VotingResponse;
        string m_InetAcctID;
        string m_InetAcctName;
        /// <summary>
        /// Hex text of the RemoteEID byte column, built the same way as m_SenderEntryID.
        /// </summary>
        string m_RemoteEID;
        /// <summary>
        /// Filled from the column named "XMAILER" in capitals; the switch compares names
        /// case-sensitively, so a column spelled "XMailer" is ignored.
        /// </summary>
        string m_XMailer;
        string m_NextSendAcct;
        /// <summary>
        /// Filled from the column named "PrimarySendAcctID", which differs from this field's name.
        /// </summary>
        string m_PrimarySentAcct;
        string m_TransportMessageHeader;
        string m_InternetMessageID;
        string m_ListUnsubscribe;


        #endregion

        #region Public Variables

        public int _Reserved4
        {
            get { return m__Reserved4; }
            set { m__Reserved4 = value; }
        }
        public int _Reserved5
        {
            get { return m__Reserved5; }
            set { m__Reserved5 = value; }
        }
        public bool AlternateRecipientAllowed
        {
            get { return m_AlternateRecipientAllowed; }
            set { m_AlternateRecipientAllowed = value; }
        }
        public bool AutoForwarded
        {
            get { return m_AutoForwarded; }
            set { m_AutoForwarded = value; }
        }
        public string BCC
        {
            get { return m_BCC; }
            set { m_BCC = value; }
        }
        public string BillingInformation
        {
            get { return m_BillingInformation; }
            set { m_BillingInformation = value; }
        }
        public string Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }
        public int BodyFormat
        {
            get { return m_BodyFormat; }
            set { m_BodyFormat = value; }
        }
        public string Categories
        {
            get { return m_Categories; }
            set { m_Categories = value; }
        }
        public string CC
        {
            get { return m_CC; }
            set { m_CC = value; }
        }
        public string Companies
        {
            get { return m_Companies; }
            set { m_Companies = value; }
        }
        public string Contacts
        {
            get { return m_Contacts; }
            set { m_Contacts = value; }
        }
        public string ConversationIndex
        {
            get { return m_ConversationIndex; }
            set { m_ConversationIndex = value; }
        }
        public string ConversationTopic
        {
            get { return m_ConversationTopic; }
            set { m_ConversationTopic = value; }
        }
        /// <summary>
        /// Keeps today's date at midnight from initialize unless the row has a CreationTime value
        /// that DateTime.Parse accepts.
        /// </summary>
        public DateTime CreationTime
        {
            get { return m_CreationTime; }
            set { m_CreationTime = value; }
        }
        public DateTime DeferredDeliveryTime
        {
            get { return m_DeferredDeliveryTime; }
            set { m_DeferredDeliveryTime = value; }
        }
        public bool DeleteAfterSubmit
        {
            get { return m_DeleteAfterSubmit; }
            set { m_DeleteAfterSubmit = value; }
        }
        public bool DownloadPictures
        {
            get { return m_DownloadPictures; }
            set { m_DownloadPictures = value; }
        }
        public string EntryID
        {
            get { return m_EntryID; }
            set { m_EntryID = value; }
        }
        public DateTime ExpiryTime
        {
            get { return m_ExpiryTime; }
            set { m_ExpiryTime = value; }
        }
        /// <summary>
        /// Setting this changes only the stored number; Read, UnRead and Sent are derived from
        /// Flags just once, while the row is read, and do not follow later changes.
        /// </summary>
        public int Flags
        {
            get { return m_Flags; }
            set { m_Flags = value; }
        }
        public DateTime FlagDueBy
        {
            get { return m_FlagDueBy; }
            set { m_FlagDueBy = value; }
        }
        public int FlagIcon
        {
            get { return m_FlagIcon; }
            set { m_FlagIcon = value; }
        }
        public string FlagRequest
        {
            get { return m_FlagRequest; }
            set { m_FlagRequest = value; }
        }
        public int FlagStatus
        {
            get { return m_FlagStatus; }
            set { m_FlagStatus = value; }
        }
        public bool HidePaperClip
        {
            get { return m_HidePaperClip; }
            set { m_HidePaperClip = value; }
        }
        /// <summary>
        /// Text made from the HTMLBody bytes by reading each byte as one ISO-8859-1 character, so
        /// byte 0xE9 becomes the character é.
        /// </summary>
        public string HTMLBody
        {
            get { return m_HTMLBody; }
            set { m_HTMLBody = value; }
        }
        /// <summary>
        /// Returns the array instance taken from the row, not a copy, so changing its bytes also
        /// changes what the row holds.
        /// </summary>
        public byte[] ByteArrHtmlBody
        {
            get { return m_byteArrHtmlBody; }
            set { m_byteArrHtmlBody = value; }
        }
        /// <summary>
        /// readMailProperties has an Importance case that assigns nothing, so after construction
        /// this is the value 1 from initialize until a caller sets it.
        /// </summary>
        public int Importance
        {
            get { return m_Importance; }
            set { m_Importance = value; }
        }
        public int InternetCodepage
        {
            get { return m_InternetCodepage; }
            set { m_InternetCodepage = value; }
        }
        public DateTime LastModificationTime
        {
            get { return m_LastModificationTime; }
            set { m_LastModificationTime = value; }
        }
        /// <summary>
        /// Reads and writes the inherited m_IPMClass field, which starts as "IPM.Note" and is
        /// replaced by a non-empty MessageClass column.
        /// </summary>
        public string MessageClass
        {
            get { return m_IPMClass; }
            set { m_IPMClass = value; }
        }
        public string Mileage
        {
            get { return m_Mileage; }
            set { m_Mileage = value; }
        }
        public bool Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }
        public bool NoAging
        {
            get { return m_NoAging; }
            set { m_NoAging = value; }
        }
        public bool OriginatorDeliveryReportRequested
        {
            get { return m_OriginatorDeliveryReportRequested; }
            set { m_OriginatorDeliveryReportRequested = value; }
        }
        public int OutlookInternalVersion
        {
            get { return m_OutlookInternalVersion; }
            set { m_OutlookInternalVersion = value; }
        }
        public string OutlookVersion
        {
            get { return m_OutlookVersion; }
            set { m_OutlookVersion = value; }
        }
        public string Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        /// <summary>
        /// Independent of UnRead: setting one does not change the other or Flags.
        /// </summary>
        public bool Read
        {
            get { return m_Read; }
            set { m_Read = value; }
        }
        public bool ReadReceiptRequested
        {
            get { return m_ReadReceiptRequested; }
            set { m_ReadReceiptRequested = value; }
        }
        public string ReceivedByEntryID
        {
            get { return m_ReceivedByEntryID; }
            set { m_ReceivedByEntryID = value; }
        }
        public string ReceivedByName
        {
            get { return m_ReceivedByName; }
            set { m_ReceivedByName = value; }
        }
        public string ReceivedOnBehalfOfEntryID
        {
            get { return m_ReceivedOnBehalfOfEntryID; }
            set { m_ReceivedOnBehalfOfEntryID = value; }
        }
        public string ReceivedOnBehalfOfName
        {
            get { return m_ReceivedOnBehalfOfName; }
            set { m_ReceivedOnBehalfOfName = value; }
        }
        /// <summary>
        /// Keeps the construction time from initialize unless the row has a ReceivedTime value that
        /// DateTime.Parse accepts.
        /// </summary>
        public DateTime ReceivedTime
        {
            get { return m_ReceivedTime; }
            set { m_ReceivedTime = value; }
        }
        public bool RecipientReassignmentProhibited
        {
            get { return m_RecipientReassignmentProhibited; }
            set { m_RecipientReassignmentProhibited = value; }
        }
        /// <summary>
        /// Reads and writes the inherited m_Recipients list.
        /// </summary>
        public ArrayList Recipients
        {
            get { return m_Recipients; }
            set { m_Recipients = value; }
        }
        public bool ReminderOverrideDefault
        {
            get { return m_ReminderOverrideDefault; }
            set { m_ReminderOverrideDefault = value; }
        }
        public bool ReminderPlaySound
        {
            get { return m_ReminderPlaySound; }
            set { m_ReminderPlaySound = value; }
        }
        public bool ReminderSet
        {
            get { return m_ReminderSet; }
            set { m_ReminderSet = value; }
        }
        public string ReminderSoundFile
        {
            get { return m_ReminderSoundFile; }
            set { m_ReminderSoundFile = value; }
        }
        public DateTime ReminderTime
        {
            get { return m_ReminderTime; }
            set { m_ReminderTime = value; }
        }
        public string ReplyRecipientNames
        {
            get { return m_ReplyRecipientNames; }
            set { m_ReplyRecipientNames = value; }
        }
        public string RTFBody
        {
            get { return m_RTFBody; }
            set { m_RTFBody = value; }
        }
        public string SenderEmailAddress
        {
            get { return m_SenderEmailAddress; }
            set { m_SenderEmailAddress = value; }
        }
        public string SenderEmailType
        {
            get { return m_SenderEmailType; }
            set { m_SenderEmailType = value; }
        }
        /// <summary>
        /// Hex text without dashes; bytes 0x0A, 0x1B become "0A1B".
        /// </summary>
        public string SenderEntryID
        {
            get { return m_SenderEntryID; }
            set { m_SenderEntryID = value; }
        }
        public string SenderName
        {
            get { return m_SenderName; }
            set { m_SenderName = value; }
        }
        /// <summary>
        /// The Sensitivity column case assigns nothing, so this keeps 0 from initialize until a
        /// caller sets it.
        /// </summary>
        public int Sensitivity
        {
            get { return m_Sensitivity; }
            set { m_Sensitivity = value; }
        }
        /// <summary>
        /// True means bit 0x08 was clear in the stored flags, or that no Flags value was read.
        /// </summary>
        public bool Sent
        {
            get { return m_Sent; }
            set { m_Sent = value; }
        }
        public DateTime SentOn
        {
            get { return m_SentOn; }
            set { m_SentOn = value; }
        }
        public string SentOnBehalfOfEmailAddress
        {
            get { return m_SentOnBehalfOfEmailAddress; }
            set { m_SentOnBehalfOfEmailAddress = value; }
        }
        public string SentOnBehalfOfEmailType
        {
            get { return m_SentOnBehalfOfEmailType; }
            set { m_SentOnBehalfOfEmailType = value; }
        }
        public string SentOnBehalfOfEntryID
        {
            get { return m_SentOnBehalfOfEntryID; }
            set { m_SentOnBehalfOfEntryID = value; }
        }
        public string SentOnBehalfOfName
        {
            get { return m_SentOnBehalfOfName; }
            set { m_SentOnBehalfOfName = value; }
        }
        /// <summary>
        /// From Int32.Parse of the Size column; text that is not an integer or lies outside the int
        /// range throws, the exception is swallowed, and the value stays 0.
        /// </summary>
        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
        public string Subject
        {
            get { return m_Subject; }
            set { m_Subject = value; }
        }
        public string Submitted
        {
            get { return m_Submitted; }
            set { m_Submitted = value; }
        }
        public string To
        {
            get { return m_To; }
            set { m_To = value; }
        }
        public bool UnRead
        {
            get { return m_UnRead; }
            set { m_UnRead = value; }
        }
        public string VotingOptions
        {
            get { return m_VotingOptions; }
            set { m_VotingOptions = value; }
        }
        public string VotingResponse
        {
            get { return m_VotingResponse; }
            set { m_VotingResponse = value; }
        }
        public string InetAcctID
        {
            get { return m_InetAcctID; }
            set { m_InetAcctID = value; }
        }
        public string InetAcctName
        {
            get { return m_InetAcctName; }
            set { m_InetAcctName = value; }
        }
        public string RemoteEID
        {
            get { return m_RemoteEID; }
            set { m_RemoteEID = value; }
        }

        public string XMailer
        {
            get { return m_XMailer; }
            set { m_XMailer = value; }
        }
        public string NextSendAcct
        {
            get { return m_NextSendAcct; }
            set { m_NextSendAcct = value; }
        }
        public string PrimarySentAcct
        {
            get { return m_PrimarySentAcct; }
            set { m_PrimarySentAcct = value; }
        }
        public string TransportMessageHeader
        {
            get { return m_TransportMessageHeader; }
            set { m_TransportMessageHeader = value; }
        }
        public string InternetMessageID
        {
            get { return m_InternetMessageID; }
            set { m_InternetMessageID = value; }
        }
        public string ListUnsubscribe
        {
            get { return m_ListUnsubscribe; }
            set { m_ListUnsubscribe = value; }
        }
        #endregion
        #region Constructor


        /// <summary>
        /// Only code in the same assembly can build an item. All three tables and the row are
        /// stored before any read step runs.
        /// </summary>
        internal EmailItem(long p_msgID, DataRow p_objDataRow, DataTable p_Attachments, DataTable p_Recipients)
        {
            // Runs first so defaults are in place; the read steps below then overwrite only the
            // fields their data supplies, and a call to initialize after them would wipe those
            // values.
            initialize();
            // Starts as deleted and is cleared below, so the item ends up deleted only when both
            // tests in the condition agree.
            m_IsDeleted = true;

            this.m_msgID = p_msgID;
            this.m_msgDataRowObj = p_objDataRow;
            this.m_msgAttachments = p_Attachments;
            this.m_msgRecipients = p_Recipients;

            // m_IsDeleted stays true only when PSTReaderManager.m_bRecoverDeletedItems is true and
            // checkIsDeleted returns true for this id. With short-circuit evaluation,
            // checkIsDeleted is not called at all when that flag is false.
            if (PSTReaderManager.m_bRecoverDeletedItems == false || checkIsDeleted(p_msgID) == false)
            {
                m_IsDeleted = false;
            }

            // Recipients are read before the message properties, and attachments last.
            readRecipients(p_Recipients);
            readMailProperties(p_objDataRow);
            readAttachments(p_Attachments);
        }

        #endregion
        /// <summary>
        /// Walks every column of the row's table and lets the column name choose a field through
        /// the switch. Names without a case are ignored, and empty or DBNull values never reach the
        /// switch, so those fields keep their defaults. Each column is converted inside its own
        /// try, so one bad value does not stop the rest. The result is always true.
        /// </summary>
        private bool readMailProperties(DataRow p_objDataRow)
        {
            // Iterating the table's columns means the row's schema decides which fields can be
            // filled; a column missing from the table simply leaves its field at the default.
            foreach (DataColumn col in p_objDataRow.Table.Columns)
            {
                // Any conversion failure for this column, such as a failed cast, Parse or decode,
                // is caught below and ignored, and the loop moves on to the next column.
                try
                {
                    // Skips DBNull and values whose text is empty. A byte array passes this test,
                    // since its ToString gives the type name, which is never empty.
                    if (p_objDataRow[col.ColumnName] != DBNull.Value && p_objDataRow[col.ColumnName].ToString() != null && p_objDataRow[col.ColumnName].ToString() != string.Empty)
                    {
                        // Matching is exact and case-sensitive: "to" would not hit the "To" case.
                        switch (col.ColumnName)
                        {
                            case "AlternateRecipientAllowed":
                                // Only the exact text "1" gives true; any other non-empty text,
                                // such as "0" or "2", gives false.
                                this.m_AlternateRecipientAllowed = p_objDataRow[col].ToString() == "1" ? true : false;
                                break;

                            case "BCC":
                                this.m_BCC = p_objDataRow[col].ToString();
                                break;

                            case "BillingInformation":
                                this.m_BillingInformation = p_objDataRow[col].ToString();
                                break;

                            case "Body":
                                this.m_Body = p_objDataRow[col].ToString();
                                break;

                            case "BodyFormat":
                                // Int32.Parse on the text: "2" gives 2, while "2.0" or "abc"
                                // throws, is caught, and leaves 0 from initialize.
                                this.m_BodyFormat = Int32.Parse(p_objDataRow[col].ToString());
                                break;

                            case "Categories":
                                this.m_Categories = p_objDataRow[col].ToString();
                                break;

                            case "CC":
                                this.m_CC = p_objDataRow[col].ToString();
                                break;

                            case "Companies":
                                this.m_Companies = p_objDataRow[col].ToString();
                                break;

                            case "Contacts":
                                this.m_Contacts = p_objDataRow[col].ToString();
                                break;

                            case "ConversationIndex":
                                this.m_ConversationIndex = p_objDataRow[col].ToString();
                                break;

                            case "ConversationTopic":
                                this.m_ConversationTopic = p_objDataRow[col].ToString();
                                break;

                            case "CreationTime":
                                // DateTime.Parse reads the text with the current culture's rules;
                                // text it cannot read throws, is caught, and the default from
                                // initialize stays.
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_CreationTime = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "EntryID":
                                this.m_EntryID = p_objDataRow[col].ToString();
                                break;

                            case "FlagDueBy":
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_FlagDueBy = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "FlagIcon":
                                this.m_FlagIcon = Int32.Parse(p_objDataRow[col].ToString());
                                break;

                            case "FlagRequest":
                                this.m_FlagRequest = p_objDataRow[col].ToString();
                                break;

                            // Only bits 0x01 and 0x08 survive into m_Flags; every other bit in the
                            // stored value is dropped. For example, stored 11 (0x0B) gives m_Flags
                            // = 9 (0x09), Read = true, UnRead = false and Sent = false. Stored 0
                            // gives m_Flags = 0, Read = false, UnRead = true and Sent = true.
                            case "Flags":
                                // Text that is not an integer throws here before any field
                                // changes, so m_Flags stays 1, Read false, UnRead false and Sent
                                // true from initialize.
                                int myFlags = Int32.Parse(p_objDataRow[col].ToString());
                                int flags = 0;

                                // If bit 0x01 is set, the item counts as read, else as unread.
                                flags = ((myFlags & 0x01) == 0x01) ? (flags | 0x01) : flags;
                                this.m_UnRead = ((myFlags & 0x01) == 0x01) ? false : true;
                                this.m_Read = ((myFlags & 0x01) == 0x01) ? true : false;


                                // Bit 0x08 is copied into flags as set, while Sent takes the
                                // opposite sense, being true when the bit is clear.
                                flags = ((myFlags & 0x08) == 0x08) ? (flags | 0x08) : flags;
                                this.m_Sent = ((myFlags & 0x08) == 0x08) ? false : true;

                                this.m_Flags = flags;
                                break;

                            case "HidePaperClip":
                                this.m_HidePaperClip = p_objDataRow[col].ToString() == "1" ? true : false;
                                break;

                            case "HTMLBody":
                                // The cast throws unless the column holds a byte array; in that
                                // case both HTML fields keep their earlier values.
                                this.m_byteArrHtmlBody = (byte[])p_objDataRow[col];
                                // Converting from ISO-8859-1 to UTF-8 bytes and decoding those as
                                // UTF-8 maps each source byte to the character with the same code,
                                // so bytes 0x48, 0xE9 give "Hé".
                                this.m_HTMLBody = System.Text.Encoding.UTF8.GetString(
                                    System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("ISO-8859-1"),
                                    System.Text.Encoding.UTF8, (byte[])p_objDataRow[col]));
                                break;

                            case "Importance":
                                // No assignment here, so Importance keeps the value 1 from
                                // initialize.
                                break;

                            case "InternetCodepage":
                                this.m_InternetCodepage = Int32.Parse(p_objDataRow[col].ToString());
                                break;

                            case "LastModificationTime":
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_LastModificationTime = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "MessageClass":
                                this.m_IPMClass = p_objDataRow[col].ToString();
                                break;

                            case "Mileage":
                                this.m_Mileage = p_objDataRow[col].ToString();
                                break;

                            case "NoAging":
                                this.m_NoAging = p_objDataRow[col].ToString() == "1" ? true : false;
                                break;

                            case "OriginatorDeliveryReportRequested":
                                // These booleans use the opposite test to the "1" checks: only the
                                // exact text "0" gives false, and any other non-empty text, such
                                // as "1" or "True", gives true.
                                this.m_OriginatorDeliveryReportRequested = p_objDataRow[col].ToString() == "0" ? false : true;
                                break;

                            case "OutlookInternalVersion":
                                this.m_OutlookInternalVersion = Int32.Parse(p_objDataRow[col].ToString());
                                break;

                            case "OutlookVersion":
                                this.m_OutlookVersion = p_objDataRow[col].ToString();
                                break;

                            case "ReadReceiptRequested":
                                this.m_ReadReceiptRequested = p_objDataRow[col].ToString() == "0" ? false : true;
                                break;

                            case "ReceivedByName":
                                this.m_ReceivedByName = p_objDataRow[col].ToString();
                                break;

                            case "ReceivedTime":
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_ReceivedTime = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "RecipientReassignmentProhibited":
                                this.m_RecipientReassignmentProhibited = p_objDataRow[col].ToString() == "0" ? false : true;
                                break;

                            case "ReminderSet":
                                this.m_ReminderSet = p_objDataRow[col].ToString() == "1" ? true : false;
                                break;

                            case "ReminderTime":
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_ReminderTime = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "RTFBody":
                                string sTemp;
                                // The column must hold a byte array; the bytes go to lzfuDecoder,
                                // and whatever string it returns through its out parameter becomes
                                // m_RTFBody.
                                byte[] btTemp = (byte[])p_objDataRow[col];
                                lzfuDecoder(btTemp, out sTemp);
                                this.m_RTFBody = sTemp;
                                break;

                            case "SenderEmailAddress":
                                this.m_SenderEmailAddress = p_objDataRow[col].ToString();
                                break;

                            case "SenderEmailType":
                                this.m_SenderEmailType = p_objDataRow[col].ToString();
                                break;

                            case "SenderEntryID":
                                // BitConverter.ToString gives "0A-1B" for bytes 0x0A, 0x1B, and
                                // removing the dashes leaves "0A1B". A non-array value fails the
                                // cast and is skipped.
                                this.m_SenderEntryID = (byte[])p_objDataRow[col] != null ?
                                BitConverter.ToString((byte[])p_objDataRow[col]).Replace("-", "") : "";
                                break;

                            case "SenderName":
                                this.m_SenderName = p_objDataRow[col].ToString();
                                break;

                            case "Sensitivity":
                                // No assignment here, so Sensitivity keeps 0 from initialize.
                                break;

                            case "SentOn":
                                if (p_objDataRow[col] != DBNull.Value && p_objDataRow[col].ToString() != "")
                                {
                                    this.m_SentOn = DateTime.Parse(p_objDataRow[col].ToString());
                                }
                                break;

                            case "SentOnBehalfOfEmailAddress":
                                this.m_SentOnBehalfOfEmailAddress = p_objDataRow[col].ToString();
                                break;

                            case "SentOnBehalfOfEmailType":
                                this.m_SentOnBehalfOfEmailType = p_objDataRow[col].ToString();
                                break;

                            case "SentOnBehalfOfEntryID":
                                this.m_SentOnBehalfOfEntryID = (byte[])p_objDataRow[col] != null ?
                               BitConverter.ToString((byte[])p_objDataRow[col]).Replace("-", "") : "";
                                break;

                            case "SentOnBehalfOfName":
                                this.m_SentOnBehalfOfName = p_objDataRow[col].ToString();
                                break;

                            case "Size":
                                this.m_Size = Int32.Parse(p_objDataRow[col].ToString());
                                break;

                            case "Subject":
                                this.m_Subject = p_objDataRow[col].ToString();
                                break;

                            case "To":
                                this.m_To = p_objDataRow[col].ToString();
                                break;

                            case "InetAcctID":
                                this.m_InetAcctID = p_objDataRow[col].ToString();
                                break;

                            case "InetAcctName":
                                this.m_InetAcctName = p_objDataRow[col].ToString();
                                break;

                            case "RemoteEID":
                                // Same hex conversion as SenderEntryID, without the null test; a
                                // value that is not a byte array throws on the cast and is
                                // skipped.
                                this.m_RemoteEID = BitConverter.ToString((byte[])p_objDataRow[col]).Replace("-", "");
                                break;

                            case "XMAILER":
                                this.m_XMailer = p_objDataRow[col].ToString();
                                break;

                            case "NextSendAcct":
                                this.m_NextSendAcct = p_objDataRow[col].ToString();
                                break;

                            // The column name and the field name differ; renaming either side of
                            // this mapping stops the value from being filled.
                            case "PrimarySendAcctID":
                                this.m_PrimarySentAcct = p_objDataRow[col].ToString();
                                break;

                            case "TransportMessageHeader":
                                this.m_TransportMessageHeader = p_objDataRow[col].ToString();
                                break;

                            case "InternetMessageID":
                                this.m_InternetMessageID = p_objDataRow[col].ToString();
                                break;

                            case "ListUnsubscribe":
                                this.m_ListUnsubscribe = p_objDataRow[col].ToString();
                                break;

                        }

                    }
                }
                catch (Exception)
                {
                }
            }

            // The result does not reflect skipped or failed columns; it is true whatever the row
            // held.
            return true;
        }
        /// <summary>
        /// Gives most fields a starting value before the row is read, so any field whose column is
        /// absent, empty or unreadable still has a defined value. Text fields become null, counts
        /// and codes 0, booleans false except Sent, and dates a mix of fixed and clock-based
        /// values.
        /// </summary>
        private void initialize()
        {
            this.m__Reserved4 = 0;
            this.m__Reserved5 = 0;
            this.m_AlternateRecipientAllowed = false;
            this.m_AutoForwarded = false;
            this.m_BCC = null;
            this.m_BillingInformation = null;
            this.m_Body = null;
            this.m_BodyFormat = 0;
            this.m_Categories = null;
            this.m_CC = null;
            this.m_Companies = null;
            this.m_ConversationIndex = null;
            this.m_ConversationTopic = null;
            // CreationTime, DeferredDeliveryTime and SentOn take today's date at midnight, while
            // LastModificationTime and ReceivedTime take the current time, so these values depend
            // on when the item is built if the row lacks them.
            this.m_CreationTime = DateTime.Today;
            this.m_DeferredDeliveryTime = DateTime.Today;
            this.m_DeleteAfterSubmit = false;
            this.m_DownloadPictures = false;
            this.m_EntryID = null;
            // ExpiryTime, FlagDueBy and ReminderTime all start from the same literal, parsed with
            // the current culture.
            this.m_ExpiryTime = DateTime.Parse("01/01/4501 00:00:00");
            // Starts with bit 0x01 set, yet Read and UnRead both start false; they only agree with
            // the flags once a Flags column is read.
            this.m_Flags = 1;
            this.m_FlagDueBy = DateTime.Parse("01/01/4501 00:00:00");
            this.m_FlagIcon = 0;
            this.m_FlagRequest = null;
            this.m_FlagStatus = 0;
            this.m_HidePaperClip = false;
            this.m_HTMLBody = null;
            this.m_Importance = 1;
            // Default message class, replaced only by a non-empty MessageClass column.
            this.m_IPMClass = "IPM.Note";
            this.m_InternetCodepage = 0;
            this.m_LastModificationTime = DateTime.Now;
            this.m_Mileage = null;
            this.m_Modified = false;
            this.m_NoAging = false;
            this.m_OriginatorDeliveryReportRequested = false;
            this.m_OutlookInternalVersion = 0;
            this.m_OutlookVersion = null;
            this.m_Parent = null;
            this.m_Read = false;
            this.m_ReadReceiptRequested = false;
            this.m_ReceivedByEntryID = null;
            this.m_ReceivedByName = null;
            this.m_ReceivedOnBehalfOfEntryID = null;
            this.m_ReceivedOnBehalfOfName = null;
            this.m_ReceivedTime = DateTime.Now;
            this.m_RecipientReassignmentProhibited = false;
            this.m_ReminderOverrideDefault = false;
            this.m_ReminderPlaySound = false;
            this.m_ReminderSet = false;
            this.m_ReminderSoundFile = null;
            this.m_ReminderTime = DateTime.Parse("01/01/4501 00:00:00");
            this.m_ReplyRecipientNames = null;
            this.m_RTFBody = null;
            this.m_SenderEmailAddress = null;
            this.m_SenderEmailType = null;
            this.m_SenderEntryID = null;
            this.m_SenderName = null;
            this.m_Sensitivity = 0;
            // Sent starts true, matching what the Flags case gives when bit 0x08 is clear.
            this.m_Sent = true;
            this.m_SentOn = DateTime.Today;
            this.m_SentOnBehalfOfEmailAddress = null;
            this.m_SentOnBehalfOfEmailType = null;
            this.m_SentOnBehalfOfEntryID = null;
            this.m_SentOnBehalfOfName = null;
            this.m_Size = 0;
            this.m_Subject = null;
            this.m_Submitted = null;
            this.m_To = null;
            this.m_UnRead = false;
            this.m_VotingOptions = null;
            this.m_VotingResponse = null;
            this.m_InetAcctID = null;
            this.m_InetAcctName = null;
            this.m_RemoteEID = null;
            this.m_XMailer = null;
            this.m_NextSendAcct = null;
            this.m_PrimarySentAcct = null;
            this.m_TransportMessageHeader = null;
            this.m_InternetMessageID = null;
            this.m_ListUnsubscribe = null;

        }
    }
}
