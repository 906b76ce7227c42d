// Stand-in for the InTheHand Bluetooth library: a Bluetooth radio is a device these machines
// lack. The devices in range are the lines of bluetooth.txt in the working folder, each
// "address;name;PIN;paired" (paired is True or False). No file means no radio.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using InTheHand.Net.Sockets;

namespace InTheHand.Net.Bluetooth
{
    public class BluetoothRadio
    {
        public static BluetoothRadio PrimaryRadio
        {
            get { return File.Exists(Devices.FILE) ? new BluetoothRadio() : null; }
        }
    }

    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public static class BluetoothSecurity
    {
        // Pairs the device when the PIN is the one it expects.
        public static bool PairRequest(string device, string pin)
        {
            // Unlike the library, which asks the remote device to pair with the PIN, this stub
            // only compares the address and PIN with a line of bluetooth.txt and, on a match,
            // rewrites that line as paired; an unknown address or a wrong PIN gives false.
            List<string[]> lines = Devices.load();
            foreach (string[] line in lines)
            {
                if (line[0] == device && line[2] == pin)
                {
                    line[3] = true.ToString();
                    Devices.save(lines);
                    return true;
                }
            }
            return false;
        }
    }

    internal static class Devices
    {
        public const string FILE = "bluetooth.txt";

        public static List<string[]> load()
        {
            List<string[]> lines = new List<string[]>();
            foreach (string line in File.ReadAllLines(FILE))
            {
                string[] fields = line.Split(';');
                if (fields.Length == 4)
                    lines.Add(fields);
            }
            return lines;
        }

        public static void save(List<string[]> lines)
        {
            List<string> text = new List<string>();
            foreach (string[] line in lines)
                text.Add(string.Join(";", line));
            File.WriteAllLines(FILE, text.ToArray());
        }
    }
}

namespace InTheHand.Net.Sockets
{
    using InTheHand.Net.Bluetooth;

    public class BluetoothDeviceInfo
    {
        private string address;
        private string name;

        internal BluetoothDeviceInfo(string address, string name)
        {
            this.address = address;
            this.name = name;
        }

        /// <summary>
        /// This stub gives the address as a string, while the library's DeviceAddress is a
        /// BluetoothAddress.
        /// </summary>
        public string DeviceAddress
        {
            get { return address; }
        }

        public string DeviceName
        {
            get { return name; }
            set { name = value; }
        }

        public bool Authenticated
        {
            get
            {
                foreach (string[] line in Devices.load())
                    if (line[0] == address)
                        return bool.Parse(line[3]);
                return false;
            }
        }

        // Stores the name set on this object.
        public void Update()
        {
            List<string[]> lines = Devices.load();
            foreach (string[] line in lines)
                if (line[0] == address)
                    line[1] = name;
            Devices.save(lines);
        }

        // The serial service needs no setting up here.
        public void SetServiceState(Guid service, bool state, bool throwOnError)
        {
        }
    }
}

namespace InTheHand.Windows.Forms
{
    using InTheHand.Net.Bluetooth;

    // Lists the devices in range and lets the user pick one.
    public class SelectBluetoothDeviceDialog
    {
        public BluetoothDeviceInfo SelectedDevice { get; private set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            Form form = new Form();
            form.Text = "Select Bluetooth Device";
            form.StartPosition = FormStartPosition.CenterParent;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            foreach (string[] line in Devices.load())
                list.Items.Add(line[0] + " " + line[1]);
            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.DialogResult = DialogResult.OK;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.Dock = DockStyle.Bottom;
            cancel.DialogResult = DialogResult.Cancel;
            form.Controls.Add(list);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;

            DialogResult result = form.ShowDialog(owner);
            if (result == DialogResult.OK && list.SelectedIndex >= 0)
            {
                string[] line = Devices.load()[list.SelectedIndex];
                SelectedDevice = new BluetoothDeviceInfo(line[0], line[1]);
                return result;
            }
            return DialogResult.Cancel;
        }
    }
}
