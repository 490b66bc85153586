namespace DaldeVia.BusinessLayer.Common
{
    #region

    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Reflection;

    using DaldeVia.BusinessLayer.Interfaces;

    #endregion

    /// <summary>
    /// SQL Data Access
    /// </summary>
    public class DataAccess
    {
        #region Constants and Fields

        /// <summary>
        /// Connection string
        /// </summary>
        private static string _conString = "Data Source="
                                           +
                                           Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                           "/DaldeVia.sdf;";

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a command object
        /// </summary>
        public static SqlCeCommand CreateCommand(string commandName)
        {
            SqlCeCommand newCommand = new SqlCeCommand();

            newCommand.CommandType = CommandType.Text;
            // Every command gets its own new, unopened connection; each Execute method below
            // decides when to open it.
            newCommand.Connection = new SqlCeConnection(_conString);
            newCommand.CommandText = commandName;

            return newCommand;
        }

        /// <summary>
        /// Creates a command object
        /// </summary>
        public static SqlCeCommand CreateCommand(string commandName, string customConnString)
        {
            SqlCeCommand newCommand = new SqlCeCommand();

            newCommand.CommandType = CommandType.Text;
            newCommand.Connection = new SqlCeConnection(customConnString);
            newCommand.CommandText = commandName;

            return newCommand;
        }

        /// <summary>
        /// Creates a parameter for an sql command
        /// </summary>
        /// <param name = "name">Name of the parameter</param>
        /// <param name = "val">Value of the parameter</param>
        /// <param name = "type">SqlDbType of the parameter</param>
        /// <param name = "dir">Direction of the command</param>
        /// <param name = "comm">Command the parameter is added to</param>
        /// <returns>SqlCommand</returns>
        public static SqlCeCommand AddParam(
            string name, object val, SqlDbType type, ParameterDirection dir, SqlCeCommand comm)
        {
            SqlCeParameter newParam = new SqlCeParameter(name, type);
            newParam.Value = val;
            newParam.Direction = dir;

            comm.Parameters.Add(newParam);

            return comm;
        }

        /// <summary>
        /// Creates a parameter for an sql command
        /// </summary>
        /// <param name = "name">Name of the parameter</param>
        /// <param name = "val">Value of the parameter</param>
        /// <param name = "type">SqlDbType of the parameter</param>
        /// <param name = "comm">Command the parameter is added to</param>
        /// <returns>SqlCommand</returns>
        public static SqlCeCommand AddParam(string name, object val, SqlDbType type, SqlCeCommand comm)
        {
            SqlCeParameter newParam = new SqlCeParameter(name, type);
            newParam.Value = val;
            newParam.Direction = ParameterDirection.Input;
            // Nullable input parameters let DBNull.Value reach the database when a field is empty.
            newParam.IsNullable = true;

            comm.Parameters.Add(newParam);

            return comm;
        }

        /// <summary>
        /// Performs an Update, Insert or Delete command
        /// </summary>
        public static void ExecuteNonQuery(SqlCeCommand dbCommand)
        {
            // The connection is closed in finally, so a failed statement does not leave the
            // database connection open.
            try
            {
                dbCommand.Connection.Open();
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                dbCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Performs an Update, Insert or Delete command as part of a transaction
        /// </summary>
        public static void ExecuteNonQuery(SqlCeCommand dbCommand, ref SqlCeTransaction trx)
        {
            // With no transaction yet, this opens the command's connection and starts one, handing
            // it back through trx. The caller must then commit or roll back and close that
            // connection; this method never does.
            if (trx == null)
            {
                dbCommand.Connection.Open();
                trx = dbCommand.Connection.BeginTransaction();
            }
            else
            {
                // Later calls move the command onto the transaction's connection, so every
                // statement in the transaction shares one connection. The connection created for
                // the command is left unused.
                dbCommand.Connection = (SqlCeConnection)trx.Connection;
            }

            dbCommand.Transaction = trx;
            dbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Performs a select command
        /// </summary>
        /// <returns>A datatable with the select data</returns>
        public static DataTable ExecuteSelect(SqlCeCommand dbCommand)
        {
            // The adapter opens and closes the connection itself when it is closed, so no explicit
            // Open is needed here.
            SqlCeDataAdapter sda = new SqlCeDataAdapter(dbCommand);
            DataTable dtable = new DataTable();
            sda.Fill(dtable);

            return dtable;
        }

        /// <summary>
        /// Performs a select command as part of a transaction
        /// </summary>
        /// <returns>A datatable with the select data</returns>
        public static DataTable ExecuteSelect(SqlCeCommand dbCommand, ref SqlCeTransaction trx)
        {
            if (trx == null)
            {
                dbCommand.Connection.Open();
                trx = dbCommand.Connection.BeginTransaction();
            }
            else
            {
                dbCommand.Connection = (SqlCeConnection)trx.Connection;
            }

            dbCommand.Transaction = trx;

            SqlCeDataAdapter sda = new SqlCeDataAdapter(dbCommand);
            DataTable dtable = new DataTable();
            sda.Fill(dtable);

            return dtable;
        }

        /// <summary>
        /// Returns a single object from an SQL query
        /// </summary>
        public static object ExecuteScalar(SqlCeCommand dbCommand)
        {
            // The connection is opened if needed but never closed here, so the caller owns closing
            // it.
            if (dbCommand.Connection.State != ConnectionState.Open)
            {
                dbCommand.Connection.Open();
            }

            return dbCommand.ExecuteScalar();
        }

        /// <summary>
        /// Returns a single object from an SQL query as part of a transaction
        /// </summary>
        public static object ExecuteScalar(SqlCeCommand dbCommand, ref SqlCeTransaction trx)
        {
            if (trx == null)
            {
                dbCommand.Connection.Open();
                trx = dbCommand.Connection.BeginTransaction();
            }
            else
            {
                dbCommand.Connection = (SqlCeConnection)trx.Connection;
            }

            dbCommand.Transaction = trx;

            return dbCommand.ExecuteScalar();
        }

        /// <summary>
        /// Performs a select command. Use for multitable datasets
        /// </summary>
        /// <returns>A dataset with the select data</returns>
        public static DataSet ExecuteDataSetSelect(SqlCeCommand dbCommand)
        {
            SqlCeDataAdapter sda = new SqlCeDataAdapter(dbCommand);
            DataSet ds = new DataSet();
            sda.Fill(ds);

            return ds;
        }

        /// <summary>
        /// The UpdateDateTime a record is written with: the sync time when the write marks it
        /// synchronized (SyncDateTime newer than UpdateDateTime), else the current time, so an edit
        /// is picked up by the unsync queries and a sync mark is not.
        /// </summary>
        public static DateTime? UpdateStamp(ISynchronizable record)
        {
            return record.SyncDateTime > (record.UpdateDateTime ?? DateTime.MinValue) ? record.SyncDateTime : DateTime.Now;
        }

        /// <summary>
        /// Converts a .NET object to a valid DB object for system.float fields
        /// </summary>
        public static object DBNullifyFloat(float? val)
        {
            if (val == null)
            {
                return DBNull.Value;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Converts a object from db to a valid .NET Type
        /// </summary>
        public static float? DBDenullifyFloat(object val)
        {
            // Values that are not DBNull must not be null references, or GetType throws a
            // NullReferenceException.
            if (val == DBNull.Value)
            {
                return null;
            }
            else if (val.GetType() == typeof(float))
            {
                return (float?)val;
            }
            else if (val.GetType() == typeof(double))
            {
                // A double column is narrowed to float, which can lose precision; for example 0.1
                // (double) becomes 0.100000001 (float).
                return (float)(double)val;
            }
            else
            {
                throw new System.InvalidCastException("DBDenullifyFloat: passed value is not a float.");
            }
        }

        /// <summary>
        /// Converts a .NET object to a valid DB object for system.int fields
        /// </summary>
        public static object DBNullifyInt(int? val)
        {
            if (val == null)
            {
                return DBNull.Value;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Converts a object from db to a valid .NET Type
        /// </summary>
        public static int? DBDenullifyInt(object val)
        {
            if (val == DBNull.Value)
            {
                return null;
            }
            else if (val.GetType() == typeof(int))
            {
                return (int?)val;
            }
            else if (val.GetType() == typeof(short))
            {
                // SQL smallint columns arrive as short and are widened to int.
                return (int)(short)val;
            }
            else
            {
                throw new System.InvalidCastException("DBDenullifyInt: passed value is not an int.");
            }
        }

        /// <summary>
        /// Converts a object from db to a valid .NET Type
        /// </summary>
        public static long? DBDenullifyInt64(object val)
        {
            if (val == DBNull.Value)
            {
                return null;
            }
            else if (val.GetType() == typeof(long))
            {
                return (long?)val;
            }

            else
            {
                // The message says "int", but this branch rejects any value that is not a long.
                throw new System.InvalidCastException("DBDenullifyInt: passed value is not an int.");
            }
        }

        /// <summary>
        /// Converts a .NET object to a valid DB object for system.DateTime fields
        /// </summary>
        public static object DBNullifyDate(DateTime? val)
        {
            if (val == null)
            {
                return DBNull.Value;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Converts a object from db to a valid .NET Type
        /// </summary>
        public static DateTime? DBDenullifyDate(object val)
        {
            if (val == DBNull.Value)
            {
                return null;
            }
            else if (val.GetType() == typeof(DateTime))
            {
                return (DateTime?)val;
            }
            else
            {
                throw new System.InvalidCastException("DBDenullifyDate: passed value is not a DateTime.");
            }
        }

        /// <summary>
        /// Converts a .NET object to a valid DB object for system.string fields
        /// </summary>
        public static object DBNullifyString(string val)
        {
            if (val == null)
            {
                return DBNull.Value;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Converts a object from db to a valid .NET Type
        /// </summary>
        public static string DBDenullifyString(object val)
        {
            // Only an actual string or DBNull is accepted; any other column type throws instead of
            // being converted.
            if (val == DBNull.Value)
            {
                return null;
            }
            else if (val.GetType() == typeof(string))
            {
                return (string)val;
            }
            else
            {
                throw new System.InvalidCastException("DBDenullifyString: passed value is not a string.");
            }
        }

        /// <summary>
        /// Encodes string to base64
        /// </summary>
        public static string Base64Encode(string decodedText)
        {
            byte[] encData_byte = System.Text.Encoding.UTF8.GetBytes(decodedText);
            string encodedData = Convert.ToBase64String(encData_byte);

            return encodedData;
        }

        /// <summary>
        /// Decoded string from base64
        /// </summary>
        public static string Base64Decode(string encodedText)
        {
            System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
            System.Text.Decoder utf8Decode = encoder.GetDecoder();

            byte[] todecode_byte = Convert.FromBase64String(encodedText);

            // For example, a base64 string holding 3 UTF-8 bytes for one non-ASCII character gives
            // charCount 1.
            int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            string result = new string(decoded_char);

            return result;
        }

        #endregion
    }
}
