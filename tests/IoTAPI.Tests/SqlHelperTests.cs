/*
 * Tests SqlHelper against the databases set up by TestData.sql, each test building its own helper.
 * A call pattern runs through every test: an InitializeDataConnecion variant picks the main, a
 * named client or the backup connection, parameters are declared and then given values, and a
 * stored procedure or SQL text runs through a scalar, non-query, dataset or reader method. Results
 * are checked by type and value, including nulls, multiple result sets and a failing call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IoTAPI.Models;
using Xunit;

namespace IoTAPI.Tests
{
    /// <summary>
    /// Runs through the SQL Server stand-in and MariaDB, on the databases that TestData.sql makes.
    /// </summary>
    public class SqlHelperTests
    {
        /// <summary>
        /// Runs usp_DatabaseName as a scalar and returns the name as a string, so a test can see
        /// which database the current connection reached.
        /// </summary>
        private static string DatabaseName(SqlHelper helper)
        {
            return helper.GetExecuteScalarByCommand("usp_DatabaseName");
        }

        [Fact]
        public void MainDatabaseRunsStoredProceduresWithTypedParameters()
        {
            SqlHelper l_Helper = new SqlHelper();
            // 500 ms falls exactly on the 1/300-second steps of SQL Server datetime, so the value
            // read back can be compared for exact equality.
            DateTime l_ReadAt = new DateTime(2024, 5, 6, 7, 8, 9, 500);
            l_Helper.InitializeDataConnecion();
            // Each parameter is declared with its type (and size where given) before any value is
            // set.
            l_Helper.AddParameterToSQLCommand("@p_deviceId", SqlDbType.VarChar, 50);
            l_Helper.AddParameterToSQLCommand("@p_deviceName", SqlDbType.NVarChar);
            l_Helper.AddParameterToSQLCommand("@p_shortCode", SqlDbType.Char, 4);
            l_Helper.AddParameterToSQLCommand("@p_value", SqlDbType.Int);
            l_Helper.AddParameterToSQLCommand("@p_total", SqlDbType.BigInt);
            l_Helper.AddParameterToSQLCommand("@p_active", SqlDbType.Bit);
            l_Helper.AddParameterToSQLCommand("@p_readAt", SqlDbType.DateTime);
            l_Helper.AddParameterToSQLCommand("@p_price", SqlDbType.Decimal);
            l_Helper.AddParameterToSQLCommand("@p_ratio", SqlDbType.Float);
            l_Helper.AddParameterToSQLCommand("@p_note", SqlDbType.VarChar, 100);
            l_Helper.SetSQLCommandParameterValue("@p_deviceId", "dev-main");
            l_Helper.SetSQLCommandParameterValue("@p_deviceName", "Pumpe Süd");
            l_Helper.SetSQLCommandParameterValue("@p_shortCode", "PÜ01");
            l_Helper.SetSQLCommandParameterValue("@p_value", -42);
            // 5000000000 is above Int32.MaxValue (2147483647), so it only fits the BigInt
            // parameter and the long cast.
            l_Helper.SetSQLCommandParameterValue("@p_total", 5000000000L);
            l_Helper.SetSQLCommandParameterValue("@p_active", true);
            l_Helper.SetSQLCommandParameterValue("@p_readAt", l_ReadAt);
            l_Helper.SetSQLCommandParameterValue("@p_price", -12.34m);
            l_Helper.SetSQLCommandParameterValue("@p_ratio", 0.25);
            // DBNull.Value, not C# null, sends SQL NULL; the row later reads back as DBNull.Value.
            l_Helper.SetSQLCommandParameterValue("@p_note", DBNull.Value);
            l_Helper.GetExecuteNonQueryByCommand("usp_AddReading");

            // The read is prepared after a fresh InitializeDataConnecion, with only @p_deviceId
            // declared.
            l_Helper.InitializeDataConnecion();
            l_Helper.AddParameterToSQLCommand("@p_deviceId", SqlDbType.VarChar, 50);
            l_Helper.SetSQLCommandParameterValue("@p_deviceId", "dev-main");
            // Tables[0] holds the first result set returned by the procedure.
            DataTable l_Table = l_Helper.GetDatasetByCommand("usp_GetReadings").Tables[0];
            Assert.Equal(1, l_Table.Rows.Count);
            DataRow l_Row = l_Table.Rows[0];
            Assert.Equal("Pumpe Süd", (string)l_Row["deviceName"]);
            Assert.Equal("PÜ01", (string)l_Row["shortCode"]);
            Assert.Equal(-42, (int)l_Row["value"]);
            Assert.Equal(5000000000L, (long)l_Row["total"]);
            Assert.True((bool)l_Row["active"]);
            Assert.Equal(l_ReadAt, (DateTime)l_Row["readAt"]);
            Assert.Equal(-12.34m, (decimal)l_Row["price"]);
            Assert.Equal(0.25, (double)l_Row["ratio"]);
            Assert.Equal(DBNull.Value, l_Row["note"]);

            // Scalar results come back as strings, so the count is compared as the text "1".
            Assert.Equal("1", l_Helper.GetExecuteScalarByCommand("usp_CountReadings"));

            // The reader is disposed by the using block; column 0 holds deviceId, and a second
            // Read returning false shows there is exactly one row.
            using (SqlDataReader l_Reader = l_Helper.GetReaderByCmd("usp_GetReadings"))
            {
                Assert.True(l_Reader.Read());
                Assert.Equal("dev-main", l_Reader.GetString(0));
                Assert.False(l_Reader.Read());
            }
            l_Helper.CloseConnection();
            l_Helper.Dispose();
        }

        [Fact]
        public void ClientDatabaseNameChoosesTheDatabaseThatAnswers()
        {
            SqlHelper l_Helper = new SqlHelper();
            // One helper is re-initialized with different client names, and each call reaches a
            // different database: "ClientA" answers as ClientA, "norvarix" as norvarix_live.
            l_Helper.InitializeDataConnecion("ClientA");
            Assert.Equal("ClientA", DatabaseName(l_Helper));
            l_Helper.InitializeDataConnecion("norvarix");
            Assert.Equal("norvarix_live", DatabaseName(l_Helper));
        }

        [Fact]
        public void BackupDatabaseAnswersAndMapsTheAliasBack()
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion_Bk();
            // The backup path uses its own Bk dataset method; "norvarix_live" passed here answers
            // with "norvarix".
            Assert.Equal("IoTBackup", l_Helper.GetDatasetByCommandBk("usp_DatabaseName").Tables[0].Rows[0]["dbName"]);
            l_Helper.InitializeDataConnecion_Bk("norvarix_live");
            Assert.Equal("norvarix", l_Helper.GetDatasetByCommandBk("usp_DatabaseName").Tables[0].Rows[0]["dbName"]);
            l_Helper.CloseConnectionBk();

            // Each dataset call runs on the connection it opens, whichever connection the command had.
            l_Helper.InitializeDataConnecion();
            l_Helper.InitializeDataConnecion_Bk();
            // Even with both connections initialized, each dataset method answers with its own
            // database name.
            Assert.Equal("IoTMainData", l_Helper.GetDatasetByCommand("usp_DatabaseName").Tables[0].Rows[0]["dbName"]);
            Assert.Equal("IoTBackup", l_Helper.GetDatasetByCommandBk("usp_DatabaseName").Tables[0].Rows[0]["dbName"]);
        }

        [Fact]
        public void PlainSqlTextReadsThroughTheMainConnection()
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion();
            // Plain SQL text, not a procedure name, is run through the main connection.
            using (SqlDataReader l_Reader = l_Helper.GetReaderBySQL("SELECT deviceName, value FROM readings WHERE deviceId = 'seed-1'"))
            {
                Assert.True(l_Reader.Read());
                Assert.Equal("Seed meter", l_Reader["deviceName"]);
                // The reader returns a boxed int, so it is compared with the int 1.
                Assert.Equal(1, l_Reader["value"]);
            }
            l_Helper.CloseConnection();
        }

        [Fact]
        public void NullScalarComesBackAsAnEmptyString()
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion();
            // usp_GetNothing yields a NULL scalar, which the helper turns into string.Empty.
            Assert.Equal(string.Empty, l_Helper.GetExecuteScalarByCommand("usp_GetNothing"));
        }

        [Fact]
        public void MissingProcedureThrowsAndTheNextCallWorks()
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion();
            // The SqlException message names the missing procedure.
            SqlException l_Error = Assert.Throws<SqlException>(() => l_Helper.GetExecuteScalarByCommand("usp_NoSuchProcedure"));
            Assert.Contains("usp_NoSuchProcedure", l_Error.Message);
            // After the failure, the same helper still answers the next call on IoTMainData.
            Assert.Equal("IoTMainData", DatabaseName(l_Helper));
        }

        [Fact]
        public void TwoResultSetsFillTwoTables()
        {
            SqlHelper l_Helper = new SqlHelper();
            l_Helper.InitializeDataConnecion();
            // Each result set of usp_TwoSets fills its own table, in the order the sets are
            // returned.
            DataSet l_DataSet = l_Helper.GetDatasetByCommand("usp_TwoSets");
            Assert.Equal(2, l_DataSet.Tables.Count);
            Assert.Equal("seed-1", l_DataSet.Tables[0].Rows[0]["deviceId"]);
            Assert.Equal("second", l_DataSet.Tables[1].Rows[0]["part"]);
        }
    }
}
