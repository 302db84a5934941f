namespace PrinoVex.DBDataExport.MSOutlook
{
    /// <summary>
    /// Column names of the node tables the PST reader hands out.
    /// </summary>
    public static class BTreeDescLeafColumns
    {
        public const string ParentNodeID = "PR_PARENT_NID";
    }

    /// <summary>
    /// Column names of a message's recipient table.
    /// </summary>
    public static class RecipsEntryIDsColumns
    {
        public const string DisplayName = "DisplayName";
        public const string RecipientFlags = "RecipientFlags";
        public const string RecipientType = "RecipientType";
        public const string RecipientEmailAddress = "RecipientEmailAddress";
        public const string RecipientRecordKey = "RecipientRecordKey";
    }

    /// <summary>
    /// The name part of a message's attachment table columns ("name,type").
    /// </summary>
    public static class AttachmentsColumns
    {
        public const string AttachmentSize = "AttachmentSize";
        public const string MessageAttachmentSize = "MessageAttachmentSize";
        public const string AttachmentNumber = "AttachmentNumber";
        public const string MessageAttachmentNumber = "MessageAttachmentNumber";
        public const string DisplayName = "DisplayName";
        public const string CreationTime = "CreationTime";
        public const string LastModificationTime = "LastModificationTime";
        public const string MessageAttachmentData = "MessageAttachmentData";
        public const string AttachmentFileExtension = "AttachmentFileExtension";
        public const string AttachmentType = "AttachmentType";
        public const string FileName = "FileName";
        public const string AttachmentRenderingPosition = "AttachmentRenderingPosition";
        public const string AttachmentMessageRenderingPosition = "AttachmentMessageRenderingPosition";
        public const string LongPathName = "LongPathName";
        public const string MimeTag = "MimeTag";
        public const string AdditionalInformation = "AdditionalInformation";
        public const string MimeSequence = "MimeSequence";
        public const string ContentBase = "ContentBase";
        public const string ContentIdentification = "ContentIdentification";
        public const string ContentLocation = "ContentLocation";
        public const string Hidden = "Hidden";
        public const string AttachmentLinkId = "AttachmentLinkId";
        public const string ExceptionStartTime = "ExceptionStartTime";
        public const string ExceptionEndTime = "ExceptionEndTime";
        public const string Flags = "Flags";
        public const string Attachment_Flags = "Attachment_Flags";
        public const string AttachmentContactPhoto = "AttachmentContactPhoto";
        public const string AttachmentContactPhoto_Attachment = "AttachmentContactPhoto_Attachment";
    }

    /// <summary>
    /// The type part of an attachment table column name ("name,type"): where the value was read.
    /// A value read from the attachment's property context (PC) keeps binary data as byte[].
    /// </summary>
    public static class BuildHierarchy
    {
        public const string PC = "PC";
        public const string Thread = "Thread";
        public const string ThreadAttachmentsTable = "ThreadAttachmentsTable";
        public const string Message = "Message";
        public const string AttachmentsTableObj = "AttachmentsTableObj";
    }
}
