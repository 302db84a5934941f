using System;
using System.Data;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A contact recovered from a mail data file. The constructor fills the fields once from a
    /// DataRow; after that, the properties are plain reads and writes.
    /// </summary>
    [Serializable]
    public class ContactItem : GenericMessageItem
    {
        #region -------data members------------

        int m_Size;
        string m_SenderEmailAddress;
        string m_To;
        DateTime m_SentOn;
        bool m_Read;

        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public string SenderEmailAddress
        {
            get { return m_SenderEmailAddress; }
            set { m_SenderEmailAddress = value; }
        }

        public string To
        {
            get { return m_To; }
            set { m_To = value; }
        }

        public DateTime SentOn
        {
            get { return m_SentOn; }
            set { m_SentOn = value; }
        }

        public bool Read
        {
            get { return m_Read; }
            set { m_Read = value; }
        }

        #endregion ------------------------------

        #region ----------- Constructors -------------------

        /// <summary>
        /// Builds the item from one row of named columns and its attachment table. Defaults are
        /// set first, then the row and attachments overwrite whatever they supply.
        /// </summary>
        internal ContactItem(Int64 p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
        {
            initialize();

            m_IsDeleted = true;
            m_msgID = p_msgID;
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;
            if (!PSTReaderManager.m_bRecoverDeletedItems || !checkIsDeleted(p_msgID))
            {
                m_IsDeleted = false;
            }

            readContactProperties(p_objDataRow);
            readAttachments(p_Attachments);
        }

        void initialize()
        {
            m_Size = 0;
            m_SenderEmailAddress = null;
            m_To = null;
            m_SentOn = DateTime.Today;
            m_Read = true;
            m_IPMClass = "IPM.Contact";
        }

        #endregion ----------- Constructors -------------------

        #region read contact properties

        /// <summary>
        /// Reads the properties from the columns of the given data row. A column that fails to
        /// parse leaves its field at the default.
        /// </summary>
        private bool readContactProperties(DataRow p_objDataRow)
        {
            if (p_objDataRow != null)
            {
                foreach (DataColumn dtColumn in p_objDataRow.Table.Columns)
                {
                    try
                    {
                        if (p_objDataRow[dtColumn] != DBNull.Value &&
                            string.IsNullOrEmpty(p_objDataRow[dtColumn].ToString()) == false)
                        {
                            switch (dtColumn.ColumnName)
                            {
                                case "Flags":
                                    m_Read = (int.Parse(p_objDataRow[dtColumn].ToString()) & 1) == 1 ? true : false;
                                    break;
                                case "MessageClass":
                                    m_IPMClass = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SenderEmailAddress":
                                    m_SenderEmailAddress = p_objDataRow[dtColumn].ToString();
                                    break;
                                case "SentOn":
                                    m_SentOn = DateTime.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "Size":
                                    m_Size = int.Parse(p_objDataRow[dtColumn].ToString());
                                    break;
                                case "To":
                                    m_To = p_objDataRow[dtColumn].ToString();
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return true;
            }
            return false;
        }

        #endregion
    }
}
