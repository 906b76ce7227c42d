/*
 * Finds the serial ports of a reader and exchanges framed bytes with it over one of them. getPorts
 * asks WMI for devices with one USB device ID prefix and returns a cached PortInfo for each COM
 * number it finds. An instance opens a port by name and uses ping to check for an answer and to
 * set timeouts. It then sends frames bounded by PROLOG and EPILOG, with every 0xFD in between
 * doubled, and reads replies through ReadByte or Read.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;

namespace PelteVio
{
    public enum Bus { USB, Bluetooth };

    public class RT150Comm
    {
        // "Objects" of m_ports points to the tuple PortInfo
        private static Hashtable m_ports = new Hashtable();

        /* Retrieves a list of ports found on the system. Each tuple
         * represents a caption/name/type of bus (USB or Bluetooth).
         */
        public static PortInfo[] getPorts()
        {
            List<PortInfo> available_ports = new List<PortInfo>();

            // "Caption","PNPDeviceID"
            ManagementObjectCollection ManObjReturn;
            // Keeps only PnP devices whose ID starts with this prefix. The four backslashes in the
            // C# source reach WQL as two, which WQL reads as one literal backslash.
            using (ManagementObjectSearcher ManObjSearch = new ManagementObjectSearcher("Select Caption,PNPDeviceID From Win32_PnPEntity Where PNPDeviceID Like 'USB\\\\VID_10C4&PID_EA60%'"))
            {
                ManObjReturn = ManObjSearch.Get();
            }

            foreach (ManagementObject ManObjTemp in ManObjReturn)
            {
                String caption = (String)ManObjTemp.GetPropertyValue("Caption");
                System.Console.WriteLine(caption);
                // Takes the COM number from the caption. For example, "USB Serial (COM7)" gives
                // group 2 = "7", name "COM7" and caption "COM7 (USB)". Captions without (COMn) are
                // skipped.
                Match caption_match = Regex.Match(caption, "(.*)\\(COM([0-9]+)\\)(.*)", RegexOptions.IgnoreCase);
                if (caption_match.Success)
                {
                    String number_s = caption_match.Groups[2].Value;
                    int number = 0;
                    int.TryParse(number_s, out number);
                    String deviceid = (String)ManObjTemp.GetPropertyValue("PNPDeviceID");
                    if (deviceid.StartsWith("USB"))
                    {
                        // The first PortInfo made for a COM number stays in m_ports for the rest
                        // of the process and is returned again on later calls, keeping its first
                        // caption and bus. Numbers missing from a scan stay cached but are not
                        // returned.
                        PortInfo info = (PortInfo)m_ports[number];
                        if (info == null)
                        {
                            info = new PortInfo();
                            info.caption = "COM" + number_s + " (USB)";
                            info.name = "COM" + number_s;
                            info.bus = Bus.USB;
                            m_ports[number] = info;
                        }
                        available_ports.Add(info);
                    }
                    else
                    {
                        PortInfo info = (PortInfo)m_ports[number];
                        if (info == null)
                        {
                            info = new PortInfo();
                            info.caption = "COM" + number_s + " (Bluetooth)";
                            info.name = "COM" + number_s;
                            info.bus = Bus.Bluetooth;
                            m_ports[number] = info;
                        }
                        available_ports.Add(info);
                    }
                }
            }
            ManObjReturn.Dispose();

            return available_ports.ToArray();
        }

        private static byte[] PROLOG = new byte[] { 0xFD, 0x00 };
        private static byte[] EPILOG = new byte[] { 0xFD, 0x01 };
        private static byte[] CMD_LOCK = new byte[] { 0x00 };
        private static byte[] CMD_LOAD_SLICE = new byte[] { 0x01 };
        private static byte[] CMD_UNLOCK = new byte[] { 0x02 };
        private static byte[] CMD_SEND_BYTES = new byte[] { 0x03 };

        internal SerialPort m_port;

        private void send_escaped_bytes(byte[] bytes, int offset, int length)
        {
            // A buffer of twice the length covers the case where every byte is 0xFD. For example,
            // {0x12, 0xFD} is written as {0x12, 0xFD, 0xFD} with count 3, so a payload 0xFD cannot
            // form the PROLOG or EPILOG pair.
            byte[] buffer = new byte[2 * length];
            int count = 0;

            for (int i = 0; i < length; i++)
            {
                byte b = bytes[offset + i];
                buffer[count++] = b;
                if (b == 0xFD)
                    buffer[count++] = b;
            }
            m_port.Write(buffer, 0, count);
        }

        public bool open(String pname)
        {
            // Uses 9600 baud, 8 data bits, no parity and one stop bit. m_port keeps the new
            // SerialPort even when Open fails, so close still finds it and sees it closed.
            m_port = new SerialPort(pname, 9600, Parity.None, 8, StopBits.One);
            try
            {
                m_port.Open();
            }
            catch (Exception) { return false; }
            return true;
        }

        public bool ping(int ntries)
        {
            byte[] request = new byte[] { 0xFD, 0x00, 0xFD, 0x01 };
            // Each failed try ends within half a second. A timeout or any byte other than 0x80
            // moves on to the next try, and an ntries of 0 or less returns false at once.
            m_port.WriteTimeout = 500;
            m_port.ReadTimeout = 500;
            for (int i = 0; i < ntries; i++)
            {
                try
                {
                    m_port.Write(request, 0, request.Length);
                    int answer = m_port.ReadByte();
                    if (answer == 0x80)
                    {
                        // This longer timeout stays for every later read on the port.
                        m_port.ReadTimeout = 2500;
                        return true;
                    }
                }
                catch (Exception) { }
            }
            return false;
        }

        public AppInfo get_loaded_application()
        {
            byte[] request = new byte[] { 0xFD, 0x00, 0x04, 0xFD, 0x01 };
            try
            {
                m_port.Write(request, 0, request.Length);
                // A 0x84 reply is followed by two bytes, read as id and version; any other reply
                // or an exception gives null.
                int answer = m_port.ReadByte();
                if (answer == 0x84)
                {
                    AppInfo info = new AppInfo();
                    info.id = m_port.ReadByte();
                    info.version = m_port.ReadByte();
                    return info;
                }
            }
            catch (Exception) { }
            return null;
        }

        public void send_command(byte[] command)
        {
            try
            {
                // Write errors are swallowed, so the caller gets no sign that a frame was lost.
                m_port.Write(PROLOG, 0, PROLOG.Length);
                m_port.Write(CMD_SEND_BYTES, 0, CMD_SEND_BYTES.Length);
                send_escaped_bytes(command, 0, command.Length);
                m_port.Write(EPILOG, 0, EPILOG.Length);
            }
            catch (Exception) { }
        }

        public void send_raw_command(byte[] command)
        {
            try
            {
                // Sends the same frame without the CMD_SEND_BYTES byte, so the escaped body is the
                // caller's bytes alone.
                m_port.Write(PROLOG, 0, PROLOG.Length);
                send_escaped_bytes(command, 0, command.Length);
                m_port.Write(EPILOG, 0, EPILOG.Length);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A reader that does not answer in time gives -1, which no caller takes for a reply.
        /// </summary>
        public int ReadByte()
        {
            try { return m_port.ReadByte(); }
            catch (TimeoutException) { return -1; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            // Returns how many bytes arrived, which can be fewer than count. Unlike ReadByte, a
            // timeout here throws TimeoutException.
            return m_port.Read(buffer, offset, count);
        }

        public void close()
        {
            // Does nothing before open or on a port that is already closed.
            if (m_port != null && m_port.IsOpen)
                m_port.Close();
        }
    }
}
