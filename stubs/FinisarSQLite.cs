// Stand-in for the Finisar.SQLite ADO.NET provider, which no package registry serves. It has only
// the classes and members DataAccessLayer uses and hands every call on to Mono's Mono.Data.Sqlite
// (whose classes are sealed, so they are wrapped here).
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    public class SQLiteConnection : DbConnection
    {
        internal readonly SqliteConnection m_objInner;

        public SQLiteConnection(string p_strConnectionString)
        {
            m_objInner = new SqliteConnection(p_strConnectionString);
        }

        public override string ConnectionString
        {
            get { return m_objInner.ConnectionString; }
            set { m_objInner.ConnectionString = value; }
        }

        public override string Database { get { return m_objInner.Database; } }
        public override string DataSource { get { return m_objInner.DataSource; } }
        public override string ServerVersion { get { return m_objInner.ServerVersion; } }
        public override ConnectionState State { get { return m_objInner.State; } }
        public override void ChangeDatabase(string p_strDatabase) { m_objInner.ChangeDatabase(p_strDatabase); }
        public override void Open() { m_objInner.Open(); }
        public override void Close() { m_objInner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel p_isolationLevel)
        {
            return m_objInner.BeginTransaction(p_isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SQLiteCommand(null, this);
        }

        protected override void Dispose(bool p_bDisposing)
        {
            if (p_bDisposing)
                m_objInner.Dispose();
            base.Dispose(p_bDisposing);
        }
    }

    public class SQLiteCommand : DbCommand
    {
        internal readonly SqliteCommand m_objInner;
        private SQLiteConnection m_objConnection;

        public SQLiteCommand(string p_strCommandText, SQLiteConnection p_objConnection)
        {
            m_objInner = new SqliteCommand(p_strCommandText);
            DbConnection = p_objConnection;
        }

        public override string CommandText
        {
            get { return m_objInner.CommandText; }
            set { m_objInner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return m_objInner.CommandTimeout; }
            set { m_objInner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_objInner.CommandType; }
            set { m_objInner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_objInner.UpdatedRowSource; }
            set { m_objInner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_objConnection; }
            set
            {
                m_objConnection = (SQLiteConnection)value;
                m_objInner.Connection = m_objConnection == null ? null : m_objConnection.m_objInner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return m_objInner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return m_objInner.Transaction; }
            set { m_objInner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { m_objInner.Cancel(); }
        public override void Prepare() { m_objInner.Prepare(); }
        public override int ExecuteNonQuery() { return m_objInner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return m_objInner.ExecuteScalar(); }
        protected override DbParameter CreateDbParameter() { return m_objInner.CreateParameter(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior p_behavior)
        {
            return m_objInner.ExecuteReader(p_behavior);
        }
    }

    public class SQLiteDataAdapter : DbDataAdapter
    {
        public SQLiteDataAdapter(SQLiteCommand p_objSelectCommand)
        {
            SelectCommand = p_objSelectCommand;
        }
    }
}
