// Stands in for SQL Server's network side: the TDS 7.4 protocol (PRELOGIN, LOGIN7, SQL batches,
// RPC, transaction-manager requests) with the SMP session layer for MARS, as Mono's SqlClient speaks it.
// Windows (integrated) login: Mono's SqlClient runs it through GSSAPI as SPNEGO around NTLM (on Linux
// the gss-ntlmssp mechanism with an NTLM_USER_FILE); the stand-in answers the NTLM NEGOTIATE with a
// CHALLENGE and takes the AUTHENTICATE without checking it, from loopback only, as this machine's
// account that installed SQL Server (sysadmin).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class TdsServer
    {
        public static void Listen(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + port);
            while (true)
            {
                Socket s = listener.AcceptSocket();
                s.NoDelay = true;
                var t = new Thread(() => new TdsConnection(s).Run()) { IsBackground = true };
                t.Start();
            }
        }
    }

    /// <summary>One client connection: demultiplexes SMP sessions and answers each TDS message.</summary>
    public class TdsConnection
    {
        readonly Socket sock;
        readonly NetworkStream ns;
        public Session Session;
        public int PacketSize = 4096;
        bool marsOffered;

        class Smp { public uint SeqOut; public uint SeqIn; public MemoryStream Buf = new MemoryStream(); public MemoryStream Msg = new MemoryStream(); public int MsgType = -1; public byte FirstStatus; }
        readonly Dictionary<ushort, Smp> smp = new Dictionary<ushort, Smp>();

        public TdsConnection(Socket s) { sock = s; ns = new NetworkStream(s, true); }

        public void Run()
        {
            try
            {
                var plain = new Smp();
                while (true)
                {
                    byte[] first = ReadExact(1);
                    if (first == null) break;
                    if (first[0] == 0x53)
                    {
                        byte[] rest = ReadExact(15);
                        if (rest == null) break;
                        byte flags = rest[0];
                        ushort sid = (ushort)(rest[1] | rest[2] << 8);
                        int len = BitConverter.ToInt32(rest, 3);
                        uint seq = BitConverter.ToUInt32(rest, 7);
                        byte[] data = len > 16 ? ReadExact(len - 16) : new byte[0];
                        if (data == null) break;
                        if ((flags & 0x01) != 0) { smp[sid] = new Smp(); continue; }
                        if ((flags & 0x04) != 0) { smp.Remove(sid); continue; }
                        if ((flags & 0x08) == 0) continue; // ACK
                        Smp st;
                        if (!smp.TryGetValue(sid, out st)) smp[sid] = st = new Smp();
                        st.SeqIn = seq;
                        st.Buf.Write(data, 0, data.Length);
                        if (!DrainPackets(st, sid, true)) SendSmp(sid, 0x02, null, st);
                    }
                    else
                    {
                        byte[] rest = ReadExact(7);
                        if (rest == null) break;
                        int len = rest[1] << 8 | rest[2];
                        byte[] body = ReadExact(len - 8);
                        if (body == null) break;
                        plain.Buf.Write(first, 0, 1); plain.Buf.Write(rest, 0, 7); plain.Buf.Write(body, 0, body.Length);
                        DrainPackets(plain, 0, false);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                try { Session?.Close(); } catch { }
                try { sock.Close(); } catch { }
            }
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = ns.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        /// <summary>Takes whole TDS packets from the buffer; answers each complete message. Returns true when it answered.</summary>
        bool DrainPackets(Smp st, ushort sid, bool mars)
        {
            bool answered = false;
            byte[] all = st.Buf.ToArray();
            int pos = 0;
            while (all.Length - pos >= 8)
            {
                int len = all[pos + 2] << 8 | all[pos + 3];
                if (all.Length - pos < len) break;
                byte type = all[pos], status = all[pos + 1];
                if (st.MsgType < 0) { st.MsgType = type; st.FirstStatus = status; }
                st.Msg.Write(all, pos + 8, len - 8);
                pos += len;
                if ((status & 0x01) != 0)
                {
                    byte[] msg = st.Msg.ToArray();
                    int mtype = st.MsgType;
                    byte first = st.FirstStatus;
                    st.Msg = new MemoryStream(); st.MsgType = -1;
                    byte[] reply = Handle(mtype, first, msg);
                    if (reply != null) { Send(reply, sid, mars, st); answered = true; }
                }
            }
            st.Buf = new MemoryStream();
            st.Buf.Write(all, pos, all.Length - pos);
            return answered;
        }

        void Send(byte[] payload, ushort sid, bool mars, Smp st)
        {
            int max = PacketSize - 8;
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = 0x04; pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                // The SPID field is always this fixed value and the window byte is always 0,
                // whereas SQL Server puts the connection's own SPID in every packet header it
                // sends.
                pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
                Buffer.BlockCopy(payload, off, pkt, 8, n);
                if (mars) SendSmp(sid, 0x08, pkt, st); else ns.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < payload.Length);
            ns.Flush();
        }

        void SendSmp(ushort sid, byte flags, byte[] data, Smp st)
        {
            int n = data == null ? 0 : data.Length;
            var h = new byte[16 + n];
            h[0] = 0x53; h[1] = flags;
            BitConverter.GetBytes(sid).CopyTo(h, 2);
            BitConverter.GetBytes(16 + n).CopyTo(h, 4);
            if (flags == 0x08) st.SeqOut++;
            BitConverter.GetBytes(st.SeqOut).CopyTo(h, 8);
            BitConverter.GetBytes(st.SeqIn + 4).CopyTo(h, 12);
            if (data != null) Buffer.BlockCopy(data, 0, h, 16, n);
            ns.Write(h, 0, h.Length);
        }

        byte[] Handle(int type, byte status, byte[] msg)
        {
            switch (type)
            {
                case 0x12: return PreLoginReply(msg);
                case 0x10: return Login(msg);
                case 0x11: return SspiLogin(msg);
                case 0x06: { var w = new TokenWriter(); w.Done(0x0020, 0, 0); return w.ToArray(); }
            }
            if (Session != null && Session.Killed) { sock.Close(); return null; }
            var tw = new TokenWriter();
            if (Session == null) { tw.Error(4060, 1, 16, "Not logged in."); tw.Done(0x0002, 0, 0); return tw.ToArray(); }
            if ((status & 0x08) != 0 || (status & 0x10) != 0) Session.Reset(tw);
            int p = 0;
            if (msg.Length >= 4 && type != 0x12) p = BitConverter.ToInt32(msg, 0); // ALL_HEADERS
            Session.Current = Session;
            try
            {
                switch (type)
                {
                    case 0x01: Session.RunBatch(Encoding.Unicode.GetString(msg, p, msg.Length - p), tw); break;
                    case 0x03: Session.RunRpc(new RpcReader(msg, p), tw); break;
                    case 0x0E: Session.RunTransactionRequest(msg, p, tw); break;
                    default: tw.Error(50000, 1, 16, "Unsupported TDS message " + type); tw.Done(0x0002, 0, 0); break;
                }
            }
            finally { Session.Current = null; }
            return tw.ToArray();
        }

        byte[] PreLoginReply(byte[] msg)
        {
            // Client options: token, offset(2 BE), length(2 BE) ... 0xFF.
            for (int i = 0; i < msg.Length && msg[i] != 0xFF; i += 5)
            {
                if (msg[i] == 4)
                {
                    int off = msg[i + 1] << 8 | msg[i + 2];
                    marsOffered = off < msg.Length && msg[off] == 1;
                }
            }
            var opts = new List<Tuple<byte, byte[]>>
            {
                Tuple.Create((byte)0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }), // version 16.0.4096
                Tuple.Create((byte)1, new byte[] { 0x02 }),                      // encryption not supported
                Tuple.Create((byte)2, new byte[] { 0 }),
                Tuple.Create((byte)3, new byte[0]),
                Tuple.Create((byte)4, new byte[] { (byte)(marsOffered ? 1 : 0) }),
            };
            var ms = new MemoryStream();
            int dataOff = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                ms.WriteByte(o.Item1);
                ms.WriteByte((byte)(dataOff >> 8)); ms.WriteByte((byte)dataOff);
                ms.WriteByte((byte)(o.Item2.Length >> 8)); ms.WriteByte((byte)o.Item2.Length);
                dataOff += o.Item2.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opts) ms.Write(o.Item2, 0, o.Item2.Length);
            return ms.ToArray();
        }

        static string Str(byte[] m, int at, bool password = false)
        {
            int off = BitConverter.ToUInt16(m, at), cch = BitConverter.ToUInt16(m, at + 2);
            if (cch == 0) return "";
            var b = new byte[cch * 2];
            Buffer.BlockCopy(m, off, b, 0, b.Length);
            if (password)
                for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
            return Encoding.Unicode.GetString(b);
        }

        byte[] Login(byte[] m)
        {
            int packetSize = BitConverter.ToInt32(m, 8);
            bool integrated = (m[25] & 0x80) != 0 || BitConverter.ToUInt16(m, 80) > 0;
            string user = Str(m, 40), pass = Str(m, 44, true), db = Str(m, 68);
            if (integrated)
            {
                var sspi = new byte[BitConverter.ToUInt16(m, 80)];
                Buffer.BlockCopy(m, BitConverter.ToUInt16(m, 78), sspi, 0, sspi.Length);
                int at = Ntlm(sspi, 1);
                if (!IPAddress.IsLoopback(((IPEndPoint)sock.RemoteEndPoint).Address) || at < 0) return LoginFailed(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
                pending = Tuple.Create(packetSize, db);
                var w = new TokenWriter();
                var challenge = NtlmChallenge(BitConverter.ToInt32(sspi, at + 12));
                // SPNEGO wraps the NTLM message when the client's token is SPNEGO (0x60), as GSSAPI's is.
                w.Sspi(sspi[0] != 0x60 ? challenge : Der(0xA1, Der(0x30, Der(0xA0, new byte[] { 0x0A, 1, 1 }),
                    Der(0xA1, new byte[] { 0x06, 10, 0x2B, 6, 1, 4, 1, 0x82, 0x37, 2, 2, 10 }), Der(0xA2, Der(0x04, challenge)))));
                return w.ToArray();
            }
            string err = Server.CheckLogin(user, pass);
            if (err != null) return LoginFailed(18456, err);
            return Accept(user, packetSize, db);
        }

        Tuple<int, string> pending;

        /// <summary>The client's NTLM AUTHENTICATE: no Windows account database here, so it is taken as is.</summary>
        byte[] SspiLogin(byte[] m)
        {
            var p = pending;
            pending = null;
            if (p == null || Ntlm(m, 3) < 0) return LoginFailed(18452, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.");
            return Accept(Server.WindowsLogin, p.Item1, p.Item2);
        }

        static byte[] LoginFailed(int number, string err, int cls = 14)
        {
            var w = new TokenWriter();
            w.Error(number, 1, cls, err);
            w.Done(0x0002, 0, 0);
            return w.ToArray();
        }

        /// <summary>Where the NTLM message of the given type starts in the token, or -1.</summary>
        static int Ntlm(byte[] b, int type)
        {
            var sig = Encoding.ASCII.GetBytes("NTLMSSP\0");
            for (int i = 0; i + 12 <= b.Length; i++)
            {
                int k = 0;
                while (k < 8 && b[i + k] == sig[k]) k++;
                if (k == 8) return BitConverter.ToInt32(b, i + 8) == type ? i : -1;
            }
            return -1;
        }

        /// <summary>An NTLM CHALLENGE naming this machine, granting the flags the client asked for.</summary>
        static byte[] NtlmChallenge(int clientFlags)
        {
            var name = Encoding.Unicode.GetBytes(Environment.MachineName.ToUpperInvariant());
            var info = new MemoryStream();
            foreach (int id in new[] { 2, 1, 4, 3, 0 }) // NetBIOS domain and computer, DNS domain and computer, end
            {
                var v = id == 0 ? new byte[0] : name;
                info.Write(BitConverter.GetBytes((ushort)id), 0, 2); info.Write(BitConverter.GetBytes((ushort)v.Length), 0, 2); info.Write(v, 0, v.Length);
            }
            // Unicode only, no version field; target info, server target type.
            int flags = (clientFlags & ~0x02000002) | 0x00820000;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("NTLMSSP\0")); w.Write(2);
            w.Write((ushort)name.Length); w.Write((ushort)name.Length); w.Write(48);
            w.Write(flags);
            var challenge = new byte[8]; new Random().NextBytes(challenge); w.Write(challenge);
            w.Write(0L);
            w.Write((ushort)info.Length); w.Write((ushort)info.Length); w.Write(48 + name.Length);
            w.Write(name); w.Write(info.ToArray());
            return ms.ToArray();
        }

        /// <summary>A DER element: tag, length, the parts.</summary>
        static byte[] Der(byte tag, params byte[][] parts)
        {
            var body = new MemoryStream();
            foreach (var p in parts) body.Write(p, 0, p.Length);
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            long n = body.Length;
            if (n < 0x80) ms.WriteByte((byte)n);
            else { ms.WriteByte(0x82); ms.WriteByte((byte)(n >> 8)); ms.WriteByte((byte)n); }
            body.WriteTo(ms);
            return ms.ToArray();
        }

        byte[] Accept(string user, int packetSize, string db)
        {
            var w = new TokenWriter();
            if (string.IsNullOrEmpty(db)) db = "master";
            var s = new Session(user);
            string e2 = s.UseDatabase(db, null);
            if (e2 != null) return LoginFailed(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11);
            Session = s;
            if (packetSize >= 512 && packetSize <= 32767) PacketSize = packetSize;
            w.EnvString(1, s.Database, "master");
            w.Info(5701, 2, 0, "Changed database context to '" + s.Database + "'.");
            w.EnvCollation();
            // The language reported at login is always us_english, whereas SQL Server reports the
            // login's default language or the one the client asked for.
            w.EnvString(2, "us_english", "");
            w.LoginAck();
            w.EnvString(4, PacketSize.ToString(), "4096");
            w.Done(0, 0, 0);
            return w.ToArray();
        }
    }

    /// <summary>Reads an RPC request: procedure, then parameters with their TDS type info and values.</summary>
    public class RpcReader
    {
        public readonly byte[] B;
        public int P;
        public RpcReader(byte[] b, int p) { B = b; P = p; }
        public bool More => P < B.Length;
        public byte U8() => B[P++];
        public ushort U16() { var v = BitConverter.ToUInt16(B, P); P += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(B, P); P += 4; return v; }
        public string BVarChar() { int n = U8(); var s = Encoding.Unicode.GetString(B, P, n * 2); P += n * 2; return s; }
        public string UsVarChar() { int n = U16(); var s = Encoding.Unicode.GetString(B, P, n * 2); P += n * 2; return s; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, P, r, 0, n); P += n; return r; }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(B, P); P += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(B, P, n); P += n; }
            return ms.ToArray();
        }

        /// <summary>Reads TYPE_INFO and the value; returns the value as a SQLite-ready object and the T-SQL type name.</summary>
        public object Value(out SqlType t)
        {
            byte type = U8();
            switch (type)
            {
                case 0x26: { int l = U8(); t = SqlType.Parse(l == 1 ? "tinyint" : l == 2 ? "smallint" : l == 4 ? "int" : "bigint"); int n = U8(); return n == 0 ? null : (object)ReadInt(n); }
                case 0x68: { U8(); t = SqlType.Parse("bit"); int n = U8(); return n == 0 ? null : (object)(long)U8(); }
                case 0x6D: { U8(); t = SqlType.Parse("float"); int n = U8(); if (n == 0) return null; double d = n == 4 ? BitConverter.ToSingle(B, P) : BitConverter.ToDouble(B, P); P += n; return d; }
                case 0x6F: { U8(); t = SqlType.Parse("datetime"); int n = U8(); if (n == 0) return null; return ReadDateTime(n); }
                case 0x6C:
                    {
                        U8(); int prec = U8(), scale = U8(); t = SqlType.Parse("decimal(" + prec + "," + scale + ")");
                        int n = U8(); if (n == 0) return null;
                        int sign = U8();
                        var parts = new int[4];
                        for (int i = 0; i < (n - 1) / 4; i++) parts[i] = I32();
                        decimal v = new decimal(parts[0], parts[1], parts[2], sign == 0, (byte)scale);
                        return (double)v;
                    }
                case 0x29: case 0x2A:
                    {
                        int scale = U8(); int n = U8();
                        t = SqlType.Parse(type == 0x29 ? "time(" + scale + ")" : "datetime2(" + scale + ")");
                        if (n == 0) return null;
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long units = ReadInt(tl);
                        long ticks = units * (long)Math.Pow(10, 7 - scale);
                        if (type == 0x29) return Values.FormatTime(new TimeSpan(ticks));
                        long days = ReadInt(3);
                        return Values.FormatDateTime(new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks));
                    }
                case 0xE7:
                    {
                        int max = U16(); Bytes(5);
                        t = SqlType.Parse("nvarchar" + (max == 0xFFFF ? "(max)" : "(" + max / 2 + ")"));
                        byte[] raw;
                        if (max == 0xFFFF) raw = Plp();
                        else { int n = U16(); raw = n == 0xFFFF ? null : Bytes(n); }
                        if (raw == null) return null;
                        return Encoding.Unicode.GetString(raw);
                    }
            }
            throw new SqlError(8016, "The incoming RPC parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
        }

        long ReadInt(int n)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)B[P + i] << (8 * i);
            if (n < 8 && n != 3 && n != 5 && (v & (1L << (8 * n - 1))) != 0 && n != 1) v -= 1L << (8 * n);
            P += n;
            return v;
        }

        object ReadDateTime(int n)
        {
            int days = BitConverter.ToInt32(B, P); uint t300 = BitConverter.ToUInt32(B, P + 4);
            DateTime d = new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(t300 * 10 / 3.0));
            P += n;
            return Values.FormatDateTime(d);
        }
    }

    /// <summary>Builds a server reply: tokens of the TDS tabular result stream.</summary>
    public class TokenWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public bool InProc;
        public bool HadError;
        public byte[] ToArray() => ms.ToArray();
        public void U8(int v) => ms.WriteByte((byte)v);
        public void U16(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
        public void I32(int v) => Raw(BitConverter.GetBytes(v));
        public void I64(long v) => Raw(BitConverter.GetBytes(v));
        public void Raw(byte[] b) => ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { s = s ?? ""; U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        byte[] Tok(Action<TokenWriter> body) { var t = new TokenWriter(); body(t); return t.ToArray(); }

        void Sized(byte token, Action<TokenWriter> body)
        {
            var b = Tok(body);
            U8(token); U16(b.Length); Raw(b);
        }

        public void EnvString(int type, string nv, string ov) => Sized(0xE3, t => { t.U8(type); t.BVarChar(nv); t.BVarChar(ov); });
        public void EnvCollation() => Sized(0xE3, t => { t.U8(7); t.U8(5); t.Raw(Collation); t.U8(0); });
        public void EnvTran(int type, long descriptor)
        {
            Sized(0xE3, t =>
            {
                t.U8(type);
                if (type == 8) { t.U8(8); t.I64(descriptor); t.U8(0); }
                else { t.U8(0); t.U8(8); t.I64(descriptor); }
            });
        }

        public void Sspi(byte[] b) { U8(0xED); U16(b.Length); Raw(b); }

        public void LoginAck() => Sized(0xAD, t =>
        {
            t.U8(1); t.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            t.BVarChar("Microsoft SQL Server"); t.Raw(new byte[] { 16, 0, 0x10, 0x00 });
        });

        void Message(byte token, int number, int state, int cls, string text) => Sized(token, t =>
        {
            t.I32(number); t.U8(state); t.U8(cls); t.UsVarChar(text); t.BVarChar("SQLSTANDIN"); t.BVarChar(""); t.I32(1);
        });
        public void Error(int number, int state, int cls, string text) { HadError = true; Message(0xAA, number, state, cls, text); }
        public void Info(int number, int state, int cls, string text) => Message(0xAB, number, state, cls, text);

        public void Done(int status, int curCmd, long count, byte token = 0)
        {
            U8(token != 0 ? token : InProc ? 0xFF : 0xFD);
            U16(status); U16(curCmd); I64(count);
        }

        public void ReturnStatus(int v) { U8(0x79); I32(v); }

        public void ColMetadata(IList<SqlType> types, IList<string> names)
        {
            U8(0x81); U16(types.Count);
            for (int i = 0; i < types.Count; i++)
            {
                var t = types[i];
                // UserType is always 0, and the flags mark every column nullable (plus identity
                // where set) whatever the column allows, whereas SQL Server reports each column's
                // actual nullability and updateability.
                I32(0); U16(0x0001 | (t.Identity ? 0x10 : 0));
                TypeInfo(t);
                BVarChar(names[i]);
            }
        }

        void TypeInfo(SqlType t)
        {
            switch (t.Kind)
            {
                case "tinyint": U8(0x26); U8(1); break;
                case "smallint": U8(0x26); U8(2); break;
                case "int": U8(0x26); U8(4); break;
                case "bigint": U8(0x26); U8(8); break;
                case "bit": U8(0x68); U8(1); break;
                case "float": U8(0x6D); U8(8); break;
                // Decimal columns always declare the 17-byte maximum, and Value always sends 17
                // bytes. SQL Server sizes both by precision, as 5, 9, 13 or 17 bytes.
                case "decimal": U8(0x6A); U8(17); U8(t.Precision); U8(t.Scale); break;
                case "datetime": U8(0x6F); U8(8); break;
                // Time columns always declare scale 7, and Value always sends 5 bytes of
                // 100-nanosecond ticks whatever scale the column was given. SQL Server uses the
                // column's declared scale for both the length and the units.
                case "time": U8(0x29); U8(7); break;
                default:
                    U8(0xE7); U16(t.IsMax ? 0xFFFF : t.Length * 2); Raw(Collation); break;
            }
        }

        public void Row(IList<SqlType> types, object[] row)
        {
            U8(0xD1);
            for (int i = 0; i < types.Count; i++) Value(types[i], row[i]);
        }

        void Value(SqlType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Kind)
            {
                case "tinyint": case "smallint": case "int": case "bigint":
                    {
                        int n = t.Kind == "tinyint" ? 1 : t.Kind == "smallint" ? 2 : t.Kind == "int" ? 4 : 8;
                        if (isNull) { U8(0); return; }
                        long x = Values.ToLong(v); U8(n);
                        for (int i = 0; i < n; i++) U8((int)(x >> (8 * i)));
                        return;
                    }
                case "bit": if (isNull) U8(0); else { U8(1); U8(Values.ToLong(v) != 0 ? 1 : 0); } return;
                case "float": if (isNull) U8(0); else { U8(8); Raw(BitConverter.GetBytes(Values.ToDouble(v))); } return;
                case "decimal":
                    {
                        if (isNull) { U8(0); return; }
                        decimal d = Math.Round(Values.ToDecimal(v), t.Scale);
                        decimal m = Math.Abs(d);
                        for (int i = 0; i < t.Scale; i++) m *= 10;
                        m = decimal.Truncate(m);
                        int[] bits = decimal.GetBits(m);
                        U8(17); U8(d < 0 ? 0 : 1); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                        return;
                    }
                case "datetime":
                    {
                        if (isNull) { U8(0); return; }
                        DateTime d = Values.ToDateTime(v);
                        int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                        uint ticks = (uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                        U8(8); I32(days); Raw(BitConverter.GetBytes(ticks));
                        return;
                    }
                case "time":
                    if (isNull) { U8(0); return; }
                    U8(5); WriteN(Values.ToTime(v).Ticks, 5); return;
                default:
                    {
                        byte[] b = isNull ? null : Encoding.Unicode.GetBytes(Values.ToText(v));
                        if (t.IsMax) Plp(b);
                        else if (b == null) U16(0xFFFF);
                        else { if (b.Length > t.Length * 2) Array.Resize(ref b, t.Length * 2); U16(b.Length); Raw(b); }
                        return;
                    }
            }
        }

        void WriteN(long v, int n) { for (int i = 0; i < n; i++) U8((int)(v >> (8 * i))); }

        void Plp(byte[] b)
        {
            if (b == null) { I64(-1); return; }
            I64(b.Length);
            if (b.Length > 0) { I32(b.Length); Raw(b); }
            I32(0);
        }
    }
}
