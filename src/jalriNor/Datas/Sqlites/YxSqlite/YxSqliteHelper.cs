using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

namespace jalriNor.Datas.Sqlites.YxSqlite
{
    /// <summary>
    /// Raw SQLite access over one open connection: statements, queries into a DataTable, and the
    /// table and column checks the generators need. Every call takes the same lock, because the
    /// game model is built on a worker thread and read on the main thread afterwards.
    /// Values go in as parameters named @p0, @p1, ... in the order given; a bool is bound as the
    /// text True or False, the form the ORM stores, and numbers keep their own type, so no
    /// culture ever formats them.
    /// </summary>
    public class YxSqliteHelper
    {
        /// <summary>
        /// SQLITE_DBCONFIG_DQS_DML: lets a double-quoted word stand for a string when it names no
        /// column. The bundled SQLite is built with that off.
        /// </summary>
        private const int SQLITE_DBCONFIG_DQS_DML = 1013;

        /// <summary>
        /// The folder of the database files, as Application.persistentDataPath last answered.
        /// </summary>
        private static string sDataPath;

        private readonly object connectionLock = new object();

        private SqliteConnection connection;

        /// <summary>
        /// Opens the database of the connection string, creating the file when it is missing.
        /// </summary>
        public YxSqliteHelper(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
            SQLitePCL.raw.sqlite3_db_config(connection.Handle, SQLITE_DBCONFIG_DQS_DML, 1, out _);
        }

        /// <summary>
        /// "Data Source=&lt;persistentDataPath&gt;/&lt;dbName&gt;". Unity answers the folder on the
        /// main thread only, so the last folder read is kept for calls from other threads: call
        /// this once on the main thread (an empty name will do) before a worker thread needs it.
        /// </summary>
        public static string GetConnectionString(string dbName)
        {
            try
            {
                sDataPath = Application.persistentDataPath;
            }
            catch (Exception)
            {
                if (sDataPath == null)
                {
                    throw;
                }
            }
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = Path.Combine(sDataPath, dbName ?? string.Empty);
            builder.Pooling = false;
            return builder.ToString();
        }

        /// <summary>
        /// Runs a statement and returns the number of rows it changed.
        /// </summary>
        public int ExecuteNonQuery(string sql, params object[] args)
        {
            lock (connectionLock)
            {
                using (SqliteCommand command = NewCommand(sql, args))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs a statement and returns what it selects; a statement that selects nothing gives an
        /// empty table. Cells keep SQLite's types: an integer comes back as a boxed Int64.
        /// </summary>
        public DataTable ExecuteQuery(string sql, params object[] args)
        {
            lock (connectionLock)
            {
                using (SqliteCommand command = NewCommand(sql, args))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Locale = System.Globalization.CultureInfo.InvariantCulture;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    }
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table;
                }
            }
        }

        /// <summary>
        /// Reads every row of a query as cells by position, a database NULL as null, and the
        /// column names in the same order.
        /// </summary>
        public List<object[]> ExecuteRows(string sql, List<string> columns, params object[] args)
        {
            List<object[]> rows = new List<object[]>();
            lock (connectionLock)
            {
                using (SqliteCommand command = NewCommand(sql, args))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        columns.Add(reader.GetName(i));
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        public bool IsTableExist(string table)
        {
            return Count("SELECT count(*) FROM sqlite_master WHERE type='table' AND name=@p0", table) > 0;
        }

        public bool IsColumnExist(string table, string column)
        {
            return Count("SELECT count(*) FROM pragma_table_info(@p0) WHERE name=@p1", table, column) > 0;
        }

        /// <summary>
        /// Rolls back a transaction that a failed "begin" ... "end" block left open; does nothing
        /// when none is open.
        /// </summary>
        public void Rollback()
        {
            lock (connectionLock)
            {
                if (connection != null && SQLitePCL.raw.sqlite3_get_autocommit(connection.Handle) == 0)
                {
                    using (SqliteCommand command = NewCommand("ROLLBACK", null))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public void Close()
        {
            lock (connectionLock)
            {
                if (connection != null)
                {
                    connection.Dispose();
                    connection = null;
                }
            }
        }

        private long Count(string sql, params object[] args)
        {
            lock (connectionLock)
            {
                using (SqliteCommand command = NewCommand(sql, args))
                {
                    return Convert.ToInt64(command.ExecuteScalar());
                }
            }
        }

        private SqliteCommand NewCommand(string sql, object[] args)
        {
            if (connection == null)
            {
                throw new InvalidOperationException("The database connection is closed.");
            }
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    object value = args[i];
                    if (value == null)
                    {
                        value = DBNull.Value;
                    }
                    else if (value is bool)
                    {
                        value = (bool)value ? "True" : "False";
                    }
                    command.Parameters.AddWithValue("@p" + i, value);
                }
            }
            return command;
        }
    }
}
