// Replacement for the maker's update server and licence server, which cannot be had here. The
// program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT):
//   mono Server.exe PORT DATA_FOLDER CERTIFICATE.pfx
// A GET of any host serves the file of DATA_FOLDER named by the path's last segment, or 404.
// A CONNECT (https) is answered over TLS with the certificate that certificate.sh makes.
// The licence server always refuses: /license/ requests get 403.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Server
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string data = args[1];
            X509Certificate2 certificate = new X509Certificate2(args[2], "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    try { using (client) serve(client.GetStream(), data, certificate); }
                    catch (Exception) { }   // the client hung up, or refused the certificate
                }).Start();
            }
        }

        private static void serve(Stream stream, string data, X509Certificate2 certificate)
        {
            using (stream)
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                {
                }

                string method = request[0];
                string path = request.Length > 1 ? request[1] : "";
                int query = path.IndexOf('?');
                if (query >= 0)
                    path = path.Substring(0, query);
                string name = path.Substring(path.LastIndexOf('/') + 1);
                string file = Path.Combine(data, name);

                if (method == "CONNECT")
                {
                    reply(stream, "200 Connection established", null);
                    SslStream tls = new SslStream(stream);
                    tls.AuthenticateAsServer(certificate);
                    serve(tls, data, certificate);
                }
                else if (path.Contains("/license/"))
                    reply(stream, "403 Forbidden", new byte[0]);
                else if (method == "GET" && name.Length > 0 && File.Exists(file))
                    reply(stream, "200 OK", File.ReadAllBytes(file));
                else
                    reply(stream, "404 Not Found", new byte[0]);
                Console.WriteLine(method + " " + path);
            }
        }

        private static void reply(Stream stream, string status, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (body == null ? "\r\n\r\n"
                : "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            stream.Write(head, 0, head.Length);
            if (body != null)
                stream.Write(body, 0, body.Length);
        }
    }
}
