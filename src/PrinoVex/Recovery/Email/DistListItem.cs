using System;
using System.Data;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A distribution list recovered from a mail data file. It is read from the same columns as a
    /// contact.
    /// </summary>
    [Serializable]
    public class DistListItem : ContactItem
    {
        internal DistListItem(Int64 p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
            : base(p_msgID, p_objDataRow, p_Attachments)
        {
        }
    }
}
