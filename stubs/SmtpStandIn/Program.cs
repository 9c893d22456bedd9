// Stands in for the mail server the program sends its backups through (smtp.gmail.com:587): SMTP on
// 127.0.0.1 that offers STARTTLS, then AUTH LOGIN and PLAIN against one user and password, and stores
// each message it receives as a file (DATA/mail/*.eml). Its certificate (CN=localhost) is made on the
// first start (DATA/smtp-cert.pfx, and DATA/smtp-cert.pem for the trust store); trusting it is the
// start step's job, so clients check it as they would check the real server's.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Mono.Security.X509;
using Mono.Security.X509.Extensions;

namespace SmtpStandIn
{
    /// <summary>
    /// Plays the outgoing mail server on the loopback address only, serving each accepted
    /// connection on its own background thread; the comments below note only where its replies
    /// differ from the real server's.
    /// </summary>
    static class Program
    {
        static string dataDir, user, password;
        public static X509Certificate2 Cert;
        static int counter;

        static int Main(string[] args)
        {
            int port = 2525;
            dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".obtavel-smtp");
            for (int i = 0; i + 1 < args.Length; i += 2)
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": dataDir = Path.GetFullPath(args[i + 1]); break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine("usage: SmtpStandIn.exe --port N --data DIR --user U --password P"); return 2;
                }
            Directory.CreateDirectory(Path.Combine(dataDir, "mail"));
            Cert = Certificate();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP stand-in on 127.0.0.1:" + port + ", mail in " + Path.Combine(dataDir, "mail"));
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    try { using (client) new Session(client.GetStream()).Run(); }
                    catch (IOException) { /* the client hung up */ }
                    catch (Exception e) { Console.Error.WriteLine(e.Message); }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>The server certificate: made once (RSA 2048, SHA-256, for localhost and 127.0.0.1, its own root) and kept in the data folder.</summary>
        static X509Certificate2 Certificate()
        {
            string pfx = Path.Combine(dataDir, "smtp-cert.pfx"), pem = Path.Combine(dataDir, "smtp-cert.pem");
            if (!File.Exists(pfx))
            {
                var rsa = new RSACryptoServiceProvider(2048);
                // Each certificate gets its own name: the trust store files roots by a hash of the name.
                string name = "CN=localhost, O=SmtpStandIn, OU=" + Guid.NewGuid().ToString("N").Substring(0, 12);
                var b = new X509CertificateBuilder(3)
                {
                    SerialNumber = Guid.NewGuid().ToByteArray(),
                    IssuerName = name, SubjectName = name,
                    NotBefore = DateTime.UtcNow.AddDays(-1), NotAfter = DateTime.UtcNow.AddYears(10),
                    SubjectPublicKey = rsa, Hash = "SHA256",
                };
                b.Extensions.Add(new BasicConstraintsExtension { CertificateAuthority = true });
                b.Extensions.Add(new SubjectAltNameExtension(null, new[] { "localhost" }, new[] { "127.0.0.1" }, null));
                var made = new Mono.Security.X509.X509Certificate(b.Sign(rsa));
                var p12 = new PKCS12 { Password = "" };
                p12.AddCertificate(made);
                p12.AddPkcs8ShroudedKeyBag(rsa);
                File.WriteAllBytes(pfx, p12.GetBytes());
                File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(made.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            }
            return new X509Certificate2(pfx, "", X509KeyStorageFlags.Exportable);
        }

        /// <summary>Stores one message under DATA/mail; written aside and renamed so a reader never sees half a file.</summary>
        public static void Store(byte[] message)
        {
            string name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Interlocked.Increment(ref counter);
            string tmp = Path.Combine(dataDir, "mail", name + ".tmp"), eml = Path.ChangeExtension(tmp, ".eml");
            File.WriteAllBytes(tmp, message);
            File.Move(tmp, eml);
            Console.WriteLine("stored " + eml);
        }

        public static bool Login(string u, string p) => u == user && p == password;
    }

    /// <summary>One SMTP connection: commands before TLS, STARTTLS, AUTH, then MAIL/RCPT/DATA.</summary>
    sealed class Session
    {
        // Replies go straight to the connection (or its TLS layer), commands are read through a buffer.
        Stream raw, input;
        bool tls, authed, from, rcpt;

        public Session(Stream s) { raw = s; input = new BufferedStream(s); }

        void Reply(string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text + "\r\n");
            raw.Write(b, 0, b.Length);
            raw.Flush();
        }

