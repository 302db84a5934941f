using System;
using System.Collections;
using System.Data;
using PrinoVex.Recovery.Email;


namespace PrinoVex.Recovery.Email
{
    #region Appt Item
    /// <summary>
    /// One appointment built from a single data row of stored property columns, plus the attachment
    /// and recipient tables for the same message. Marked Serializable, so binary serialization
    /// carries every instance field, including those inherited from GenericMessageItem.
    /// </summary>
    [Serializable]
    public class AppointmentItem : GenericMessageItem
    {

        //Reserved
        private int m__Reserved4;

        //Reserved
        private int m__Reserved5;

        //Specifies whether or not an item is an all-day event.
        private bool m_AllDayEvent;

        //Specifies whether or not an alternate recipient is allowed for an item.
        private bool m_AlternateRecipientAllowed;

        //Specifies whether or not an item in a public folder has been automatically forwarded.
        private bool m_AutoForwarded;

        //Returns the Blind Carbon Copy (BCC) recipients for a message
        private string m_BCC;

        //Specifies billing information associated with the item.
        private string m_BillingInformation;

        //Specifies text that is the body of an item.
        private string m_Body;

        //Specifies the body format of a message object
        private int m_BodyFormat;

        //Specifies the busy status.
        private int m_BusyStatus;

        //Specifies the Categories for a Microsoft Outlook item.
        private string m_Categories;

        //Returns the Carbon Copy (CC) recipients for a message
        private string m_CC;

        //Specifies the names of the companies associated with the item.
        private string m_Companies;

        //Specifies whether or not the Meetingplace or NetMeeting server is allowed to log on to external audio conferences.
        private bool m_ConferenceServerAllowExternal;

        //Specifies the password for the NetMeeting or Meetingplace server.
        private string m_ConferenceServerPassword;

        //Specifies contact information for the item.
        private string m_Contacts;

        //Returns the index information for the conversation.
        private string m_ConversationIndex;

        //Returns the topic of the conversation.
        private string m_ConversationTopic;

        //Specifies the creation time for an appointment.
        private DateTime m_CreationTime;

        //Specifies the deferred delivery time for an outgoing item.
        private DateTime m_DeferredDeliveryTime;

        //Specifies whether or not the item will be deleted immediately after being submitted.
        private bool m_DeleteAfterSubmit;

        //Specifies whether or not to download pictures automatically in Microsoft Outlook messages or forms.
        private bool m_DownloadPictures;

        //Specifies the duration of an appointment.
        private int m_Duration;

        //Specifies the end time of an appointment.
        private DateTime m_End;

        //The Date and Time of end of meeting in Time Zone of Meeting Object
        private DateTime m_EndInEndTimeZone;

        //The Date and Time of end of meeting in UTC Time
        private DateTime m_EndUTC;

        //Returns the unique identifier for an object.
        private string m_EntryID;

        //Specifies an expiration time for the item.
        private DateTime m_ExpiryTime;

        //Specifies the flag status of the message
        private int m_Flags;

        //Specifies the due date and time of a flagged item.
        private DateTime m_FlagDueBy;

        //Specifies an icon index value for a flag associated with a Microsoft Outlook item.
        private int m_FlagIcon;

        //Specifies a custom flag string for the specified Outlook item.
        private string m_FlagRequest;

        /// <summary>
        /// Nothing in this class assigns this field apart from initialize and the FlagStatus
        /// setter, so for rows read here it stays 0.
        /// </summary>
        private int m_FlagStatus;

        //Specifies whether to send updates including any new text in the body to all recipients
        private bool m_ForceUpdateToAllAttendees;

        //GlobalAppointmentID
        private string m_GlobalAppointmentID;

        //Specifies whether an item hides the paper clip icon on all attachments within an item.
        private bool m_HidePaperClip;

        //Specifies the HTML body of an item
        private string m_HTMLBody;

        //Specifies the importance of an item.
        private int m_Importance;

        //Specifies the Internet code page for an item.
        private int m_InternetCodepage;

        //Identifies whether an appointment item is an online meeting
        private bool m_IsOnlineMeeting;

        //Returns TRUE if this item is a recurring appointment (or is the master item for a recurring appointment)
        private bool m_IsRecurring;

        //Specifies the time of the last modification made in an item.
        private DateTime m_LastModificationTime;

        //Specifies the location of an appointment.
        private string m_Location;

        //Returns the meeting status of an appointment item
        private int m_MeetingStatus;

        //Returns the URL of the meeting workspace associated with a meeting item
        private string m_MeetingWorkspaceURL;

        //Specifies mileage information associated with an item.
        private string m_Mileage;

        //Indicates whether or not an item has been modified since the last time you called the Save method on that object.
        private bool m_Modified;

        //Specifies whether or not a NetMeeting should start automatically.
        private bool m_NetMeetingAutoStart;

        //Specifies the path and file name of a document associated with this meeting.
        private string m_NetMeetingDocPathName;

        //Identifies the NetMeeting address of the meeting organizer.
        private string m_NetMeetingOrganizerAlias;

        //Specifies the NetMeeting server that you want to use for this meeting.
        private string m_NetMeetingServer;

        //Specifies the protocol to use for a NetMeeting server.
        private int m_NetMeetingType;

        //Returns or sets the NetShow URL you want to use for this meeting.
        private string m_NetShowURL;

        //Specifies whether or not an item in a public folder should be subject to the aging rule for all items in the folder.
        private bool m_NoAging;

