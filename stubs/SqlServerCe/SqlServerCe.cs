// Replacement for SQL Server Compact (System.Data.SqlServerCe), which does not run here: the members that
// DataAccess and the DAL call, handing the work to SQLite through Mono.Data.Sqlite. The SQL Server Compact
// forms of the given SQL (SELECT TOP n, Len(...), Select @@Identity) are turned into SQLite's.
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            // Write-ahead logging, so that a connection left reading does not lock out the writers.
            Inner = new SqliteConnection(connectionString.TrimEnd(';') + ";Journal Mode=Wal");
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            // Deferred: a transaction takes the write lock only when it first writes.
            return new SqlCeTransaction(this, Inner.BeginTransaction(IsolationLevel.ReadCommitted));
        }
    }

    public class SqlCeTransaction
    {
        private readonly SqlCeConnection connection;
        internal SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public SqlCeConnection Connection
        {
            get { return connection; }
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string name, SqlDbType type)
        {
            ParameterName = name;
            SqlDbType = type;
        }

        public string ParameterName { get; set; }
        public SqlDbType SqlDbType { get; set; }
        public object Value { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get; set; }
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
    }

    public class SqlCeCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeTransaction Transaction { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        internal SqliteCommand ToSqlite()
        {
            string sql = CommandText;
            // TOP is caught only at the very start of the text: SELECT TOP 5 a FROM t ORDER BY b
            // becomes SELECT a FROM t ORDER BY b LIMIT 5.
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            sql = Regex.Replace(sql, @"\bLen\s*\(", "length(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@Identity", "last_insert_rowid()", RegexOptions.IgnoreCase);

            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            if (Transaction != null)
                command.Transaction = Transaction.Inner;
            // SqlDbType is dropped, so SQLite sees only name and value, unlike the real
            // SqlCeCommand, which types each parameter by it.
            foreach (SqlCeParameter p in parameters)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return command;
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqlCeCommand command;

        public SqlCeDataAdapter(SqlCeCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable table)
        {
            // Opens and closes the connection itself when it finds it closed.
            bool wasClosed = command.Connection.State != ConnectionState.Open;
            if (wasClosed)
                command.Connection.Open();
            try
            {
                using (SqliteCommand sqlite = command.ToSqlite())
                using (SqliteDataReader reader = sqlite.ExecuteReader())
                {
                    // Columns are added on every call, so filling a table that already has them
                    // throws here, where the real adapter fills the existing columns; the count
                    // returned is every row of the table, not only the added ones.
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                }
                return table.Rows.Count;
            }
            finally
            {
                if (wasClosed)
                    command.Connection.Close();
            }
        }

        public int Fill(DataSet dataSet)
        {
            DataTable table = new DataTable();
            dataSet.Tables.Add(table);
            return Fill(table);
        }
    }
}
