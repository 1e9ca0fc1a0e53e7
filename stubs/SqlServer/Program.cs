// Stand-in for SQL Server, for the tests and the example: no SQL Server runs here. It listens on
// 127.0.0.1:1433 and speaks only the part of TDS 7.4 (MS-TDS) that System.Data.SqlClient sends
// for SqlHelper's calls: PRELOGIN without encryption, LOGIN7, RPC requests and SQL batches. Each
// stored procedure or batch runs in MariaDB through MySqlConnector, in the database named at login
// and as the user and password given there, and every result comes back from MariaDB.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main()
        {
            TcpListener l_Listener = new TcpListener(IPAddress.Loopback, 1433);
            l_Listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
            while (true)
            {
                TcpClient l_Client = l_Listener.AcceptTcpClient();
                new Thread(() => new TdsSession(l_Client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection and the MariaDB connection that serves it.
    /// </summary>
    public class TdsSession
    {
        #region Constants

        const byte PacketReply = 0x04;
        const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        const ushort CmdSelect = 0xC1, CmdChange = 0xC3;
        const byte TypeIntN = 0x26, TypeBitN = 0x68, TypeFloatN = 0x6D, TypeDateTimeN = 0x6F;
        const byte TypeDecimalN = 0x6A, TypeNumericN = 0x6C;
        const byte TypeVarChar = 0xA7, TypeChar = 0xAF, TypeNVarChar = 0xE7, TypeNChar = 0xEF;
        const byte TypeVarBinary = 0xA5, TypeBinary = 0xAD;
        /// <summary>
        /// Replies are cut at this fixed size whatever packet size LOGIN7 asks for. SQL Server
        /// instead confirms the negotiated size with a packet-size ENVCHANGE, which this stub never
        /// sends.
        /// </summary>
        const int PacketSize = 4096;

        /// <summary>
        /// SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case-insensitive, sort id 52. VarChar data
        /// therefore travels in code page 1252.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding Latin1 = Encoding.GetEncoding(1252);
        static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        #endregion Constants

        private readonly TcpClient mobj_Client;
        private readonly NetworkStream mobj_Stream;
        private MySqlConnection mobj_Db;

        public TdsSession(TcpClient client)
        {
            mobj_Client = client;
            mobj_Stream = client.GetStream();
        }

        /// <summary>
        /// Answers each request message in turn until the client goes away or the login fails.
        /// </summary>
        public void Run()
        {
            try
            {
                byte l_Type;
                byte[] l_Message;
                while ((l_Message = ReadMessage(out l_Type)) != null)
                {
                    MemoryStream l_Reply = new MemoryStream();
                    BinaryWriter l_Writer = new BinaryWriter(l_Reply, Encoding.Unicode);
                    bool l_Open = true;
                    switch (l_Type)
                    {
                        case 0x12: PreLogin(l_Writer); break;
                        case 0x10: l_Open = Login(l_Message, l_Writer); break;
                        case 0x01: Batch(l_Message, l_Writer); break;
                        case 0x03: Rpc(l_Message, l_Writer); break;
                        // An attention message only gets its acknowledgment here, because each
                        // request has already run to completion before the next message is read.
                        // SQL Server would cancel the request still running.
                        case 0x06: Done(l_Writer, TokenDone, DoneAttention, 0, 0); break;
                        default: Error(l_Writer, 50000, "Request type " + l_Type + " is not supported."); Done(l_Writer, TokenDone, DoneError, 0, 0); break;
                    }
                    Send(l_Reply.ToArray());
                    if (!l_Open)
                        break;
                }
            }
            catch (Exception exception)
            {
                if (!(exception is IOException))
                    Console.Error.WriteLine(exception);
            }
            finally
            {
                if (mobj_Db != null)
                    mobj_Db.Dispose();
                mobj_Client.Close();
            }
        }

        #region Packets

        /// <summary>
        /// Reads packets up to the one with the end-of-message bit and joins their data. A reset
        /// bit in the status needs no answer of its own. Returns null when the client has closed.
        /// </summary>
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream l_Message = new MemoryStream();
            byte[] l_Header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFull(l_Header))
                    return null;
                // Only the end-of-message bit of the status byte matters here, and the
                // reset-connection bits are ignored. Session state set through the MariaDB
                // connection therefore carries over, where SQL Server would reset the session.
                type = l_Header[0];
                byte[] l_Data = new byte[((l_Header[2] << 8) | l_Header[3]) - 8];
                if (!ReadFull(l_Data))
                    return null;
                l_Message.Write(l_Data, 0, l_Data.Length);
            }
            while ((l_Header[1] & 0x01) == 0);
            return l_Message.ToArray();
        }

        private bool ReadFull(byte[] buffer)
        {
            int l_Read = 0;
            while (l_Read < buffer.Length)
            {
                int l_Count = mobj_Stream.Read(buffer, l_Read, buffer.Length - l_Read);
                if (l_Count == 0)
                    return false;
                l_Read += l_Count;
            }
            return true;
        }

        /// <summary>
        /// Sends one reply message as tabular-result packets of at most PacketSize bytes.
        /// </summary>
        private void Send(byte[] message)
        {
            int l_Offset = 0;
            byte l_PacketId = 1;
            do
            {
                int l_Count = Math.Min(PacketSize - 8, message.Length - l_Offset);
                int l_Length = l_Count + 8;
                bool l_Last = l_Offset + l_Count == message.Length;
                byte[] l_Header = { PacketReply, (byte)(l_Last ? 1 : 0), (byte)(l_Length >> 8), (byte)l_Length, 0, 0, l_PacketId++, 0 };
                mobj_Stream.Write(l_Header, 0, 8);
                mobj_Stream.Write(message, l_Offset, l_Count);
                l_Offset += l_Count;
            }
            while (l_Offset < message.Length);
        }

        #endregion Packets

        #region Requests

        /// <summary>
        /// Options VERSION and ENCRYPTION, the latter "not supported", so the login goes without TLS.
        /// </summary>
        private void PreLogin(BinaryWriter writer)
        {
            writer.Write(new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF });
            writer.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02 });
        }

        /// <summary>
        /// Logs in to MariaDB with the user, password and database of the LOGIN7 record. Returns
        /// false when that fails, after the error is written.
        /// </summary>
        private bool Login(byte[] message, BinaryWriter writer)
        {
            string l_Database = LoginString(message, 68);
            byte[] l_Password = new byte[BitConverter.ToUInt16(message, 46) * 2];
            Array.Copy(message, BitConverter.ToUInt16(message, 44), l_Password, 0, l_Password.Length);
            for (int i = 0; i < l_Password.Length; i++)
            {
                int l_Byte = l_Password[i] ^ 0xA5;
                l_Password[i] = (byte)((l_Byte << 4) | (l_Byte >> 4));
            }
            MySqlConnectionStringBuilder l_Builder = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = 3306,
                UserID = LoginString(message, 40),
                Password = Encoding.Unicode.GetString(l_Password),
                Database = l_Database,
                GuidFormat = MySqlGuidFormat.None,
                AllowUserVariables = true
            };
            try
            {
                mobj_Db = new MySqlConnection(l_Builder.ConnectionString);
                mobj_Db.Open();
            }
            catch (Exception exception)
            {
                // The error goes out with class 16 and MariaDB's message text. SQL Server reports
                // login failure 18456 with class 14 and its own message.
                Error(writer, 18456, "Login failed: " + exception.Message);
                Done(writer, TokenDone, DoneError, 0, 0);
                return false;
            }
            Token(writer, 0xE3, body =>
            {
                body.Write((byte)1);
                BVarChar(body, l_Database);
                BVarChar(body, "");
            });
            Token(writer, 0xE3, body =>
            {
                body.Write((byte)7);
                body.Write((byte)Collation.Length);
                body.Write(Collation);
                body.Write((byte)0);
            });
            Token(writer, 0xAD, body =>
            {
                body.Write((byte)1);
                body.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(body, "SQL Server stand-in");
                body.Write(new byte[] { 15, 0, 0, 0 });
            });
            Done(writer, TokenDone, 0, 0, 0);
            return true;
        }

        private static string LoginString(byte[] message, int offsetField)
        {
            return Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, offsetField), BitConverter.ToUInt16(message, offsetField + 2) * 2);
        }

        /// <summary>
        /// A SQL batch: ALL_HEADERS, then the text, which runs in MariaDB as it is.
        /// </summary>
        private void Batch(byte[] message, BinaryWriter writer)
        {
            int l_Start = BitConverter.ToInt32(message, 0);
            string l_Text = Encoding.Unicode.GetString(message, l_Start, message.Length - l_Start);
            Execute(new MySqlCommand(l_Text, mobj_Db), TokenDone, writer);
        }

        /// <summary>
        /// A stored procedure call: ALL_HEADERS, the procedure's name, option flags, then each
        /// parameter's name, status and typed value. The schema and brackets of the name are
        /// dropped, and each parameter goes to MariaDB by its name less the "@".
        /// </summary>
        private void Rpc(byte[] message, BinaryWriter writer)
        {
            int l_Pos = BitConverter.ToInt32(message, 0);
            int l_NameLength = BitConverter.ToUInt16(message, l_Pos);
            l_Pos += 2;
            if (l_NameLength == 0xFFFF)
            {
                Error(writer, 50000, "Procedures called by id are not supported.");
                Done(writer, TokenDoneProc, DoneError, 0, 0);
                return;
            }
            string l_Name = Encoding.Unicode.GetString(message, l_Pos, l_NameLength * 2);
            l_Pos += l_NameLength * 2 + 2;
            string[] l_Parts = l_Name.Split('.');
            MySqlCommand l_Command = new MySqlCommand(l_Parts[l_Parts.Length - 1].Trim('[', ']'), mobj_Db);
            l_Command.CommandType = CommandType.StoredProcedure;
            try
            {
                while (l_Pos < message.Length && message[l_Pos] != 0xFF && message[l_Pos] != 0x80)
                {
                    string l_ParamName = Encoding.Unicode.GetString(message, l_Pos + 1, message[l_Pos] * 2);
                    // The skipped byte is the parameter's status. Output parameters are therefore
                    // passed in like any other and get no value back, unlike SQL Server, which
                    // returns them in RETURNVALUE tokens.
                    l_Pos += 1 + message[l_Pos] * 2 + 1;
                    l_Command.Parameters.AddWithValue(l_ParamName.TrimStart('@'), ReadValue(message, ref l_Pos));
                }
            }
            catch (NotSupportedException exception)
            {
                Error(writer, 50000, exception.Message);
                Done(writer, TokenDoneProc, DoneError, 0, 0);
                return;
            }
            Execute(l_Command, TokenDoneInProc, writer);
        }

        /// <summary>
        /// Runs the command and writes each result set (columns, rows, then a done token with the
        /// row count), the rows changed, and the closing done token. A failure in MariaDB becomes a
        /// TDS error, and the connection stays usable.
        /// </summary>
        private void Execute(MySqlCommand command, byte doneToken, BinaryWriter writer)
        {
            ushort l_Status = 0;
            try
            {
                int l_Changed;
                using (MySqlDataReader l_Reader = command.ExecuteReader())
                {
                    do
                    {
                        if (l_Reader.FieldCount > 0)
                            Done(writer, doneToken, DoneMore | DoneCount, CmdSelect, ResultSet(l_Reader, writer));
                    }
                    while (l_Reader.NextResult());
                    l_Changed = l_Reader.RecordsAffected;
                }
                if (l_Changed >= 0)
                    Done(writer, doneToken, DoneMore | DoneCount, CmdChange, l_Changed);
                if (doneToken == TokenDoneInProc)
                {
                    // The return status is always 0 here, where SQL Server sends the value the
                    // procedure actually returned.
                    writer.Write((byte)0x79);
                    writer.Write(0);
                }
            }
            catch (Exception exception)
            {
                MySqlException l_DbError = exception as MySqlException;
                Error(writer, l_DbError != null ? l_DbError.Number : 50000, exception.Message);
                l_Status = DoneError;
            }
            Done(writer, doneToken == TokenDoneInProc ? TokenDoneProc : TokenDone, l_Status, 0, 0);
        }

        #endregion Requests

        #region Values

        /// <summary>
        /// Reads one parameter's TYPE_INFO and value. NULL of any type comes back as DBNull.
        /// </summary>
        private static object ReadValue(byte[] message, ref int pos)
        {
            byte l_Type = message[pos++];
            switch (l_Type)
            {
                case TypeIntN:
                case TypeBitN:
                case TypeFloatN:
                case TypeDateTimeN:
                {
                    int l_Length = message[pos + 1];
                    int l_At = pos + 2;
                    pos = l_At + l_Length;
                    if (l_Length == 0)
                        return DBNull.Value;
                    if (l_Type == TypeBitN)
                        return message[l_At] != 0;
                    if (l_Type == TypeFloatN)
                        return l_Length == 4 ? BitConverter.ToSingle(message, l_At) : BitConverter.ToDouble(message, l_At);
                    if (l_Type == TypeDateTimeN)
                        return BaseDate.AddDays(BitConverter.ToInt32(message, l_At)).AddMilliseconds(BitConverter.ToUInt32(message, l_At + 4) * 10.0 / 3.0);
                    switch (l_Length)
                    {
                        case 1: return message[l_At];
                        case 2: return BitConverter.ToInt16(message, l_At);
                        case 4: return BitConverter.ToInt32(message, l_At);
                        default: return BitConverter.ToInt64(message, l_At);
                    }
                }
                case TypeDecimalN:
                case TypeNumericN:
                {
                    byte l_Scale = message[pos + 2];
                    int l_Length = message[pos + 3];
                    int l_At = pos + 4;
                    pos = l_At + l_Length;
                    if (l_Length == 0)
                        return DBNull.Value;
                    byte[] l_Magnitude = new byte[16];
                    Array.Copy(message, l_At + 1, l_Magnitude, 0, l_Length - 1);
                    return new decimal(BitConverter.ToInt32(l_Magnitude, 0), BitConverter.ToInt32(l_Magnitude, 4), BitConverter.ToInt32(l_Magnitude, 8), message[l_At] == 0, l_Scale);
                }
                case TypeVarChar:
                case TypeChar:
                case TypeNVarChar:
                case TypeNChar:
                case TypeVarBinary:
                case TypeBinary:
                {
                    bool l_Plp = BitConverter.ToUInt16(message, pos) == 0xFFFF;
                    pos += l_Type == TypeVarBinary || l_Type == TypeBinary ? 2 : 7;
                    MemoryStream l_Data = new MemoryStream();
                    if (l_Plp)
                    {
                        bool l_Null = BitConverter.ToUInt64(message, pos) == ulong.MaxValue;
                        pos += 8;
                        if (l_Null)
                            return DBNull.Value;
                        int l_Chunk;
                        while ((l_Chunk = BitConverter.ToInt32(message, pos)) > 0)
                        {
                            l_Data.Write(message, pos + 4, l_Chunk);
                            pos += 4 + l_Chunk;
                        }
                        pos += 4;
                    }
                    else
                    {
                        int l_Length = BitConverter.ToUInt16(message, pos);
                        pos += 2;
                        if (l_Length == 0xFFFF)
                            return DBNull.Value;
                        l_Data.Write(message, pos, l_Length);
                        pos += l_Length;
                    }
                    if (l_Type == TypeNVarChar || l_Type == TypeNChar)
                        return Encoding.Unicode.GetString(l_Data.ToArray());
                    if (l_Type == TypeVarChar || l_Type == TypeChar)
                        return Latin1.GetString(l_Data.ToArray());
                    return l_Data.ToArray();
                }
                default:
                    // Parameter types that SQL Server accepts but this list lacks, such as
                    // uniqueidentifier, date or datetime2, end the call with an error token
                    // instead of running it.
                    throw new NotSupportedException("Parameter type 0x" + l_Type.ToString("X2") + " is not supported by the SQL Server stand-in.");
            }
        }

        /// <summary>
        /// Writes COLMETADATA and one ROW per row read, and returns the number of rows. Integers,
        /// bit, float, datetime and decimal keep their types; text and binary go as nvarchar(max)
        /// and varbinary(max).
        /// </summary>
        private static long ResultSet(MySqlDataReader reader, BinaryWriter writer)
        {
            int l_Count = reader.FieldCount;
            byte[] l_Types = new byte[l_Count];
            byte[] l_Lengths = new byte[l_Count];
            byte[] l_Scales = new byte[l_Count];
            DataTable l_Schema = reader.GetSchemaTable();
            writer.Write((byte)0x81);
            writer.Write((ushort)l_Count);
            for (int i = 0; i < l_Count; i++)
            {
                writer.Write(0);
                // Every column is flagged nullable, whatever the source column allows, where SQL
                // Server reports each column's real nullability.
                writer.Write((ushort)0x0001);
                Type l_Type = reader.GetFieldType(i);
                switch (Type.GetTypeCode(l_Type))
                {
                    case TypeCode.Boolean: l_Types[i] = TypeBitN; l_Lengths[i] = 1; break;
                    case TypeCode.Byte: l_Types[i] = TypeIntN; l_Lengths[i] = 1; break;
                    case TypeCode.SByte:
                    case TypeCode.Int16: l_Types[i] = TypeIntN; l_Lengths[i] = 2; break;
                    case TypeCode.UInt16:
                    case TypeCode.Int32: l_Types[i] = TypeIntN; l_Lengths[i] = 4; break;
                    case TypeCode.UInt32:
                    case TypeCode.Int64:
                    case TypeCode.UInt64: l_Types[i] = TypeIntN; l_Lengths[i] = 8; break;
                    case TypeCode.Single:
                    case TypeCode.Double: l_Types[i] = TypeFloatN; l_Lengths[i] = 8; break;
                    case TypeCode.DateTime: l_Types[i] = TypeDateTimeN; l_Lengths[i] = 8; break;
                    case TypeCode.Decimal: l_Types[i] = TypeDecimalN; l_Lengths[i] = 17; break;
                    default: l_Types[i] = l_Type == typeof(byte[]) ? TypeVarBinary : TypeNVarChar; break;
                }
                writer.Write(l_Types[i]);
                if (l_Types[i] == TypeDecimalN)
                {
                    object l_Scale = l_Schema.Rows[i]["NumericScale"];
                    l_Scales[i] = l_Scale is DBNull ? (byte)0 : Convert.ToByte(l_Scale);
                    // Precision is always sent as 38 with the scale read from MariaDB, where SQL
                    // Server reports the column's declared precision.
                    writer.Write(new byte[] { 17, 38, l_Scales[i] });
                }
                else if (l_Lengths[i] > 0)
                {
                    writer.Write(l_Lengths[i]);
                }
                else
                {
                    writer.Write((ushort)0xFFFF);
                    if (l_Types[i] == TypeNVarChar)
                        writer.Write(Collation);
                }
                BVarChar(writer, reader.GetName(i));
            }
            long l_Rows = 0;
            object[] l_Values = new object[l_Count];
            while (reader.Read())
            {
                reader.GetValues(l_Values);
                writer.Write((byte)0xD1);
                for (int i = 0; i < l_Count; i++)
                    WriteValue(writer, l_Types[i], l_Lengths[i], l_Scales[i], l_Values[i]);
                l_Rows++;
            }
            return l_Rows;
        }

        private static void WriteValue(BinaryWriter writer, byte type, byte length, byte scale, object value)
        {
            bool l_Null = value == null || value is DBNull;
            if (length == 0)
            {
                if (l_Null)
                {
                    writer.Write(ulong.MaxValue);
                    return;
                }
                byte[] l_Bytes = value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                writer.Write((ulong)l_Bytes.Length);
                if (l_Bytes.Length > 0)
                {
                    writer.Write(l_Bytes.Length);
                    writer.Write(l_Bytes);
                }
                writer.Write(0);
                return;
            }
            writer.Write(l_Null ? (byte)0 : length);
            if (l_Null)
                return;
            switch (type)
            {
                case TypeBitN:
                    writer.Write((byte)(Convert.ToBoolean(value) ? 1 : 0));
                    break;
                case TypeFloatN:
                    writer.Write(Convert.ToDouble(value));
                    break;
                case TypeDateTimeN:
                    DateTime l_Date = (DateTime)value;
                    writer.Write((l_Date.Date - BaseDate).Days);
                    writer.Write((uint)Math.Round(l_Date.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case TypeDecimalN:
                    decimal l_Decimal = Convert.ToDecimal(value);
                    int[] l_Bits = decimal.GetBits(decimal.Truncate(Math.Abs(l_Decimal) * (decimal)Math.Pow(10, scale)));
                    writer.Write((byte)(l_Decimal < 0 ? 0 : 1));
                    writer.Write(l_Bits[0]);
                    writer.Write(l_Bits[1]);
                    writer.Write(l_Bits[2]);
                    writer.Write(0);
                    break;
                default:
                    writer.Write(BitConverter.GetBytes(Convert.ToInt64(value)), 0, length);
                    break;
            }
        }

        #endregion Values

        #region Tokens

        /// <summary>
        /// Writes a token whose body is preceded by its length in bytes.
        /// </summary>
        private static void Token(BinaryWriter writer, byte token, Action<BinaryWriter> body)
        {
            MemoryStream l_Body = new MemoryStream();
            body(new BinaryWriter(l_Body, Encoding.Unicode));
            writer.Write(token);
            writer.Write((ushort)l_Body.Length);
            writer.Write(l_Body.ToArray());
        }

        private static void BVarChar(BinaryWriter writer, string value)
        {
            writer.Write((byte)value.Length);
            writer.Write(Encoding.Unicode.GetBytes(value));
        }

        private static void Done(BinaryWriter writer, byte token, ushort status, ushort command, long rows)
        {
            writer.Write(token);
            writer.Write(status);
            writer.Write(command);
            writer.Write(rows);
        }

        /// <summary>
        /// An ERROR token of class 16, which the client raises as a SqlException.
        /// </summary>
        private static void Error(BinaryWriter writer, int number, string message)
        {
            Token(writer, 0xAA, body =>
            {
                body.Write(number);
                body.Write((byte)1);
                body.Write((byte)16);
                body.Write((ushort)message.Length);
                body.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(body, "SQL Server stand-in");
                // The procedure name is always empty and the line number is written as 0, where
                // SQL Server names the procedure and line that raised the error.
                BVarChar(body, "");
                body.Write(0);
            });
        }

        #endregion Tokens
    }
}