        //Specifies people who are invited more on an "optional" basis.
        private string m_OptionalAttendees;

        //Identifies the organizer of the meeting.
        private string m_Organizer;

        //Specifies whether delivery reports for an item was requested by its sender.
        private bool m_OriginatorDeliveryReportRequested;

        //Returns the Outlook internal version number of the item.
        private int m_OutlookInternalVersion;

        //Returns the Outlook version number of the item
        private string m_OutlookVersion;

        //Indicates whether an item is read or unread. The default is FALSE (unread)
        private bool m_Read;

        //Specifies whether or not a read receipt is requested for an item.
        private bool m_ReadReceiptRequested;

        //Returns the entry ID for the recipient who received a delegated item.
        private string m_ReceivedByEntryID;

        //Returns the display name of the recipient who received a delegated item.
        private string m_ReceivedByName;

        //Returns the entry ID for the delegate recipient who received a delegated item that was sent on behalf of another recipient.
        private string m_ReceivedOnBehalfOfEntryID;

        //Returns the display name of the delegate recipient who received a delegated item that was sent on behalf of another recipient.
        private string m_ReceivedOnBehalfOfName;

        //Returns the time that an item was received
        private DateTime m_ReceivedTime;

        //Specifies that the addresses in the To, Cc, and Bcc properties have been closed for modification.
        private bool m_RecipientReassignmentProhibited;

        //Specifies the recurrence state
        private string m_RecurrenceState;

        //Specifies the number of minutes before an item's start time when a reminder should be displayed.
        private int m_ReminderMinutesBeforeStart;

        //Specifies that the item's reminder time has been manually changed and should not be automatically recalculated when the start time changes.
        private bool m_ReminderOverrideDefault;

        //Specifies whether or not a sound should be played when an item's reminder is displayed.
        private bool m_ReminderPlaySound;

        //Specifies whether or not the reminder for an item (appointment or task) has been set.
        private bool m_ReminderSet;

        //Specifies the file to be played when an item's reminder is displayed.
        private string m_ReminderSoundFile;

        //Specifies the time for which a reminder should be displayed for an item (appointment or task).
        private DateTime m_ReminderTime;

        //Specifies the recipients of the last Reply or Reply to All response to the item.
        private string m_ReplyRecipientNames;

        //Specifies the date and time that a Reply response to the item was sent.
        private DateTime m_ReplyTime;

        //Specifies people who are to attend a meeting or conference and are specifically invited.
        private string m_RequiredAttendees;

        //Specifies the resources reserved for a meeting or conference, such as conference rooms or projectors.
        private string m_Resources;

        //Specifies whether or not a response to the message converation is requested.
        private bool m_ResponseRequested;

        //Specifies the response status of a meeting request
        private int m_ResponseStatus;

        //Specifies the text, formatted as RTF, that is the body of an item.
        private string m_RTFBody;

        //Specifies whether the item should be sent as an iCalendar message per RFC 2445 to recipients of an Internet SMTP address.
        private bool m_SendAsICal;

        //Returns the email address of the sender.
        private string m_SenderEmailAddress;

        //Refers the Type of the email address of the sender.
        private string m_SenderEmailType;

        //Refers the Entry ID of the sender account.
        private string m_SenderEntryID;

        //Refers the Name of the sender.
        private string m_SenderName;

        //Specifies the presumed level of confidentiality of an item.
        private int m_Sensitivity;

        //Indicates whether an item has been sent.
        private bool m_Sent;

        //Specifies the time that an item was sent.
        private DateTime m_SentOn;

        //Specifies the email address of the sender on whose behalf a delegate item was sent
        private string m_SentOnBehalfOfEmailAddress;

        //Specifies the email type of the sender on whose behalf a delegate item was sent
        private string m_SentOnBehalfOfEmailType;

        //Specifies the entry ID of the sender on whose behalf a delegate item was sent.
        private string m_SentOnBehalfOfEntryID;

        //Specifies the display name of the sender on whose behalf a delegate item was sent.
        private string m_SentOnBehalfOfName;

        //Specifies the size of an item in bytes. Read-only.
        private int m_Size;

        //Specifies the start date and time for an item such as an appointment, event, or calendar item
        private DateTime m_Start;

        //The Date and Time of start of meeting in Time Zone of Meeting Object
        private DateTime m_StartInStartTimeZone;

        //The Date and Time of start of meeting in UTC Time
        private DateTime m_StartUTC;

        //Specifies the subject of an item.
        private string m_Subject;

        //Indicates whether an item has been submitted to the outbox for delivery
        private bool m_Submitted;

        //Returns the display names for all explicit recipients on the To recipient list of a message
        private string m_To;

        //Indicates whether an item is read or unread
        private bool m_UnRead;

        //Contains a semicolon delimited string of the voting options.
        private string m_VotingOptions;

        //Refers the Voting response sent by an Outlook user when responding to a message that contains voting buttons.
        private string m_VotingResponse;

        //Indicates whether a meeting request was sent.
        private bool m_MeetingRequestWasSent;

        //ApptColor
        private int m_ApptColor;

        //IntendedBusyStatus
        private int m_IntendedBusyStatus;

        //ApptCounterProposalDuration
        private int m_ApptCounterProposalDuration;

        //ApptAuxFlags
        private int m_ApptAuxFlags;

        //ApptCounterProposal
        private bool m_ApptCounterProposal;

        //ApptProposalNum
        private int m_ApptProposalNum;

