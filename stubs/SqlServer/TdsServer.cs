// Stands in for Microsoft SQL Server's network side: the TDS 7.4 protocol as Mono's SqlClient and NHibernate's
// SqlClientDriver speak it (PRELOGIN, LOGIN7, SQLBatch, RPC sp_executesql, transaction manager requests, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        readonly TcpListener listener;
        readonly string pgConnectionString;
        readonly string serverName;

        public TdsServer(IPAddress address, int port, string pgConnectionString, string serverName)
        {
            listener = new TcpListener(address, port);
            this.pgConnectionString = pgConnectionString;
            this.serverName = serverName;
        }

        public void Start()
        {
            listener.Start();
            var t = new Thread(AcceptLoop) { IsBackground = true, Name = "tds-accept" };
            t.Start();
        }

        void AcceptLoop()
        {
            int spid = 51;
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                client.NoDelay = true;
                var conn = new TdsConnection(client, pgConnectionString, serverName, (ushort)Interlocked.Increment(ref spid));
                var t = new Thread(conn.Run) { IsBackground = true, Name = "tds-" + spid };
                t.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    public class TdsConnection
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransMgr = 0x0E,
            PktLogin7 = 0x10, PktPrelogin = 0x12;

        readonly TcpClient client;
        readonly Stream stream;
        readonly string pgConnectionString;
        readonly string serverName;
        readonly ushort spid;
        int packetSize = 4096;
        Session session;

        public TdsConnection(TcpClient client, string pg, string serverName, ushort spid)
        {
            this.client = client;
            stream = client.GetStream();
            pgConnectionString = pg;
            this.serverName = serverName;
            this.spid = spid;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    Handle(type, status, msg);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SQL Server stand-in: connection {0} ended: {1}", spid, ex);
            }
            finally
            {
                if (session != null) session.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            type = 0; status = 0;
            var ms = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int len = (header[2] << 8) | header[3];
                var body = new byte[len - 8];
                if (!ReadExactly(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            return ms.ToArray();
        }

        bool ReadExactly(byte[] buf, int count)
        {
            int off = 0;
            while (off < count)
            {
                int n = stream.Read(buf, off, count - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        void Send(byte type, byte[] payload)
        {
            int max = packetSize - 8;
            int off = 0;
            byte pid = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)((n + 8) & 0xFF);
                pkt[4] = (byte)(spid >> 8);
                pkt[5] = (byte)(spid & 0xFF);
                pkt[6] = pid++;
                pkt[7] = 0;
                Buffer.BlockCopy(payload, off, pkt, 8, n);
                stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < payload.Length);
            stream.Flush();
        }

        void Handle(byte type, byte status, byte[] msg)
        {
            switch (type)
            {
                case PktPrelogin: SendPrelogin(); return;
                case PktLogin7: Login(msg); return;
                case PktAttention:
                    {
                        var w = new TdsWriter();
                        w.Done(TdsWriter.DoneToken, 0x20, 0, 0);
                        Send(PktReply, w.ToArray());
                        return;
                    }
            }
            var writer = new TdsWriter();
            if (session == null)
            {
                writer.Error(18456, 1, 14, "Login failed: no LOGIN7 was received.", serverName, "", 1);
                writer.Done(TdsWriter.DoneToken, 0x02, 0, 0);
                Send(PktReply, writer.ToArray());
                return;
            }
            Monitor.Enter(session.SyncRoot);
            session.Output = writer;
            try
            {
                if ((status & 0x08) != 0 || (status & 0x10) != 0) session.Reset((status & 0x10) != 0);
                switch (type)
                {
                    case PktBatch:
                        {
                            int off = SkipAllHeaders(msg);
                            string sql = Encoding.Unicode.GetString(msg, off, msg.Length - off);
                            session.ExecuteBatch(sql);
                            break;
                        }
                    case PktRpc: HandleRpc(msg); break;
                    case PktTransMgr: HandleTransMgr(msg); break;
                    case 0x07: session.BulkLoad(msg); break;
                    default:
                        // Message types other than SQLBatch, RPC, transaction manager, bulk load,
                        // PRELOGIN, LOGIN7 and attention get error 40000 in this stub.
                        writer.Error(40000, 1, 16, "The SQL Server stand-in does not support TDS message type 0x" + type.ToString("X2") + ".", serverName, "", 1);
                        writer.Done(TdsWriter.DoneToken, 0x02, 0, 0);
                        break;
                }
            }
            catch (Exception ex)
            {
                writer.Error(40001, 1, 16, "SQL Server stand-in internal error: " + ex.Message, serverName, "", 1);
                writer.Done(TdsWriter.DoneToken, 0x02, 0, 0);
                Console.Error.WriteLine(ex);
            }
            finally { Monitor.Exit(session.SyncRoot); }
            Send(PktReply, writer.ToArray());
        }

        /// <summary>
        /// The headers inside ALL_HEADERS, including the transaction descriptor, are skipped by
        /// length and never read. SQL Server reads the transaction descriptor to tie the request to
        /// a transaction.
        /// </summary>
        static int SkipAllHeaders(byte[] msg)
        {
            if (msg.Length < 4) return 0;
            int total = BitConverter.ToInt32(msg, 0);
            // ALL_HEADERS is present for TDS 7.2+; its length covers itself.
            if (total >= 4 && total <= msg.Length && total < 1024) return total;
            return 0;
        }

        /// <summary>
        /// ENCRYPTION is always answered as not supported and MARS as off, whatever the client
        /// sends. SQL Server can negotiate TLS and MARS in its PRELOGIN reply.
        /// </summary>
        void SendPrelogin()
        {
            // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, terminator.
            var opts = new List<KeyValuePair<byte, byte[]>>
            {
                new KeyValuePair<byte, byte[]>(0x00, new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }),
                new KeyValuePair<byte, byte[]>(0x01, new byte[] { 0x02 }),
                new KeyValuePair<byte, byte[]>(0x02, new byte[] { 0x00 }),
                new KeyValuePair<byte, byte[]>(0x03, new byte[0]),
                new KeyValuePair<byte, byte[]>(0x04, new byte[] { 0x00 }),
            };
            int headerLen = opts.Count * 5 + 1;
            var ms = new MemoryStream();
            int dataOff = headerLen;
            foreach (var o in opts)
            {
                ms.WriteByte(o.Key);
                ms.WriteByte((byte)(dataOff >> 8)); ms.WriteByte((byte)dataOff);
                ms.WriteByte((byte)(o.Value.Length >> 8)); ms.WriteByte((byte)o.Value.Length);
                dataOff += o.Value.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.Value, 0, o.Value.Length);
            Send(PktReply, ms.ToArray());
        }

        static string LoginString(byte[] msg, int at)
        {
            int ib = BitConverter.ToUInt16(msg, at);
            int cch = BitConverter.ToUInt16(msg, at + 2);
            if (cch == 0 || ib + cch * 2 > msg.Length) return "";
            return Encoding.Unicode.GetString(msg, ib, cch * 2);
        }

        /// <summary>
        /// Only the requested packet size, the client process id and the database name are read
        /// from LOGIN7, so the user name and password are never checked. SQL Server, by contrast,
        /// authenticates the login before it sends LOGINACK.
        /// </summary>
        void Login(byte[] msg)
        {
            int requested = BitConverter.ToInt32(msg, 8);
            int clientPid = BitConverter.ToInt32(msg, 16);
            string database = LoginString(msg, 68);
            if (string.IsNullOrEmpty(database)) database = "master";
            var w = new TdsWriter();
            try
            {
                session = new Session(pgConnectionString, serverName, database, clientPid);
            }
            catch (SqlServerError e)
            {
                session = null;
                w.Error(e.Number, 1, (byte)e.Class, e.Message, serverName, "", 1);
                w.Done(TdsWriter.DoneToken, 0x02, 0, 0);
                Send(PktReply, w.ToArray());
                return;
            }
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            w.EnvChangeString(1, session.Database, "master");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            w.EnvChangeString(2, "us_english", "");
            w.LoginAck("Microsoft SQL Server");
            w.EnvChangeString(4, packetSize.ToString(), "4096");
            w.Done(TdsWriter.DoneToken, 0, 0, 0);
            Send(PktReply, w.ToArray());
        }

        void HandleTransMgr(byte[] msg)
        {
            int off = SkipAllHeaders(msg);
            int req = BitConverter.ToUInt16(msg, off); off += 2;
            switch (req)
            {
                case 5: // TM_BEGIN_XACT: isolation level byte, name
                    session.BeginTransactionFromClient(msg[off]);
                    break;
                case 7: // TM_COMMIT_XACT
                case 8: // TM_ROLLBACK_XACT
                    {
                        int nameLen = msg[off]; off += 1 + nameLen * 2;
                        bool beginAgain = off < msg.Length && msg[off] == 1;
                        byte iso = beginAgain && off + 1 < msg.Length ? msg[off + 1] : (byte)0;
                        if (req == 7) session.CommitFromClient(); else session.RollbackFromClient(nameLen > 0 ? Encoding.Unicode.GetString(msg, off - nameLen * 2, nameLen * 2) : null);
                        if (beginAgain) session.BeginTransactionFromClient(iso);
                        break;
                    }
                case 9: // TM_SAVE_XACT
                    {
                        int nameLen = msg[off];
                        session.SaveFromClient(Encoding.Unicode.GetString(msg, off + 1, nameLen * 2));
                        break;
                    }
                default:
                    session.Output.Error(40002, 1, 16, "The SQL Server stand-in does not support transaction manager request " + req + ".", serverName, "", 1);
                    session.Output.Done(TdsWriter.DoneToken, 0x02, 0, 0);
                    return;
            }
            session.Output.Done(TdsWriter.DoneToken, 0, 0, 0);
        }

        void HandleRpc(byte[] msg)
        {
            int off = SkipAllHeaders(msg);
            var r = new TdsReader(msg, off);
            while (!r.End)
            {
                int nameLen = r.UShort();
                string procName = null;
                int procId = 0;
                if (nameLen == 0xFFFF) procId = r.UShort();
                else procName = r.UnicodeString(nameLen);
                r.UShort(); // option flags
                var pars = new List<RpcParameter>();
                while (!r.End)
                {
                    byte b = r.Peek();
                    if (b == 0x80 || b == 0xFF || b == 0xFE) { r.Byte(); break; }
                    pars.Add(r.Parameter());
                }
                session.ExecuteRpc(procId, procName, pars);
            }
        }
    }
}
