// Stand-in for the SMTP mail server that frmeMailStatus sends through (appSettings SmtpHost /
// SmtpPort). No mail server can be had here, so this small server listens on 127.0.0.1, takes
// the plain SMTP dialogue (HELO/EHLO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; no TLS, no
// AUTH) and writes each message it receives, as sent, to <folder>/<n>.eml.
// Run: mono SmtpStandIn.exe [port, default 2525] [folder, default ./mail]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    public class SmtpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string cFolder;
        private int nMessages;
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public SmtpServer(int nPort, string folder)
        {
            cFolder = folder;
            Directory.CreateDirectory(cFolder);
            listener = new TcpListener(IPAddress.Loopback, nPort);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    // A client that drops (a port probe) ends its own dialogue only.
                    new Thread(() => { try { Serve(client); } catch (IOException) { } }) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost SMTP stand-in");
                string cFrom = "";
                var aTo = new List<string>();
                string cLine;
                while ((cLine = reader.ReadLine()) != null)
                {
                    string cCmd = cLine.Length >= 4 ? cLine.Substring(0, 4).ToUpperInvariant() : cLine.ToUpperInvariant();
                    switch (cCmd)
                    {
                        case "HELO":
                            writer.WriteLine("250 localhost");
                            break;
                        case "EHLO":
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 8BITMIME");
                            break;
                        case "MAIL":
                            cFrom = Address(cLine);
                            aTo.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        // Recipients are taken even before MAIL FROM, and DATA below is taken even
                        // with none, where a real server answers 503 to commands out of order.
                        case "RCPT":
                            aTo.Add(Address(cLine));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var sb = new StringBuilder();
                            // Only a line beginning with two dots loses its first dot; RFC 5321
                            // drops the leading dot of any line that starts with one and has more
                            // characters, so a line like .x keeps its dot here.
                            while ((cLine = reader.ReadLine()) != null && cLine != ".")
                                sb.Append(cLine.StartsWith("..") ? cLine.Substring(1) : cLine).Append("\r\n");
                            int n = Interlocked.Increment(ref nMessages);
                            File.WriteAllText(Path.Combine(cFolder, n.ToString("D4") + ".eml"),
                                "X-Envelope-From: " + cFrom + "\r\nX-Envelope-To: " + string.Join(", ", aTo) + "\r\n" + sb, Encoding.ASCII);
                            writer.WriteLine("250 OK queued as " + n.ToString());
                            break;
                        case "RSET":
                            cFrom = "";
                            aTo.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string Address(string cLine)
        {
            int a = cLine.IndexOf('<'), b = cLine.IndexOf('>');
            return a >= 0 && b > a ? cLine.Substring(a + 1, b - a - 1) : cLine.Substring(cLine.IndexOf(':') + 1).Trim();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            int nPort = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string folder = args.Length > 1 ? args[1] : "mail";
            using (var server = new SmtpServer(nPort, folder))
            {
                Console.WriteLine("SMTP stand-in on 127.0.0.1:" + server.Port + ", mail to " + Path.GetFullPath(folder));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
