/*
 * Wraps ADO.NET access to two SQL Server databases, a primary and a backup, whose connection
 * strings come from the application configuration. A caller first runs one of the initialize
 * methods, which builds a connection and a fresh shared SqlCommand. It then adds parameters to
 * that command and sets their values, and last calls an execute method that names a stored
 * procedure, or raw SQL for GetReaderBySQL. The dataset, scalar and non-query methods open the
 * connection for the call and close it again. The reader methods leave it open for the returned
 * reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Configuration;

namespace IoTAPI.Models
{
    /// <summary>
    /// Each instance keeps mutable per-call state (connections, the single command and its
    /// parameters), so calls on one instance have to follow one another in sequence.
    /// </summary>
    public class SqlHelper
    {
        #region Datatype

        /// <summary>
        /// Five value categories; the members have no explicit numbers, so they take 0 to 4 in
        /// declaration order.
        /// </summary>
        public enum ExpectedType
        {
            StringType,
            NumberType,
            DateType,
            BooleanType,
            ImageType
        }

        #endregion Datatype


        #region Property Declaration

        /// <summary>
        /// Set by both primary initializers, and also overwritten by
        /// InitializeDataConnecion_Bk(string), which builds its backup connection from this field.
        /// </summary>
        private string mstr_ConnectionString;
        private string mstr_ConnectionStringBk;
        private SqlConnection mobj_SqlConnection;
        /// <summary>
        /// Only the backup initializers create this, so GetDatasetByCommandBk and CloseConnectionBk
        /// throw NullReferenceException until one of them has run.
        /// </summary>
        private SqlConnection mobj_SqlConnectionBk;
        /// <summary>
        /// One command shared by both connections; whichever initializer ran last created it, so
        /// parameters added before another initializer call are lost.
        /// </summary>
        private SqlCommand mobj_SqlCommand;
        /// <summary>
        /// SqlCommand.CommandTimeout is in seconds, so each command may run up to 30 seconds; it is
        /// reapplied at every initialize and most execute calls.
        /// </summary>
        int mint_CommandTimeout = 30;
        #endregion Property Declaration

        #region Instance Method

        /// <summary>
        /// If the "ConnectionString" entry is absent, the configuration indexer returns null and
        /// ToString throws; the catch rethrows a plain Exception carrying only the original message
        /// text.
        /// </summary>
        public void InitializeDataConnecion()
        {
            try
            {
                mstr_ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ToString();

                mobj_SqlConnection = new SqlConnection(mstr_ConnectionString);
                // A new command is created each time, which drops any parameters added to the
                // previous one.
                mobj_SqlCommand = new SqlCommand();
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.Connection = mobj_SqlConnection;
            }
            catch (Exception exception)
            {
                throw new Exception("Error initializing data class." + Environment.NewLine + exception.Message);
            }


        }

        /// <summary>
        /// Rebinds the shared command to the backup connection. Each execute call binds it again to
        /// the connection that call opens.
        /// </summary>
        public void InitializeDataConnecion_Bk()
        {
            try
            {
                mstr_ConnectionStringBk = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionStringBackup"].ToString();

                mobj_SqlConnectionBk = new SqlConnection(mstr_ConnectionStringBk);
                mobj_SqlCommand = new SqlCommand();
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.Connection = mobj_SqlConnectionBk;
            }
            catch (Exception exception)
            {
                throw new Exception("Error initializing data class." + Environment.NewLine + exception.Message);
            }


        }
        /// <summary>
        /// Picks the "norvarix_live" entry for that name or its alias and the "ConnectionString"
        /// entry for every other name, then swaps the database name inside it.
        /// </summary>
        public void InitializeDataConnecion(string dbName)
        {
            try
            {
                // The short alias is turned into the live name first, so both spellings pick the
                // "norvarix_live" connection string below.
                if (dbName == "norvarix")
                {
                    dbName = "norvarix_live";
                }
                if (dbName == "norvarix_live")
                {
                    mstr_ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["norvarix_live"].ToString();
                }
                else
                {
                    mstr_ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ToString();
                }
                // Splits into key=value segments. A segment containing "database" in any case
                // is the segment that will be replaced.
                string[] Keys = mstr_ConnectionString.Split(';');
                string clientvalue = string.Empty;
                string clientsegment = string.Empty;
                for (int i = 0; i < Keys.Length; i++)
                {
                    if (Keys[i].ToLower().Contains("database"))
                    {
                        clientsegment = Keys[i];
                        // Keys now holds the matched segment split on '=', e.g. "Database=Main"
                        // gives ["Database","Main"], so Keys[0] keeps the key's own spelling for
                        // the rebuild below.
                        Keys = Keys[i].Split('=');
                        // A matching segment with no '=' leaves a one-element array, so this index
                        // throws and ends in the wrapped exception.
                        clientvalue = Keys[1];
                    }
                }
                // Only the database segment is swapped. With "server=s;database=Main" and dbName
                // "ClientA", the result is "server=s;database=ClientA". If no database segment was
                // found, clientsegment stays empty and Replace throws, which ends in the wrapped
                // exception below.
                mstr_ConnectionString = mstr_ConnectionString.Replace(clientsegment, Keys[0] + "=" + dbName);

                mobj_SqlConnection = new SqlConnection(mstr_ConnectionString);
                mobj_SqlCommand = new SqlCommand();
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.Connection = mobj_SqlConnection;
            }
            catch (Exception exception)
            {
                throw new Exception("Error initializing data class." + Environment.NewLine + exception.Message);
            }


        }

        /// <summary>
        /// Maps the live name back to the short "norvarix" name, the reverse of the primary
        /// initializer, and always starts from the "ConnectionStringBackup" entry.
        /// </summary>
        public void InitializeDataConnecion_Bk(string dbName)
        {
            try
            {
                if (dbName == "norvarix_live")
                {
                    dbName = "norvarix";
                }
                mstr_ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionStringBackup"].ToString();

                string[] Keys = mstr_ConnectionString.Split(';');
                string clientvalue = string.Empty;
                string clientsegment = string.Empty;
                for (int i = 0; i < Keys.Length; i++)
                {
                    if (Keys[i].ToLower().Contains("database"))
                    {
                        clientsegment = Keys[i];
                        Keys = Keys[i].Split('=');
                        clientvalue = Keys[1];
                    }
                }
                // Same segment swap as the primary initializer; with no database segment, the
                // empty clientsegment makes Replace throw.
                mstr_ConnectionString = mstr_ConnectionString.Replace(clientsegment, Keys[0] + "=" + dbName);

                mobj_SqlConnectionBk = new SqlConnection(mstr_ConnectionString);
                mobj_SqlCommand = new SqlCommand();
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.Connection = mobj_SqlConnectionBk;
            }
            catch (Exception exception)
            {
                throw new Exception("Error initializing data class." + Environment.NewLine + exception.Message);
            }


        }
        /// <summary>
        /// Releases only the primary connection and the shared command; the class does not
        /// implement IDisposable, so callers have to invoke this explicitly rather than through a
        /// using block.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (mobj_SqlConnection != null)
                {
                    if (mobj_SqlConnection.State != ConnectionState.Closed)
                        mobj_SqlConnection.Close();
                    mobj_SqlConnection.Dispose();
                }
                if (mobj_SqlCommand != null)
                {
                    mobj_SqlCommand.Dispose();
                }

            }
            catch (Exception exception)
            {
                throw new Exception("Error disposing data class." + Environment.NewLine + exception.Message);
            }
        }

        /// <summary>
        /// Throws NullReferenceException if no primary initializer has run; closing an already
        /// closed connection is skipped.
        /// </summary>
        public void CloseConnection()
        {
            if (mobj_SqlConnection.State != ConnectionState.Closed)
                mobj_SqlConnection.Close();
        }
        public void CloseConnectionBk()
        {
            if (mobj_SqlConnectionBk.State != ConnectionState.Closed)
                mobj_SqlConnectionBk.Close();
        }

        /// <summary>
        /// Runs the named stored procedure and returns the first column of the first row as text.
        /// </summary>
        public string GetExecuteScalarByCommand(string Command)
        {
            // The initial 0 is overwritten by ExecuteScalar; a null result (no rows) or DBNull
            // becomes an empty string through Convert.ToString.
            object l_Value = 0;
            try
            {
                mobj_SqlCommand.CommandText = Command;
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.CommandType = CommandType.StoredProcedure;
                mobj_SqlCommand.Connection = mobj_SqlConnection;
                // Open throws InvalidOperationException if the connection is already open, for
                // example after a reader method left it open.
                mobj_SqlConnection.Open();
                l_Value = mobj_SqlCommand.ExecuteScalar();
                CloseConnection();
            }
            catch (Exception exception)
            {
                // Closes before rethrowing so a failed procedure does not leave the shared
                // connection open for the next call.
                CloseConnection();
                throw exception;
            }
            return Convert.ToString(l_Value);
        }

        /// <summary>
        /// Runs the named stored procedure for its side effects; the affected-row count is
        /// discarded.
        /// </summary>
        public void GetExecuteNonQueryByCommand(string Command)
        {
            try
            {
                mobj_SqlCommand.CommandText = Command;
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.CommandType = CommandType.StoredProcedure;
                mobj_SqlCommand.Connection = mobj_SqlConnection;
                mobj_SqlConnection.Open();
                mobj_SqlCommand.ExecuteNonQuery();
                CloseConnection();
            }
            catch (Exception exception)
            {
                CloseConnection();
                throw exception;
            }
        }

        /// <summary>
        /// Fills one DataTable per result set returned by the stored procedure.
        /// </summary>
        public DataSet GetDatasetByCommand(string Command)
        {
            try
            {
                mobj_SqlCommand.CommandText = Command;
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.CommandType = CommandType.StoredProcedure;
                mobj_SqlCommand.Connection = mobj_SqlConnection;
                mobj_SqlConnection.Open();
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(mobj_SqlCommand);
                DataSet l_DataSet = new DataSet();
                // Fill leaves an already open connection open, so the finally block is what closes
                // it, after the return value has been produced.
                l_SqlDataAdapter.Fill(l_DataSet);
                return l_DataSet;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Same as GetDatasetByCommand but on the backup connection; the shared command's current
        /// parameters are sent with it.
        /// </summary>
        public DataSet GetDatasetByCommandBk(string Command)
        {
            try
            {
                mobj_SqlCommand.CommandText = Command;
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlCommand.CommandType = CommandType.StoredProcedure;
                mobj_SqlCommand.Connection = mobj_SqlConnectionBk;
                mobj_SqlConnectionBk.Open();
                SqlDataAdapter l_SqlDataAdapter = new SqlDataAdapter(mobj_SqlCommand);
                DataSet l_DataSet = new DataSet();
                l_SqlDataAdapter.Fill(l_DataSet);
                return l_DataSet;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CloseConnectionBk();
            }
        }

        /// <summary>
        /// Runs raw SQL text on a new command, so parameters added to the shared command are not
        /// used here.
        /// </summary>
        public SqlDataReader GetReaderBySQL(string strSQL)
        {


            // Open sits outside the try, so a failed open is not followed by CloseConnection.
            mobj_SqlConnection.Open();
            try
            {
                SqlCommand cmd = new SqlCommand(strSQL, mobj_SqlConnection);
                // The reader is opened without CommandBehavior.CloseConnection, so closing it
                // leaves the connection open until CloseConnection or Dispose is called.
                return cmd.ExecuteReader();

            }
            catch (Exception ex) { CloseConnection(); throw ex; }
           
        }

        /// <summary>
        /// Stored-procedure counterpart of GetReaderBySQL that uses the shared command and its
        /// parameters; the connection again stays open while the reader is in use.
        /// </summary>
        public SqlDataReader GetReaderByCmd(string Command)
        {
            try
            {
                mobj_SqlCommand.CommandText = Command;
                mobj_SqlCommand.CommandType = CommandType.StoredProcedure;
                mobj_SqlCommand.CommandTimeout = mint_CommandTimeout;
                mobj_SqlConnection.Open();
                mobj_SqlCommand.Connection = mobj_SqlConnection;
                return mobj_SqlCommand.ExecuteReader();
            }
            catch (Exception ex) { CloseConnection(); throw ex; }
        }

        /// <summary>
        /// Parameters accumulate on the shared command until the next initializer call replaces it.
        /// </summary>
        public void AddParameterToSQLCommand(string ParameterName, SqlDbType ParameterType)
        {
            try
            {
                mobj_SqlCommand.Parameters.Add(new SqlParameter(ParameterName, ParameterType));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Overload that also sets the parameter size, for variable-length types such as strings.
        /// </summary>
        public void AddParameterToSQLCommand(string ParameterName, SqlDbType ParameterType, int ParameterSize)
        {
            try
            {
                mobj_SqlCommand.Parameters.Add(new SqlParameter(ParameterName, ParameterType, ParameterSize));
            }
            catch (Exception ex) { throw ex; }
        }

        public void SetSQLCommandParameterValue(string ParameterName, object Value)
        {
            try
            {
                // The name has to match one added earlier through AddParameterToSQLCommand;
                // otherwise the collection lookup throws.
                mobj_SqlCommand.Parameters[ParameterName].Value = Value;
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion Instance Method
    }
}