        //AllowNewTimeProposal
        private bool m_AllowNewTimeProposal;

        //RecurrenceType
        private int m_RecurrenceType;

        //RecurrencePattern
        private string m_RecurrencePattern;

        //TimeZone
        private string m_TimeZone;

        //ClipStart
        private DateTime m_ClipStart;

        //ClipEnd  
        private DateTime m_ClipEnd;

        //ApptUnsendableRecips  
        private int m_ApptUnsendableRecips;

        //AutoStartWhen
        private int m_AutoStartWhen;

        //AppointmentSequenceNumber
        private int m_AppointmentSequenceNumber;

        //CommonStart
        private DateTime m_CommonStart;

        //CommonEnd   
        private DateTime m_CommonEnd;

        //TaskMode  
        private int m_TaskMode;

        //ReplyRequested
        private bool m_ReplyRequested;

        #region Properties

        /// <summary>
        /// Plain pass-through properties follow. None of them validates or converts; every default
        /// comes from initialize and every stored value from readAppointmentProperties.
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

        public bool AllDayEvent
        {
            get { return m_AllDayEvent; }
            set { m_AllDayEvent = value; }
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

        public bool ConferenceServerAllowExternal
        {
            get { return m_ConferenceServerAllowExternal; }
            set { m_ConferenceServerAllowExternal = value; }
        }

        public string ConferenceServerPassword
        {
            get { return m_ConferenceServerPassword; }
            set { m_ConferenceServerPassword = value; }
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

        public int Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        public DateTime End
        {
            get { return m_End; }
            set { m_End = value; }
        }

        public DateTime EndInEndTimeZone
        {
            get { return m_EndInEndTimeZone; }
            set { m_EndInEndTimeZone = value; }
        }

        public DateTime EndUTC
        {
            get { return m_EndUTC; }
            set { m_EndUTC = value; }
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

        public bool ForceUpdateToAllAttendees
        {
            get { return m_ForceUpdateToAllAttendees; }
            set { m_ForceUpdateToAllAttendees = value; }
        }

        public string GlobalAppointmentID
        {
            get { return m_GlobalAppointmentID; }
            set { m_GlobalAppointmentID = value; }
        }

        public bool HidePaperClip
        {
            get { return m_HidePaperClip; }
            set { m_HidePaperClip = value; }
        }

        public string HTMLBody
        {
            get { return m_HTMLBody; }
            set { m_HTMLBody = value; }
        }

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

        public bool IsOnlineMeeting
        {
            get { return m_IsOnlineMeeting; }
            set { m_IsOnlineMeeting = value; }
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

        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public string MeetingWorkspaceURL
        {
            get { return m_MeetingWorkspaceURL; }
            set { m_MeetingWorkspaceURL = value; }
        }

        /// <summary>
        /// Reads and writes m_IPMClass, which is inherited from the base class. initialize sets it
        /// to "IPM.Appointment", and a non-empty message class column replaces that value.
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

        public bool NetMeetingAutoStart
        {
            get { return m_NetMeetingAutoStart; }
            set { m_NetMeetingAutoStart = value; }
        }

        public string NetMeetingDocPathName
        {
            get { return m_NetMeetingDocPathName; }
            set { m_NetMeetingDocPathName = value; }
        }

        public string NetMeetingOrganizerAlias
        {
            get { return m_NetMeetingOrganizerAlias; }
            set { m_NetMeetingOrganizerAlias = value; }
        }

        public string NetMeetingServer
        {
            get { return m_NetMeetingServer; }
            set { m_NetMeetingServer = value; }
        }

        public string NetShowURL
        {
            get { return m_NetShowURL; }
            set { m_NetShowURL = value; }
        }

        public bool NoAging
        {
            get { return m_NoAging; }
            set { m_NoAging = value; }
        }

        public string OptionalAttendees
        {
            get { return m_OptionalAttendees; }
            set { m_OptionalAttendees = value; }
        }

        public string Organizer
        {
            get { return m_Organizer; }
            set { m_Organizer = value; }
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

        /// <summary>
        /// The organizer lookup in readAppointmentProperties casts every element to DistListEntry
        /// and parses its flags as an integer. An element of any other type, or one with
        /// non-numeric flags, ends that lookup early.
        /// </summary>
        public ArrayList Recipients
        {
            get { return m_Recipients; }
            set { m_Recipients = value; }
        }

        public bool RecipientReassignmentProhibited
        {
            get { return m_RecipientReassignmentProhibited; }
            set { m_RecipientReassignmentProhibited = value; }
        }

        public int ReminderMinutesBeforeStart
        {
            get { return m_ReminderMinutesBeforeStart; }
            set { m_ReminderMinutesBeforeStart = value; }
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

        public DateTime ReplyTime
        {
            get { return m_ReplyTime; }
            set { m_ReplyTime = value; }
        }

        public string RequiredAttendees
        {
            get { return m_RequiredAttendees; }
            set { m_RequiredAttendees = value; }
        }

        public string Resources
        {
            get { return m_Resources; }
            set { m_Resources = value; }
        }

        public bool ResponseRequested
        {
            get { return m_ResponseRequested; }
            set { m_ResponseRequested = value; }
        }

        public string RTFBody
        {

            get { return m_RTFBody; }
            set { m_RTFBody = value; }
        }

        public bool SendAsICal
        {
            get { return m_SendAsICal; }
            set { m_SendAsICal = value; }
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

        public DateTime Start
        {
            get { return m_Start; }
            set { m_Start = value; }
        }

        public DateTime StartInStartTimeZone
        {
            get { return m_StartInStartTimeZone; }
            set { m_StartInStartTimeZone = value; }
        }

        public DateTime StartUTC
        {
            get { return m_StartUTC; }
            set { m_StartUTC = value; }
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

        public int BusyStatus
        {
            get { return m_BusyStatus; }
            set { m_BusyStatus = value; }
        }

        public int MeetingStatus
        {
            get { return m_MeetingStatus; }
            set { m_MeetingStatus = value; }
        }

        public int NetMeetingType
        {
            get { return m_NetMeetingType; }
            set { m_NetMeetingType = value; }
        }

        public int ResponseStatus
        {
            get { return m_ResponseStatus; }
            set { m_ResponseStatus = value; }
        }

        public bool MeetingRequestWasSent
        {
            get { return m_MeetingRequestWasSent; }
            set { m_MeetingRequestWasSent = value; }
        }

        public int ApptColor
        {
            get { return m_ApptColor; }
            set { m_ApptColor = value; }
        }

        public int IntendedBusyStatus
        {
            get { return m_IntendedBusyStatus; }
            set { m_IntendedBusyStatus = value; }
        }

        public int ApptCounterProposalDuration
        {
            get { return m_ApptCounterProposalDuration; }
            set { m_ApptCounterProposalDuration = value; }
        }

        public int ApptAuxFlags
        {
            get { return m_ApptAuxFlags; }
            set { m_ApptAuxFlags = value; }
        }

        public bool ApptCounterProposal
        {
            get { return m_ApptCounterProposal; }
            set { m_ApptCounterProposal = value; }
        }

        public int ApptProposalNum
        {
            get { return m_ApptProposalNum; }
            set { m_ApptProposalNum = value; }
        }

        public bool AllowNewTimeProposal
        {
            get { return m_AllowNewTimeProposal; }
            set { m_AllowNewTimeProposal = value; }
        }

        public int RecurrenceType
        {
            get { return m_RecurrenceType; }
            set { m_RecurrenceType = value; }
        }

        public string RecurrencePattern
        {
            get { return m_RecurrencePattern; }
            set { m_RecurrencePattern = value; }
        }

        public string RecurrenceState
        {
            get { return m_RecurrenceState; }
            set { m_RecurrenceState = value; }
        }

        public string TimeZone
        {
            get { return m_TimeZone; }
            set { m_TimeZone = value; }
        }

        public DateTime ClipStart
        {
            get { return m_ClipStart; }
            set { m_ClipStart = value; }
        }

        public DateTime ClipEnd
        {
            get { return m_ClipEnd; }
            set { m_ClipEnd = value; }
        }

        public int ApptUnsendableRecips
        {
            get { return m_ApptUnsendableRecips; }
            set { m_ApptUnsendableRecips = value; }
        }

        public int AutoStartWhen
        {
            get { return m_AutoStartWhen; }
            set { m_AutoStartWhen = value; }
        }

        public int AppointmentSequenceNumber
        {
            get { return m_AppointmentSequenceNumber; }
            set { m_AppointmentSequenceNumber = value; }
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

        public bool ReplyRequested
        {
            get { return m_ReplyRequested; }
            set { m_ReplyRequested = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The order of steps matters here. Defaults come first, then the deleted state, then
        /// recipients, then the property columns, then attachments.
        /// </summary>
        internal AppointmentItem(long p_msgID, DataRow p_objDataRow, DataTable p_Attachments, DataTable p_Recipients)
            :
            base()
        {
            // This runs before any reader, so every field has a value even when its column is
            // missing, empty or fails to parse.
            initialize();
            // An item starts out as deleted. It is cleared when recovery of deleted items is off,
            // or when checkIsDeleted returns false for this id.
            m_IsDeleted = true;
            m_msgID = p_msgID;
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;
            if (!PSTReaderManager.m_bRecoverDeletedItems ||
                !checkIsDeleted(p_msgID))
                m_IsDeleted = false;
            // This must run before readAppointmentProperties. The display-to column scans
            // m_Recipients to find the organizer and to build the required attendees.
            readRecipients(p_Recipients);
            // The return value is not checked here. A null row leaves every field at its
            // initialize default.
            readAppointmentProperties(p_objDataRow);
            readAttachments(p_Attachments);
        }

        //Initialize all member variables
        private void initialize()
        {
            m__Reserved4 = 0;
            m__Reserved5 = 0;
            m_AllDayEvent = false;
            m_AlternateRecipientAllowed = false;
            m_AutoForwarded = false;
            m_BCC = null;
            m_BillingInformation = null;
            m_Body = null;
            m_BodyFormat = 0;
            m_BusyStatus = 0;
            m_Categories = null;
            m_CC = null;
            m_Companies = null;
            m_ConferenceServerAllowExternal = false;
            m_ConferenceServerPassword = null;
            m_ConversationIndex = null;
            m_ConversationTopic = null;
            // CreationTime, ReceivedTime, SentOn and StartUTC default to the current date, and
            // LastModificationTime to the current time. Reading the same file on another day
            // therefore gives different defaults for rows that lack those columns.
            m_CreationTime = DateTime.Today;
            m_DeferredDeliveryTime = DateTime.Parse("4501/1/1");
            m_DeleteAfterSubmit = false;
            m_DownloadPictures = false;
            m_Duration = 0;
            m_End = DateTime.Parse("4501/1/1");
            m_EndInEndTimeZone = DateTime.Parse("4501/1/1");
            m_EndUTC = DateTime.Parse("4501/1/1");
            m_EntryID = null;
            m_ExpiryTime = DateTime.Parse("4501/1/1");
            // The defaults assume a read, sent item with flag value 1 and importance 1. The
            // message flags column recomputes Flags, Read and Sent when it is present.
            m_Flags = 1;
            m_FlagDueBy = DateTime.Parse("4501/1/1");
            m_FlagIcon = 0;
            m_FlagRequest = null;
            m_FlagStatus = 0;
            m_ForceUpdateToAllAttendees = false;
            m_GlobalAppointmentID = null;
            m_HidePaperClip = false;
            m_HTMLBody = null;
            m_Importance = 1;
            // This stays the message class unless the row carries a non-empty message class
            // column.
            m_IPMClass = "IPM.Appointment";
            m_InternetCodepage = 0;
            m_IsOnlineMeeting = false;
            m_IsRecurring = false;
            m_LastModificationTime = DateTime.Now;
            m_Location = null;
            m_MeetingStatus = 0;
            m_MeetingWorkspaceURL = null;
            m_Mileage = null;
            m_Modified = false;
            m_NetMeetingAutoStart = false;
            m_NetMeetingDocPathName = null;
            m_NetMeetingOrganizerAlias = null;
            m_NetMeetingServer = null;
            m_NetMeetingType = 0;
            m_NetShowURL = null;
            m_NoAging = false;
            m_OptionalAttendees = null;
            m_Organizer = null;
            m_OriginatorDeliveryReportRequested = false;
            m_OutlookInternalVersion = 0;
            m_OutlookVersion = null;
            m_Read = true;
            m_ReadReceiptRequested = false;
            m_ReceivedByEntryID = null;
            m_ReceivedByName = null;
            m_ReceivedOnBehalfOfEntryID = null;
            m_ReceivedOnBehalfOfName = null;
            m_ReceivedTime = DateTime.Today;
            m_RecipientReassignmentProhibited = false;
            m_ReminderMinutesBeforeStart = 0;
            m_ReminderOverrideDefault = false;
            m_ReminderPlaySound = false;
            m_ReminderSet = false;
            m_ReminderSoundFile = null;
            m_ReminderTime = DateTime.Parse("4501/1/1");
            m_ReplyRecipientNames = null;
            m_ReplyTime = DateTime.Parse("4501/1/1");
            m_RequiredAttendees = null;
            m_Resources = null;
            m_ResponseRequested = false;
            m_ResponseStatus = 0;
            m_RTFBody = null;
            m_SendAsICal = false;
            m_SenderEmailAddress = null;
            m_SenderEmailType = null;
            m_SenderEntryID = null;
            m_SenderName = null;
            m_Sensitivity = 0;
            m_Sent = true;
            m_SentOn = DateTime.Today;
            m_SentOnBehalfOfEmailAddress = null;
            m_SentOnBehalfOfEmailType = null;
            m_SentOnBehalfOfEntryID = null;
            m_SentOnBehalfOfName = null;
            m_Size = 0;
            m_Start = DateTime.Parse("4501/1/1");
            m_StartInStartTimeZone = DateTime.Parse("4501/1/1");
            m_StartUTC = DateTime.Today;
            m_Subject = null;
            m_Submitted = false;
            m_To = null;
            m_UnRead = false;
            m_VotingOptions = null;
            m_VotingResponse = null;
            m_MeetingRequestWasSent = false;
            m_ApptColor = 0;
            m_IntendedBusyStatus = 0;
            m_ApptCounterProposalDuration = 0;
            m_ApptAuxFlags = 0;
            m_ApptCounterProposal = false;
            m_ApptProposalNum = 0;
            m_AllowNewTimeProposal = false;
            m_RecurrenceType = 0;
            m_RecurrencePattern = null;
            m_RecurrenceState = null;
            m_TimeZone = null;
            m_ClipStart = DateTime.Parse("4501/1/1");
            m_ClipEnd = DateTime.Parse("4501/1/1");
            m_ApptUnsendableRecips = 0;
            m_AutoStartWhen = 0;
            m_AppointmentSequenceNumber = 0;
            m_CommonStart = DateTime.Parse("4501/1/1");
            m_CommonEnd = DateTime.Parse("4501/1/1");
            m_TaskMode = 0;
            m_ReplyRequested = false;
        }

        //Fills all member variables from the datarow
        private bool readAppointmentProperties(DataRow p_objDataRow)
        {

            // strData is shared across loop passes. Its only reader is the compressed RTF case,
            // which assigns it through the out parameter before using it.
            string strData = string.Empty;
            string strUnvired = string.Empty;
            if (p_objDataRow != null) // Check Null Reference
            {
                // Each column is handled in its own try block, so one bad value cannot stop the
                // rest of the row from being read.
                foreach (DataColumn objCol in p_objDataRow.Table.Columns)
                {
                    try
                    {
                        // DBNull and empty-text columns are skipped, and the field keeps its
                        // default. A byte-array column always passes this test, because its
                        // ToString gives the type name rather than its content.
                        if (p_objDataRow[objCol] == System.DBNull.Value || string.IsNullOrEmpty(p_objDataRow[objCol].ToString()))
                            continue;
                        // Matching is exact and case-sensitive on the whole column name. A
                        // different suffix on the same property name falls through with no effect.
                        switch (objCol.ColumnName)
                        {
                            // For every flag column mapped this way, only the exact text "1" gives
                            // true. Any other text, including "True" or "-1", gives false.
                            case "PR_ALL_ATTENDEES/-4096-": m_AllDayEvent = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_APPOINTMENT_LAST_SEQUENCE/-4065-": m_AlternateRecipientAllowed = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_BILLING_INFORMATION/-4052-": m_BillingInformation = p_objDataRow[objCol].ToString(); break;
                            case "PR_BODY/-4096-": m_Body = p_objDataRow[objCol].ToString(); break;
                            // For int.Parse cases, non-numeric text or a value outside the Int32
                            // range throws. The catch below then leaves the field at its default.
                            case "PR_BODY_CONTENT_ID/-4090-": m_BodyFormat = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_BUSY_STATUS/-4092-": m_BusyStatus = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_GENERATION/-4096-": m_Categories = p_objDataRow[objCol].ToString(); break;
                            case "PR_COMPANIES/-4086-": m_Companies = p_objDataRow[objCol].ToString(); break;
                            case "PR_CONFERENCING_TYPE/-3055-": m_ConferenceServerAllowExternal = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_CONTACT_EMAIL_ADDRESSES/-4076-": m_ConferenceServerPassword = p_objDataRow[objCol].ToString(); break;
                            case "PR_CONVERSATION_INDEX/-3070-": m_Contacts = p_objDataRow[objCol].ToString(); break;
                            case "PR_CONVERSATION_TOPIC/-3069-": m_ConversationIndex = p_objDataRow[objCol].ToString(); break;
                            case "PR_RULE_TRIGGER_HISTORY/-3003-": m_ConversationTopic = p_objDataRow[objCol].ToString(); break;
                            // DateTime.Parse uses the current thread culture, so the stored text
                            // must be in a format that culture accepts. A failed parse leaves the
                            // default in place.
                            case "PR_CREATION_TIME/-4088-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_CreationTime = DateTime.Parse(p_objDataRow[objCol].ToString());
                                            break;
                            case "PR_EMS_AB_DISPLAY_NAME_PRINTABLE/-4088-": m_Duration = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_END/-4093-": m_End = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_FLAG_DUE_BY/-4096-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_FlagDueBy = DateTime.Parse(p_objDataRow[objCol].ToString()); 
                                            break;
                            case "PR_FLAG_ICON/-3079-": m_FlagIcon = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_FLAG_REQUEST/-4088-":
                                {
                                    m_FlagRequest = p_objDataRow[objCol].ToString();
                                    break;
                                }
                            // Only two bits of the stored flags are kept in m_Flags, bit 0x1 and
                            // bit 0x8. Every other bit is dropped.
                            case "PR_MESSAGE_FLAGS/-4093-":

                                {
                                 
                                // For example, a stored value of 9 gives Flags 9, Read true and
                                // Sent false. A stored value of 6 gives Flags 0, Read false and
                                // Sent true.
                                int iIntegerValue = Int32.Parse(p_objDataRow[objCol].ToString());
                                int iFlags = 0;
                                                
                                if((iIntegerValue & 1) == 1)                                        //MSGFLAG_READ = 0x1
                                        iFlags = (iFlags | 1);
                                    if ((iIntegerValue & 1) == 1)
                                        m_Read = true;
                                    else
                                        m_Read = false;

                                    if ((iIntegerValue & 8) == 8)                                       //MSGFLAG_SUBMIT  = 0x8
                                        iFlags = (iFlags | 8);
                                    // The meaning is inverted here: Sent becomes false when bit
                                    // 0x8 is set and true when it is clear.
                                    if ((iIntegerValue & 8) == 8)
                                        m_Sent = false;
                                    else
                                        m_Sent = true;


                                    m_Flags = iFlags;
                                    
                                    break;
                                
                                }
                            case "PR_HIDE_PA_CLIP/-3087-": m_HidePaperClip = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            // The column must hold a byte array, otherwise the cast throws and
                            // HTMLBody stays null. The bytes are converted from the item's own
                            // code page, read from its column since that can come later in the
                            // row (1254 when the row has none), into UTF-8, then decoded as UTF-8
                            // text.
                            case "PR_HTML/-4093-": m_HTMLBody = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding(p_objDataRow.Table.Columns.Contains("PR_MESSAGE_CODEPAGE/-3065-") && p_objDataRow["PR_MESSAGE_CODEPAGE/-3065-"] != System.DBNull.Value ? int.Parse(p_objDataRow["PR_MESSAGE_CODEPAGE/-3065-"].ToString()) : 1254), System.Text.Encoding.UTF8, ((byte[])p_objDataRow[objCol])));
                                                     break;
                    	    // This column is recognised but has no effect, so no field changes.
                    	    case "PR_ASSISTANT_TELEPHONE_NUMBER_F/-3069-": break;
                            case "PR_MESSAGE_CODEPAGE/-3065-": m_InternetCodepage = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_IS_ONLINE_MEETING/-2224-": m_IsOnlineMeeting = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_IS_RECURRING/-3087-": m_IsRecurring = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_LAST_MODIFICATION_TIME/-4088-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_LastModificationTime = DateTime.Parse(p_objDataRow[objCol].ToString());
                                            break;
                            case "PR_LOCATION/-4092-": m_Location = p_objDataRow[objCol].ToString(); break;
                            case "PR_MEETING_STATUS/-4091-": m_MeetingStatus = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_MESSAGE_CLASS/-4093-": m_IPMClass = p_objDataRow[objCol].ToString(); break;
                            case "PR_MILEAGE/-3087-": m_Mileage = p_objDataRow[objCol].ToString(); break;
                            case "PR_NETMEETING_AUTOSTART/-2228-": m_NetMeetingAutoStart = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_NETMEETING_DOCUMENT_PATH/-2223-": m_NetMeetingDocPathName = p_objDataRow[objCol].ToString(); break;

                            case "PR_OOF_EXTERNAL_MESSAGE_W/-2208-": m_NetMeetingOrganizerAlias = p_objDataRow[objCol].ToString(); break;
                            case "PR_NETMEETING_SERVER/-2220-": m_NetMeetingServer = p_objDataRow[objCol].ToString(); break;
                            case "PR_NETMEETING_TYPE/-2218-": NetMeetingType = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_NETMEETING_ORGANIZER_ALIAS/-2229-": m_NetShowURL = p_objDataRow[objCol].ToString(); break;
                            case "PR_NRN_REASON_CODE/-3582-": m_NoAging = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            // The same text is stored in two fields, OptionalAttendees and CC.
                            case "PR_RCVD_REPRESENTING_NAME/-3497-": m_OptionalAttendees = p_objDataRow[objCol].ToString();
                                                                       m_CC = p_objDataRow[objCol].ToString();
                                                                       break;
                            case "PR_ORIGINATOR_DELIVERY_REPORT_REQUESTED/-2308-": m_OriginatorDeliveryReportRequested = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;

                            case "PR_OOF_GALEFLAG/-2210-": m_OutlookInternalVersion = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_OOF_OOF_ALLOWED_W/-2236-": m_OutlookVersion = p_objDataRow[objCol].ToString(); break;
                            case "PR_READ_RECEIPT_REQUESTED/-4092-": m_ReadReceiptRequested = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_RECEIVED_BY_NAME/-3074-": m_ReceivedByName = p_objDataRow[objCol].ToString(); break;
                            case "PR_RECEIVED_BY_SEARCH_KEY/-3550-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_ReceivedTime = DateTime.Parse(p_objDataRow[objCol].ToString());
                                            break;
                            case "PR_RECIPIENT_REASSIGNMENT_PROHIBITED/-3588-": m_RecipientReassignmentProhibited = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            // A byte array is stored as unbroken hex. For example, bytes 0x0A,
                            // 0x1B become "0A1B". A value that is not a byte array throws on the
                            // cast and RecurrenceState stays null.
                            case "PR_OOF_REPLIES_W/-2203-": RecurrenceState = (p_objDataRow[objCol] != null) ? BitConverter.ToString((byte[])p_objDataRow[objCol]).Replace("-", "") : ""; break;
                            case "PR_REMINDER_DELTA/-4092-": m_ReminderMinutesBeforeStart = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_REMINDER_SET/-4094-": m_ReminderSet = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_REMINDER_TIME/-4091-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_ReminderTime = DateTime.Parse(p_objDataRow[objCol].ToString());
                                            break;
                            // The same text is stored in two fields, Resources and BCC.
                            case "PR_RESOURCES/-4093-": m_Resources = p_objDataRow[objCol].ToString();
                                                                     m_BCC = p_objDataRow[objCol].ToString();
                                                                     break;
                            case "PR_RESPONSE_REQUESTED/-4092-": m_ResponseRequested = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_RESPONSE_STATUS/-4093-": ResponseStatus = int.Parse(p_objDataRow[objCol].ToString()); break;
                            // The column must be a byte array. Whatever lzfuDecoder writes to
                            // strData becomes the RTF body, and a failed cast leaves m_RTFBody
                            // null.
                            case "PR_RTF_COMPRESSED/-4090-":

                                lzfuDecoder((byte[])p_objDataRow[objCol], out strData);
                                m_RTFBody = strData;
                                break;
                            case "PR_RTF_SYNC_BODY_TAG/-3070-": m_SendAsICal = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_SENDER_ADDRTYPE/-3586-": m_SenderEmailAddress = p_objDataRow[objCol].ToString(); break;
                            case "PR_SENDER_ADDRTYPE_W/-3589-": m_SenderEmailType = p_objDataRow[objCol].ToString(); break;
                            // This uses the same hex conversion as above. A non-byte-array value
                            // leaves SenderEntryID null.
                            case "PR_SCH_FLD_ENTRYID_F/-2257-": m_SenderEntryID = (p_objDataRow[objCol] != null) ? BitConverter.ToString((byte[])p_objDataRow[objCol]).Replace("-", "") : ""; break;
                            case "PR_SENDER_ADDRTYPE_W_F/-2845-": m_SenderName = p_objDataRow[objCol].ToString(); break;
                            // This column is matched but not stored, so Sensitivity always keeps
                            // its default of 0 from initialize.
                            case "PR_SENSITIVITY/-4095-": break;

                            case "PR_CLIENT_SUBMIT_TIME/-4088-":
                                    if (p_objDataRow[objCol] != System.DBNull.Value &&
                                        p_objDataRow[objCol].ToString() != "")
                                        m_SentOn = DateTime.Parse(p_objDataRow[objCol].ToString());
                                            break;
                            case "PR_SENT_REPRESENTING_EMAIL_ADDRESS_W/-3586-": m_SentOnBehalfOfEmailAddress = p_objDataRow[objCol].ToString(); break;
                            case "PR_SENT_REPRESENTING_ADDRTYPE_W_F/-2898-": m_SentOnBehalfOfEmailType = p_objDataRow[objCol].ToString(); break;
                            // This uses the same hex conversion as above. A non-byte-array value
                            // leaves SentOnBehalfOfEntryID null.
                            case "PR_SCHEDULE_INFO_DONT_ALLOW_RECUR_MTGS/-2192-": m_SentOnBehalfOfEntryID = (p_objDataRow[objCol] != null) ? BitConverter.ToString((byte[])p_objDataRow[objCol]).Replace("-", "") : ""; break;
                            case "PR_SENT_REPRESENTING_NAME/-3583-": m_SentOnBehalfOfName = p_objDataRow[objCol].ToString(); break;
                            case "PR_MESSAGE_SIZE/-4092-": m_Size = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_START/-4094-": m_Start = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_SUBJECT/-4095-": m_Subject = p_objDataRow[objCol].ToString(); break;
                            // m_To is assigned before the organizer search. An exception later in
                            // this case therefore still leaves To set, but Organizer and
                            // RequiredAttendees may be left unset.
                            case "PR_DISPLAY_TO/-3647-": m_To = p_objDataRow[objCol].ToString();
                                int intOrganizer = 0;

                                // The first recipient whose parsed flags have bit 0x2 set becomes
                                // the organizer, and the search stops there. If none has it,
                                // Organizer stays null and no required attendees are built.
                                for (intOrganizer = 0; intOrganizer < m_Recipients.Count; intOrganizer++)
                                {
                                    DistListEntry drow = (DistListEntry)m_Recipients[intOrganizer];
                                    // A recipient whose flags text is not numeric throws here.
                                    // That ends this column early, with any organizer found so far
                                    // kept.
                                    int intFlag = int.Parse(drow.flags);

                                    if ((intFlag & 2) == 2)
                                    {
                                        m_Organizer = drow.Name;
                                        break;
                                    }
                                }

                                // Split always returns at least one element. For example, "" gives
                                // one empty entry, and "A;B" gives "A" and "B".
                                string[] strReceipients = m_To.Split(';');

                                if (strReceipients.Length > 0 && m_Organizer != null)
                                {
                                    for (intOrganizer = 0; intOrganizer < strReceipients.Length; intOrganizer++)
                                    {
                                        // Each entry is compared without its surrounding spaces,
                                        // exactly and case-sensitively. In "A; B", the second
                                        // entry matches an organizer named "B".
                                        if (strReceipients[intOrganizer].Trim().CompareTo(m_Organizer) != 0)
                                        {
                                            // The kept entries are joined by "; ". With To "A; B;
                                            // C" or "A; C; B" and organizer "B" the result is "A; C".
                                            if (!string.IsNullOrEmpty(m_RequiredAttendees))
                                                m_RequiredAttendees += "; ";
                                            m_RequiredAttendees += strReceipients[intOrganizer].Trim();
                                        }
                                    }
                                }

                                break;
                            case "PR_MEETING_REQUEST_WAS_SENT/-4089-": m_MeetingRequestWasSent = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_APPOINTMENT_COLOR/-4093-": m_ApptColor = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPT_ORIGINAL_BUSY_STATUS/-4089-": m_IntendedBusyStatus = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPT_PROPOSED_DURATION_MINUTES/-4092-": m_ApptCounterProposalDuration = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPT_AUXILIARY_FLAGS/-4096-": m_ApptAuxFlags = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPT_COUNTER_PROPOSAL_T/-4092-": m_ApptCounterProposal = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_APPT_SEQUENCE_NUM/-4095-": m_ApptProposalNum = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPT_CREATION_TIME_T/-4088-": m_AllowNewTimeProposal = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;
                            case "PR_RECURRING_TYPE/-3071-": m_RecurrenceType = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_RECURRENCE_TYPE/-4092-": m_RecurrencePattern = p_objDataRow[objCol].ToString(); break;
                            case "PR_TIME_ZONE/-2606-": m_TimeZone = p_objDataRow[objCol].ToString(); break;
                            // ClipStart, ClipEnd, CommonStart and CommonEnd parse with the current
                            // culture, like the other dates. A failure keeps the default from
                            // initialize.
                            case "PR_CLIP_START/-4091-": m_ClipStart = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_CLIP_END/-4090-": m_ClipEnd = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_OOF_STATUS/-4092-": m_ApptUnsendableRecips = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_AUTO_START_WHEN/-4093-": m_AutoStartWhen = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_APPOINTMENT_SEQUENCE/-4094-": m_AppointmentSequenceNumber = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_COMMON_START/-4094-": m_CommonStart = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_COMMON_END/-4093-": m_CommonEnd = DateTime.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_TASK_MODE/-4096-": m_TaskMode = int.Parse(p_objDataRow[objCol].ToString()); break;
                            case "PR_REPLY_REQUESTED/-4093-": m_ReplyRequested = (p_objDataRow[objCol].ToString() == "1") ? true : false; break;

                        }
                    }
                    catch (Exception ex) {
                    
                            // Any exception in one column, whether a parse failure, a cast failure
                            // or a null reference, is discarded. That field keeps whatever value
                            // it had before the column was read.
                            continue; 
                    }
                }
                return true;
            }
            else
                return false;
        }
        #endregion
    }

    #endregion Appt Item
}
