// Stands in for SQL Server: an ADO.NET provider over MariaDB (MySqlConnector) in sql_mode=MSSQL for LINQ to SQL's T-SQL.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlStandIn
{
    public sealed class SqlStandInFactory : DbProviderFactory
    {
        public static readonly SqlStandInFactory Instance = new SqlStandInFactory();

        public override DbConnection CreateConnection() => new SqlStandInConnection();
    }

    public sealed class SqlStandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public SqlStandInConnection()
        {
            Inner.StateChange += (s, e) => OnStateChange(e);
        }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();

        public override void Open()
        {
            Inner.Open();
            using (var Cmd = new MySqlCommand("SET sql_mode = 'MSSQL'", Inner))
            {
                Cmd.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new SqlStandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlStandInCommand : DbCommand
    {
        private readonly MySqlCommand Inner = new MySqlCommand();
        private SqlStandInConnection Conn;

        // MariaDB lacks T-SQL's TOP (n) and CONVERT(type, x); LINQ to SQL writes them for FirstOrDefault and int.ToString().
        public override string CommandText
        {
            get => Inner.CommandText;
            // The CONVERT target type is ignored and every match becomes a CHAR cast, unlike SQL
            // Server. TOP is rewritten only at the very start, e.g. SELECT TOP (1) a FROM t gives
            // SELECT a FROM t LIMIT 1.
            set => Inner.CommandText = Regex.Replace(Regex.Replace(value ?? "", @"^SELECT TOP \((\d+)\)(.*)$", "SELECT$2 LIMIT $1",
                RegexOptions.Singleline), @"CONVERT\(\w+(?:\(\w+\))?,([^()]+)\)", "CAST($1 AS CHAR)");
        }

        public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
        public override CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => Inner.UpdatedRowSource; set => Inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => Inner.Parameters;
        protected override DbTransaction DbTransaction { get => Inner.Transaction; set => Inner.Transaction = (MySqlTransaction)value; }

        protected override DbConnection DbConnection
        {
            get => Conn;
            set
            {
                Conn = (SqlStandInConnection)value;
                Inner.Connection = Conn?.Inner;
            }
        }

        public override void Cancel() => Inner.Cancel();
        public override void Prepare() => Inner.Prepare();
        public override int ExecuteNonQuery() => Inner.ExecuteNonQuery();
        public override object ExecuteScalar() => Inner.ExecuteScalar();
        protected override DbParameter CreateDbParameter() => Inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Inner.ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
