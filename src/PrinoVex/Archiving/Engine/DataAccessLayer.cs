/*
 * Builds SQL text or parameterised commands for one of four store types and runs them, opening a
 * fresh connection for each operation and closing it before returning. The factory methods
 * getConnection, getCommand and getDataAdapter switch on the current store type to create the
 * matching provider objects, and most query paths go through them; a few members create OleDb
 * objects directly instead. The insert, update and filter builders turn field names and values
 * into literal SQL text. They double single quotes and choose whether to quote a value either by
 * trying an int parse or by looking it up in a column-type map of the shape getDataTypes produces.
 * Most public members catch and log failures to the shared log and report them as false, null or
 * an empty result rather than throwing.
 */
#region ***** Namespaces *****

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Text;
using System.Collections.Specialized;
using System.Reflection;
using log4net;
using log4net.Config;
using Finisar.SQLite;

#endregion ***** Namespaces *****

namespace PrinoVex.Archiving.Engine
{
    /// <summary>
    /// Holds only a store type and a connection string. No connection, command or transaction
    /// outlives a single method call, so one instance can be reused for many operations in
    /// sequence.
    /// </summary>
    public class DataAccessLayer
    {
        /// <summary>
        /// Debug log file implementation for this Class...
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("PSTSeperator manager log.");

        /// <summary>
        /// Store type that every factory switch reads. The constructor always overwrites this
        /// initial value, and after the DatabaseType setter changes it, new connections, commands
        /// and adapters are created for the new provider.
        /// </summary>
        private StoreType m_DatabaseType = StoreType.SQLite;

        /// <summary>
        /// Passed unchanged to each new connection, including the OleDb connections that
        /// GetPrimaryKeys and TableExist create directly.
        /// </summary>
        private string m_ConnectionString = null;

        #region ***** Public Methods *****

