// Stand-in for the reader, a device these machines lack. It answers RT150Comm's frames on its
// standard input and output, which socat joins to a pseudo-terminal linked as COM<n>:
//   socat pty,link=COM5,rawer EXEC:"mono Reader.exe COM5 [--app ID.VERSION] [--transponder FILE] [--rt150] [--reject-slices]"
// Files it keeps beside the link: LINK.app (the uploaded application), LINK.start (the START
// configuration names), LINK.rt150 (the blocks of an RT150 update). With --reject-slices it
// refuses every slice of an application upload, yet still commits what it holds.
// The reader checks the licence key, so it is the licence authority here, and like any licence
// server stand-in it refuses every key.
using System;
using System.Collections.Generic;
using System.IO;

namespace Reader
{
    static class Program
    {
        private const byte REFUSED = 126;

        private static Stream output;
        private static string link;
        private static int appId = 5, appVersion = 5;
        private static string transponder;
        private static bool rt150;
        private static bool rejectSlices;
        private static MemoryStream upload;
        private static SortedDictionary<int, byte[]> blocks = new SortedDictionary<int, byte[]>();

        static void Main(string[] args)
        {
            link = args[0];
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--app")
                {
                    string[] app = args[++i].Split('.');
                    appId = int.Parse(app[0]);
                    appVersion = int.Parse(app[1]);
                }
                else if (args[i] == "--transponder")
                    transponder = args[++i];
                else if (args[i] == "--rt150")
                    rt150 = true;
                else if (args[i] == "--reject-slices")
                    rejectSlices = true;
            }
            if (File.Exists(link + ".app"))
                loaded(File.ReadAllBytes(link + ".app"));

            Stream input = Console.OpenStandardInput();
            output = Console.OpenStandardOutput();
            MemoryStream payload = null;
            bool escape = false;
            int b;
            while ((b = input.ReadByte()) != -1)
            {
                if (escape)
                {
                    escape = false;
                    if (b == 0x00)
                        payload = new MemoryStream();
                    else if (b == 0x01 && payload != null)
                    {
                        answer(payload.ToArray());
                        payload = null;
                    }
                    else if (b == 0xFD && payload != null)
                        payload.WriteByte(0xFD);
                }
                else if (b == 0xFD)
                    escape = true;
                else if (payload != null)
                    payload.WriteByte((byte)b);
            }
        }

        private static void loaded(byte[] image)
        {
            appId = image[0];
            appVersion = image[1];
        }

        private static void reply(params byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }

        private static void answer(byte[] p)
        {
            if (p.Length == 0)
                reply(0x80);
            else if (rt150)
                answerRT150(p);
            else if (p[0] == 0x04 && p.Length == 1)
                reply(0x84, (byte)appId, (byte)appVersion);
            else if (p[0] == 0x00 && p.Length == 17)
            {
                upload = new MemoryStream();
                upload.Write(p, 1, 16);
                reply(129);
            }
            else if (p[0] == 0x01 && p.Length == 81 && upload != null)
            {
                if (rejectSlices)
                    reply(0xFF);
                else
                {
                    upload.Write(p, 1, 80);
                    reply(130);
                }
            }
            else if (p[0] == 0x02 && p.Length == 1 && upload != null)
            {
                byte[] image = upload.ToArray();
                File.WriteAllBytes(link + ".app", image);
                loaded(image);
                upload = null;
                reply(131);
            }
            else if (p[0] == 0x03 && p.Length > 1)
                command(p);
        }

        private static void command(byte[] p)
        {
            byte[] rest = new byte[p.Length - 2];
            Array.Copy(p, 2, rest, 0, rest.Length);
            if (p[1] == 0x01)   // START with the configuration names
            {
                File.WriteAllBytes(link + ".start", rest);
                reply(0x81);
            }
            else if (p[1] == 0x00 && rest.Length > 0)   // keyed read
                reply(REFUSED);
            else if (p[1] == 0x00)   // read
            {
                if (transponder == null || !File.Exists(transponder))
                    return;
                byte[] data = File.ReadAllBytes(transponder);
                if (data.Length == 30)
                    reply(130);
                else if (data.Length == 12)
                    reply(64);
                else
                    return;
                reply(data);
            }
            else if (p[1] == 0x02)   // write, which carries the key
                reply(REFUSED);
        }

        private static void answerRT150(byte[] p)
        {
            if (p.Length == 2 && p[0] == 1 && p[1] == 24)   // gate on
            {
                blocks.Clear();
                reply(129);
            }
            else if (p.Length == 110 && p[0] == 1)
            {
                byte[] block = new byte[108];
                Array.Copy(p, 2, block, 0, 108);
                blocks[p[1]] = block;
                reply(129);
            }
            else if (p.Length == 2 && p[0] == 1 && p[1] == 25)   // end
            {
                using (FileStream file = File.Create(link + ".rt150"))
                    foreach (byte[] block in blocks.Values)
                        file.Write(block, 0, block.Length);
            }
        }
    }
}