        byte[] ReadLineBytes()
        {
            var line = new MemoryStream();
            int c;
            while ((c = input.ReadByte()) >= 0)
            {
                if (c == '\n') break;
                line.WriteByte((byte)c);
            }
            if (c < 0 && line.Length == 0) return null;
            if (line.Length > 0 && line.GetBuffer()[line.Length - 1] == '\r') line.SetLength(line.Length - 1);
            return line.ToArray();
        }

        string ReadLine() { byte[] b = ReadLineBytes(); return b == null ? null : Encoding.UTF8.GetString(b); }

        static string B64(string s) { try { return Encoding.UTF8.GetString(Convert.FromBase64String(s)); } catch (FormatException) { return null; } }

        public void Run()
        {
            Reply("220 localhost ESMTP SmtpStandIn");
            string line;
            while ((line = ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > verb.Length ? line.Substring(verb.Length + 1).Trim() : "";
                switch (verb)
                {
                    case "EHLO":
                        Reply("250-localhost");
                        Reply("250-8BITMIME");
                        Reply(tls ? "250-AUTH LOGIN PLAIN" : "250-STARTTLS");
                        // SIZE is announced, but DATA never checks it, so an oversized message is
                        // stored here, whereas the real server refuses it.
                        Reply("250 SIZE 36700160");
                        break;
                    case "HELO": Reply("250 localhost"); break;
                    case "STARTTLS":
                        if (tls) { Reply("503 5.5.1 TLS already active"); break; }
                        Reply("220 2.0.0 Ready to start TLS");
                        var ssl = new SslStream(raw, false);
                        ssl.AuthenticateAsServer(Program.Cert, false, SslProtocols.Tls12, false);
                        raw = ssl;
                        input = new BufferedStream(ssl);
                        tls = true; authed = from = rcpt = false;
                        break;
                    case "AUTH":
                        if (!tls) { Reply("530 5.7.0 Must issue a STARTTLS command first"); break; }
                        if (authed) { Reply("503 5.5.1 Already authenticated"); break; }
                        string[] a = arg.Split(' ');
                        string u = null, p = null;
                        if (a[0].ToUpperInvariant() == "PLAIN")
                        {
                            string resp = a.Length > 1 ? a[1] : null;
                            if (resp == null) { Reply("334 "); resp = ReadLine(); }
                            string[] parts = (B64(resp) ?? "").Split('\0');
                            if (parts.Length == 3) { u = parts[1]; p = parts[2]; }
                        }
                        else if (a[0].ToUpperInvariant() == "LOGIN")
                        {
                            string ur = a.Length > 1 ? a[1] : null;
                            if (ur == null) { Reply("334 VXNlcm5hbWU6"); ur = ReadLine(); }
                            Reply("334 UGFzc3dvcmQ6");
                            u = B64(ur); p = B64(ReadLine());
                        }
                        else { Reply("504 5.5.4 Unrecognized authentication type"); break; }
                        authed = u != null && Program.Login(u, p);
                        Reply(authed ? "235 2.7.0 Accepted" : "535 5.7.8 Username and Password not accepted");
                        break;
                    case "MAIL":
                        if (!authed) { Reply("530 5.7.0 Authentication Required"); break; }
                        // The MAIL argument is never parsed, so any sender, even a malformed
                        // address, gets 250 here, where the real server rejects bad syntax.
                        from = true; rcpt = false;
                        Reply("250 2.1.0 OK");
                        break;
                    case "RCPT":
                        if (!from) { Reply("503 5.5.1 MAIL first"); break; }
                        // Every recipient is accepted without looking at the address, and all of
                        // them share one stored file, unlike the real server, which checks each
                        // address and delivers to each mailbox.
                        rcpt = true;
                        Reply("250 2.1.5 OK");
                        break;
                    case "DATA":
                        if (!rcpt) { Reply("503 5.5.1 RCPT first"); break; }
                        Reply("354 Go ahead");
                        var message = new MemoryStream();
                        byte[] l;
                        while ((l = ReadLineBytes()) != null && !(l.Length == 1 && l[0] == '.'))
                        {
                            int skip = l.Length > 0 && l[0] == '.' ? 1 : 0;
                            message.Write(l, skip, l.Length - skip);
                            message.Write(new byte[] { 13, 10 }, 0, 2);
                        }
                        if (l == null) return;
                        Program.Store(message.ToArray());
                        from = rcpt = false;
                        Reply("250 2.0.0 OK stored");
                        break;
                    case "RSET": from = rcpt = false; Reply("250 2.0.0 OK"); break;
                    case "NOOP": Reply("250 2.0.0 OK"); break;
                    case "QUIT": Reply("221 2.0.0 closing connection"); return;
                    default: Reply("502 5.5.1 Unrecognized command"); break;
                }
            }
        }
    }
}
