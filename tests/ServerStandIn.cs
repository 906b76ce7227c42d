using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PelteVio.Tests
{
    // The update-server replacement of stubs/Server, the test host's http_proxy.
    class ServerStandIn : IDisposable
    {
        public static readonly int PORT = FreePort();
        private readonly Process server;
        public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

        // Serves the shipped data, with the files given (name, content) put in its place, or removed.
        // Requests holds the lines it logs, whole once it is disposed.
        public ServerStandIn(params string[] replaced)
        {
            string data = Path.Combine(Environment.CurrentDirectory, "data");
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)), true);
            for (int i = 0; i < replaced.Length; i += 2)
                if (replaced[i + 1] == null)
                    File.Delete(Path.Combine(data, replaced[i]));
                else
                    File.WriteAllText(Path.Combine(data, replaced[i]), replaced[i + 1]);

            ProcessStartInfo start = new ProcessStartInfo("mono",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe") + " " + PORT + " " + data + " "
                + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tls", "server.pfx"));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;   // drained: a full pipe would stop the server
            server = Process.Start(start);
            server.OutputDataReceived += (sender, e) => { if (e.Data != null) Requests.Enqueue(e.Data); };
            server.BeginOutputReadLine();
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", PORT).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        // Below the ephemeral range: a connection to a free port there may meet itself.
        private static int FreePort()
        {
            for (int port = 20000; ; port++)
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
