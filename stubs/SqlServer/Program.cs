// Stand-in for SQL Server: a small TDS server that hands the program's SQL to SQLite
// (Mono.Data.Sqlite), so that System.Data.SqlClient reaches it through the "EdiDb" connection
// string. Usage: SqlServerStandIn.exe <database file> <program's .config file> <schema script>:
// it listens on the port that "EdiDb" names, and runs the script when the database file is new.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    internal static class Program
    {
        static SqliteConnection oDb;

        private static void Main(string[] args)
        {
            bool bNew = !File.Exists(args[0]);
            oDb = new SqliteConnection("Data Source=" + args[0]);
            oDb.Open();
            if (bNew)
                Run(new BinaryWriter(new MemoryStream()), File.ReadAllText(args[2]), new Dictionary<string, object>());
            string sPort = Regex.Match(File.ReadAllText(args[1]), @"127\.0\.0\.1,(\d+)").Groups[1].Value;
            TcpListener oListener = new TcpListener(IPAddress.Loopback, int.Parse(sPort));
            oListener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + sPort);
            while (true)
            {
                TcpClient oClient = oListener.AcceptTcpClient();
                new Thread(() => Serve(oClient)) { IsBackground = true }.Start();
            }
        }

        // One client connection: a request message in, a reply message out, until it closes.
        static void Serve(TcpClient oClient)
        {
            NetworkStream oStream = oClient.GetStream();
            try
            {
                byte nType;
                byte[] aMsg;
                while ((aMsg = ReadMessage(oStream, out nType)) != null)
                {
                    MemoryStream oReply = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(oReply, Encoding.Unicode);
                    if (nType == 0x12)      // PRELOGIN: VERSION, and ENCRYPTION not supported
                        w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 14, 0, 0, 0, 0, 0, 2 });
                    else if (nType == 0x10) // LOGIN7: collation ENVCHANGE, LOGINACK, DONE
                    {
                        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
                        w.Write((byte)0xAD);
                        w.Write((ushort)(1 + 4 + 1 + 2 * 8 + 4));
                        w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                        WriteBVarChar(w, "StandIn ");
                        w.Write(new byte[] { 14, 0, 0, 0 });
                        WriteDone(w, 0, 0, 0);
                    }
                    else if (nType == 0x01) // SQL_BATCH: ALL_HEADERS, then the text
                    {
                        int nSkip = BitConverter.ToInt32(aMsg, 0);
                        Run(w, Encoding.Unicode.GetString(aMsg, nSkip, aMsg.Length - nSkip), new Dictionary<string, object>());
                    }
                    else if (nType == 0x03) // RPC sp_executesql: statement, declarations, parameters
                    {
                        int nPos = BitConverter.ToInt32(aMsg, 0) + 4 + 2;
                        List<object> oValues = new List<object>();
                        Dictionary<string, object> oParams = new Dictionary<string, object>();
                        while (nPos < aMsg.Length)
                        {
                            string sName = Encoding.Unicode.GetString(aMsg, nPos + 1, aMsg[nPos] * 2);
                            nPos += 1 + aMsg[nPos] * 2 + 1;
                            object oValue = ReadValue(aMsg, ref nPos);
                            if (sName.Length > 0) oParams[sName] = oValue;
                            else oValues.Add(oValue);
                        }
                        Run(w, (string)oValues[0], oParams);
                    }
                    Send(oStream, oReply.ToArray());
                }
            }
            catch (IOException) { }
            oClient.Close();
        }

        static byte[] ReadMessage(NetworkStream oStream, out byte nType)
        {
            MemoryStream oMsg = new MemoryStream();
            byte[] aHeader = new byte[8];
            nType = 0;
            do
            {
                if (!ReadFully(oStream, aHeader, 8)) return null;
                byte[] aData = new byte[(aHeader[2] << 8 | aHeader[3]) - 8];
                if (!ReadFully(oStream, aData, aData.Length)) return null;
                oMsg.Write(aData, 0, aData.Length);
                nType = aHeader[0];
            } while ((aHeader[1] & 1) == 0);
            return oMsg.ToArray();
        }

        static bool ReadFully(NetworkStream oStream, byte[] aBuffer, int nCount)
        {
            for (int nRead = 0, n; nRead < nCount; nRead += n)
                if ((n = oStream.Read(aBuffer, nRead, nCount - nRead)) <= 0) return false;
            return true;
        }

        // Replies go out as type 0x04 packets of at most 4096 bytes, the last one marked.
        static void Send(NetworkStream oStream, byte[] aData)
        {
            int nPos = 0;
            do
            {
                int nLen = Math.Min(4088, aData.Length - nPos);
                byte[] aPacket = new byte[nLen + 8];
                aPacket[0] = 4;
                aPacket[1] = (byte)(nPos + nLen == aData.Length ? 1 : 0);
                aPacket[2] = (byte)((nLen + 8) >> 8);
                aPacket[3] = (byte)(nLen + 8);
                Array.Copy(aData, nPos, aPacket, 8, nLen);
                oStream.Write(aPacket, 0, aPacket.Length);
                nPos += nLen;
            } while (nPos < aData.Length);
        }

        // One RPC parameter value: INTN or NVARCHAR (with or without PLP), the types the program sends.
        static object ReadValue(byte[] a, ref int nPos)
        {
            byte nType = a[nPos];
            if (nType == 0x26)
            {
                int nLen = a[nPos + 2];
                nPos += 3 + nLen;
                if (nLen == 0) return DBNull.Value;
                return nLen == 8 ? BitConverter.ToInt64(a, nPos - 8) : nLen == 4 ? BitConverter.ToInt32(a, nPos - 4)
                    : nLen == 2 ? BitConverter.ToInt16(a, nPos - 2) : a[nPos - 1];
            }
            if (nType != 0xE7) throw new NotSupportedException("parameter type " + nType);
            bool bPlp = BitConverter.ToUInt16(a, nPos + 1) == 0xFFFF;
            nPos += 8;
            if (!bPlp)
            {
                int nLen = BitConverter.ToUInt16(a, nPos);
                nPos += 2;
                if (nLen == 0xFFFF) return DBNull.Value;
                nPos += nLen;
                return Encoding.Unicode.GetString(a, nPos - nLen, nLen);
            }
            bool bNull = BitConverter.ToUInt64(a, nPos) == ulong.MaxValue;
            nPos += 8;
            if (bNull) return DBNull.Value;
            StringBuilder oText = new StringBuilder();
            for (int nChunk; (nChunk = BitConverter.ToInt32(a, nPos)) > 0; nPos += nChunk)
            {
                nPos += 4;
                oText.Append(Encoding.Unicode.GetString(a, nPos, nChunk));
            }
            nPos += 4;
            return oText.ToString();
        }

        // Runs each statement of the text on SQLite and writes its result set or row count; a
        // failure ends the reply with an ERROR token, which SqlClient throws as a SqlException.
        static void Run(BinaryWriter w, string sText, Dictionary<string, object> oParams)
        {
            // last_insert_rowid belongs to the one SQLite connection that all clients share, so it
            // gives the last insert by any client. SQL Server's SCOPE_IDENTITY gives only the
            // current session's and scope's last identity.
            sText = Regex.Replace(sText, @"\bSCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sText = Regex.Replace(sText, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            sText = Regex.Replace(sText, @"^(\s*delete\s+)(?!from\b)", "$1from ", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            List<string> oStatements = new List<string>();
            // The text is split at every semicolon, even one inside a quoted string. SQL Server
            // parses the whole batch itself.
            foreach (string s in sText.Split(';'))
                if (s.Trim().Length > 0) oStatements.Add(s);
            for (int i = 0; i < oStatements.Count; i++)
            {
                ushort nMore = (ushort)(i < oStatements.Count - 1 ? 1 : 0);
                try
                {
                    lock (oDb)
                        using (SqliteCommand oCommand = new SqliteCommand(oStatements[i], oDb))
                        {
                            foreach (KeyValuePair<string, object> p in oParams)
                                if (oStatements[i].Contains(p.Key)) oCommand.Parameters.AddWithValue(p.Key, p.Value);
                            using (SqliteDataReader r = oCommand.ExecuteReader())
                            {
                                if (r.FieldCount == 0)
                                {
                                    WriteDone(w, (ushort)(0x10 | nMore), 0xC3, r.RecordsAffected);
                                    continue;
                                }
                                List<object[]> oRows = new List<object[]>();
                                while (r.Read())
                                {
                                    object[] aRow = new object[r.FieldCount];
                                    r.GetValues(aRow);
                                    oRows.Add(aRow);
                                }
                                WriteResult(w, r, oRows);
                                WriteDone(w, (ushort)(0x10 | nMore), 0xC1, oRows.Count);
                            }
                        }
                }
                catch (Exception ex)
                {
                    string sMsg = ex.Message;
                    w.Write((byte)0xAA);
                    w.Write((ushort)(4 + 1 + 1 + 2 + 2 * sMsg.Length + 1 + 1 + 4));
                    // Every failure goes out as error 50000 with state 1 and class 16, whatever
                    // SQLite reported. SQL Server gives each error its own number, so
                    // SqlException.Number is always 50000 here.
                    w.Write(50000);
                    w.Write(new byte[] { 1, 16 });
                    w.Write((ushort)sMsg.Length);
                    w.Write(Encoding.Unicode.GetBytes(sMsg));
                    w.Write(new byte[] { 0, 0 });
                    w.Write(1);
                    WriteDone(w, 2, 0, 0);
                    return;
                }
            }
        }

        // COLMETADATA and ROW tokens: integer columns as INTN(4), everything else as NVARCHAR.
        static void WriteResult(BinaryWriter w, SqliteDataReader r, List<object[]> oRows)
        {
            bool[] aInt = new bool[r.FieldCount];
            w.Write((byte)0x81);
            w.Write((ushort)r.FieldCount);
            for (int i = 0; i < r.FieldCount; i++)
            {
                string sType = r.GetDataTypeName(i) ?? "";
                aInt[i] = sType.ToUpper().Contains("INT") || (sType.Length == 0 && oRows.Count > 0 && oRows[0][i] is long);
                w.Write(0);
                w.Write((ushort)1);
                // Every integer column is described as a 4-byte int and every other column as
                // nvarchar. SQL Server instead reports bigint, decimal, date and other columns
                // with their own types.
                if (aInt[i]) w.Write(new byte[] { 0x26, 4 });
                else w.Write(new byte[] { 0xE7, 0x40, 0x1F, 9, 4, 0xD0, 0, 0x34 });
                WriteBVarChar(w, r.GetName(i));
            }
            foreach (object[] aRow in oRows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < aRow.Length; i++)
                {
                    if (aRow[i] is DBNull) w.Write(aInt[i] ? new byte[] { 0 } : new byte[] { 0xFF, 0xFF });
                    else if (aInt[i])
                    {
                        w.Write((byte)4);
                        w.Write(Convert.ToInt32(aRow[i]));
                    }
                    else
                    {
                        byte[] aText = Encoding.Unicode.GetBytes(Convert.ToString(aRow[i]));
                        w.Write((ushort)aText.Length);
                        w.Write(aText);
                    }
                }
            }
        }

        static void WriteBVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static void WriteDone(BinaryWriter w, ushort nStatus, ushort nCommand, long nCount)
        {
            w.Write((byte)0xFD);
            w.Write(nStatus);
            w.Write(nCommand);
            w.Write(nCount);
        }
    }
}
