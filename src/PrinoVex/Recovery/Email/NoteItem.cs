using System;
using System.Data;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    #region Class Note Item
    /// <summary>
    /// A sticky-note item rebuilt from a mailbox store row. All state lives in private fields, and
    /// instances are created only through the internal constructor, which fills them from a
    /// DataRow.
    /// </summary>
    [Serializable]
    public class NoteItem : GenericMessageItem
    {
        #region private variables

        // Int32 - (4 byte Integer) Not Used.
        private int m__Reserved4 = 0;

        // Int32 - (4 byte integer) Not Used.
        private int m__Reserved5 = 0;

        // Boolean - Indicates whether an alternate recipient is allowed to access
        // this item.
        private bool m_AlternateRecipientAllowed;
        // Boolean - Indicates whether an item has been automatically forwarded by a
        // rule.
        private bool m_AutoForwarded;
        // String - Display name of the Blind Carbon Cc: recipients of the item.
        // Multiple names are separated by semi-colons (;).
        private string m_BCC;
        // String - Indicates billing information associated with the item.
        private string m_BillingInformation;
        // String - Text representation of the message body.
        private string m_Body;
        // int - Indicates the format of the message body in E-mail item.
        // This is a OlBodyFormat type.
        private int m_BodyFormat;
        // String - Categories assigned to the item. Multiple categories are
        // separated by commas.
        private string m_Categories;
        // String - Display names of the recipients on the Cc: line of the item.
        // Multiple names are separated by semi-colons (;).
        private string m_CC;

        // Int32 - Color of post-it note. Corresponds to OlColor constants.
        private int m_Color;

        // String - Indicates the companies associated with the item. If
        // multiple companies are associated, they are separated by commas.
        private string m_Companies;
        // String - Contact names for the item.
        private string m_Contacts;
        // String - Thread ID for messages.
        private string m_ConversationIndex;
        // String - Subject line of the thread the message belongs to.
        private string m_ConversationTopic;
        // DateTime - Indicates when the item was created.
        private DateTime m_CreationTime;
        // DateTime - Earliest time the item is available for delivery.
        private DateTime m_DeferredDeliveryTime;
        // Boolean - Indicates whether to delete item after it's been sent.
        private bool m_DeleteAfterSubmit;
        // Boolean - A Boolean that indicates whether pictures should be downloaded
        // in the HTML body.
        private bool m_DownloadPictures;

        // string - string which represents the EntryId in MAPI.
        private string m_EntryID;

        // DateTime - Expected expiration time for the item.
        private DateTime m_ExpiryTime;

        // Int32 - Read (1) and unsent (8) bits of the message flags.
        private int m_Flags;

        // DateTime - Follow-up flag due date.
        private DateTime m_FlagDueBy;

        // Int32 - Flag icon of the item.
        private int m_FlagIcon;

        // String - Follow-up flag text for the item.
        private string m_FlagRequest;
        // Int32 - Not used.
        private int m_FlagStatus;

        // Int32 - The height, in pixels, of the item's window.
        private int m_Height;
        // Boolean - Indicates whether to show the attachment paper clip for an item
        // in the UI.
        private bool m_HidePaperClip;
        // String - HTML body of the item.
        private string m_HTMLBody;

        // Int32 - The Importance as determined by the sender. Uses OlImportance
        // constants.
        private int m_Importance;

        // Int32 - The Internet code page for the item.
        private int m_InternetCodepage;

        // DateTime - The date and time that the item was last saved.
        private DateTime m_LastModificationTime;

        // Int32 - The left edge of the item's window.
        private int m_Left;

        // Mileage property
        private string m_Mileage;
        // Boolean - Modified property
        private bool m_Modified;
        // Boolean - Property specifies whether the item can be automatically pruned
        // based on age.
        private bool m_NoAging;
        // Boolean - Property specifies whether a delivery report should be sent
        // when the item is delivered.
        private bool m_OriginatorDeliveryReportRequested;
        // Int32 - Property specifies the Outlook version
        private int m_OutlookInternalVersion;
        // String - Property specifies the Outlook version.
        private string m_OutlookVersion;
        // Boolean - Indicates whether the current item is read or not.
        private bool m_Read;
        // Boolean - Indicates whether a read report should be sent for the item.
        private bool m_ReadReceiptRequested;

        //string - Property specifies the EntryID of the person who is expected to
        // respond to the message.
        private string m_ReceivedByEntryID;
        // string - Property specifies the name of the person who is expected to
        // respond to the message.
        private string m_ReceivedByName;
        // String - Specifies the EntryID of the delegate recipient.
        private string m_ReceivedOnBehalfOfEntryID;
        // String - Property specifies the name of the delegate recipient.
        private string m_ReceivedOnBehalfOfName;
        // DateTime - Indicates the time when the item is received.
        private DateTime m_ReceivedTime;
        // Boolean - Indicates whether this item can be forwarded, if it is a
        // meeting request.
        private bool m_RecipientReassignmentProhibited;
        // Boolean - A Boolean value that indicates whether the reminder sound has
        // been played for a specific item.
        private bool m_ReminderOverrideDefault;
        // Boolean - Specifies whether the reminder sound associated with this item
        // is played when the reminder appears.
        private bool m_ReminderPlaySound;
        // Boolean - Specifies whether a reminder needs to be set for this item.
        private bool m_ReminderSet;
        // string - Specifies the sound file to play when the reminder for this item
        // triggers.
        private string m_ReminderSoundFile;
        // DateTime - Property specifies the time at which a reminder is sent for
        // the item.
        private DateTime m_ReminderTime;
        // string - Property returns a list of display names for the recipients you
        // can respond to.
        private string m_ReplyRecipientNames;
        // String - Rich Text Format (RTF) body of the item.
        private string m_RTFBody;
        // string - Property specifies the SMTP address of the sender.
        private string m_SenderEmailAddress;
        // string - Property specifies the E-mail system used to send the item.
        private string m_SenderEmailType;
        // string - Property specifies the entry identifier of the current sender.
        private string m_SenderEntryID;
        // string - Property specifies the name of the current sender (the person
        // who sent the message) or delegate.
        private string m_SenderName;
        // Int32 - Returns a value indicating the sensitivity of a message, meeting,
        // or other item. Corresponds to OlSensitivity constants.
        private int m_Sensitivity;
        // Boolean - A Boolean value that indicates whether this item has been sent.
        private bool m_Sent;
        // DateTime - Time when the item was sent.
        private DateTime m_SentOn;
        // String - SMTP address of the person the item was sent on behalf of.
        private string m_SentOnBehalfOfEmailAddress;
        // String - The email system used to send the item.  
        private string m_SentOnBehalfOfEmailType;
        // String - The EntryID of the person the item was sent on behalf of.
        private string m_SentOnBehalfOfEntryID;
        // String - Display name of the person the item was sent on behalf of.
        private string m_SentOnBehalfOfName;

        //Integer - Approximate size (in bytes) of an item.
        private int m_Size;

        // String - The subject of the item.
        private string m_Subject;

        // Boolean - Indicates whether the item has been submitted to the Microsoft
        // Exchange Server.
        private bool m_Submitted;
        // string - Display names of the primary recipients for this item.
        // Multiple names are separated by semi-colons (;).
        private string m_To;
        // Int32 - The top edge of the item's window, in pixels.
        private int m_Top;
        // Boolean - Indicates whether the item is unread.
        private bool m_UnRead;
        // string - Voting options of the message.
        private string m_VotingOptions;
        // string - Option chosen for the message.
        private string m_VotingResponse;
        // Int32 - The width, in pixels, of the item's window.
        private int m_Width;
        // Int32 - Task Mode property.
        private int m_TaskMode;
        // Int32 - Item Priority.
        private int m_Priority;
        // Boolean - Indicates whether an item has any attachments.
        private bool m_HasAttachment;

        #endregion

        #region properties


        /// <summary>
        /// Every property below is a plain field wrapper with no validation.
        /// </summary>
        public int _Reserved4
        {
            get
            {
                return m__Reserved4;
            }
            set
            {
                m__Reserved4 = value;
            }
        }

        public int _Reserved5
        {
            get
            {
                return m__Reserved5;
            }
            set
            {
                m__Reserved5 = value;
            }
        }

        public bool AlternateRecipientAllowed
        {
            get
            {
                return m_AlternateRecipientAllowed;
            }
            set
            {
                m_AlternateRecipientAllowed = value;
            }
        }
        
        public bool AutoForwarded
        {
            get
            {
                return m_AutoForwarded;
            }
            set
            {
                m_AutoForwarded = value;
            }
        }
        
        public string BCC
        {
            get
            {
                return m_BCC;
            }
            set
            {
                m_BCC = value;
            }
        }
        public string BillingInformation
        {
            get
            {
                return m_BillingInformation;
            }
            set
            {
                m_BillingInformation = value;
            }
        }
        public string Body
        {
            get
            {
                return m_Body;
            }
            set
            {
                m_Body = value;
            }
        }
        public int BodyFormat
        {
            get
            {
                return m_BodyFormat;
            }
            set
            {
                m_BodyFormat = value;
            }
        }
        public string Categories
        {
            get
            {
                return m_Categories;
            }
            set
            {
                m_Categories = value;
            }
        }
        public string CC
        {
            get
            {
                return m_CC;
            }
            set
            {
                m_CC = value;
            }
        }
        /// <summary>
        /// The row reader keeps the value in the range 0 to 4, but this setter accepts any int.
        /// </summary>
        public int Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }
        public string Companies
        {
            get
            {
                return m_Companies;
            }
            set
            {
                m_Companies = value;
            }
        }
        public string Contacts
        {
            get
            {
                return m_Contacts;
            }
            set
            {
                m_Contacts = value;
            }
        }
        public string ConversationIndex
        {
            get
            {
                return m_ConversationIndex;
            }
            set
            {
                m_ConversationIndex = value;
            }
        }
        public string ConversationTopic
        {
            get
            {
                return m_ConversationTopic;
            }
            set
            {
                m_ConversationTopic = value;
            }
        }
        /// <summary>
        /// Defaults to the load date when the row has no parsable value.
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                return m_CreationTime;
            }
            set
            {
                m_CreationTime = value;
            }
        }
        public DateTime DeferredDeliveryTime
        {
            get
            {
                return m_DeferredDeliveryTime;
            }
            set
            {
                m_DeferredDeliveryTime = value;
            }
        }
        public bool DeleteAfterSubmit
        {
            get
            {
                return m_DeleteAfterSubmit;
            }
            set
            {
                m_DeleteAfterSubmit = value;
            }
        }
        public bool DownloadPictures
        {
            get
            {
                return m_DownloadPictures;
            }
            set
            {
                m_DownloadPictures = value;
            }
        }
        public string EntryID
        {
            get
            {
                return m_EntryID;
            }
            set
            {
                m_EntryID = value;
            }
        }
        public DateTime ExpiryTime
        {
            get
            {
                return m_ExpiryTime;
            }
            set
            {
                m_ExpiryTime = value;
            }
        }
        /// <summary>
        /// The row reader stores only bits 1 and 8, but this setter accepts any value and does not
        /// update Read or Sent.
        /// </summary>
        public int Flags
        {
            get
            {
                return m_Flags;
            }
            set
            {
                m_Flags = value;
            }
        }
        public DateTime FlagDueBy
        {
            get
            {
                return m_FlagDueBy;
            }
            set
            {
                m_FlagDueBy = value;
            }
        }
        public int FlagIcon
        {
            get
            {
                return m_FlagIcon;
            }
            set
            {
                m_FlagIcon = value;
            }
        }
        public string FlagRequest
        {
            get
            {
                return m_FlagRequest;
            }
            set
            {
                m_FlagRequest = value;
            }
        }
        public int FlagStatus
        {
            get
            {
                return m_FlagStatus;
            }
            set
            {
                m_FlagStatus = value;
            }
        }
        public int Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }
        public bool HidePaperClip
        {
            get
            {
                return m_HidePaperClip;
            }
            set
            {
                m_HidePaperClip = value;
            }
        }
        /// <summary>
        /// Already converted to a UTF-8 string when it comes from the row. It is null if the column
        /// was absent or failed to convert.
        /// </summary>
        public string HTMLBody
        {
            get
            {
                return m_HTMLBody;
            }
            set
            {
                m_HTMLBody = value;
            }
        }
        public int Importance
        {
            get
            {
                return m_Importance;
            }
            set
            {
                m_Importance = value;
            }
        }
        public int InternetCodepage
        {
            get
            {
                return m_InternetCodepage;
            }
            set
            {
                m_InternetCodepage = value;
            }
        }
        /// <summary>
        /// Defaults to the load moment when the row has no parsable value.
        /// </summary>
        public DateTime LastModificationTime
        {
            get
            {
                return m_LastModificationTime;
            }
            set
            {
                m_LastModificationTime = value;
            }
        }
        public int Left
        {
            get
            {
                return m_Left;
            }
            set
            {
                m_Left = value;
            }
        }
        /// <summary>
        /// Backed by m_IPMClass on the base item, which is "NOTVALID" until the row or a caller
        /// sets it.
        /// </summary>
        public string MessageClass
        {
            get
            {
                return m_IPMClass;
            }
            set
            {
                m_IPMClass = value;
            }
        }
        public string Mileage
        {
            get
            {
                return m_Mileage;
            }
            set
            {
                m_Mileage = value;
            }
        }
        public bool Modified
        {
            get
            {
                return m_Modified;
            }
            set
            {
                m_Modified = value;
            }
        }
        public bool NoAging
        {
            get
            {
                return m_NoAging;
            }
            set
            {
                m_NoAging = value;
            }
        }
        public bool OriginatorDeliveryReportRequested
        {
            get
            {
                return m_OriginatorDeliveryReportRequested;
            }
            set
            {
                m_OriginatorDeliveryReportRequested = value;
            }
        }
        public int OutlookInternalVersion
        {
            get
            {
                return m_OutlookInternalVersion;
            }
            set
            {
                m_OutlookInternalVersion = value;
            }
        }
        public string OutlookVersion
        {
            get
            {
                return m_OutlookVersion;
            }
            set
            {
                m_OutlookVersion = value;
            }
        }
        /// <summary>
        /// Comes from bit 1 of the same raw flags column as Flags. Setting it does not change
        /// Flags.
        /// </summary>
        public bool Read
        {
            get
            {
                return m_Read;
            }
            set
            {
                m_Read = value;
            }
        }
        public bool ReadReceiptRequested
        {
            get
            {
                return m_ReadReceiptRequested;
            }
            set
            {
                m_ReadReceiptRequested = value;
            }
        }
        public string ReceivedByEntryID
        {
            get
            {
                return m_ReceivedByEntryID;
            }
            set
            {
                m_ReceivedByEntryID = value;
            }
        }
        public string ReceivedByName
        {
            get
            {
                return m_ReceivedByName;
            }
            set
            {
                m_ReceivedByName = value;
            }
        }
        public string ReceivedOnBehalfOfEntryID
        {
            get
            {
                return m_ReceivedOnBehalfOfEntryID;
            }
            set
            {
                m_ReceivedOnBehalfOfEntryID = value;
            }
        }
        public string ReceivedOnBehalfOfName
        {
            get
            {
                return m_ReceivedOnBehalfOfName;
            }
            set
            {
                m_ReceivedOnBehalfOfName = value;
            }
        }
        public DateTime ReceivedTime
        {
            get
            {
                return m_ReceivedTime;
            }
            set
            {
                m_ReceivedTime = value;
            }
        }
        public bool RecipientReassignmentProhibited
        {
            get
            {
                return m_RecipientReassignmentProhibited;
            }
            set
            {
                m_RecipientReassignmentProhibited = value;
            }
        }
        public bool ReminderOverrideDefault
        {
            get
            {
                return m_ReminderOverrideDefault;
            }
            set
            {
                m_ReminderOverrideDefault = value;
            }
        }
        public bool ReminderPlaySound
        {
            get
            {
                return m_ReminderPlaySound;
            }
            set
            {
                m_ReminderPlaySound = value;
            }
        }
        public bool ReminderSet
        {
            get
            {
                return m_ReminderSet;
            }
            set
            {
                m_ReminderSet = value;
            }
        }
        public string ReminderSoundFile
        {
            get
            {
                return m_ReminderSoundFile;
            }
            set
            {
                m_ReminderSoundFile = value;
            }
        }
        public DateTime ReminderTime
        {
            get
            {
                return m_ReminderTime;
            }
            set
            {
                m_ReminderTime = value;
            }
        }
        public string ReplyRecipientNames
        {
            get
            {
                return m_ReplyRecipientNames;
            }
            set
            {
                m_ReplyRecipientNames = value;
            }
        }
        /// <summary>
        /// Holds the decoder output for the row's RTF column. It is null if the column was absent
        /// or failed to decode.
        /// </summary>
        public string RTFBody
        {
            get
            {
                return m_RTFBody;
            }
            set
            {
                m_RTFBody = value;
            }
        }

        public string SenderEmailAddress
        {
            get
            {
                return m_SenderEmailAddress;
            }
            set
            {
                m_SenderEmailAddress = value;
            }
        }
        public string SenderEmailType
        {
            get
            {
                return m_SenderEmailType;
            }
            set
            {
                m_SenderEmailType = value;
            }
        }
        /// <summary>
        /// Holds the hex text of the raw entry ID bytes when read from the row, two hex digits per
        /// byte.
        /// </summary>
        public string SenderEntryID
        {
            get
            {
                return m_SenderEntryID;
            }
            set
            {
                m_SenderEntryID = value;
            }
        }
        public string SenderName
        {
            get
            {
                return m_SenderName;
            }
            set
            {
                m_SenderName = value;
            }
        }
        public int Sensitivity
        {
            get
            {
                return m_Sensitivity;
            }
            set
            {
                m_Sensitivity = value;
            }
        }
        /// <summary>
        /// Comes from bit 8 of the raw flags column, inverted. Setting it does not change Flags.
        /// </summary>
        public bool Sent
        {
            get
            {
                return m_Sent;
            }
            set
            {
                m_Sent = value;
            }
        }
        public DateTime SentOn
        {
            get
            {
                return m_SentOn;
            }
            set
            {
                m_SentOn = value;
            }
        }
        public string SentOnBehalfOfEmailAddress
        {
            get
            {
                return m_SentOnBehalfOfEmailAddress;
            }
            set
            {
                m_SentOnBehalfOfEmailAddress = value;
            }
        }
        public string SentOnBehalfOfEmailType
        {
            get
            {
                return m_SentOnBehalfOfEmailType;
            }
            set
            {
                m_SentOnBehalfOfEmailType = value;
            }
        }
        /// <summary>
        /// Holds the hex text of the raw entry ID bytes when read from the row.
        /// </summary>
        public string SentOnBehalfOfEntryID
        {
            get
            {
                return m_SentOnBehalfOfEntryID;
            }
            set
            {
                m_SentOnBehalfOfEntryID = value;
            }
        }
        public string SentOnBehalfOfName
        {
            get
            {
                return m_SentOnBehalfOfName;
            }
            set
            {
                m_SentOnBehalfOfName = value;
            }
        }
        /// <summary>
        /// Zero unless the row supplies a value that int.Parse accepts.
        /// </summary>
        public int Size
        {
            get
            {
                return m_Size;
            }
            set
            {
                m_Size = value;
            }
        }
        public string Subject
        {
            get
            {
                return m_Subject;
            }
            set
            {
                m_Subject = value;
            }
        }
        public bool Submitted
        {
            get
            {
                return m_Submitted;
            }
            set
            {
                m_Submitted = value;
            }
        }
        public string To
        {
            get
            {
                return m_To;
            }
            set
            {
                m_To = value;
            }
        }
        public int Top
        {
            get
            {
                return m_Top;
            }
            set
            {
                m_Top = value;
            }
        }
        /// <summary>
        /// Not kept in step with Read. The row reader never assigns it, so it stays false unless
        /// set here.
        /// </summary>
        public bool UnRead
        {
            get
            {
                return m_UnRead;
            }
            set
            {
                m_UnRead = value;
            }
        }
        public string VotingOptions
        {
            get
            {
                return m_VotingOptions;
            }
            set
            {
                m_VotingOptions = value;
            }
        }
        public string VotingResponse
        {
            get
            {
                return m_VotingResponse;
            }
            set
            {
                m_VotingResponse = value;
            }
        }
        public int Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }
        public int TaskMode
        {
            get
            {
                return m_TaskMode;
            }
            set
            {
                m_TaskMode = value;
            }
        }
        public int Priority
        {
            get
            {
                return m_Priority;
            }
            set
            {
                m_Priority = value;
            }
        }
        public bool HasAttachment
        {
            get
            {
                return m_HasAttachment;
            }
            set
            {
                m_HasAttachment = value;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Builds a note from one row of column values and its attachment table. The order is
        /// fixed: defaults first, then the deleted flag, then row properties, then attachments.
        /// </summary>
        internal NoteItem(long p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
        {
            // Defaults must be set before the row is read. Any column that is absent, empty or
            // fails to parse then leaves a known value rather than whatever the field held.
            initialize();

            // A note counts as deleted unless recovery of deleted items is switched off, or
            // checkIsDeleted reports the message as not deleted.
            m_IsDeleted = true;
            m_msgID = p_msgID;               
            // The row and the attachment table are kept by reference on the base item. Later
            // changes to them by the caller are visible through these fields.
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;

            // This block will check whether the Message Item has been
            // deleted or not deleted. If the DeletedFlag is 1 then,
            // m_IsDeleted will be True else False.
            if (!PSTReaderManager.m_bRecoverDeletedItems || (false == checkIsDeleted(p_msgID)))
            {
                m_IsDeleted = false;
            }

            //Read note generic properties. Example - MessageProperties and values
            readNoteProperties(p_objDataRow);

            //Read the note Attachments. Note can have Attachments.
            readAttachments(p_Attachments);
        }
        

        #endregion

        #region private methods
        /// <summary>
        /// Resets every field to a fixed default. The constructor relies on this running before the
        /// row is read, so that absent or failing columns leave predictable values.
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
            this.m_Color = 0;
            this.m_Companies = null;
            this.m_ConversationIndex = null;
            this.m_ConversationTopic = null;
            // CreationTime, ReceivedTime and SentOn default to today's date at midnight. A note
            // without these columns therefore shows the load date.
            this.m_CreationTime = DateTime.Today;
            // Parsing "0001-01-01" gives DateTime.MinValue. It is used as the "not set" value for
            // deferred delivery, expiry, flag due and reminder times.
            this.m_DeferredDeliveryTime = DateTime.Parse("0001-01-01");
            this.m_DeleteAfterSubmit = false;
            this.m_DownloadPictures = false;
            this.m_EntryID = null;
            this.m_ExpiryTime = DateTime.Parse("0001-01-01");
            // Flags 1 with Read true matches the read bit being set. Both are overwritten together
            // when the flags column is present.
            this.m_Flags = 1;
            this.m_FlagDueBy = DateTime.Parse("0001-01-01");
            this.m_FlagIcon = 0;
            this.m_FlagRequest = null;
            this.m_FlagStatus = 0;
            this.m_Height = 0;
            this.m_HidePaperClip = false;
            this.m_HTMLBody = null;
            // Importance and Priority both default to 1.
            this.m_Importance = 1;
            // The message class stays "NOTVALID" unless the row supplies one.
            this.m_IPMClass = "NOTVALID";
            this.m_InternetCodepage = 0;
            // DateTime.Now, not Today, so a note without this column carries the exact load time,
            // including the time of day.
            this.m_LastModificationTime = DateTime.Now;
            this.m_Left = 0;
            this.m_Mileage = null;
            this.m_Modified = false;
            this.m_NoAging = false;
            this.m_OriginatorDeliveryReportRequested = false;
            this.m_OutlookInternalVersion = 0;
            this.m_OutlookVersion = null;
            this.m_Read = true;
            this.m_ReadReceiptRequested = false;
            this.m_ReceivedByEntryID = null;
            this.m_ReceivedByName = null;
            this.m_ReceivedOnBehalfOfEntryID = null;
            this.m_ReceivedOnBehalfOfName = null;
            this.m_ReceivedTime = DateTime.Today;
            this.m_RecipientReassignmentProhibited = false;
            this.m_ReminderOverrideDefault = false;
            this.m_ReminderPlaySound = false;
            this.m_ReminderSet = false;
            this.m_ReminderSoundFile = null;
            this.m_ReminderTime = DateTime.Parse("0001-01-01");
            this.m_ReplyRecipientNames = null;
            this.m_RTFBody = null;
            this.m_SenderEmailAddress = null;
            this.m_SenderEmailType = null;
            this.m_SenderEntryID = null;
            this.m_SenderName = null;
            this.m_Sensitivity = 0;
            this.m_Sent = false;
            this.m_SentOn = DateTime.Today;
            this.m_SentOnBehalfOfEmailAddress = null;
            this.m_SentOnBehalfOfEmailType = null;
            this.m_SentOnBehalfOfEntryID = null;
            this.m_SentOnBehalfOfName = null;
            this.m_Size = 0;
            this.m_Subject = null;
            this.m_Submitted = false;
            this.m_To = null;
            this.m_Top = 0;
            this.m_UnRead = false;
            this.m_VotingOptions = null;
            this.m_VotingResponse = null;
            this.m_Width = 0;
            this.m_TaskMode = 0;
            this.m_Priority = 1;
            this.m_HasAttachment = false;
        }

        private bool readNoteProperties(DataRow p_objDataRow)
        {
            // Assigned only through the decoder's out parameter.
            string str;
            // A null row returns false and leaves every field at its default.
            if (p_objDataRow == null)
            {
                return false;
            }

            // Matching is done by column name alone, and the order of the columns does not matter.
            // A column whose name matches no branch is ignored.
            foreach (DataColumn current in p_objDataRow.Table.Columns)
            {
                // Each column is parsed inside its own try. A failed int.Parse, DateTime.Parse,
                // cast or decode drops only that column, keeps the field's earlier value, and
                // moves on to the next column.
                try
                {
                    // DBNull and empty-text cells are skipped before any branch runs. This is why
                    // an empty date or number cell never overwrites the defaults from initialize.
                    if ((((p_objDataRow[current] != DBNull.Value) && !string.IsNullOrEmpty(p_objDataRow[current].ToString())) ? 1 : 0) == 0)
                    {
                        continue;
                    }
                    string psName = current.ColumnName;
                    if (psName != null)
                    {
                        if (psName == "\x001b\x001c from data")
                        {
                            // Boolean columns become true only on an exact text match with the
                            // literal. Any other non-empty text sets the field to false.
                            this.m_AlternateRecipientAllowed = p_objDataRow[current].ToString() == "\x0012e3d|f`c `8";
                        }
                        else if (psName == "emailaddress from data")
                        {
                            this.m_BCC = p_objDataRow[current].ToString();
                        }
                        else if (psName == "|}~€ from data")
                        {
                            this.m_BillingInformation = p_objDataRow[current].ToString();
                        }
                        else if (psName == "fg from data")
                        {
                            this.m_Body = p_objDataRow[current].ToString();
                        }
                        else if (psName == "%%&' from data")
                        {
                            // int.Parse accepts only plain integer text in the current culture.
                            // Anything else throws, and BodyFormat stays 0.
                            this.m_BodyFormat = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "()*" + "\x0015efg2?A" + " from data")
                        {
                            this.m_Categories = p_objDataRow[current].ToString();
                        }
                        else if (psName == "(!#$(!#$ from data")
                        {
                            this.m_CC = p_objDataRow[current].ToString();
                        }
                        else if (psName == "Recipients from data")
                        {
                            this.m_Color = int.Parse(p_objDataRow[current].ToString());
                            // Colour is kept in the range 0 to 4. Anything outside it becomes 3,
                            // so 7 becomes 3 and -1 becomes 3. Text that is not a number throws
                            // before this check, and Color stays 0.
                            if ((this.m_Color < 0) || (this.m_Color > 4))
                            {
                                this.m_Color = 3;
                            }
                        }
                        else if (psName == "unkno" + "\x001cwn from data")
                        {
                            this.m_Companies = p_objDataRow[current].ToString();
                        }
                        else if (psName == "!\"#$$% from data")
                        {
                            this.m_Contacts = p_objDataRow[current].ToString();
                        }
                        else if (psName == "&'()( from data")
                        {
                            this.m_ConversationIndex = p_objDataRow[current].ToString();
                        }
                        else if (psName == "*+,- from data")
                        {
                            this.m_ConversationTopic = p_objDataRow[current].ToString();
                        }
                        else if (psName == "./01 from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // DateTime.Parse uses the current culture. Text in another format
                                // throws, and CreationTime keeps the day the note was loaded.
                                this.m_CreationTime = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == "+./0 from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // If parsing fails, FlagDueBy stays at 0001-01-01.
                                this.m_FlagDueBy = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == "123456 from data")
                        {
                            this.m_FlagIcon = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "789:\t from data")
                        {
                            this.m_FlagRequest = p_objDataRow[current].ToString();
                        }
                        else if (psName == "\v\f\r\x000e from data")
                        {
                            // Only the 1 (read) and 8 (unsent) bits of the raw flags survive into
                            // m_Flags, and every other bit is dropped. Read follows bit 1, and
                            // Sent is the inverse of bit 8. For example, raw 9 (1|8) gives Flags
                            // 9, Read true and Sent false. Raw 2 gives Flags 0, Read false and
                            // Sent true. Raw 13 (1|4|8) gives Flags 9.
                            int num = int.Parse(p_objDataRow[current].ToString());
                            int num2 = 0;
                            num2 = ((num & 1) == 1) ? (num2 | 1) : num2;
                            this.m_Read = (num & 1) == 1;
                            num2 = ((num & 8) == 8) ? (num2 | 8) : num2;
                            this.m_Sent = (num & 8) != 8;
                            this.m_Flags = num2;
                        }
                        else if (psName == "\x000f\x0010\x0011\x0012 from data")
                        {
                            this.m_Height = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "\x0013\x0014\x0015\x0016    from data")
                        {
                            // True only on an exact match. Any other non-empty text sets
                            // HidePaperClip to false.
                            this.m_HidePaperClip = p_objDataRow[current].ToString() == "Ȇǉǉ";
                        }
                        else if (psName == "\x0017\x0018\x0019\x001a   " + " from data")
                        {
                            // The cell must hold a byte array, or the cast throws and HTMLBody
                            // stays null. The bytes are converted from the encoding named "HTML"
                            // into UTF-8 and then decoded as UTF-8. If that encoding name cannot
                            // be resolved, GetEncoding throws and the column is skipped.
                            this.m_HTMLBody = Encoding.UTF8.GetString(Encoding.Convert(Encoding.GetEncoding("HTML"), Encoding.UTF8, (byte[]) p_objDataRow[current]));
                        }
                        else if (psName == "\x001b\x001c from data")
                        {
                            int num3 = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "Title from data")
                        {
                            // Non-numeric text throws, and InternetCodepage stays 0.
                            this.m_InternetCodepage = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "Laguage from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // If parsing fails, LastModificationTime keeps the moment
                                // initialize ran, not a value from the store.
                                this.m_LastModificationTime = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == string.Concat(new object[] { "5", "67", "8", "\x0009" }))
                        {
                            this.m_Left = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "9:;< from data")
                        {
                            this.m_IPMClass = p_objDataRow[current].ToString();
                        }
                        else if (psName == "9:;< from data")
                        {
                            this.m_Mileage = p_objDataRow[current].ToString();
                        }
                        else if (psName == "=>0? from data")
                        {
                            this.m_NoAging = p_objDataRow[current].ToString() == "IÈ";
                        }
                        else if (psName == "@AB4@AB4 from data")
                        {
                            this.m_OriginatorDeliveryReportRequested = p_objDataRow[current].ToString() == "Ë";
                        }
                        else if (psName == "CD\x001e\x001e from data")
                        {
                            this.m_OutlookInternalVersion = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "FGHII7JH from data")
                        {
                            this.m_OutlookVersion = p_objDataRow[current].ToString();
                        }
                        else if (psName == "CWQ from data")
                        {
                            this.m_ReadReceiptRequested = p_objDataRow[current].ToString() == "Ð";
                        }
                        else if (psName == "RSTU from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // If parsing fails, ReceivedTime keeps the default of today's date
                                // at midnight.
                                this.m_ReceivedTime = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == "UV WX" + "Y7Z[ from data")
                        {
                            this.m_RecipientReassignmentProhibited = p_objDataRow[current].ToString() == "(*)";
                        }
                        else if (psName == "©£§ from data")
                        {
                            this.m_ReminderSet = p_objDataRow[current].ToString() == "ì";
                        }
                        else if (psName == "\\\"]^ from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // If parsing fails, ReminderTime stays at 0001-01-01.
                                this.m_ReminderTime = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == "_`abc from data")
                        {
                            // The cell must hold a byte array. RTFBody is taken only from the
                            // decoder's out value, so a throw in the cast or the decoder leaves
                            // RTFBody null.
                            this.lzfuDecoder((byte[]) p_objDataRow[current], out str);
                            this.m_RTFBody = str;
                        }
                        else if (psName == "def from data")
                        {
                            this.m_SenderEmailAddress = p_objDataRow[current].ToString();
                        }
                        else if (psName == "hijk from data")
                        {
                            this.m_SenderEmailType = p_objDataRow[current].ToString();
                        }
                        else if (psName == "lmn\x001a\x001a from data")
                        {
                            // BitConverter.ToString writes each byte as two hex digits joined by
                            // "-", so bytes 0x0A 0xFF become "0A-FF". The Replace then removes
                            // only the exact two-character sequence it is given. A cell that is
                            // not a byte array throws on the cast, and SenderEntryID stays null.
                            this.m_SenderEntryID = (p_objDataRow[current] != null) ? BitConverter.ToString((byte[]) p_objDataRow[current]).Replace("-" + "\x0010", "") : "";
                        }
                        else if (psName == "opq" + "\x0011" + " from data")
                        {
                            this.m_SenderName = p_objDataRow[current].ToString();
                        }
                        else if (psName == "stuv from data")
                        {
                            this.m_Sensitivity = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "xyzG{|}" + " from data")
                        {
                            if ((p_objDataRow[current] != DBNull.Value) && (p_objDataRow[current].ToString() != ""))
                            {
                                // If parsing fails, SentOn keeps the default of today's date at
                                // midnight.
                                this.m_SentOn = DateTime.Parse(p_objDataRow[current].ToString());
                            }
                        }
                        else if (psName == "~G\x007f\x0080\x0081 " + "" + "=" + "(º7" + " from data")
                        {
                            this.m_SentOnBehalfOfEmailAddress = p_objDataRow[current].ToString();
                        }
                        else if (psName == "\x0082G\x0083\x0084\x0085\x007fIO J" + "@AB" + "" + "É=" + " from data")
                        {
                            this.m_SentOnBehalfOfEmailType = p_objDataRow[current].ToString();
                        }
                        else if (psName == "Â" + "=" + "=" + "& Í&" + "§" + " from data")
                        {
                            // The same hex formatting applies as for SenderEntryID, for example
                            // "0A-FF" for two bytes. A non-byte-array cell throws and leaves
                            // SentOnBehalfOfEntryID null.
                            this.m_SentOnBehalfOfEntryID = (p_objDataRow[current] != null) ? BitConverter.ToString((byte[]) p_objDataRow[current]).Replace("-" + "Ð", "") : "";
                        }
                        else if (psName == "¿À9ÁÂÃ Ä" + "7" + "Å" + "Æ" + "8" + " from data")
                        {
                            this.m_SentOnBehalfOfName = p_objDataRow[current].ToString();
                        }
                        else if (psName == "Ç" + "M" + "mé9" + " from data")
                        {
                            // Size is an int, so text above 2147483647 throws OverflowException
                            // and Size stays 0.
                            this.m_Size = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "VWXYV" + "W" + "ë" + " from data")
                        {
                            this.m_Subject = p_objDataRow[current].ToString();
                        }
                        else if (psName == "Z" + "R" + " from data")
                        {
                            this.m_To = p_objDataRow[current].ToString();
                        }
                        else if (psName == "\x0086\x0087 from data")
                        {
                            this.m_Top = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "+,-./012345")
                        {
                            this.m_Width = int.Parse(p_objDataRow[current].ToString());
                        }
                        else if (psName == "6" + "(" + ",-./012345")
                        {
                            // This is a direct string cast, unlike the ToString calls elsewhere. A
                            // cell of any other type throws InvalidCastException, and TaskMode
                            // keeps its default of 0.
                            this.m_TaskMode = int.Parse((string) p_objDataRow[current]);
                        }
                        else if (psName == "6" + "2" + "3" + "(" + ",-./012345")
                        {
                            // This is a direct string cast, so a non-string cell throws and
                            // Priority keeps its default of 1.
                            this.m_Priority = int.Parse((string) p_objDataRow[current]);
                        }
                        else if (psName == "6" + "4" + "(" + ",-./012345")
                        {
                            // True only on an exact match. Any other non-empty text sets
                            // HasAttachment to false, even if attachments are read afterwards.
                            this.m_HasAttachment = p_objDataRow[current].ToString() == "Û";
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Returns true whenever a row was given, even if every column failed to parse.
            return true;
        }
        #endregion
    }
    #endregion
}
