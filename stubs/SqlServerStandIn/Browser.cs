// Stands in for the SQL Server Browser service (SSRP on UDP 1434): a client given a named instance
// (".\SQLEXPRESS") asks it for the instance's TCP port; Mono's SqlClient sends CLNT_UCAST_INST to
// localhost:1434 and takes the number after "tcp;" in the SVR_RESP.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Browser
    {
        public const int Port = 1434;

        /// <summary>Answers for the instance SQLEXPRESS with this server's TCP port; one machine has one
        /// browser port, so when it is taken the stand-in says so and goes on without it.</summary>
        public static void Start(int tcpPort)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port)); }
            catch (SocketException e)
            {
                Console.Error.WriteLine("SQL Server Browser stand-in: UDP 127.0.0.1:" + Port + " is in use (" + e.Message + "); .\\SQLEXPRESS is not answered by this stand-in.");
                return;
            }
            byte[] info = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;SQLEXPRESS;IsClustered;No;Version;16.0.1000.6;tcp;" + tcpPort + ";;");
            var resp = new byte[3 + info.Length];
            resp[0] = 0x05; resp[1] = (byte)info.Length; resp[2] = (byte)(info.Length >> 8);
            Buffer.BlockCopy(info, 0, resp, 3, info.Length);
            new Thread(() =>
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] req;
                    try { req = udp.Receive(ref from); } catch (SocketException) { continue; }
                    // CLNT_UCAST_INST: 0x04, the instance name, a NUL.
                    if (req.Length > 1 && req[0] == 0x04 &&
                        string.Equals(Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0'), "SQLEXPRESS", StringComparison.OrdinalIgnoreCase))
                        udp.Send(resp, resp.Length, from);
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("SQL Server Browser stand-in on UDP 127.0.0.1:" + Port + ": SQLEXPRESS is tcp " + tcpPort);
        }
    }
}
