/*
 * Builds one recovered task record from a single DataRow of property columns and a DataTable of
 * attachments, both handed in by the caller. The constructor first gives most task fields a
 * starting value through initialize, stores the message id, row and attachment table in inherited
 * fields and sets the deleted mark. It then lets readTaskProperties overwrite those starting
 * values with whichever columns are present, and passes the attachment table to readAttachments.
 * The reader matches columns by exact name, converts "T" text, numbers, dates and byte arrays to
 * field types, and drops any column whose conversion throws. After construction the values are
 * exposed through plain get/set properties that do no checking.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using PrinoVex.Recovery;
using PrinoVex.Recovery.Email;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Marked serializable so instances can go through the runtime's serialization formatters; its
    /// own state is the flat set of task fields below plus what GenericMessageItem holds.
    /// </summary>
    [Serializable]
    public class TaskItem : GenericMessageItem
    {
        #region -------data members------------

        #region -------local varables--------

        /// <summary>
        /// No row column feeds these two; initialize zeroes both, and only the _Reserved4 and
        /// _Reserved5 properties change them afterwards.
        /// </summary>
        int m__Reserved4;
        int m__Reserved5;
        /// <summary>
        /// Work amounts are whole numbers parsed with int.Parse from the column text; a value such
        /// as "1.5" throws, the per-column catch drops it, and the field keeps its default of zero.
        /// </summary>
        int m_ActualWork;
        /// <summary>
        /// Boolean fields filled from the row become true only when the column text is exactly "T";
        /// any other text, including "True" or "t", yields false rather than keeping the default.
        /// </summary>
        bool m_AlternateRecipientAllowed;
        bool m_AutoForwarded;
        /// <summary>
        /// Recipient and free-text fields keep the column's ToString() text unchanged; they stay
        /// null when the column is absent, DBNull or empty.
        /// </summary>
        string m_BCC;
        string m_BillingInformation;
        string m_Body;
        int m_BodyFormat;
        /// <summary>
        /// No column case fills m_CardData, so it holds null unless a caller sets CardData.
        /// </summary>
        string m_CardData;
        string m_Categories;
        string m_CC;
        string m_Companies;
        bool m_Complete;
        /// <summary>
        /// m_ContactNames has no reader case and is reset to null by initialize, while m_Contacts
        /// below is the one filled from the "Contacts" column and is not touched by initialize, so
        /// it starts at the field default null.
        /// </summary>
        string m_ContactNames;
        string m_Contacts;
        string m_ConversationIndex;
        string m_ConversationTopic;
        /// <summary>
        /// Five date fields (CreationTime, ReceivedTime, SentOn, StartDate, CommonStart) default to
        /// the day of construction; LastModificationTime defaults to the current clock time, and
        /// the remaining dates default to the date parsed from the fixed "1 / 1 / 4501" string.
        /// </summary>
        DateTime m_CreationTime;
        DateTime m_DateCompleted;
        /// <summary>
        /// Neither DeferredDeliveryTime nor ExpiryTime has a reader case, so both keep the date
        /// initialize gives them unless a caller sets them.
        /// </summary>
        DateTime m_DeferredDeliveryTime;
        int m_DelegationState;
        string m_Delegator;
        bool m_DeleteAfterSubmit;
        bool m_DownloadPictures;
        DateTime m_DueDate;
        /// <summary>
        /// No column case fills m_EntryID; it stays null after construction.
        /// </summary>
        string m_EntryID;
        DateTime m_ExpiryTime;
        /// <summary>
        /// Holds only bits 1 and 8 of the stored Flags number; the "Flags" case in
        /// readTaskProperties drops every other bit and derives m_Read and m_Sent from the same
        /// number.
        /// </summary>
        int m_Flags;
        DateTime m_FlagDueBy;
        int m_FlagIcon;
        string m_FlagRequest;
        int m_FlagStatus;
        bool m_HidePaperClip;
        /// <summary>
        /// Filled from a byte[] column decoded as windows-1252 text; a cell that is not a byte[]
        /// makes the cast throw, and the field stays null.
        /// </summary>
        string m_HTMLBody;
        int m_Importance;
        int m_InternetCodepage;
        bool m_IsRecurring;
        DateTime m_LastModificationTime;
        string m_Mileage;
        /// <summary>
        /// No column case fills m_Modified; initialize sets it false.
        /// </summary>
        bool m_Modified;
        bool m_NoAging;
        int m_Ordinal;
        bool m_OriginatorDeliveryReportRequested;
        int m_OutlookInternalVersion;
        string m_OutlookVersion;
        string m_Owner;
        /// <summary>
        /// Backing field for the Ownership property; the trailing underscore is only in this name,
        /// and the reader writes it through the property.
        /// </summary>
        int m_Ownership_;
        /// <summary>
        /// Stored as a whole percentage: the row holds a fraction that the reader multiplies by 100
        /// and truncates.
        /// </summary>
        int m_PercentComplete;
        /// <summary>
        /// True when bit 1 of the stored Flags number is set; it starts true alongside m_Flags = 1,
        /// so the two agree before any row is read.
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
        string m_Role;
        /// <summary>
        /// Holds the text that lzfuDecoder produces from the RTFBody column bytes, not the bytes
        /// themselves.
        /// </summary>
        string m_RTFBody;
        string m_SchedulePlusPriority;
        string m_SenderEmailAddress;
        string m_SenderEmailType;
        /// <summary>
        /// Entry-id fields taken from byte[] columns hold upper-case hex with no separators; the
        /// matching name, address and type fields hold plain column text.
        /// </summary>
        string m_SenderEntryID;
        string m_SenderName;
        int m_Sensitivity;
        /// <summary>
        /// Not reset by initialize; only the Flags column case writes it, so without that column it
        /// keeps the field default false.
        /// </summary>
        bool m_Sent;
        DateTime m_SentOn;
        string m_SentOnBehalfOfEmailAddress;
        string m_SentOnBehalfOfEmailType;
        string m_SentOnBehalfOfEntryID;
        string m_SentOnBehalfOfName;
        int m_Size;
        DateTime m_StartDate;
        int m_Status;
        string m_StatusOnCompletionRecipients;
        string m_StatusUpdateRecipients;
        string m_Subject;
        bool m_Submitted;
        bool m_TeamTask;
        string m_To;
        int m_TotalWork;
        /// <summary>
        /// No column sets m_UnRead, and it is never derived from m_Read; it stays false unless a
        /// caller sets UnRead.
        /// </summary>
        bool m_UnRead;
        string m_VotingOptions;
        string m_VotingResponse;
        int m_ReminderMinutesBeforeStart;
        bool m_Private;
        /// <summary>
        /// The reader parses CommonStart and CommonEnd with DateTime.Parse directly, without the
        /// extra empty-text test the other date cases carry, and relies on the outer guard alone.
        /// </summary>
        DateTime m_CommonStart;
        DateTime m_CommonEnd;
        int m_TaskMode;
        int m_TaskState;
        bool m_TaskUpdates;
        bool m_TaskSOC;
        bool m_TaskNoCompute;
        bool m_TaskFFixOffline;
        int m_ChangeCount;
        int m_Priority;
        bool m_TaskFCreator;
        /// <summary>
        /// Kept as a hex string of the column bytes, for example bytes 0x04,0x30 become "0430", not
        /// as decoded recurrence rules.
        /// </summary>
        string m_Recurrence;
        int m_TaskHistory;
        bool m_TaskDeadOccur;
        bool m_TaskResetReminder;
        bool m_TaskAccepted;
        #endregion ------------------------------

        #region ----- public properites --------

        /// <summary>
        /// Like every property in this region, a plain pass-through to its field with no checks, so
        /// a setter can overwrite whatever readTaskProperties loaded.
        /// </summary>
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

        public int ActualWork
        {
            get { return m_ActualWork; }
            set { m_ActualWork = value; }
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

        public string CardData
        {
            get { return m_CardData; }
            set { m_CardData = value; }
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

        public bool Complete
        {
            get { return m_Complete; }
            set { m_Complete = value; }
        }

        public string ContactNames
        {
            get { return m_ContactNames; }
            set { m_ContactNames = value; }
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

        public DateTime CreationTime
        {
            get { return m_CreationTime; }
            set { m_CreationTime = value; }
        }

        public DateTime DateCompleted
        {
            get { return m_DateCompleted; }
            set { m_DateCompleted = value; }
        }

        public DateTime DeferredDeliveryTime
        {
            get { return m_DeferredDeliveryTime; }
            set { m_DeferredDeliveryTime = value; }
        }

        public int DelegationState
        {
            get { return m_DelegationState; }
            set { m_DelegationState = value; }
        }

        public string Delegator
        {
            get { return m_Delegator; }
            set { m_Delegator = value; }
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

        public DateTime DueDate
        {
            get { return m_DueDate; }
            set { m_DueDate = value; }
        }

        /// <summary>
        /// Always null after construction unless a caller assigns it, because the reader has no
        /// EntryID case.
        /// </summary>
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
        /// Returns the filtered flag value, so the reader can only produce 0, 1, 8 or 9 here; the
        /// setter accepts any int and does not update Read or Sent.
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
        /// Returns text already decoded from windows-1252 bytes by the reader.
        /// </summary>
        public string HTMLBody
        {
            get { return m_HTMLBody; }
            set { m_HTMLBody = value; }
        }

        /// <summary>
        /// Starts at 1 from initialize; an "Importance" column replaces it with the parsed integer.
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

        public bool IsRecurring
        {
            get { return m_IsRecurring; }
            set { m_IsRecurring = value; }
        }

        public DateTime LastModificationTime
        {
            get { return m_LastModificationTime; }
            set { m_LastModificationTime = value; }
        }

        /// <summary>
        /// Reads and writes the inherited m_IPMClass, which initialize sets to "IPM.Task" and a
        /// non-empty "MessageClass" column may replace.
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

        public int Ordinal
        {
            get { return m_Ordinal; }
            set { m_Ordinal = value; }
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

        public string Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }

        /// <summary>
        /// Exposes m_Ownership_; readTaskProperties assigns through this setter rather than the
        /// field, with the same effect.
        /// </summary>
        public int Ownership
        {
            get { return m_Ownership_; }
            set { m_Ownership_ = value; }
        }

        /// <summary>
        /// The reader yields 0 to 100 for fractions 0.0 to 1.0, for example "0.5" gives 50; the
        /// setter does not enforce that range.
        /// </summary>
        public int PercentComplete
        {
            get { return m_PercentComplete; }
            set { m_PercentComplete = value; }
        }

        /// <summary>
        /// Setting Read does not change bit 1 of Flags; the two are kept in step only by the Flags
        /// column case.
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

        public string Role
        {
            get { return m_Role; }
            set { m_Role = value; }
        }

        /// <summary>
        /// Holds decoded text from lzfuDecoder; setting it stores the given string as is.
        /// </summary>
        public string RTFBody
        {
            get { return m_RTFBody; }
            set { m_RTFBody = value; }
        }

        public string SchedulePlusPriority
        {
            get { return m_SchedulePlusPriority; }
            set { m_SchedulePlusPriority = value; }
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
        /// Upper-case hex of the sender id bytes, for example bytes 0x00,0x1F,0xA0 read back as
        /// "001FA0".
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

        public int Sensitivity
        {
            get { return m_Sensitivity; }
            set { m_Sensitivity = value; }
        }

        /// <summary>
        /// The inverse of Flags bit 8 as read: stored flags 9 give Read true and Sent false, stored
        /// flags 1 give Read true and Sent true.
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

        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }

        public int Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public string StatusOnCompletionRecipients
        {
            get { return m_StatusOnCompletionRecipients; }
            set { m_StatusOnCompletionRecipients = value; }
        }

        public string StatusUpdateRecipients
        {
            get { return m_StatusUpdateRecipients; }
            set { m_StatusUpdateRecipients = value; }
        }

        public string Subject
        {
            get { return m_Subject; }
            set { m_Subject = value; }
        }

        public bool Submitted
        {
            get { return m_Submitted; }
            set { m_Submitted = value; }
        }

        public bool TeamTask
        {
            get { return m_TeamTask; }
            set { m_TeamTask = value; }
        }

        public string To
        {
            get { return m_To; }
            set { m_To = value; }
        }

        public int TotalWork
        {
            get { return m_TotalWork; }
            set { m_TotalWork = value; }
        }

        /// <summary>
        /// Independent of Read; reading a row never changes it.
        /// </summary>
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

        public int ReminderMinutesBeforeStart
        {
            get { return m_ReminderMinutesBeforeStart; }
            set { m_ReminderMinutesBeforeStart = value; }
        }

        public bool Private
        {
            get { return m_Private; }
            set { m_Private = value; }
        }

        public DateTime CommonStart
        {
            get { return m_CommonStart; }
            set { m_CommonStart = value; }
        }

        public DateTime CommonEnd
        {
            get { return m_CommonEnd; }
            set { m_CommonEnd = value; }
        }

        public int TaskMode
        {
            get { return m_TaskMode; }
            set { m_TaskMode = value; }
        }

        public int TaskState
        {
            get { return m_TaskState; }
            set { m_TaskState = value; }
        }

        public bool TaskUpdates
        {
            get { return m_TaskUpdates; }
            set { m_TaskUpdates = value; }
        }

        public bool TaskSOC
        {
            get { return m_TaskSOC; }
            set { m_TaskSOC = value; }
        }

        public bool TaskNoCompute
        {
            get { return m_TaskNoCompute; }
            set { m_TaskNoCompute = value; }
        }

        public bool TaskFFixOffline
        {
            get { return m_TaskFFixOffline; }
            set { m_TaskFFixOffline = value; }
        }

        public int ChangeCount
        {
            get { return m_ChangeCount; }
            set { m_ChangeCount = value; }
        }

        public int Priority
        {
            get { return m_Priority; }
            set { m_Priority = value; }
        }

        public bool TaskFCreator
        {
            get { return m_TaskFCreator; }
            set { m_TaskFCreator = value; }
        }

        /// <summary>
        /// Hex text of the recurrence bytes; callers that need the bytes must convert the hex pairs
        /// back.
        /// </summary>
        public string Recurrence
        {
            get { return m_Recurrence; }
            set { m_Recurrence = value; }
        }

        public int TaskHistory
        {
            get { return m_TaskHistory; }
            set { m_TaskHistory = value; }
        }

        public bool TaskDeadOccur
        {
            get { return m_TaskDeadOccur; }
            set { m_TaskDeadOccur = value; }
        }

        public bool TaskResetReminder
        {
            get { return m_TaskResetReminder; }
            set { m_TaskResetReminder = value; }
        }

        public bool TaskAccepted
        {
            get { return m_TaskAccepted; }
            set { m_TaskAccepted = value; }
        }

        #endregion -----------------------------

        #endregion ------------------------------


        #region ----------- Constructors -------------------


        /// <summary>
        /// Internal, so only code in this assembly creates task items. Order matters: starting
        /// values first, then the bookkeeping fields, then the row, so column values overwrite the
        /// starting values.
        /// </summary>
        internal TaskItem(Int64 p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
        {
            // Must run before readTaskProperties; columns that are missing or fail to convert fall
            // back to the values set here.
            initialize();

            // The item starts marked as deleted. The mark is cleared when
            // PSTReaderManager.m_bRecoverDeletedItems is off, or when checkIsDeleted reports
            // p_msgID as not deleted.
            m_IsDeleted = true;

            //--should keep these values becuase to recover deleted messages
            m_msgID = p_msgID;
            // The row and attachment table are stored as references to the same objects the caller
            // passed, so later changes to them are visible through these fields.
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;
            // Because || short-circuits, checkIsDeleted is never called when
            // PSTReaderManager.m_bRecoverDeletedItems is false; it is consulted only when recovery
            // of deleted items is on.
            if (!PSTReaderManager.m_bRecoverDeletedItems || !checkIsDeleted(p_msgID))
            {
                m_IsDeleted = false;
            }

            // The bool result is ignored; a null row leaves every starting value from initialize
            // in place.
            readTaskProperties(p_objDataRow);
            // Runs after the row has been read and receives p_Attachments unchanged, including
            // null if the caller passed null.
            readAttachments(p_Attachments);
        }

        /// <summary>
        /// Sets fixed starting values instead of the language's zero defaults, so fields the row
        /// lacks still hold a defined value; for example an absent DueDate column leaves m_DueDate
        /// at the parsed 4501 date, not DateTime.MinValue.
        /// </summary>
        void initialize()
        {
            m__Reserved4 = 0;
            m__Reserved5 = 0;
            m_ActualWork = 0;
            m_AlternateRecipientAllowed = false;
            m_AutoForwarded = false;
            m_BCC = null;
            m_BillingInformation = null;
            m_Body = null;
            m_BodyFormat = 0;
            m_CardData = null;
            m_Categories = null;
            m_CC = null;
            m_Companies = null;
            m_Complete = false;
            m_ContactNames = null;
            m_ConversationIndex = null;
            m_ConversationTopic = null;
            // DateTime.Today is read on each call, so items built on different days get different
            // default dates.
            m_CreationTime = DateTime.Today;
            // DateTime.Parse runs on every call and uses the current culture's date parsing for
            // this fixed string; the same string is parsed again for each far-future default
            // below.
            m_DateCompleted = DateTime.Parse("1 / 1 / 4501");
            m_DeferredDeliveryTime = DateTime.Parse("1 / 1 / 4501");
            m_DelegationState = 0;
            m_Delegator = null;
            m_DeleteAfterSubmit = false;
            m_DownloadPictures = false;
            m_DueDate = DateTime.Parse("1 / 1 / 4501");
            m_EntryID = null;
            m_ExpiryTime = DateTime.Parse("1 / 1 / 4501");
            // Flags 1 together with m_Read = true below matches the Flags case's rule that bit 1
            // means read.
            m_Flags = 1;
            m_FlagDueBy = DateTime.Parse("1 / 1 / 4501");
            m_FlagIcon = 0;
            m_FlagRequest = null;
            m_FlagStatus = 0;
            m_HidePaperClip = false;
            m_HTMLBody = null;
            m_Importance = 1;
            // Written to the inherited m_IPMClass; a non-empty MessageClass column later replaces
            // it.
            m_IPMClass = "IPM.Task";
            m_InternetCodepage = 0;
            m_IsRecurring = false;
            // Uses the full clock time, not only the date as the other defaults do; a
            // LastModificationTime column overrides it.
            m_LastModificationTime = DateTime.Now;
            m_Mileage = null;
            m_Modified = false;
            m_NoAging = false;
            m_Ordinal = 0;
            m_OriginatorDeliveryReportRequested = false;
            m_OutlookInternalVersion = 0;
            m_OutlookVersion = null;
            m_Owner = null;
            m_Ownership_ = 0;
            m_PercentComplete = 0;
            m_Read = true;
            m_ReadReceiptRequested = false;
            m_ReceivedByEntryID = null;
            m_ReceivedByName = null;
            m_ReceivedOnBehalfOfEntryID = null;
            m_ReceivedOnBehalfOfName = null;
            m_ReceivedTime = DateTime.Today;
            m_RecipientReassignmentProhibited = false;
            m_ReminderOverrideDefault = false;
            m_ReminderPlaySound = false;
            m_ReminderSet = false;
            m_ReminderSoundFile = null;
            m_ReminderTime = DateTime.Parse("1 / 1 / 4501");
            m_ReplyRecipientNames = null;
            m_Role = null;
            m_RTFBody = null;
            m_SchedulePlusPriority = null;
            m_SenderEmailAddress = null;
            m_SenderEmailType = null;
            m_SenderEntryID = null;
            m_SenderName = null;
            m_Sensitivity = 0;
            m_SentOn = DateTime.Today;
            m_SentOnBehalfOfEmailAddress = null;
            m_SentOnBehalfOfEmailType = null;
            m_SentOnBehalfOfEntryID = null;
            m_SentOnBehalfOfName = null;
            m_Size = 0;
            m_StartDate = DateTime.Today;
            m_Status = 0;
            m_StatusOnCompletionRecipients = null;
            m_StatusUpdateRecipients = null;
            m_Subject = null;
            m_Submitted = false;
            m_TeamTask = false;
            m_To = null;
            m_TotalWork = 0;
            // Starts false even though m_Read starts true; the two are set independently.
            m_UnRead = false;
            m_VotingOptions = null;
            m_VotingResponse = null;
            m_ReminderMinutesBeforeStart = 0;
            m_Private = false;
            m_CommonStart = DateTime.Today;
            m_CommonEnd = DateTime.Parse("1 / 1 / 4501");
            m_TaskMode = 0;
            m_TaskState = 0;
            m_TaskUpdates = false;
            m_TaskSOC = false;
            m_TaskNoCompute = false;
            m_TaskFFixOffline = false;
            m_ChangeCount = 0;
            m_Priority = 0;
            m_TaskFCreator = false;
            m_Recurrence = null;
            m_TaskHistory = 0;
            m_TaskDeadOccur = false;
            m_TaskResetReminder = false;
            m_TaskAccepted = false;
        }

        #endregion ----------- Constructors -------------------


        #region read task properties
        /// <summary>
        /// Reads the task properties from the columns of the given data row.
        /// </summary>
        /// <param name="p_objDataRow"> The row holding the task's property values, one column per property. </param>
        /// <returns> false if no row was given, otherwise true. </returns>

        private bool readTaskProperties(DataRow p_objDataRow)
        {
            String sMsgText = String.Empty;
            String sMsgHeaders = String.Empty;

            // A null row takes the else branch and returns false without touching any field.
            if (p_objDataRow != null)
            {
                // Walks the table's own columns rather than a fixed list, so columns with no
                // matching case are ignored, and since a DataTable cannot hold two columns with
                // the same name, each case runs at most once per row.
                foreach (DataColumn dtColumn in p_objDataRow.Table.Columns)
                {
                    // The try covers one column, so a bad value is dropped and the loop moves on
                    // to the next column; the field keeps its earlier value.
                    try
                    {
                        // Skips DBNull and any value whose text is empty, so such columns never
                        // overwrite a starting value.
                        if (p_objDataRow[dtColumn] != DBNull.Value &&
                            string.IsNullOrEmpty(p_objDataRow[dtColumn].ToString()) == false)
                        {
                            // Column names are compared exactly and case-sensitively with the case
                            // labels below.
                            switch (dtColumn.ColumnName)
                            {
                                case "ActualWork":
                                    m_ActualWork = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "AlternateRecipientAllowed":
                                    // Only the exact text "T" gives true; any other non-empty text
                                    // gives false.
                                    m_AlternateRecipientAllowed = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "BCC":
                                    m_BCC = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "BillingInformation":
                                    m_BillingInformation = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Body":
                                    m_Body = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "BodyFormat":
                                    m_BodyFormat = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Categories":
                                    m_Categories = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "CC":
                                    m_CC = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Companies":
                                    m_Companies = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Complete":
                                    m_Complete = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "Contacts":
                                    m_Contacts = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "ConversationIndex":
                                    m_ConversationIndex = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "ConversationTopic":
                                    m_ConversationTopic = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "CreationTime":
                                    // DateTime.Parse uses the current culture, so the row's date
                                    // text must be in a form that culture accepts; otherwise the
                                    // exception is caught and the default date stays.
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_CreationTime = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "DateCompleted":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_DateCompleted = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "DelegationState":
                                    m_DelegationState = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Delegator":
                                    m_Delegator = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "DueDate":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_DueDate = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "FlagDueBy":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_FlagDueBy = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "FlagIcon":
                                    m_FlagIcon = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "FlagRequest":
                                    m_FlagRequest = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Flags":
                                    // A non-numeric value throws here, before any field is
                                    // written, so m_Flags, m_Read and m_Sent all keep their
                                    // earlier values.
                                    int flags = int.Parse(p_objDataRow[dtColumn].ToString());
                                    int newFlags = 0;
                                    // Copies bit 1 if set; together with the bit 8 step below,
                                    // every other bit is dropped, for example stored flags 13
                                    // (1+4+8) become 9.
                                    newFlags = (flags & 1) == 1 ? newFlags | 1 : newFlags;
                                    // Read follows bit 1 directly: flags 0 or 8 give false, 1 or 9
                                    // give true.
                                    m_Read = (flags & 1) == 1 ? true : false;

                                    newFlags = (flags & 8) == 8 ? newFlags | 8 : newFlags;
                                    // Sent is true when bit 8 is clear: flags 1 gives Sent true,
                                    // flags 8 or 9 give Sent false.
                                    m_Sent = (flags & 8) == 8 ? false : true;
                                    // Only the filtered value is kept, so the original bits other
                                    // than 1 and 8 cannot be recovered from the item.
                                    m_Flags = newFlags;
                                    break;
                                case "HidePaperClip":
                                    m_HidePaperClip = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "HTMLBody":
                                    // Converts the cell bytes from windows-1252 to UTF-8 and then
                                    // decodes them as UTF-8, which gives the same text as decoding
                                    // with windows-1252 directly; for example byte 0xE9 becomes
                                    // "é".
                                    m_HTMLBody = System.Text.Encoding.UTF8.GetString(Encoding.Convert(Encoding.GetEncoding("windows-1252"), Encoding.UTF8, (byte[])p_objDataRow[dtColumn]));
                                    break;
                                case "Importance":
                                    m_Importance = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "InternetCodepage":
                                    m_InternetCodepage = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "IsRecurring":
                                    m_IsRecurring = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "LastModificationTime":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_LastModificationTime = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "MessageClass":
                                    // Replaces the "IPM.Task" default with whatever class text the
                                    // row stores.
                                    m_IPMClass = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Mileage":
                                    m_Mileage = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "NoAging":
                                    m_NoAging = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "Ordinal":
                                    m_Ordinal = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "OriginatorDeliveryReportRequested":
                                    m_OriginatorDeliveryReportRequested = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "OutlookInternalVersion":
                                    m_OutlookInternalVersion = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "OutlookVersion":
                                    m_OutlookVersion = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Owner":
                                    m_Owner = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Ownership":
                                    // Goes through the Ownership setter, which writes
                                    // m_Ownership_.
                                    Ownership = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "PercentComplete":
                                    // float.Parse uses the current culture's decimal separator, so
                                    // "0.5" may fail under a culture that expects a comma, leaving
                                    // m_PercentComplete at zero.
                                    float pcOrignal = float.Parse(p_objDataRow[dtColumn].ToString());
                                    // Scales the fraction to a percentage and truncates toward
                                    // zero, for example "0.75" gives 75 and "1" gives 100; values
                                    // outside 0 to 1 are scaled the same way without clamping.
                                    m_PercentComplete = (int)((float)pcOrignal * 100);
                                    break;
                                case "ReadReceiptRequested":
                                    m_ReadReceiptRequested = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "ReceivedTime":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_ReceivedTime = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "RecipientReassignmentProhibited":
                                    m_RecipientReassignmentProhibited = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "ReminderSet":
                                    m_ReminderSet = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "ReminderTime":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_ReminderTime = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Role":
                                    m_Role = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "RTFBody":
                                    String s = "";
                                    // lzfuDecoder receives the raw bytes and returns text through
                                    // its out parameter; that text, not the bytes, becomes
                                    // m_RTFBody.
                                    lzfuDecoder((byte[])p_objDataRow[dtColumn], out s);
                                    m_RTFBody = s;
                                    break;
                                case "SenderEmailAddress":
                                    m_SenderEmailAddress = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SenderEmailType":
                                    m_SenderEmailType = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SenderEntryID":
                                    // Formats the byte[] cell with BitConverter.ToString and
                                    // strips its dashes, so "00-1F-A0" becomes "001FA0".
                                    m_SenderEntryID = (byte[])p_objDataRow[dtColumn] != null ? BitConverter.ToString((byte[])p_objDataRow[dtColumn]).Replace("-", "") : "";
                                    break;
                                case "SenderName":
                                    m_SenderName = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Sensitivity":
                                    m_Sensitivity = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "SentOn":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_SentOn = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "SentOnBehalfOfEmailAddress":
                                    m_SentOnBehalfOfEmailAddress = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SentOnBehalfOfEmailType":
                                    m_SentOnBehalfOfEmailType = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SentOnBehalfOfEntryID":
                                    // Same hex conversion as SenderEntryID, applied to the
                                    // on-behalf-of id bytes.
                                    m_SentOnBehalfOfEntryID = (byte[])p_objDataRow[dtColumn] != null ? BitConverter.ToString((byte[])p_objDataRow[dtColumn]).Replace("-", "") : "";
                                    break;
                                case "SentOnBehalfOfName":
                                    m_SentOnBehalfOfName = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "Size":
                                    m_Size = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "StartDate":
                                    if (p_objDataRow[dtColumn] != DBNull.Value && p_objDataRow[dtColumn].ToString() != "")
                                        m_StartDate = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Status":
                                    m_Status = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Subject":
                                    m_Subject = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "TeamTask":
                                    m_TeamTask = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "To":
                                    m_To = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "TotalWork":
                                    m_TotalWork = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "ReminderMinutesBeforeStart":
                                    // Stored as parsed; the value is not combined with
                                    // ReminderTime or StartDate here.
                                    m_ReminderMinutesBeforeStart = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Private":
                                    m_Private = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "CommonStart":
                                    // A date text the current culture cannot parse throws and
                                    // leaves the day-of-construction default; CommonEnd below
                                    // likewise keeps its far-future default.
                                    m_CommonStart = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "CommonEnd":
                                    m_CommonEnd = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "TaskMode":
                                    m_TaskMode = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "TaskState":
                                    m_TaskState = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "TaskUpdates":
                                    m_TaskUpdates = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskSOC":
                                    m_TaskSOC = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskNoCompute":
                                    m_TaskNoCompute = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskFFixOffline":
                                    m_TaskFFixOffline = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "ChangeCount":
                                    m_ChangeCount = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Priority":
                                    m_Priority = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "TaskAccepted":
                                    m_TaskAccepted = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskResetReminder":
                                    m_TaskResetReminder = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskDeadOccur":
                                    m_TaskDeadOccur = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;
                                case "TaskHistory":
                                    m_TaskHistory = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Recurrence":
                                    // Stores the recurrence bytes as upper-case hex, for example
                                    // bytes 0x04,0x30 become "0430".
                                    m_Recurrence = (byte[])p_objDataRow[dtColumn] != null ? BitConverter.ToString((byte[])p_objDataRow[dtColumn]).Replace("-", "") : "";
                                    break;
                                case "TaskFCreator":
                                    m_TaskFCreator = p_objDataRow[dtColumn].ToString() == "T" ? true : false;
                                    break;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }
            else
            {
                // Reached only for a null row; the constructor ignores this result either way.
                return false;
            }
            // Returned even when some columns failed to convert, since those exceptions are caught
            // inside the loop.
            return true;
        }
        #endregion 
    }
}
