using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PelteVio.Tests
{
    // The reader stand-in of stubs/Reader on a pseudo-terminal linked as COM5 in the working
    // folder, as the README's start command runs it.
    class ReaderStandIn : IDisposable
    {
        public const string LINK = "COM5";
        private readonly Process socat;

        public ReaderStandIn(params string[] args)
            : this(true, "mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader.exe") + " " + LINK + " " + string.Join(" ", args))
        {
        }

        // Any program at the other end, for a reader that does not answer.
        public static ReaderStandIn Running(string command)
        {
            return new ReaderStandIn(true, command);
        }

        // The bool only tells this constructor from the params one.
        private ReaderStandIn(bool exec, string command)
        {
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,link=" + LINK + ",rawer \"EXEC:" + command + "\"");
            start.UseShellExecute = false;
            socat = Process.Start(start);
            for (int i = 0; i < 50 && !File.Exists(LINK); i++)
                Thread.Sleep(100);
            Thread.Sleep(1000);   // lets mono start the stand-in before the first ping
        }

        // A transponder file: FDX-B code (national id, country), the record, the uid.
        public static string Transponder(long id, int country, Record record)
        {
            MemoryStream data = new MemoryStream();
            byte[] fdxb = new byte[8];
            for (int i = 0; i < 5; i++)
                fdxb[i] = (byte)(id >> (8 * i));
            fdxb[4] = (byte)((fdxb[4] & 0x3F) | ((country & 3) << 6));
            fdxb[5] = (byte)(country >> 2);
            data.Write(fdxb, 0, 8);
            if (record != null)
                data.Write(record.serialize(), 0, 18);
            data.Write(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, 0, 4);
            File.WriteAllBytes("transponder", data.ToArray());
            return "transponder";
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            Thread.Sleep(200);
        }
    }
}
