/*
 * Records a scan of PST files in a SQLite store and queries it for the report. The master table
 * has one row per scanned file, and email and attachment rows carry a MasterID that ties them to
 * that row. The constructor opens the store and builds the schema when the master table is
 * missing, so every other method can assume the tables exist. Rows are written either one at a
 * time through CreateRecord or gathered in a DataTable field and sent as one batch once a
 * threshold is reached or the caller forces a flush. The readers build SQL text from the master id
 * and escaped strings, return the first result table and often rename its columns. Every public
 * method except the constructor catches its own exceptions, logs them and returns a default value.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Outlook_Reporter.Common;

namespace Outlook_Reporter.DAL
{
    #region "CLASS"
    /// <summary>
    /// An instance holds one data-layer connection and two insert buffers. Buffered rows exist only
    /// in this object until they are flushed, so a scan must flush through the same instance that
    /// buffered them.
    /// </summary>
    internal class Operation
    #endregion 
    {
        //declaration part
        #region "DECLARATION"
        PrinoVex.Archiving.Engine.DataAccessLayer f_objDAL;

        System.Collections.ArrayList objDalRecordsAttachments;

        /// <summary>
        /// Buffer for batched attachment rows. It is created on first use with three columns and
        /// cleared after each batch call that returns.
        /// </summary>
        DataTable objDataTabAttachments; 
        /// <summary>
        /// Buffer for batched email rows. It is created on first use with nine columns and cleared
        /// after each batch call that returns.
        /// </summary>
        DataTable objDataEmailTable;
        #endregion
        #region "CONSTRUCTOR"
        public Operation()
        {

            // All queries go through this one store, a SQLite file opened with the shared
            // connection string. A new file gets the schema first.
            f_objDAL = new PrinoVex.Archiving.Engine.DataAccessLayer(DataAccess.m_ConnectionString, PrinoVex.Archiving.Engine.DataAccessLayer.StoreType.SQLite);
            // The master table marks the store as set up. When it is absent, every schema
            // statement runs in list order before anything else can use the store.
            if (!f_objDAL.TableExist(TableName.StrMaster))
            {
                foreach (string strStatement in DataAccess.Schema)
                    f_objDAL.ExecuteQuery(new StringBuilder(strStatement));
            }
            objDalRecordsAttachments = new ArrayList();

        }
        #endregion
        #region "EscapeSqlValue"
        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string p_strValue)
        {
            // Example: O'Brien becomes O''Brien, which stays one literal inside '...'. A null
            // stays null, and string concatenation turns it into nothing, so the query compares
            // against ''.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }
        #endregion
        #region "creatreDatabaseMasterTable"
        /// <summary>
        /// To create MasterTable in Database
        /// </summary>
        /// <param name="f_strValues"></param>
        /// <returns></returns>
        public int creatreDatabaseMasterTable(string[] f_strValues)
        {
            int ret = 0;
            try
            {

                // The values array must line up with these three fields by index.
                string[] strFeilds = new string[] { MasterField.StrPst, MasterField.StrPSTStatus, MasterField.StrPSTType };


                // ret holds whatever the data layer passes out. If the call throws, ret keeps its
                // initial 0, and that is the value callers see on failure.
                f_objDAL.CreateRecord(TableName.StrMaster, strFeilds, f_strValues, out ret);

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while Creating Master Table", "creatreDatabaseMasterTable", ex);

            }
            return ret;
        }
        #endregion
        #region "creatreDatabaseFolderTable"
        /// <summary>
        /// To create FolderTable in Database
        /// </summary>
        /// <param name="f_strValues"></param>
        /// <returns></returns>
        public int creatreDatabaseFolderTable(string[] f_strValues)
        {
            int ret = 0;
            try
            {

                // The caller's four values must follow this order: master id, folder path, folder
                // type, folder name.
                string[] strFeilds = new string[] { FolderTableField.StrMID, FolderTableField.StrFolderPath
                    , FolderTableField.StrFolderType,FolderTableField.StrFolderName};

                f_objDAL.CreateRecord(TableName.StrFolderTable, strFeilds, f_strValues, out ret);

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while Creating Folder Table", "creatreDatabaseFolderTable", ex);
            }
            return ret;
        }
        #endregion
        #region "creatreDatabaseEmailTable"
         /// <summary>
        /// To create EmailTable in Database
        /// </summary>
        /// <param name="f_strValues"></param>
        /// <returns></returns>
        public int creatreDatabaseEmailTable(string[] f_strValues)
        {
            int ret = 0;
            try
            {

                // The caller's nine values must follow this order, with the master id last. This
                // is the same order the batch overload uses for its buffer columns.
                string[] strFeilds  = new string[] {EmailTable.StrFolderID,EmailTable.StrItemType
                    ,EmailTable.StrItemSize,EmailTable.StrAttachmentCount,EmailTable.StrSenderEmailAddress
                ,EmailTable.StrRecipentEmailAddress,EmailTable.StrRecivedDate
                ,EmailTable.StrFlagRead,EmailTable.StrMasterID};

                f_objDAL.CreateRecord(TableName.StrEmailTable, strFeilds, f_strValues, out ret);

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while Creating Email Table", "creatreDatabaseEmailTable", ex);
            }
            return ret;
        }
        /// <summary>
        /// To create Email Table In Database (Batch Type)
        /// </summary>
        /// <param name="f_strValues"></param>
        /// <param name="blForceExecute"></param>
        /// <returns></returns>
        public bool creatreDatabaseEmailTable(string[] f_strValues,bool blForceExecute)
        {
            try
            {
                // The buffer is built on the first call only. Its column order matches the indices
                // 0 to 8 that are read from f_strValues below.
                if (objDataEmailTable == null)
                {
                    objDataEmailTable = new DataTable();
                    objDataEmailTable.TableName = "EmailTable";
                    objDataEmailTable.Columns.Add(EmailTable.StrFolderID);
                    objDataEmailTable.Columns.Add(EmailTable.StrItemType);
                    objDataEmailTable.Columns.Add(EmailTable.StrItemSize);
                    objDataEmailTable.Columns.Add(EmailTable.StrAttachmentCount);
                    objDataEmailTable.Columns.Add(EmailTable.StrSenderEmailAddress);
                    objDataEmailTable.Columns.Add(EmailTable.StrRecipentEmailAddress);
                    objDataEmailTable.Columns.Add(EmailTable.StrRecivedDate);
                    objDataEmailTable.Columns.Add(EmailTable.StrFlagRead);
                    objDataEmailTable.Columns.Add(EmailTable.StrMasterID);

                }
                // A null array adds no row. Calling with null and true therefore only sends what
                // is already buffered, which is how the last partial batch gets written.
                if (f_strValues != null)
                    objDataEmailTable.Rows.Add(f_strValues[0], f_strValues[1],
                        f_strValues[2],f_strValues[3],f_strValues[4],f_strValues[5],f_strValues[6],f_strValues[7],f_strValues[8]);
                // Example: after 250 calls without forcing, batches go out on the 100th and 200th
                // calls, and the last 50 rows wait for a forced call. Forcing with an empty buffer
                // still calls CreateRecordBatch, with zero rows.
                if (objDataEmailTable.Rows.Count >= 100 || blForceExecute )
                {
                    f_objDAL.CreateRecordBatch(TableName.StrEmailTable, objDataEmailTable, DataAccess.m_ConnectionString);
                    // Clear runs only after the batch call returns. If that call throws, the rows
                    // stay buffered and are sent again with the next flush, together with any new
                    // rows.
                    objDataEmailTable.Clear();
                   
                }
               
            }
            catch(Exception ex)
            {
                ExceptionLogger.LogError("Error Occured while Inserting Records to Email Table", "creatreDatabaseEmailTable(bool)", ex);
            }
            // The method returns true even when the insert failed and the error was only logged.
            return true;

        }
        #endregion
        #region "AddRecordDatabaseAttachmentTable"
        /// <summary>
        /// To Save AttachmentData in Attachment Table
        /// </summary>
        /// <param name="f_strValues"></param>
        /// <param name="blForceExecute"></param>
        public void AddRecordDatabaseAttachmentTable(string[] f_strValues, bool blForceExecute)
        {
            try
            {
                // The buffer is built lazily with the three columns that match f_strValues indices
                // 0 to 2. Item_ID is not among them, unlike in the single-row overload.
                if (objDataTabAttachments == null)
                {
                    objDataTabAttachments = new DataTable();
                    objDataTabAttachments.TableName = "AttachTable";
                    objDataTabAttachments.Columns.Add(AttachmentTable.StrAttachmentType);
                    objDataTabAttachments.Columns.Add(AttachmentTable.StrAttachmentSize);
                    objDataTabAttachments.Columns.Add(AttachmentTable.StrMasterID);

                }
                // As with emails, passing null with blForceExecute true only flushes the rows
                // already held.
                if (f_strValues != null)
                    objDataTabAttachments.Rows.Add(f_strValues[0], f_strValues[1], f_strValues[2]);
                // The threshold here is 10 rows rather than 100. Example: 25 attachments go out as
                // 10 and 10, and the last 5 wait for a forced call.
                if (objDataTabAttachments.Rows.Count >= 10 || blForceExecute)
                {
                    f_objDAL.CreateRecordBatch(TableName.StrAttachTable, objDataTabAttachments, DataAccess.m_ConnectionString);
                 
                    objDataTabAttachments.Clear();
                }
               
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("Error Occured while Inserting Records to Attachment Table", "AddRecordDatabaseAttachmentTable", ex);
                
            }
        }
        /// <summary>
        /// To Save AttachmentData in Attachment Table
        /// </summary>
        /// <param name="f_strValues"></param>
        public void AddRecordDatabaseAttachmentTable(string[] f_strValues)
        {
            try
            {
                // This overload writes four fields with Item_ID first, so its values array needs
                // four entries in this order.
                string[] strFeilds = new string[] { AttachmentTable.StrItem_ID,AttachmentTable.StrAttachmentType
                ,AttachmentTable.StrAttachmentSize,AttachmentTable.StrMasterID};
                int ret;
                // The value passed out through ret is not used.
                f_objDAL.CreateRecord(TableName.StrAttachTable, strFeilds, f_strValues, out  ret);
            }
            catch (Exception ex)
            {

                ExceptionLogger.LogError("Error occured while Inserting Records to Attachment Table", "AddRecordDatabaseAttachmentTable(string[])", ex);
            }
        }

        #endregion

        #region "ReadAttachMentType"
        public DataTable ReadAttachMentType(int p_intMID)
        {

            DataSet objDataSet = null;
            DataTable objDataTable = null;
            try
            {

                // MasterID is an int, so it is concatenated without quoting. DISTINCT returns one
                // row per attachment type in sorted order. AttachType and Data are empty-string
                // columns that callers fill in later.
                string sqlAttType = "select DISTINCT Attachment_Type, '' as AttachType, '' as Data from AttachTable where MasterID = " + p_intMID + " order by Attachment_Type ";
                StringBuilder strBldrAttType = new StringBuilder(sqlAttType);

                objDataSet = f_objDAL.ExecuteRead(strBldrAttType);
                objDataTable = objDataSet.Tables[0];
                // The columns are renamed by position, so the select list must keep this order.
                objDataTable.Columns[0].ColumnName = AttachmentTable.StrAttachmentType;
                objDataTable.Columns[1].ColumnName = "AttachType";
                objDataTable.Columns[2].ColumnName = "Data";
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading attachment type", "ReadAttachMentType()", ex);
            }

            // The method returns null when the query or the renaming throws.
            return objDataTable;

        }
        #endregion
        #region "ReadAttachMent"
        public object ReadAttachMent(string p_strAttachtype, int p_intMID)
        {
            // A boxed int 0 is returned only when an exception is caught.
            object strSize = 0;
            try
            {
                DataSet objDataSet = null;
                // The type is escaped because it goes inside a quoted literal. Example: type "x"
                // and id 3 give ... Attachment_Type = 'x' AND MasterID = 3.
                string sqlAttSize = "select Sum(Attachment_Size) as Size from AttachTable where Attachment_Type = " +
                "'" + EscapeSqlValue(p_strAttachtype) + "'" + " AND MasterID = " + p_intMID + "";
                StringBuilder strBldrAttSize = new StringBuilder(sqlAttSize);
                objDataSet = f_objDAL.ExecuteRead(strBldrAttSize);


                DataTable objDataTable = objDataSet.Tables[0];
                // SUM over no matching rows yields SQL NULL, which arrives as DBNull.Value rather
                // than 0, so callers must handle both.
                strSize = objDataTable.Rows[0][0];

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading attachment", "ReadAttachMent()", ex);
            }
            return strSize;
        }
        #endregion
        #region "ReadItemType"

        public DataTable ReadItemType(int p_intMID)
        {

            DataSet objDataSet = null;
            DataTable objDataTable = null;
            try
            {

                // The query returns one row per item type with that type's total size, ordered by
                // type. The columns keep their query names, and Data is a blank column for the
                // caller.
                string sqlItemType = "select Item_Type, '' as Data,Sum(Item_Size) as Size from EmailTable where MasterID = " + p_intMID + " group by Item_Type order by Item_Type";
                StringBuilder strItemType = new StringBuilder(sqlItemType);

                objDataSet = f_objDAL.ExecuteRead(strItemType);
                objDataTable = objDataSet.Tables[0];
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading item type", "ReadItemType()", ex);
            }

            return objDataTable;

        }
        #endregion
      
        #region "FolderWise"
        public DataTable FolderWise(int p_MID)
        {
            DataSet objDataSet = null;
            DataTable dataTable = null;
            try
            {
                // The query lists mail folders only: five non-mail folder types are excluded.
                // DISTINCT and GROUP BY leave one row per path and name pair, sorted by name.
                // Count and Size are empty placeholders for the caller to fill.
                string sqlPst = " SELECT DISTINCT EmailTable.Folder_Path,'' as Data,EmailTable.Foldername ,'' as Count,'' as Size FROM EmailTable WHERE EmailTable.Folder_Type <> 'Tasks' AND EmailTable.Folder_Type <> 'Calendar' AND EmailTable.Folder_Type <> 'Contacts' AND EmailTable.Folder_Type <> 'Journal' AND EmailTable.Folder_Type <> 'Notes' And MasterID = " + p_MID + " GROUP BY EmailTable.Folder_Path,'',EmailTable.Foldername,'','' order by EmailTable.Foldername";
                StringBuilder strBldrPst = new StringBuilder(sqlPst);

                objDataSet = f_objDAL.ExecuteRead(strBldrPst);

                dataTable = objDataSet.Tables[0];
                dataTable.Columns[0].ColumnName = "Folder_Path";
                dataTable.Columns[1].ColumnName = "Data";
                // Foldername is exposed as Name, and the other names stay fixed by position.
                dataTable.Columns[2].ColumnName = "Name";
                dataTable.Columns[3].ColumnName = "Count";
                dataTable.Columns[4].ColumnName = "Size";

            }
            catch (Exception ex)
            {

                ExceptionLogger.LogError("error occured while Finding Size of PST", "FolderWise()", ex);
            }
            return dataTable;
        }
        #endregion
        #region "ReadItemCount"
        /// <summary>
        /// Reads Item Count
        /// </summary>
        /// <param name="p_strItemtype"></param>
        /// <param name="p_intMID"></param>
        /// <returns></returns>
        public object ReadItemCount(string p_strItemtype, int p_intMID)
        {
            object count = 0;
            try
            {
                DataSet objDataSet = null;

                // COUNT yields 0 rather than NULL when nothing matches, so an unknown type returns
                // 0 from the query itself.
                string sqlItemCount = "select Count(Item_ID) from EmailTable where Item_Type = " +
                "'" + EscapeSqlValue(p_strItemtype) + "'" + " AND MasterID = " + p_intMID + "";

                StringBuilder strItemCount = new StringBuilder(sqlItemCount);
                objDataSet = f_objDAL.ExecuteRead(strItemCount);


                DataTable objDataTable = objDataSet.Tables[0];
                count = objDataTable.Rows[0][0];
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading Item count", "ReadItemCount()", ex);
            }
            return count;
        }
        /// <summary>
        /// Reads Item Size
        /// </summary>
        /// <param name="p_strItemtype"></param>
        /// <param name="p_intMID"></param>
        /// <returns></returns>
        public long ReadItemSize(string p_strItemtype, int p_intMID)
        {
            long size = 0;
            try
            {
                DataSet objDataSet = null;

                string sqlItemSize = "select Sum(Item_Size) from EmailTable where Item_Type = " +
                "'" + EscapeSqlValue(p_strItemtype) + "'" + " AND MasterID = " + p_intMID + "";

                StringBuilder strItemSize = new StringBuilder(sqlItemSize);
                objDataSet = f_objDAL.ExecuteRead(strItemSize);


                DataTable objDataTable = objDataSet.Tables[0];
                // When no rows match, the sum is DBNull.Value and Convert.ToInt64 throws on it.
                // This inner catch turns that into 0 without logging, so the outer catch logs only
                // query failures.
                try
                {
                    size = Convert.ToInt64(objDataTable.Rows[0][0]);
                }
                catch (Exception)
                {
                    size = 0;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading item size", "ReadItemSize()", ex);
            }
            return size;
        }
        #endregion
        #region "ReadTopRecipent"
        public DataTable ReadTopRecipent(int p_intCount, int p_intMID)
        {

            DataTable tableRecip = null;
            DataSet objDataSet = null;
            try
            {
                // The query ranks recipients by how often each address appears for this master id,
                // most frequent first. It returns every address, and ties have no set order.
                string sqlTopRecip = "SELECT RecipentEmailAddress, '' as Data, Count(RecipentEmailAddress) FROM EmailTable where MasterID = " + p_intMID + " GROUP BY RecipentEmailAddress, '' order by Count(RecipentEmailAddress) DESC";
                StringBuilder strTopRecipent = new StringBuilder(sqlTopRecip);

                objDataSet = f_objDAL.ExecuteRead(strTopRecipent);

                tableRecip = objDataSet.Tables[0];
                // The columns are renamed to display names by position.
                tableRecip.Columns[0].ColumnName = "Recipient Email Address";
                tableRecip.Columns[1].ColumnName = "Data";
                tableRecip.Columns[2].ColumnName = "Count";

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading top recipent", "ReadTopRecipent()", ex);
            }


            return tableRecip;
        }
        #endregion
        #region "ReadTopSender"
        public DataTable ReadTopSender(int p_intCount, int p_intMID)
        {
            DataTable tableSend = null;
            DataSet objDataSet = null;
            try
            {
                // The query ranks senders the same way the recipient query ranks recipients: by
                // count per address, descending, with every address returned.
                string sqlTopSend = "SELECT SenderEmailAddress,'' as Data , Count(SenderEmailAddress) FROM EmailTable where MasterID = " + p_intMID + " GROUP BY SenderEmailAddress, '' order by Count(SenderEmailAddress) DESC";
                StringBuilder strBldrTopSend = new StringBuilder(sqlTopSend);

                objDataSet = f_objDAL.ExecuteRead(strBldrTopSend);

                tableSend = objDataSet.Tables[0];
                tableSend.Columns[0].ColumnName = "Sender Email Address";
                tableSend.Columns[1].ColumnName = "Data";
                tableSend.Columns[2].ColumnName = "Count";

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading top sender", "ReadTopSender()", ex);
            }

            return tableSend;
        }
        #endregion
        #region "YearWise"
        public DataTable YearWise(int p_intMID)
        {
            DataTable dataTable = null;
            DataSet objDataSet = null;
            try
            {

                // The query sums item sizes per received year, newest year first, counting only
                // rows whose received date is later than the literal in the filter. Year() and the
                // date literal are passed to the data layer as written.
                string sqlYearWise = "SELECT sum(item_Size) AS Size, Year(recivedDate) AS YEAR, '' as Data FROM EmailTable where MasterID = " + p_intMID + " And recivedDate > #01/01/1935#  Group By Year(recivedDate) ORDER BY Year(recivedDate) DESC";
                StringBuilder strYearWise = new StringBuilder(sqlYearWise);

                objDataSet = f_objDAL.ExecuteRead(strYearWise);

                dataTable = objDataSet.Tables[0];
                dataTable.Columns[0].ColumnName = "Size";
                dataTable.Columns[1].ColumnName = "Year";
                dataTable.Columns[2].ColumnName = "Data";

            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading year wise data", "YearWise()", ex);
            }

            return dataTable;
        }
        #endregion
        #region "ReadScanDetial"
        public int ReadScanDetail(string p_strPSTName)
        {
            int scanStatus = 0;
            DataTable dataTable = null;

            DataSet objDataSet = null;
            try
            {
                // The file name is escaped because it is compared inside a quoted literal.
                string strQuery = "select Scan_Status from " + TableName.StrMaster + " where " + MasterField.StrPst + " = '" + EscapeSqlValue(p_strPSTName) + "'";

                StringBuilder strReadScan = new StringBuilder(strQuery);
                objDataSet = f_objDAL.ExecuteRead(strReadScan);

                dataTable = objDataSet.Tables[0];
                // Only the first matching row is read. With no match, Rows[0] throws; with a null
                // status, ToString gives "" and ToInt32 throws. Both cases are logged and return
                // 0, the same as a stored status of 0.
                scanStatus = Convert.ToInt32(dataTable.Rows[0][0].ToString());
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading scan status", "ReadScanDetail()", ex);
            }
            return scanStatus;
        }
        #endregion
        #region "ReadPSTType"
        public string ReadPSTType(string p_strPSTName)
        {
            DataTable dataTable = null;
            DataSet objDataSet = null;
            string strType = null;
            try
            {
                string sqlPSTType = "select PST_Type from " + TableName.StrMaster +
                    " where " + MasterField.StrPst + " = '" + EscapeSqlValue(p_strPSTName) + "'";

                StringBuilder strPSTType = new StringBuilder(sqlPSTType);
                objDataSet = f_objDAL.ExecuteRead(strPSTType);

                dataTable = objDataSet.Tables[0];
                // The method returns null when no master row has this name. If several rows match,
                // the first row's type is used.
                if (dataTable.Rows.Count > 0)
                {
                    strType = dataTable.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading pst type", "ReadPSTType()", ex);
            }
            return strType;
        }
        #endregion
        #region "UpdateScanStatus"
        public bool UpdateScanStaus(string[] p_Field, string[] p_Values, int p_intMID)
        {
            bool flagValue = false;
            try
            {
                // The WHERE text is built without the keyword, so the data layer is expected to
                // add it. The id is an int, so it needs no quoting.
                string WhereString = " MasterID = " + p_intMID;
                // The field and value arrays are paired by index. The method returns the data
                // layer's result, or false when an exception is caught.
                flagValue = f_objDAL.UpdateRecord(TableName.StrMaster, p_Field, p_Values, WhereString);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while updating scan status", "UpdateScanStatus()", ex);
            }
            return flagValue;
        }
        #endregion
        #region "AttachmentSize"
        public object AttachmentSize(int p_intMID)
        {
            object objSize = null;

            DataTable dataTable = null;
            DataSet objDataSet = null;
            try
            {

                // This is the total attachment size for one master id, across all types.
                string sqlAttSize = "select Sum(Attachment_Size) from AttachTable where MasterID = " + p_intMID + "";


                StringBuilder strAttSize = new StringBuilder(sqlAttSize);
                objDataSet = f_objDAL.ExecuteRead(strAttSize);

                dataTable = objDataSet.Tables[0];
                // The result is DBNull.Value when the id has no attachments, and null only when an
                // exception is caught.
                objSize = dataTable.Rows[0][0];
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogError("error occured while reading attachment size", "AttachmentSize()", ex);
            }
            return objSize;
        } 
        #endregion

    }
}
