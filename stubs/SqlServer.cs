// Stand-in for Microsoft SQL Server, which does not run here: an ADO.NET provider whose connection and command
// wrap Npgsql (PostgreSQL) and rewrite each T-SQL command text before PostgreSQL runs it:
// [name] becomes "name", and EXEC name args becomes CALL name(args). Nothing else is rewritten.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Stubs
{
    /// <summary>
    /// Only CreateConnection is overridden, so CreateCommand and the other factory methods fall
    /// back to DbProviderFactory's null, unlike SqlClientFactory.
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() => new SqlServerConnection();
    }

    public sealed class SqlServerConnection : DbConnection
    {
        private readonly NpgsqlConnection inner = new NpgsqlConnection();

        public override string ConnectionString { get => inner.ConnectionString; set => inner.ConnectionString = value; }
        public override string Database => inner.Database;
        public override string DataSource => inner.DataSource;
        public override string ServerVersion => inner.ServerVersion;
        public override ConnectionState State => inner.State;
        public override void ChangeDatabase(string databaseName) => inner.ChangeDatabase(databaseName);
        public override void Open() => inner.Open();
        public override void Close() => inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new SqlServerCommand(this, inner.CreateCommand());

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlServerCommand : DbCommand
    {
        private static readonly Regex Names = new Regex(@"'(?:[^']|'')*'|\[([^\]]*)\]");
        private static readonly Regex Exec = new Regex(@"^\s*EXEC\s+(\S+)\s*(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly NpgsqlCommand inner;
        private DbConnection connection;

        public SqlServerCommand(DbConnection connection, NpgsqlCommand inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        /// <summary>
        /// SqlCommand sends its text unchanged, but here quoted literals match first and are kept:
        /// select [a] from t where x='[b]' becomes select "a" from t where x='[b]'.
        /// </summary>
        private static string Rewrite(string sql)
        {
            sql = Names.Replace(sql, m => m.Groups[1].Success ? "\"" + m.Groups[1].Value + "\"" : m.Value);
            return Exec.Replace(sql, "CALL $1($2)");
        }

        /// <summary>
        /// The getter returns the rewritten text, not the text that was set, unlike SqlCommand.
        /// </summary>
        public override string CommandText { get => inner.CommandText; set => inner.CommandText = Rewrite(value); }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection { get => connection; set => connection = value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (NpgsqlTransaction)value; }
        public override void Cancel() => inner.Cancel();
        public override void Prepare() => inner.Prepare();
        public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
        public override object ExecuteScalar() => inner.ExecuteScalar();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
