/*
 * Builds an in-memory journal item from one DataRow of property values and a DataTable of
 * attachments, and exposes each value through a read/write property. Construction runs in a fixed
 * order: initialize sets every field to a default, the deleted flag is decided, readJrnlProperties
 * copies matching columns over those defaults, and readAttachments handles the attachment table
 * last. readJrnlProperties matches columns by exact name and converts text to bool, int or
 * DateTime. It also turns byte arrays into strings, and skips any column that is empty or fails to
 * convert, so that field keeps its default. Some columns land in fields with other names, such as
 * Importance in _Reserved4, NormalizedSubject in Subject and Displayto in Type. The properties
 * themselves do no checking or conversion.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;

namespace PrinoVex.Recovery.Email
{
	/// <summary>
	/// This class defines all the properties of the outlook journalItems. this item is 
	/// exteneded from the GenericMessageItem class and is used in all the processing
	/// related to the journalItems
	/// </summary>
	[Serializable]
	public class JournalItem : GenericMessageItem
	{
		#region Constructor

		/// <summary>
		/// This constructor is called by the entry file of all the formats to fill the properties in the Journal Item class.
		/// </summary>
		/// <param name="p_msgID">Contains the message id of the Journal Item in the Mailbox</param>
		/// <param name="p_objDataRow">Contains the Jrnl properties</param>
		/// <param name="p_Attachments">Contains the attachments </param>
		internal JournalItem(long p_msgID, DataRow p_objDataRow,
								DataTable p_Attachments)
		{
			// Defaults must be set before readJrnlProperties runs, because any column that is
			// missing, empty or fails to parse leaves its field exactly as initialize set it;
			// calling initialize after reading would wipe what was read.
			this.initialize();
			// m_IsDeleted starts true and is cleared below in two cases: when
			// PSTReaderManager.m_bRecoverDeletedItems is off, or when checkIsDeleted returns true
			// for this message id. Because of the short-circuit ||, checkIsDeleted is only called
			// when that recovery switch is on.
			this.m_IsDeleted = true;
			// The id, row and attachment table are stored by reference on the instance before any
			// parsing, so later code can reach the raw inputs as well as the parsed fields.
			this.m_msgID = p_msgID;
			this.m_msgDataRowObj = p_objDataRow;
			this.m_msgAttachments = p_Attachments;

			if (!PSTReaderManager.m_bRecoverDeletedItems || this.checkIsDeleted(p_msgID))
			{
				this.m_IsDeleted = false;
			}

			// The bool result is discarded; a null row simply leaves every field at its initialize
			// default.
			this.readJrnlProperties(p_objDataRow);
			// Attachments are handled after the properties, from the same table just stored in
			// m_msgAttachments.
			readAttachments(p_Attachments);
		}

		/// <summary>
		/// This method is called by the constructor to initialize the properties.
		/// </summary>
		private void initialize()
		{
			// m__Reserved4 backs the _Reserved4 property and is the field readJrnlProperties fills
			// from the Importance column; it stays 0 when the row has no such value.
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
			this.m_ContactNames = null;
			this.m_ConversationIndex = null;
			this.m_ConversationTopic = null;
			// CreationTime defaults to today at midnight and ReceivedTime to the current local
			// time, so an item without these columns shows the moment it was loaded.
			this.m_CreationTime = DateTime.Today;
			// The fixed dates used here and below, either 1601-01-01 12:00:00 or 4501-01-01
			// 00:00:00, are what a caller sees for any date column that the row lacks or that
			// fails DateTime.Parse.
			this.m_DeferredDeliveryTime = DateTime.Parse("1601-01-01 12:00:00");
			this.m_DeleteAfterSubmit = false;
			this.m_DocPosted = false;
			this.m_DocPrinted = false;
			this.m_DocRouted = false;
			this.m_DocSaved = false;
			this.m_DownloadPictures = false;
			this.m_Duration = 0;
			this.m_End = DateTime.Parse("4501-01-01 00:00:00");
			this.m_EntryID = null;
			this.m_ExpiryTime = DateTime.Parse("4501-01-01 00:00:00");
			// m_Flags starts at 0x01 with m_Read true and m_Sent false, which is the same result
			// the Flags case gives for a row whose flag value has bit 0x01 and bit 0x08 set, such
			// as 9.
			this.m_Flags = 0x01;
			this.m_FlagDueBy = DateTime.Parse("4501-01-01 00:00:00");
			this.m_FlagIcon = 0;
			this.m_FlagRequest = null;
			this.m_FlagStatus = 0;
			this.m_HidePaperClip = false;
			this.m_HTMLBody = null;
			// m_Importance starts at 0x01 and is changed afterwards only by the Importance setter,
			// since the Importance column is stored in m__Reserved4.
			this.m_Importance = 0x01;
			// m_IPMClass starts as an empty string, not null; the MessageClass property reads and
			// writes this field.
			this.m_IPMClass = "";
			this.m_InternetCodepage = 0;
			this.m_LastModificationTime = DateTime.Parse("1601-01-01 12:00:00");
			this.m_MessageClass = null;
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
			this.m_ReceivedTime = DateTime.Now;
			this.m_RecipientReassignmentProhibited = false;
			this.m_ReminderOverrideDefault = false;
			this.m_ReminderPlaySound = false;
			this.m_ReminderSet = false;
			this.m_ReminderSoundFile = null;
			this.m_ReminderTime = DateTime.Parse("1601-01-01 12:00:00");
			this.m_ReplyRecipientNames = null;
			this.m_RTFBody = null;
			this.m_SenderEmailAddress = null;
			this.m_SenderEmailType = null;
			this.m_SenderEntryID = null;
			this.m_SenderName = null;
			this.m_Sensitivity = 0;
			this.m_Sent = false;
			this.m_SentOn = DateTime.Parse("1601-01-01 12:00:00");
			this.m_SentOnBehalfOfEmailAddress = null;
			this.m_SentOnBehalfOfEmailType = null;
			this.m_SentOnBehalfOfEntryID = null;
			this.m_SentOnBehalfOfName = null;
			this.m_Size = 0;
			this.m_Start = DateTime.Parse("1601-01-01 12:00:00");
			this.m_Subject = null;
			this.m_Submitted = false;
			this.m_To = null;
			this.m_Type = null;
			this.m_UnRead = false;
			this.m_VotingOptions = null;
			this.m_VotingResponse = null;
			this.m_ReminderMinutesBeforeStart = 0;
			this.m_Private = false;
			this.m_CommonStart = DateTime.Parse("1601-01-01 12:00:00");
			this.m_CommonEnd = DateTime.Parse("1601-01-01 12:00:00");
			this.m_TaskMode = 0;
			this.m_TypeDescription = null;
			this.m_LogFlags = 0;
			this.m_Priority = 0;
		}

		/// <summary>
		/// Copies recognised columns of the row into fields. Returns false only for a null row;
		/// otherwise it returns true, even if every column was skipped or failed. Column names not
		/// listed in the switch fall through and are ignored.
		/// </summary>
		private bool readJrnlProperties(DataRow p_objDataRow)
		{
			bool l_ret;
			string l_sKeyName;
			if (p_objDataRow == null)
			{
				l_ret = false;
				
			}
			else
			{	
				l_sKeyName=string.Empty;
				// l_sData receives the decoded RTF text from lzfuDecoder; it is declared outside
				// the loop but only the RTFBody case uses it.
				string l_sData = string.Empty;
				foreach (DataColumn l_objCol in	p_objDataRow.Table.Columns)
				{
    				// Each column is converted inside its own try, so one bad value, such as "abc"
    				// in an int column or a non-byte[] value where byte[] is cast, loses only that
    				// field and the loop goes on to the next column.
    				try
					{
    
						// DBNull and values whose text is empty are skipped before the switch, so
						// the field keeps its default; this is why the DBNull and empty checks
						// repeated inside the date cases always pass.
						if ((p_objDataRow[l_objCol] == System.DBNull.Value)
							|| (string.IsNullOrEmpty(p_objDataRow[l_objCol].ToString())))
						{
							continue;
						}
						// Column names are matched exactly and case-sensitively, so they must stay
						// spelled as here, including FlagDueBY and Displayto.
						switch (l_objCol.ColumnName)
						{
							case "AlternateRecipientAllowed":
								// Booleans are true for any text other than exactly "False":
								// "True", "false", "0" and "1" all give true. Every bool case
								// below uses the same rule.
								this.m_AlternateRecipientAllowed =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "BCC":
								this.m_BCC = p_objDataRow[l_objCol].ToString();
								break;
							case "BillingInformation":
								this.m_BillingInformation = p_objDataRow[l_objCol].ToString();
								break;
							case "Body":
								this.m_Body = p_objDataRow[l_objCol].ToString();
								break;
							case "BodyFormat":
								// Integers go through int.Parse on the value's text: "2" gives 2,
								// while "2.5" or a value above int.MaxValue throws and the catch
								// leaves the default 0.
								this.m_BodyFormat = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "Categories":
								this.m_Categories = p_objDataRow[l_objCol].ToString();
								break;
							case "CC":
								this.m_CC = p_objDataRow[l_objCol].ToString();
								break;
							case "Companies":
								this.m_Companies = p_objDataRow[l_objCol].ToString();
								break;
							// The Contacts column fills m_Contacts; m_ContactNames, behind the
							// ContactNames property, is not set from the row and stays null.
							case "Contacts":
								this.m_Contacts = p_objDataRow[l_objCol].ToString();
								break;
							case "ConversationIndex":
								this.m_ConversationIndex = p_objDataRow[l_objCol].ToString();
								break;
							case "ConversationTopic":
								this.m_ConversationTopic = p_objDataRow[l_objCol].ToString();
								break;
							case "CreationTime":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									// DateTime.Parse uses the current culture, so the text form of
									// a date in the row must parse under the culture the process
									// runs in; a failure leaves the DateTime.Today default.
									this.m_CreationTime = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "DocPosted":
								this.m_DocPosted =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "DocPrinted":
								this.m_DocPrinted =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "DocRouted":
								this.m_DocRouted =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "DocSaved":
								this.m_DocSaved =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "Duration":
								this.m_Duration = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "End":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_End = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							// Only a column named FlagDueBY, with that exact casing, reaches this
							// case and replaces the 4501-01-01 default.
							case "FlagDueBY":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_FlagDueBy = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "FlagIcon":
								this.m_FlagIcon = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "FlagRequest":
								this.m_FlagRequest = p_objDataRow[l_objCol].ToString();
								break;
							case "Flags":
								// Only bits 0x01 and 0x08 of the flag value are kept in m_Flags.
								// Bit 0x01 sets Read; m_Sent is false when bit 0x08 is set and
								// true when it is clear. Examples: 9 gives m_Flags 9, Read true,
								// m_Sent false; 0x11 gives m_Flags 1, Read true, m_Sent true; 0
								// gives m_Flags 0, Read false, m_Sent true.
								int l_nFlag = int.Parse(p_objDataRow[l_objCol].ToString());
								int l_n = 0;
								l_n = ((l_nFlag & 0x00000001) == 0x00000001) ? l_n | 0x00000001 : l_n;
								this.m_Read = (((l_nFlag & 0x00000001) == 0x00000001) ? true : false);
								l_n = ((l_nFlag & 0x00000008) == 0x00000008) ? l_n | 0x00000008 : l_n;
								this.m_Sent = (((l_nFlag & 0x00000008) == 0x00000008) ? false : true);
								this.m_Flags = l_n;
								break;
							case "HidePaperClip":
								this.m_HidePaperClip =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "HTMLBody":
								// The value is cast to byte[], read as Windows-1252, converted to
								// UTF-8 bytes and then decoded as UTF-8 text. If the column does
								// not hold a byte array or the runtime cannot supply that code
								// page, the exception is caught and HTMLBody stays null.
								this.m_HTMLBody = Encoding.UTF8.GetString(
											Encoding.Convert(
													Encoding.GetEncoding("Windows-1252"),
													Encoding.UTF8,
													((byte[])p_objDataRow[l_objCol])));
								break;
							case "Importance":
								// The Importance column is stored in m__Reserved4 and read through
								// _Reserved4; m_Importance, behind the Importance property, keeps
								// its default of 1.
								m__Reserved4 = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "InternetCodepage":
								this.m_InternetCodepage = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "LastModificationTime":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_LastModificationTime =
										DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "IPMClass":
								// IPMClass fills m_IPMClass, which is what the MessageClass
								// property returns.
								this.m_IPMClass = p_objDataRow[l_objCol].ToString();
								break;
							case "Mileage":
								this.m_Mileage = p_objDataRow[l_objCol].ToString();
								break;
							case "NoAging":
								this.m_NoAging =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "OriginatorDeliveryReportRequested":
								this.m_OriginatorDeliveryReportRequested =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "OutlookInternalVersion":
								this.m_OutlookInternalVersion = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "OutlookVersion":
								this.m_OutlookVersion = p_objDataRow[l_objCol].ToString();
								break;
							case "ReadReceiptRequested":
								this.m_ReadReceiptRequested =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "ReceivedByName":
								this.m_ReceivedByName = p_objDataRow[l_objCol].ToString();
								break;
							case "ReceivedTime":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_ReceivedTime = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "RecipientReassignmentProhibited":
								this.m_RecipientReassignmentProhibited =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "ReminderSet":
								this.m_ReminderSet =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "ReminderTime":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_ReminderTime = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "RTFBody":
								// lzfuDecoder receives the raw bytes and hands back its text
								// through l_sData, which becomes RTFBody; a cast failure or an
								// exception from the decoder leaves RTFBody null.
								lzfuDecoder((byte[])p_objDataRow[l_objCol], out l_sData);
								this.m_RTFBody = l_sData;
								break;
							case "SenderEmailAddress":
								this.m_SenderEmailAddress = p_objDataRow[l_objCol].ToString();
								break;
							case "SenderEmailType":
								this.m_SenderEmailType = p_objDataRow[l_objCol].ToString();
								break;
							case "SenderEntryID":
								// Entry ids become hex text: BitConverter.ToString gives
								// "01-AB-FF" for bytes 0x01, 0xAB, 0xFF, and removing the dashes
								// stores "01ABFF". SentOnBehalfOfEntryID below uses the same form.
								this.m_SenderEntryID = (((byte[])p_objDataRow[l_objCol]) != null) ? 
									BitConverter.ToString(((byte[])p_objDataRow[l_objCol]))
									.Replace("-", "") : "";
								break;
							case "SenderName":
								this.m_SenderName = p_objDataRow[l_objCol].ToString();
								break;
							case "Sensitivity":
								this.m_Sensitivity = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "SentOn":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_SentOn = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "SentOnBehalfOfEmailAddress":
								this.m_SentOnBehalfOfEmailAddress = p_objDataRow[l_objCol].ToString();
								break;
							case "SentOnBehalfOfEmailType":
								this.m_SentOnBehalfOfEmailType = p_objDataRow[l_objCol].ToString();
								break;
							case "SentOnBehalfOfEntryID":
								this.m_SentOnBehalfOfEntryID = (((byte[])p_objDataRow[l_objCol]) != null) ?
									BitConverter.ToString(((byte[])p_objDataRow[l_objCol]))
									.Replace("-", "") : "";
								break;
							case "SentOnBehalfOfName":
								this.m_SentOnBehalfOfName = p_objDataRow[l_objCol].ToString();
								break;
							case "Size":
								this.m_Size = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "Start":
								if ((p_objDataRow[l_objCol] != System.DBNull.Value)
										&&(p_objDataRow[l_objCol].ToString() != ""))
								{
									this.m_Start = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								}
								break;
							case "NormalizedSubject":
								// The subject comes from the NormalizedSubject column; no other
								// column name fills m_Subject.
								this.m_Subject = p_objDataRow[l_objCol].ToString();
								break;
							case "To":
								this.m_To = p_objDataRow[l_objCol].ToString();
								break;
							case "Displayto":
								// Displayto fills m_Type, the field behind the Type property.
								this.m_Type = p_objDataRow[l_objCol].ToString();
								break;
							case "ReminderMinutesBeforeStart":
								this.m_ReminderMinutesBeforeStart = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "Private":
								this.m_Private =
									(p_objDataRow[l_objCol].ToString() == "False") ? false : true;
								break;
							case "CommonStart":
								// CommonStart and CommonEnd have no inner check of their own and
								// rely on the skip before the switch for DBNull and empty values;
								// a parse failure leaves 1601-01-01 12:00:00.
								this.m_CommonStart = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "CommonEnd":
								this.m_CommonEnd = DateTime.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "TaskMode":
								this.m_TaskMode = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "TypeDescription":
								this.m_TypeDescription = p_objDataRow[l_objCol].ToString();
								break;
							case "LogFlags":
								this.m_LogFlags = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
							case "Priority":
								this.m_Priority = int.Parse(p_objDataRow[l_objCol].ToString());
								break;
						}
					}
					catch (System.Exception)
					{
						// Any exception type is swallowed without logging, and the loop moves on
						// to the next column.
						continue;
					}
				}
				// true means only that the row was not null, not that any column was read.
				l_ret = true;
			}
			return l_ret;
		}

		#endregion Constructor

		/// <summary>
		/// _Reserved4 exposes the value taken from the Importance column, or 0 when the row had
		/// none or it failed to parse.
		/// </summary>
		public int _Reserved4
		{
			get
			{
				return this.m__Reserved4;
			}
			set
			{
				this.m__Reserved4 = value;
			}
		}

		/// <summary>
		/// _Reserved5 is set to 0 by initialize and changes only through this setter.
		/// </summary>
		public int _Reserved5
		{
			get
			{
				return this.m__Reserved5;
			}
			set
			{
				this.m__Reserved5 = value;
			}
		}
		#region Properties
		public bool AlternateRecipientAllowed
		{
			get
			{
				return this.m_AlternateRecipientAllowed;
			}
			set
			{
				this.m_AlternateRecipientAllowed = value;
			}
		}

		public bool AutoForwarded
		{
			get
			{
				return this.m_AutoForwarded;
			}
			set
			{
				this.m_AutoForwarded = value;
			}
		}

		public string BCC
		{
			get
			{
				return this.m_BCC;
			}
			set
			{
				this.m_BCC = value;
			}
		}

		public string BillingInformation
		{
			get
			{
				return this.m_BillingInformation;
			}
			set
			{
				this.m_BillingInformation = value;
			}
		}

		public string Body
		{
			get
			{
				return this.m_Body;
			}
			set
			{
				this.m_Body = value;
			}
		}

		public int BodyFormat
		{
			get
			{
				return this.m_BodyFormat;
			}
			set
			{
				this.m_BodyFormat = value;
			}
		}

		public string Categories
		{
			get
			{
				return this.m_Categories;
			}
			set
			{
				this.m_Categories = value;
			}
		}

		public string CC
		{
			get
			{
				return this.m_CC;
			}
			set
			{
				this.m_CC = value;
			}
		}

		public string Companies
		{
			get
			{
				return this.m_Companies;
			}
			set
			{
				this.m_Companies = value;
			}
		}

		public string ContactNames
		{
			get
			{
				return this.m_ContactNames;
			}
			set
			{
				this.m_ContactNames = value;
			}
		}

		public string Contacts
		{
			get
			{
				return this.m_Contacts;
			}
			set
			{
				this.m_Contacts = value;
			}
		}

		public string ConversationIndex
		{
			get
			{
				return this.m_ConversationIndex;
			}
			set
			{
				this.m_ConversationIndex = value;
			}
		}

		public string ConversationTopic
		{
			get
			{
				return this.m_ConversationTopic;
			}
			set
			{
				this.m_ConversationTopic = value;
			}
		}

		public DateTime CreationTime
		{
			get
			{
				return this.m_CreationTime;
			}
			set
			{
				this.m_CreationTime = value;
			}
		}

		public DateTime DeferredDeliveryTime
		{
			get
			{
				return this.m_DeferredDeliveryTime;
			}
			set
			{
				this.m_DeferredDeliveryTime = value;
			}
		}

		public bool DeleteAfterSubmit
		{
			get
			{
				return this.m_DeleteAfterSubmit;
			}
			set
			{
				this.m_DeleteAfterSubmit = value;
			}
		}

		public bool DocPosted
		{
			get
			{
				return this.m_DocPosted;
			}
			set
			{
				this.m_DocPosted = value;
			}
		}

		public bool DocPrinted
		{
			get
			{
				return this.m_DocPrinted;
			}
			set
			{
				this.m_DocPrinted = value;
			}
		}

		public bool DocRouted
		{
			get
			{
				return this.m_DocRouted;
			}
			set
			{
				this.m_DocRouted = value;
			}
		}

		public bool DocSaved
		{
			get
			{
				return this.m_DocSaved;
			}
			set
			{
				this.m_DocSaved = value;
			}
		}

		public bool DownloadPictures
		{
			get
			{
				return this.m_DownloadPictures;
			}
			set
			{
				this.m_DownloadPictures = value;
			}
		}

		public int Duration
		{
			get
			{
				return this.m_Duration;
			}
			set
			{
				this.m_Duration = value;
			}
		}

		public DateTime End
		{
			get
			{
				return this.m_End;
			}
			set
			{
				this.m_End = value;
			}
		}

		public string EntryID
		{
			get
			{
				return this.m_EntryID;
			}
			set
			{
				this.m_EntryID = value;
			}
		}

		public DateTime ExpiryTime
		{
			get
			{
				return this.m_ExpiryTime;
			}
			set
			{
				this.m_ExpiryTime = value;
			}
		}

		/// <summary>
		/// After construction Flags holds at most bits 0x01 and 0x08, or the default 0x01 when the
		/// row has no Flags column; the setter stores any value and does not update Read.
		/// </summary>
		public int Flags
		{
			get
			{
				return this.m_Flags;
			}
			set
			{
				this.m_Flags = value;
			}
		}

		public DateTime FlagDueBy
		{
			get
			{
				return this.m_FlagDueBy;
			}
			set
			{
				this.m_FlagDueBy = value;
			}
		}

		public int FlagIcon
		{
			get
			{
				return this.m_FlagIcon;
			}
			set
			{
				this.m_FlagIcon = value;
			}
		}

		public string FlagRequest
		{
			get
			{
				return this.m_FlagRequest;
			}
			set
			{
				this.m_FlagRequest = value;
			}
		}

		public int FlagStatus
		{
			get
			{
				return this.m_FlagStatus;
			}
			set
			{
				this.m_FlagStatus = value;
			}
		}

		public bool HidePaperClip
		{
			get
			{
				return this.m_HidePaperClip;
			}
			set
			{
				this.m_HidePaperClip = value;
			}
		}

		public string HTMLBody
		{
			get
			{
				return this.m_HTMLBody;
			}
			set
			{
				this.m_HTMLBody = value;
			}
		}

		/// <summary>
		/// Importance returns m_Importance, which construction leaves at 1 whatever the row says;
		/// the row's Importance value is under _Reserved4.
		/// </summary>
		public int Importance
		{
			get
			{
				return this.m_Importance;
			}
			set
			{
				this.m_Importance = value;
			}
		}

		public int InternetCodepage
		{
			get
			{
				return this.m_InternetCodepage;
			}
			set
			{
				this.m_InternetCodepage = value;
			}
		}

		public DateTime LastModificationTime
		{
			get
			{
				return this.m_LastModificationTime;
			}
			set
			{
				this.m_LastModificationTime = value;
			}
		}

		/// <summary>
		/// MessageClass reads and writes m_IPMClass, filled from the IPMClass column, and defaults
		/// to an empty string; the m_MessageClass field is not involved.
		/// </summary>
		public string MessageClass
		{
			get
			{
				return this.m_IPMClass;
			}
			set
			{
				this.m_IPMClass = value;
			}
		}

		public string Mileage
		{
			get
			{
				return this.m_Mileage;
			}
			set
			{
				this.m_Mileage = value;
			}
		}

		public bool Modified
		{
			get
			{
				return this.m_Modified;
			}
			set
			{
				this.m_Modified = value;
			}
		}

		public bool NoAging
		{
			get
			{
				return this.m_NoAging;
			}
			set
			{
				this.m_NoAging = value;
			}
		}

		public bool OriginatorDeliveryReportRequested
		{
			get
			{
				return this.m_OriginatorDeliveryReportRequested;
			}
			set
			{
				this.m_OriginatorDeliveryReportRequested = value;
			}
		}

		public int OutlookInternalVersion
		{
			get
			{
				return this.m_OutlookInternalVersion;
			}
			set
			{
				this.m_OutlookInternalVersion = value;
			}
		}

		public string OutlookVersion
		{
			get
			{
				return this.m_OutlookVersion;
			}
			set
			{
				this.m_OutlookVersion = value;
			}
		}

		/// <summary>
		/// Read is derived from bit 0x01 of the Flags column during construction and is independent
		/// of UnRead, which stays false.
		/// </summary>
		public bool Read
		{
			get
			{
				return this.m_Read;
			}
			set
			{
				this.m_Read = value;
			}
		}

		public bool ReadReceiptRequested
		{
			get
			{
				return this.m_ReadReceiptRequested;
			}
			set
			{
				this.m_ReadReceiptRequested = value;
			}
		}

		public string ReceivedByEntryID
		{
			get
			{
				return this.m_ReceivedByEntryID;
			}
			set
			{
				this.m_ReceivedByEntryID = value;
			}
		}

		public string ReceivedByName
		{
			get
			{
				return this.m_ReceivedByName;
			}
			set
			{
				this.m_ReceivedByName = value;
			}
		}

		public string ReceivedOnBehalfOfEntryID
		{
			get
			{
				return this.m_ReceivedOnBehalfOfEntryID;
			}
			set
			{
				this.m_ReceivedOnBehalfOfEntryID = value;
			}
		}

		public string ReceivedOnBehalfOfName
		{
			get
			{
				return this.m_ReceivedOnBehalfOfName;
			}
			set
			{
				this.m_ReceivedOnBehalfOfName = value;
			}
		}

		public DateTime ReceivedTime
		{
			get
			{
				return this.m_ReceivedTime;
			}
			set
			{
				this.m_ReceivedTime = value;
			}
		}

		public bool RecipientReassignmentProhibited
		{
			get
			{
				return this.m_RecipientReassignmentProhibited;
			}
			set
			{
				this.m_RecipientReassignmentProhibited = value;
			}
		}

		public bool ReminderOverrideDefault
		{
			get
			{
				return this.m_ReminderOverrideDefault;
			}
			set
			{
				this.m_ReminderOverrideDefault = value;
			}
		}

		public bool ReminderPlaySound
		{
			get
			{
				return this.m_ReminderPlaySound;
			}
			set
			{
				this.m_ReminderPlaySound = value;
			}
		}

		public bool ReminderSet
		{
			get
			{
				return this.m_ReminderSet;
			}
			set
			{
				this.m_ReminderSet = value;
			}
		}

		public string ReminderSoundFile
		{
			get
			{
				return this.m_ReminderSoundFile;
			}
			set
			{
				this.m_ReminderSoundFile = value;
			}
		}

		public DateTime ReminderTime
		{
			get
			{
				return this.m_ReminderTime;
			}
			set
			{
				this.m_ReminderTime = value;
			}
		}

		public string ReplyRecipientNames
		{
			get
			{
				return this.m_ReplyRecipientNames;
			}
			set
			{
				this.m_ReplyRecipientNames = value;
			}
		}

		/// <summary>
		/// RTFBody holds the text produced by lzfuDecoder, not the stored bytes.
		/// </summary>
		public string RTFBody
		{
			get
			{
				return this.m_RTFBody;
			}
			set
			{
				this.m_RTFBody = value;
			}
		}

		public string SenderEmailAddress
		{
			get
			{
				return this.m_SenderEmailAddress;
			}
			set
			{
				this.m_SenderEmailAddress = value;
			}
		}

		public string SenderEmailType
		{
			get
			{
				return this.m_SenderEmailType;
			}
			set
			{
				this.m_SenderEmailType = value;
			}
		}

		/// <summary>
		/// SenderEntryID is an uppercase hex string with no separators, or null when the row had no
		/// such column.
		/// </summary>
		public string SenderEntryID
		{
			get
			{
				return this.m_SenderEntryID;
			}
			set
			{
				this.m_SenderEntryID = value;
			}
		}

		public string SenderName
		{
			get
			{
				return this.m_SenderName;
			}
			set
			{
				this.m_SenderName = value;
			}
		}

		public int Sensitivity
		{
			get
			{
				return this.m_Sensitivity;
			}
			set
			{
				this.m_Sensitivity = value;
			}
		}

		public DateTime SentOn
		{
			get
			{
				return this.m_SentOn;
			}
			set
			{
				this.m_SentOn = value;
			}
		}

		public string SentOnBehalfOfEmailAddress
		{
			get
			{
				return this.m_SentOnBehalfOfEmailAddress;
			}
			set
			{
				this.m_SentOnBehalfOfEmailAddress = value;
			}
		}

		public string SentOnBehalfOfEmailType
		{
			get
			{
				return this.m_SentOnBehalfOfEmailType;
			}
			set
			{
				this.m_SentOnBehalfOfEmailType = value;
			}
		}

		public string SentOnBehalfOfEntryID
		{
			get
			{
				return this.m_SentOnBehalfOfEntryID;
			}
			set
			{
				this.m_SentOnBehalfOfEntryID = value;
			}
		}

		public string SentOnBehalfOfName
		{
			get
			{
				return this.m_SentOnBehalfOfName;
			}
			set
			{
				this.m_SentOnBehalfOfName = value;
			}
		}

		public int Size
		{
			get
			{
				return this.m_Size;
			}
			set
			{
				this.m_Size = value;
			}
		}

		public DateTime Start
		{
			get
			{
				return this.m_Start;
			}
			set
			{
				this.m_Start = value;
			}
		}

		public string Subject
		{
			get
			{
				return this.m_Subject;
			}
			set
			{
				this.m_Subject = value;
			}
		}

		public bool Submitted
		{
			get
			{
				return this.m_Submitted;
			}
			set
			{
				this.m_Submitted = value;
			}
		}

		public string To
		{
			get
			{
				return this.m_To;
			}
			set
			{
				this.m_To = value;
			}
		}

		/// <summary>
		/// Type is filled from the Displayto column.
		/// </summary>
		public string Type
		{
			get
			{
				return this.m_Type;
			}
			set
			{
				this.m_Type = value;
			}
		}

		public bool UnRead
		{
			get
			{
				return this.m_UnRead;
			}
			set
			{
				this.m_UnRead = value;
			}
		}

		public string VotingOptions
		{
			get
			{
				return this.m_VotingOptions;
			}
			set
			{
				this.m_VotingOptions = value;
			}
		}

		public string VotingResponse
		{
			get
			{
				return this.m_VotingResponse;
			}
			set
			{
				this.m_VotingResponse = value;
			}
		}

		public int ReminderMinutesBeforeStart
		{
			get
			{
				return this.m_ReminderMinutesBeforeStart;
			}
			set
			{
				this.m_ReminderMinutesBeforeStart = value;
			}
		}

		public bool Private
		{
			get
			{
				return this.m_Private;
			}
			set
			{
				this.m_Private = value;
			}
		}

		public DateTime CommonStart
		{
			get
			{
				return this.m_CommonStart;
			}
			set
			{
				this.m_CommonStart = value;
			}
		}

		public DateTime CommonEnd
		{
			get
			{
				return this.m_CommonEnd;
			}
			set
			{
				this.m_CommonEnd = value;
			}
		}

		public int TaskMode
		{
			get
			{
				return this.m_TaskMode;
			}
			set
			{
				this.m_TaskMode = value;
			}
		}

		public string TypeDescription
		{
			get
			{
				return this.m_TypeDescription;
			}
			set
			{
				this.m_TypeDescription = value;
			}
		}

		public int LogFlags
		{
			get
			{
				return this.m_LogFlags;
			}
			set
			{
				this.m_LogFlags = value;
			}
		}

		public int Priority
		{
			get
			{
				return this.m_Priority;
			}
			set
			{
				this.m_Priority = value;
			}
		}
		#endregion
		#region Variables

		/// <summary>
		/// The class is marked Serializable, so every field below is part of its serialized state;
		/// renaming or retyping one changes that form.
		/// </summary>
		private int m__Reserved4;
		private int m__Reserved5;
		private bool m_AlternateRecipientAllowed;
		private bool m_AutoForwarded;
		private string m_BCC;
		private string m_BillingInformation;
		private string m_Body;
		private int m_BodyFormat;
		private string m_Categories;
		private string m_CC;
		private string m_Companies;
		private string m_Contacts;
		private string m_ContactNames;
		private string m_ConversationIndex;
		private string m_ConversationTopic;
		private DateTime m_CreationTime;
		private DateTime m_DeferredDeliveryTime;
		private bool m_DeleteAfterSubmit;
		private bool m_DocPosted;
		private bool m_DocPrinted;
		private bool m_DocRouted;
		private bool m_DocSaved;
		private bool m_DownloadPictures;
		private int m_Duration;
		private DateTime m_End;
		private string m_EntryID;
		private DateTime m_ExpiryTime;
		/// <summary>
		/// m_Flags keeps only the 0x01 and 0x08 bits of the parsed flag value.
		/// </summary>
		private int m_Flags;
		private DateTime m_FlagDueBy;
		private int m_FlagIcon;
		private string m_FlagRequest;
		private int m_FlagStatus;
		private bool m_HidePaperClip;
		private string m_HTMLBody;
		private int m_Importance;
		private int m_InternetCodepage;
		private DateTime m_LastModificationTime;
		private string m_MessageClass;
		private string m_Mileage;
		private bool m_Modified;
		private bool m_NoAging;
		private bool m_OriginatorDeliveryReportRequested;
		private int m_OutlookInternalVersion;
		private string m_OutlookVersion;
		private bool m_Read;
		private bool m_ReadReceiptRequested;
		private string m_ReceivedByEntryID;
		private string m_ReceivedByName;
		private string m_ReceivedOnBehalfOfEntryID;
		private string m_ReceivedOnBehalfOfName;
		private DateTime m_ReceivedTime;
		private bool m_RecipientReassignmentProhibited;
		private bool m_ReminderOverrideDefault;
		private bool m_ReminderPlaySound;
		private bool m_ReminderSet;
		private string m_ReminderSoundFile;
		private DateTime m_ReminderTime;
		private string m_ReplyRecipientNames;
		private string m_RTFBody;
		private string m_SenderEmailAddress;
		private string m_SenderEmailType;
		private string m_SenderEntryID;
		private string m_SenderName;
		private int m_Sensitivity;
		/// <summary>
		/// m_Sent has no property in this class; it is set from bit 0x08 of the Flags column and is
		/// false by default.
		/// </summary>
		private bool m_Sent;
		private DateTime m_SentOn;
		private string m_SentOnBehalfOfEmailAddress;
		private string m_SentOnBehalfOfEmailType;
		private string m_SentOnBehalfOfEntryID;
		private string m_SentOnBehalfOfName;
		private int m_Size;
		private DateTime m_Start;
		private string m_Subject;
		private bool m_Submitted;
		private string m_To;
		private string m_Type;
		private bool m_UnRead;
		private string m_VotingOptions;
		private string m_VotingResponse;
		private int m_ReminderMinutesBeforeStart;
		private bool m_Private;
		private DateTime m_CommonStart;
		private DateTime m_CommonEnd;
		private int m_TaskMode;
		private string m_TypeDescription;
		private int m_LogFlags;
		private int m_Priority;
		#endregion
	}
}