        /// <summary>
        /// DataAccessLayer Constructor this method will accept the connectionString,we need not to manage the dependency of Sqlserver,Access,Oracle separately.
        /// It will manage all types internally.
        /// </summary>
        /// <param name="ConnectString">Provide Database ConnectionString</param>
        /// <param name="Database">Provide Database Type</param>
        public DataAccessLayer(string ConnectString, StoreType Database)
        {
            m_ConnectionString = ConnectString;
            m_DatabaseType = Database;
            // log4net's parameterless Configure reads the logging settings from the application
            // configuration file, and it runs again for every instance created.
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Database Type
        /// </summary>
        public StoreType DatabaseType
        {
            get { return m_DatabaseType; }
            // Changing the type after construction also changes how dates are written by
            // GetEncodedValue and prepareFilter, since both read this property.
            set { m_DatabaseType = value; }
        }

        /// <summary>
        /// Creates a provider connection for the current store type without opening it. A value
        /// outside the four cases leaves it null. A constructor that rejects the connection string
        /// is logged and also yields null, so callers then hit a NullReferenceException on Open
        /// inside their own try blocks.
        /// </summary>
        private IDbConnection getConnection()
        {
            try
            {
                IDbConnection Connection = null;

                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        Connection = new SqlConnection(m_ConnectionString);
                        break;

                    case StoreType.SQLite:
                        Connection = new SQLiteConnection(m_ConnectionString);
                        break;

                    case StoreType.Oracle:
                        Connection = new OracleConnection(m_ConnectionString);
                        break;

                    case StoreType.MSAccess:
                        Connection = new OleDbConnection(m_ConnectionString);
                        break;
                }

                return Connection;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 118 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// This method will return IDbCommand type according to the database type
        /// </summary>
        /// <param name="CmdText">Passing the respective command</param>
        /// <param name="Connection">Instance of the respective connection instance</param>

        private IDbCommand getCommand(string CmdText, IDbConnection Connection)
        {
            try
            {
                // The cast must match the connection that getConnection made for the same store
                // type. A connection of another provider throws InvalidCastException, which is
                // logged and turns into a null command.
                IDbCommand Command = null;

                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        Command = new SqlCommand(CmdText, (SqlConnection)Connection);
                        break;

                    case StoreType.SQLite:
                        Command = new SQLiteCommand(CmdText, (SQLiteConnection)Connection);
                        break;

                    case StoreType.Oracle:
                        Command = new OracleCommand(CmdText, (OracleConnection)Connection);
                        break;

                    case StoreType.MSAccess:
                        Command = new OleDbCommand(CmdText, (OleDbConnection)Connection);
                        break;
                }

                return Command;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 119 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// This method will return IDataAdapter type according to the database type
        /// </summary>
        /// <param name="command">Respective command instance</param>
        private IDataAdapter getDataAdapter(IDbCommand command)
        {
            try
            {
                // Wraps a command built by getCommand in the matching provider adapter, for
                // getDataTypes and ExecuteRead. The cast fails for a command of another provider,
                // and that failure is logged and returns null.
                IDataAdapter adapter = null;

                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        adapter = new SqlDataAdapter((SqlCommand)command);
                        break;

                    case StoreType.SQLite:
                        adapter = new SQLiteDataAdapter((SQLiteCommand)command);
                        break;

                    case StoreType.Oracle:
                        adapter = new OracleDataAdapter((OracleCommand)command);
                        break;

                    case StoreType.MSAccess:
                        adapter = new OleDbDataAdapter((OleDbCommand)command);
                        break;
                }

                return adapter;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 120 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Create record metods over loded three different ways
        /// </summary>
        public bool CreateRecord(string tableName, string[] fields, string[] data)
        {
            try
            {
                // Builds a literal INSERT from parallel arrays. PrepareInsertQuery rethrows its
                // errors, so a bad array lands in this catch and becomes false. True means at
                // least one row was affected.
                StringBuilder creationQuery = PrepareInsertQuery(tableName, fields, data);
                return ExecuteQuery(creationQuery);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 121 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// CreateRecord method occurrence with datatable type input with insert query
        /// </summary>
        /// <param name="tableName">Give TableName</param>
        /// <param name="p_objRecords">DataTable instance to perform insert query</param>
        public bool CreateRecordBatch(string tableName, DataTable p_objRecords, string p_ConnectionString)
        {
            // Builds a positional insert from the table's column order, so parameter i+1 holds
            // column i. For example, columns Name and Age on table T give "Insert into
            // T(Name,Age)Values(@1,@2)".
            string strInsert = "Insert into " + tableName + "(";

            string strpara = "Values(";

            int i = 1;
            for (int j = 0; j < p_objRecords.Columns.Count; j++)
            {
                DataColumn column = p_objRecords.Columns[j];
                strInsert = strInsert + column.ColumnName;
                strpara = strpara + "@" + i;
                if (j < (p_objRecords.Columns.Count - 1))
                {
                    strInsert = strInsert + ",";
                    strpara = strpara + ",";
                }
                i++;
            }

            strInsert += ")";
            strpara += ")";

            strInsert += strpara;

            // The rows go through this layer's own connection and command for its store type, one
            // parameterised insert per row, in one transaction.
            IDbConnection Connection = getConnection();
            IDbCommand Command = getCommand(strInsert, Connection);

            // One untyped parameter per column, added in column order, so Parameters[j] below
            // lines up with column j and with placeholder @(j+1).
            for (int j = 0; j < p_objRecords.Columns.Count; j++)
            {
                IDbDataParameter Parameter = Command.CreateParameter();
                Parameter.ParameterName = "@" + (j + 1).ToString();
                Command.Parameters.Add(Parameter);
            }

            // This method has no catch, unlike most members here: errors in opening, inserting or
            // committing propagate to the caller.
            Connection.Open();
            try
            {
                // The transaction is attached to the shared command, so every row's
                // ExecuteNonQuery runs inside it. If any row throws, Commit is never reached and
                // the connection is closed without committing.
                Command.Transaction = Connection.BeginTransaction();
                foreach (DataRow row in p_objRecords.Rows)
                {
                    // Values are assigned by position from the row, and the same parameter objects
                    // are reused for every row.
                    for (int j = 0; j < p_objRecords.Columns.Count; j++)
                    {
                        ((IDbDataParameter)Command.Parameters[j]).Value = row[j];
                    }
                    Command.ExecuteNonQuery();
                }
                Command.Transaction.Commit();
            }
            finally
            {
                Connection.Close();
            }

            // Reached only when all rows were inserted and committed. An empty table still opens a
            // connection, commits an empty transaction and returns true.
            return true;
        }

        /// <summary>
        /// Maps a CLR type full name, compared case-insensitively, to an OleDb parameter type.
        /// Strings and any unlisted name, System.Double included, map to LongVarChar.
        /// </summary>
        private OleDbType GetOleDataType(string p_strType)
        {
            switch (p_strType.ToUpper())
            {
                case "SYSTEM.STRING":
                    return OleDbType.LongVarChar;
                case "SYSTEM.DATETIME":
                    return OleDbType.Date;
                case "SYSTEM.INT32":
                    return OleDbType.Integer;
                case "SYSTEM.BOOLEAN":
                    return OleDbType.Boolean;
                default:
                    return OleDbType.LongVarChar;
            }
        }

        /// <summary>
        /// This method will prepare the insert query
        /// </summary>
        /// <param name="tableName">String type</param>
        /// <param name="fields">String type</param>
        /// <param name="data">String type</param>
        public StringBuilder PrepareInsertQuery(string tableName, string[] fields, string[] data)
        {
            StringBuilder query = new StringBuilder(100);

            try
            {
                // A value is written unquoted when int.TryParse accepts it; otherwise it is quoted
                // with its single quotes doubled. So "42" stays 42, while "12.5" and
                // "99999999999", which is beyond Int32, are quoted.
                int number = 0;
                string strFields = null;
                string strValues = null;

                for (int i = 0; i < fields.Length; i++)
                {
                    // Field names are bracketed and each gets a trailing comma, which the
                    // Substring below removes.
                    strFields = strFields + "[" + fields[i] + "],";

                    if (int.TryParse(data[i], out number))
                    {
                        strValues = strValues + data[i] + ",";
                    }
                    else
                    {
                        // A null element leaves textvalue null, which concatenates as nothing, so
                        // null is stored as the empty string '' rather than SQL NULL.
                        string textvalue = null;
                        if (data[i] != null)
                        {
                            textvalue = Convert.ToString(data[i]).Replace("'", "''");// For Managing Single Quote ' in the String
                        } 
                        strValues = strValues + "'" + textvalue + "',";
                    }
                }

                // With no fields, strFields is still null here and Substring throws. The catch
                // logs and rethrows, just as it does when data is shorter than fields.
                strFields = strFields.Substring(0, strFields.Length - 1);
                strFields += " ) VALUES (";
                strValues = strValues.Substring(0, strValues.Length - 1);

                // Worked example: table People, fields {Name, Age} and data {"O'Neil", "42"} give
                // "INSERT INTO PEOPLE ([Name],[Age] ) VALUES ('O''Neil',42)". The table name is
                // upper-cased, but field names keep their case.
                query.Append("INSERT INTO ");
                query.Append(tableName.ToUpper());
                query.Append(" (");
                query.Append(strFields + strValues + ")");
                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 122 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Replaces data[i] in place with its round trip through UTF-8 bytes; null and empty
        /// elements are left alone. Well-formed strings come back unchanged, while an unpaired
        /// surrogate comes back as U+FFFD. An index outside the array is logged and rethrown.
        /// </summary>
        private void utf8Encoding(string[] data, int i)
        {
            try
            {
                if (data[i] != "" && data[i] != null)
                {
                    byte[] utf8string = Encoding.UTF8.GetBytes(data[i]);
                    data[i] = Encoding.UTF8.GetString(utf8string);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 123 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Will update records that match the given condition expression
        /// </summary>
        public bool UpdateRecord(string tableName, string[] fields, string[] data, string p_ConditionExpression)
        {
            // Declared outside the try so the catch can log the built query text. It is null if
            // PrepareUpdateQuery itself failed.
            StringBuilder query = null;

            try
            {
                // p_ConditionExpression is appended after WHERE as given, and null updates every
                // row. A null query from PrepareUpdateQuery fails inside ExecuteQuery, which logs
                // it and returns false.
                query = PrepareUpdateQuery(tableName, fields, data, p_ConditionExpression);
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 124 " + ex.StackTrace + System.Environment.NewLine + ex.Message + System.Environment.NewLine + query);
            }
            return false;
        }

        /// <summary>
        /// Execute any sql query
        /// </summary>
        public bool ExecuteQuery(StringBuilder query)
        {
            IDbConnection connection = null;
            IDbCommand command = null;
            try
            {
                // Each call gets its own connection, opened here and closed in finally, so
                // statements sent through separate calls never share a connection or transaction.
                connection = getConnection();
                command = getCommand(query.ToString(), connection);
                connection.Open();

                // Returns true only when the statement reports at least one affected row. An
                // UPDATE or DELETE that matches nothing, and statements that report no row count,
                // come back false just like a failure.
                if (command.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(MethodInfo.GetCurrentMethod().Name + ">>>>" + ex.StackTrace + System.Environment.NewLine + ex.Message + System.Environment.NewLine + query);
            }
            finally
            {
                // getConnection may have returned null or Open may have failed, so both conditions
                // are checked before closing.
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// update record method with updated query format
        /// </summary>
        /// <param name="tableName">Provide LaybleName</param>
        /// <param name="fields">provide columns name</param>
        /// <param name="data">provide value</param>
        public bool UpdateRecord(string tableName, string[] fields, string[] data, string colName, string id)
        {
            StringBuilder query = null;

            try
            {
                // Updates the rows where colName equals id. With a null id there is no WHERE
                // clause and every row is updated.
                query = PrepareUpdateQuery(tableName, fields, data, colName, id);
                return ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " |125 " + ex.StackTrace + System.Environment.NewLine + ex.Message + System.Environment.NewLine + query);
            }
            return false;
        }

        /// <summary>
        /// Prepare Update query over load conditional method
        /// </summary>
        /// <param name="tableName">provide tablename for update</param>
        /// <param name="fields">fields name for update</param>
        /// <param name="data">data for update</param>
        /// <param name="colName">CollumnName </param>
        /// <param name="id">where Id based</param>
        public StringBuilder PrepareUpdateQuery(string tableName, string[] fields, string[] data, string colName, string id)
        {
            StringBuilder query = new StringBuilder(100);
            try
            {
                query.Append("UPDATE ");
                query.Append(tableName.ToUpper());
                query.Append(" SET ");
                int number = 0;

                for (int i = 0; i < fields.Length; i++)
                {
                    // Same quoting rule as the insert builder: int-parsable strings go in bare,
                    // everything else is single-quoted with quotes doubled, and null becomes ''.
                    if (int.TryParse(data[i], out number))
                    {
                        query.Append(fields[i] + "= " + data[i] + ",");
                    }
                    else
                    {
                        query.Append(fields[i] + "= '" + (data[i] == null ? null : data[i].Replace("'", "''")) + "',");
                    }
                }
                // The trailing comma is removed by copying all but the last character into a new
                // builder. With no fields, the space after SET is cut instead, leaving "UPDATE T
                // SET".
                string tempquery = Convert.ToString(query);
                query = new StringBuilder("");
                query.Append(tempquery.Substring(0, tempquery.Length - 1));

                // colName and id are appended unquoted, so a text key must arrive already quoted.
                // Example: table Users, fields {Name, Age}, data {"Ann", "30"}, colName ID and id
                // "7" give "UPDATE USERS SET Name= 'Ann',Age= 30 WHERE ID = 7".
                if (id != null)
                {
                    query.Append(" WHERE ");
                    query.Append(colName);
                    query.Append(" = ");
                    query.Append(id);
                }
                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 126 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            // On any error, such as data shorter than fields, the error is logged and null is
            // returned instead of a partial query.
            return null;
        }

        /// <summary>
        /// Create record inserts record in database which is denoted by the luncher.
        /// </summary>
        /// <param name="tableName">Specific Layble is provide to update table.</param>
        /// <param name="filters">which filters are identified to insert</param>
        public bool CreateRecord(string tableName, Filter[] filters, ListDictionary ColumnDataTypes, out int id)
        {
            // id stays 0 unless the insert affected a row and the follow-up id read succeeded.
            id = 0;

            try
            {
                // Column types come from ColumnDataTypes, normally the map that getDataTypes
                // builds for the same table.
                StringBuilder creationQuery = PrepareInsertQuery(tableName, filters, ColumnDataTypes);
                return ExecuteQuery(creationQuery, out id);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 127 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Carete record overload with specific query and filters
        /// </summary>
        /// <param name="tableName">pass table name where they execute query</param>
        /// <param name="filters">which query is executed according to filters</param>
        public bool CreateRecord(string tableName, Filter[] filters, ListDictionary ColumnDataTypes)
        {
            try
            {
                // Same insert as the overload above, without reading back an id.
                StringBuilder creationQuery = PrepareInsertQuery(tableName, filters, ColumnDataTypes);
                return ExecuteQuery(creationQuery);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 128 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// prepare query with specific filters
        /// </summary>
        public StringBuilder PrepareInsertQuery(string tableName, Filter[] filters, ListDictionary ColumnDataTypes)
        {
            StringBuilder query = new StringBuilder();
            string queryStr = "";

            string strFields = "";
            string strValues = "";
            try
            {
                string encodedVal;
                // A filter whose processing throws is logged and skipped, so the remaining filters
                // still build a statement. Example: Name "O'Neil" typed System.String and Count 3
                // typed System.Int32 give "INSERT INTO [T] (Name,Count) VALUES ('O''Neil',3)".
                foreach (Filter filter in filters)
                {
                    try
                    {
                        strFields = strFields + filter.FieldName + ",";
                        encodedVal = GetEncodedValue(ColumnDataTypes, filter.FieldName, filter.Value);
                        // An empty text value is stored as NULL.
                        strValues = strValues + (encodedVal == "''" ? "NULL" : encodedVal) + ",";
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 129 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
                    }
                }

                // TrimEnd removes the single trailing comma. With no filters, both lists are empty
                // and the statement reads "INSERT INTO [T] () VALUES ()".
                strFields = strFields.TrimEnd(',');
                strValues = strValues.TrimEnd(',');

                queryStr = "INSERT INTO [" + tableName + "] (" + strFields + ") VALUES (" + strValues + ")";
                query.Append(queryStr);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 130 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return query;
        }

        /// <summary>
        /// Get Encoded Value from Data Type and value Mentioned
        /// </summary>
        /// <param name="ColumnDataTypes">Data Type List</param>
        /// <param name="vFieldName">Field Name </param>
        /// <param name="vFieldValue">Value to be decoded</param>
        private string GetEncodedValue(ListDictionary ColumnDataTypes, string vFieldName, object vFieldValue)
        {
            string vEncodedValue = null;

            try
            {
                // A null value becomes the bare keyword NULL, whatever the column type.
                if (vFieldValue == null)
                {
                    vEncodedValue = "NULL";
                    return vEncodedValue;
                }

                // Keys are field names and values are CLR type full names, as getDataTypes stores
                // them. A field missing from the map, or any other type, falls to default and is
                // quoted as text.
                switch (ColumnDataTypes[vFieldName] as string)
                {
                    case "System.String":
                        if (vFieldValue != null)
                        {
                            vEncodedValue = Convert.ToString(vFieldValue).Replace("'", "''");
                        }
                        // Empty text encodes as '' here, and PrepareInsertQuery turns exactly that
                        // result into NULL.
                        vEncodedValue = "'" + vEncodedValue + "'";
                        break;
                    case "System.DateTime":
                        switch (DatabaseType)
                        {
                            case StoreType.MSAccess:
                                // Access takes dates between # signs. The value's own ToString is
                                // used as is, without quote doubling.
                                vEncodedValue = "# " + vFieldValue + " #";
                                break;
                            default:
                                vEncodedValue = "'" + Convert.ToString(vFieldValue).Replace("'", "''") + "'";
                                break;
                        }
                        break;
                    case "System.Int32":
                        // Convert.ToInt32 rounds a fractional number to the nearest even integer,
                        // so 2.5 becomes 2 and 3.5 becomes 4. Text that does not parse throws and
                        // is caught below.
                        vEncodedValue = Convert.ToInt32(vFieldValue).ToString();
                        break;
                    case "System.Double":
                        vEncodedValue = Convert.ToDouble(vFieldValue).ToString();
                        break;
                    default:
                        vEncodedValue = "'" + Convert.ToString(vFieldValue).Replace("'", "''") + "'";
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 131 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }

            // After a caught error, the result is whatever was set before it, which for the
            // numeric cases is null.
            return vEncodedValue;
        }

        /// <summary>
        /// Method Retrieves the Primary Key from the database Table And Generates data table containing it.
        /// </summary>
        public DataTable GetPrimaryKeys(string tablename)
        {
            // An OleDb connection is opened whatever the store type, but only the MSAccess case
            // reads the schema; every other type returns null.
            OleDbConnection Connection = new OleDbConnection(m_ConnectionString);

            DataTable PrimaryKeyList = null;

            Connection.Open();
            try
            {
                switch (m_DatabaseType)
                {
                    case StoreType.MSAccess:
                        // The restriction array filters the Primary_Keys schema rowset on its
                        // third restriction, the table name, and leaves catalog and schema open.
                        PrimaryKeyList = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tablename });
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                Connection.Close();
            }

            return PrimaryKeyList;
        }

        /// <summary>
        /// Method Retrieves the DataTypes associate with the columns of Data Base Table
        /// </summary>
        /// <param name="tableName">DataBase Table Name</param>
        /// <returns>ListDictionary Retrieved Having ColumnName as key and its type as Value</returns>
        public ListDictionary getDataTypes(string tableName)
        {
            // Keyed by column name, with CLR type full names such as "System.String" as values;
            // GetEncodedValue and prepareFilter switch on these strings. The map is left empty, or
            // partly filled, when anything below fails.
            ListDictionary dataTypes = new ListDictionary();

            IDbConnection connection = null;
            IDbCommand command = null;
            IDataAdapter Adapter = null;

            try
            {
                string queryStr = null;

                // WHERE 1<>1 matches no row, so only the column schema is read. The MSAccess query
                // has no such clause and fills every row of the table.
                if (m_DatabaseType == StoreType.MSAccess)
                {
                    queryStr = "SELECT * FROM " + tableName;
                }
                else
                {
                    queryStr = "SELECT * FROM [" + tableName + "]" + " WHERE 1<>1";
                }

                connection = getConnection();
                command = getCommand(queryStr, connection);
                Adapter = getDataAdapter(command);

                DataSet dSet = new DataSet();
                // Fill opens the closed connection itself and closes it again, so the finally
                // block normally finds nothing to close.
                Adapter.Fill(dSet);

                DataColumn[] Pkeys = dSet.Tables[0].PrimaryKey;

                DataTable dataTable = dSet.Tables[0];
                // ListDictionary.Add throws on a repeated key, so a result with two columns of the
                // same name ends in the catch with only the earlier columns recorded.
                foreach (DataColumn column in dataTable.Columns)
                {
                    dataTypes.Add(column.ColumnName, column.DataType.FullName);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 132 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            finally
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }

            return dataTypes;
        }

        /// <summary>
        /// this will prepare the filter
        /// </summary>
        public string prepareFilter(Filter[] filters, ListDictionary ColumnDataTypes)
        {
            // Clauses are joined with AND. Example: Name = "A'B" typed System.String, Age > 30
            // typed System.Int32 and Deleted = null give "Name ='A''B' AND Age >30 AND Deleted IS
            // NULL".
            string filter = "";

            foreach (Filter f in filters)
            {
                // The separator is added before the new clause is built, so it goes in only when
                // an earlier clause exists.
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += " AND ";
                }
                try
                {
                    string filterStr = null;
                    string fieldValueStr = null;

                    filterStr = filterStr + f.FieldName + " ";

                    fieldValueStr = null;

                    if (f.Value != null)
                    {
                        fieldValueStr = f.Value.ToString();
                    }
                    else
                    {
                        fieldValueStr = null;
                    }

                    // An operator outside the listed cases is treated as equality.
                    switch (f.Operator)
                    {
                        case Operator.EQUALTO:
                            filterStr += "=";
                            break;
                        case Operator.GREATERTHAN:
                            filterStr += ">";
                            break;
                        case Operator.GREATERTHANEQUALTO:
                            filterStr += ">=";
                            break;
                        case Operator.LESSTHAN:
                            filterStr += "<";
                            break;
                        case Operator.LESSTHANEQUALTO:
                            filterStr += "<=";
                            break;
                        case Operator.NOTEQUALTO:
                            filterStr += "<>";
                            break;
                        default:
                            filterStr += "=";
                            break;
                    }


                    if (fieldValueStr == null)
                    {
                        fieldValueStr = "NULL";
                    }
                    else
                    {
                        // Quotes are doubled before the type switch. Int32 and Double values are
                        // then written bare, everything else, unmapped fields included, is quoted,
                        // and Access dates are wrapped in #.
                        fieldValueStr = fieldValueStr.Replace("'", "''");
                        switch (ColumnDataTypes[f.FieldName] as string)
                        {
                            case "System.String":
                                fieldValueStr = "'" + fieldValueStr + "'";
                                break;
                            case "System.DateTime":
                                switch (DatabaseType)
                                {
                                    case StoreType.MSAccess:
                                        fieldValueStr = "# " + fieldValueStr + " #";
                                        break;
                                    default:
                                        fieldValueStr = "'" + fieldValueStr + "'";
                                        break;
                                }
                                break;
                            case "System.Int32":
                            case "System.Double":
                                break;
                            default:
                                fieldValueStr = "'" + fieldValueStr + "'";
                                break;
                        }
                    }

                    // In SQL a comparison with NULL by = or <> never matches, so a null value
                    // becomes IS NOT NULL or IS NULL here.
                    if (filterStr.EndsWith("<>") && fieldValueStr == "NULL")
                    {
                        filter += f.FieldName + " IS NOT " + fieldValueStr;
                    }
                    else if (filterStr.EndsWith("=") && fieldValueStr == "NULL")
                    {
                        filter += f.FieldName + " IS " + fieldValueStr;
                    }
                    else
                    {
                        filter += filterStr + fieldValueStr;
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 133 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
                }
            }
            return filter;
        }

        /// <summary>
        /// Overloaded Create Record method to insert record from string arrays Where ID of Inserted Row is Also Retreived
        /// </summary>
        /// <param name="tableName">Table in which Insertion is to take place</param>
        /// <param name="fields">Names of the Columns that are part of insertion </param>
        /// <param name="data">Values to be inserted corresponding to the fields</param>
        /// <param name="id">Output Parameter the Returns the Last Inserted ID for IDENTITY Columns of the DataBase</param>
        /// <returns>True Id Record Insertion was successfull and False if it was not</returns>
        public bool CreateRecord(string tableName, string[] fields, string[] data, out int id)
        {
            // Same literal INSERT as the two-array overload, followed by a read of the new row id.
            id = 0;

            try
            {
                StringBuilder creationQuery = PrepareInsertQuery(tableName, fields, data);
                return ExecuteQuery(creationQuery, out id);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 134 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        public bool ExecuteQueryBatch(DataTable p_objTable, string ConnectionString)
        {
            IDbConnection connection = getConnection();
            string strSelect = "Select * from EventLogs";
            string strInsert = "Insert Into EventLogs([EventCode],[EventDate],[EventMachine],[EventText])Values(@1,@2,@3,@4)";

            OleDbConnection Connection = new OleDbConnection(ConnectionString);
            OleDbDataAdapter Adapter = new OleDbDataAdapter(strSelect, Connection);

            // Only an InsertCommand is set, so Update can send only rows in the Added state;
            // Update never runs the select text.
            Adapter.InsertCommand = new OleDbCommand(strInsert);

            // Size 0: each value is sent whole, its size taken from the value.
            Adapter.InsertCommand.Parameters.Add("@1", OleDbType.LongVarChar, 0, "EventCode");
            Adapter.InsertCommand.Parameters.Add("@2", OleDbType.LongVarChar, 0, "EventDate");
            Adapter.InsertCommand.Parameters.Add("@3", OleDbType.LongVarChar, 0, "EventMachine");
            Adapter.InsertCommand.Parameters.Add("@4", OleDbType.LongVarChar, 0, "EventText");

            Adapter.InsertCommand.Connection = Connection;
            // The connection is opened before Update so all rows go through one open connection,
            // and it is closed in finally whether or not Update throws. Errors are not caught
            // here.
            Adapter.InsertCommand.Connection.Open();
            try
            {
                Adapter.Update(p_objTable);
            }
            finally
            {
                Adapter.InsertCommand.Connection.Close();
            }

            return true;
        }

        /// <summary>
        /// Runs the statement like ExecuteQuery. When it affected a row, it reads the new row id
        /// with SQLite's last_insert_rowid() on the same still-open connection, since that function
        /// reports the last insert made on its own connection.
        /// </summary>
        public bool ExecuteQuery(StringBuilder query, out int id)
        {
            id = 0;
            IDbConnection connection = null;
            IDbCommand command = null;
            try
            {
                connection = getConnection();
                command = getCommand(query.ToString(), connection);
                connection.Open();

                if (command.ExecuteNonQuery() > 0)
                {
                    string Lastidquery = "SELECT last_insert_rowid()";
                    command.CommandText = Lastidquery;
                    id = Convert.ToInt32(command.ExecuteScalar());
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(MethodInfo.GetCurrentMethod().Name + ">>>>" + ex.StackTrace + System.Environment.NewLine + ex.Message + System.Environment.NewLine + query);
            }
            finally
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// this provides the functionality to tablename
        /// </summary>
        public bool TableExist(string tableName)
        {
            bool exist = false;
            string query = null;
            // Single quotes in the name are doubled before it goes into a string literal. For the
            // first three store types, a null name leaves the literal empty.
            string safeTableName = tableName == null ? null : tableName.Replace("'", "''");

            try
            {
                switch (m_DatabaseType)
                {
                    case StoreType.SqlServer:
                        query = "SELECT * FROM INFORMATION_SCHEMA.tables WHERE table_name = '" + safeTableName + "'";
                        exist = RecordExist(query);
                        break;

                    case StoreType.SQLite:
                        query = "SELECT * FROM sqlite_master WHERE type = 'table' AND name = '" + safeTableName + "'";
                        exist = RecordExist(query);
                        break;

                    case StoreType.Oracle:
                        // LIKE lets % and _ in the name act as wildcards, and USER_TABLES lists
                        // only the connected user's tables.
                        query = "SELECT * FROM USER_TABLES WHERE TABLE_NAME LIKE '" + safeTableName + "'";
                        exist = RecordExist(query);
                        break;

                    case StoreType.MSAccess:
                        // For Access the schema is read directly through OleDb rather than via
                        // RecordExist. The fourth restriction limits rows to type TABLE, and
                        // column 2 of each row is the table name, compared case-insensitively.
                        using (OleDbConnection objConn = new OleDbConnection(m_ConnectionString))
                        {
                            objConn.Open();

                            string[] restrictions = { null, null, null, "TABLE" };
                            DataTable schemaTable = objConn.GetSchema("Tables", restrictions);
                            foreach (DataRow row in schemaTable.Rows)
                            {
                                object[] data = row.ItemArray;
                                if (data != null && data[2] != null)
                                {
                                    // The unescaped tableName is used here, and a null name
                                    // throws, which the catch reports as false.
                                    if (data[2].ToString().ToUpper() == tableName.ToUpper())
                                    {
                                        exist = true;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure reads as not existing, and RecordExist likewise returns false on its
                // own errors.
                exist = false;
                m_objLogFile.Error("Error in TableExist" + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }

            return exist;
        }

        /// <summary>
        /// Return record Exit based on query
        /// </summary>
        /// <param name="tableName">provide tablename to check</param>
        /// <param name="filter">check with filters</param>
        public bool RecordExist(string tableName, string filter)
        {
            DataSet dataSet = new DataSet();

            try
            {
                // Null fields select every column. filter goes after WHERE as given, unless it
                // starts with GROUP. A null DataSet from ReadRecord throws on Tables and is
                // logged, giving false.
                dataSet = ReadRecord(tableName, null, filter);

                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("Error in TableExist" + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Check query based record exist
        /// </summary>
        public bool RecordExist(string Query)
        {
            DataSet dataSet = new DataSet();

            try
            {
                StringBuilder temp = new StringBuilder(Query);
                // True when the first result table has any row. Any error, including a null
                // DataSet from ExecuteRead, gives false.
                dataSet = ExecuteRead(temp);

                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("Error in TableExist" + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// prepare query in query format
        /// </summary>
        /// <param name="tableName">provide table name to update</param>
        /// <param name="fields">data to store in filds</param>
        /// <param name="data">value to store</param>
        /// <param name="p_ConditionExpression">condition to perform query</param>
        public StringBuilder PrepareUpdateQuery(string tableName, string[] fields, string[] data, string p_ConditionExpression)
        {
            StringBuilder query = new StringBuilder(100);
            try
            {
                query.Append("UPDATE ");
                query.Append(tableName.ToUpper());
                query.Append(" SET ");
                int number = 0;

                // Same SET list, quoting and trailing-comma removal as the colName/id overload;
                // only the WHERE part differs.
                for (int i = 0; i < fields.Length; i++)
                {
                    if (int.TryParse(data[i], out number))
                    {
                        query.Append(fields[i] + "= " + data[i] + ",");
                    }
                    else
                    {
                        query.Append(fields[i] + "= '" + (data[i] == null ? null : data[i].Replace("'", "''")) + "',");
                    }
                }
                string tempquery = Convert.ToString(query);
                query = new StringBuilder("");
                query.Append(tempquery.Substring(0, tempquery.Length - 1));

                // The condition is appended verbatim, and null leaves no WHERE clause.
                if (p_ConditionExpression != null)
                {
                    query.Append(" WHERE " + p_ConditionExpression);
                }
                return query;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 135 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Deletes record from the database.
        /// </summary>
        /// <param name="tableName">Table name.</param>
        /// <param name="id">id for perticular</param>
        public bool DeleteRecord(string tableName, string id)
        {
            StringBuilder query = new StringBuilder(100);
            IDbConnection connection = null;
            IDbCommand command = null;

            // Built before the try, so a null tableName throws straight to the caller instead of
            // returning false.
            query.Append("DELETE FROM " + tableName.ToUpper());
            // The key column is fixed as ID and id is appended unquoted. A null id deletes every
            // row of the table.
            if (id != null)
            {
                query.Append(" WHERE ID = " + id);
            }
            try
            {
                connection = getConnection();
                command = getCommand(query.ToString(), connection);
                connection.Open();

                // True only if at least one row was deleted; no match and errors both give false.
                if (command.ExecuteNonQuery() > 0)
                {
                    return true;
                }
                return false;
            }

            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 136 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            finally
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// this method will read the record from the database and then return a dataset
        /// </summary>
        /// <param name="tableName">Passing the LaybleName</param>
        /// <param name="fields">procide filds to read</param>
        /// <param name="filter">Accept Conditions</param>
        public DataSet ReadRecord(string tableName, string[] fields, string filter)
        {
            try
            {
                // An empty table name makes prepareReadQuery throw ArgumentNullException, which is
                // caught here and returns null.
                StringBuilder selectQuery = prepareReadQuery(tableName, fields, filter);
                return ExecuteRead(selectQuery);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Error in ReadRecord" + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// this method will Execute query at the backend.
        /// </summary>
        /// <param name="selectQuery">provide select query</param>
        public DataSet ExecuteRead(StringBuilder selectQuery)
        {
            DataSet dataSet = null;
            IDbConnection connection = null;
            IDataAdapter Adapter = null;
            IDbCommand command = null;

            try
            {
                connection = getConnection();
                // The connection is opened before Fill, so Fill leaves it open and the finally
                // block closes it.
                connection.Open();
                command = getCommand(selectQuery.ToString(), connection);

                Adapter = getDataAdapter(command);

                dataSet = new DataSet();
                Adapter.Fill(dataSet);

                // Returns the filled set, or null after any logged error, so callers must check
                // for null before reading Tables.
                return dataSet;
            }

            catch (Exception ex)
            {
                m_objLogFile.Error("Error in ExecuteRead" + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            finally
            {
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// This method will prepare the rad query...
        /// </summary>
        /// <param name="tableName">provide table name for select</param>
        /// <param name="fields">provide field list to select</param>
        /// <param name="filter">provide filter list to check select</param>
        private static StringBuilder prepareReadQuery(string tableName, string[] fields, string filter)
        {
            // Checked before the try, so this exception reaches the caller rather than being
            // logged here.
            if (string.IsNullOrEmpty(tableName))
            {
                throw new ArgumentNullException("Table Name Cannot be null");
            }

            try
            {
                StringBuilder selectQuery = new StringBuilder(100);
                selectQuery.Append(" SELECT ");
                // Null or empty fields select all columns; otherwise the names are joined with
                // commas as given.
                if (fields != null)
                {
                    if (fields.Length > 0)
                    {
                        selectQuery.Append(String.Join(",", fields));
                    }
                    else
                    {
                        selectQuery.Append(" * ");
                    }
                }
                else
                {
                    selectQuery.Append(" * ");
                }

                if (tableName != null)
                {
                    selectQuery.Append(" FROM " + tableName.ToUpper());
                }

                // Example: table "t", fields {A, B} and filter "x = 1" give " SELECT A,B FROM T
                // WHERE x = 1". A filter starting with upper-case GROUP, such as "GROUP BY A", is
                // appended without WHERE, while "group by A" would still get WHERE.
                if (filter != null)
                {
                    filter = filter.Trim();

                    if (filter != "")
                    {
                        if (!filter.StartsWith("GROUP"))
                        {
                            selectQuery.Append(" WHERE " + filter);
                        }
                        else
                        {
                            selectQuery.Append(" " + filter);
                        }
                    }
                }
                return selectQuery;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 137 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            return null;
        }


        public void InitialiseDataBase()
        {
            try
            {
                string query = null;
                this.Synchronous();
                query = "PRAGMA temp_store = 2;";
                ExecuteQuery(new StringBuilder(query));
                query = "PRAGMA cache_size = -16384;";
                ExecuteQuery(new StringBuilder(query));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 138 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
        }

        public void Synchronous()
        {
            try
            {
                string query = null;
                query = "PRAGMA synchronous = OFF;";
                ExecuteQuery(new StringBuilder(query));
                query = "PRAGMA journal_mode = OFF;";
                ExecuteQuery(new StringBuilder(query));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 139 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Creates a table in the temp schema and then runs ANALYZE on that schema. Both commands
        /// must use the same open connection, because SQLite's temp schema belongs to one
        /// connection and is discarded when it closes.
        /// </summary>
        public void IndexQuery()
        {
            IDbCommand Command1 = null;
            IDbCommand Command2 = null;
            IDbConnection Connection = null;

            string query = null;
            try
            {
                Connection = getConnection();
                Connection.Open();

                query = "create table temp.notused(a primary key, b UNIQUE(a,b))";
                Command1 = getCommand(query, Connection);
                Command1.ExecuteNonQuery();

                query = "analyze temp";
                Command2 = getCommand(query, Connection);
                Command2.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                m_objLogFile.Error(DateTime.Now.ToString() + " | " + MethodInfo.GetCurrentMethod().Name + " | 140 " + ex.StackTrace + System.Environment.NewLine + ex.Message);
            }
            finally
            {
                if (Connection != null && Connection.State == ConnectionState.Open)
                {
                    Connection.Close();
                }

            }
        }
        #endregion ***** Public Methods *****

        #region ***** Structures *****

        /// <summary>
        /// Implicit values follow declaration order, SqlServer 0 through MSAccess 3, and the
        /// factory switches handle exactly these four members.
        /// </summary>
        public enum StoreType
        {
            SqlServer,
            Oracle,
            SQLite,
            MSAccess
        };

        #endregion
    }
}
