using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// One USB device on a hub port, read from its sysfs folder: its descriptors (the device
/// descriptor, then its configuration blocks) and its strings by index.
/// </summary>
internal class UsbDev
{
    public int iHub;
    public uint iPort;
    public string strPath;

    /// <summary>
    /// Null when the device does not answer.
    /// </summary>
    public virtual byte[] ReadDescriptors()
    {
        try
        {
            return File.ReadAllBytes(Path.Combine(strPath, "descriptors"));
        }
        catch (IOException)
        {
            return null;
        }
    }

    /// <summary>
    /// String 0 is the list of language IDs, one per character; sysfs gives the manufacturer,
    /// product and serial strings in US English.
    /// </summary>
    public virtual string ReadString(byte idx, ushort lang)
    {
        byte[] desc = ReadDescriptors();
        string[] files = { "manufacturer", "product", "serial" };
        for (int i = 0; desc != null && idx != 0 && i < 3; i++)
        {
            if (desc[14 + i] == idx && File.Exists(Path.Combine(strPath, files[i])))
            {
                return File.ReadAllText(Path.Combine(strPath, files[i])).Trim();
            }
        }
        return desc != null && idx == 0 ? "\u0409" : null;
    }
}

/// <summary>
/// A battery's state: charge now and when full, today and as designed (mWh or mAh), and what it
/// is doing (Charging, Discharging, Full).
/// </summary>
internal class BattState
{
    public long lNow;
    public long lFull;
    public long lDesign;
    public string strStatus;
}

internal unsafe partial class Module1
{
    /// <summary>
    /// The name the detection gives a port, modem or bus the machine does not show, so that the
    /// tests reach its stand-in.
    /// </summary>
    internal const string strStandIn = "stand-in";

    internal static ArrayList usbDevs = new ArrayList();

    /// <summary>
    /// The serial ports the machine shows, less the one the system console writes to.
    /// </summary>
    internal static ArrayList ComPortNames()
    {
        ArrayList names = new ArrayList(SerialPort.GetPortNames());
        if (File.Exists("/sys/class/tty/console/active"))
        {
            foreach (string console in File.ReadAllText("/sys/class/tty/console/active").Split())
            {
                names.Remove("/dev/" + console);
            }
        }
        return names;
    }

    /// <summary>
    /// The device files matching pattern in /dev, or the stand-in's name where there are none.
    /// </summary>
    internal static string[] DevFiles(string pattern)
    {
        string[] files = Directory.Exists("/dev") ? Directory.GetFiles("/dev", pattern) : new string[0];
        return files.Length == 0 ? new string[] { strStandIn } : files;
    }

    /// <summary>
    /// Opens a port with a 1 second read timeout: the stand-in given where the machine shows no
    /// port, a serial port by its name (also given as serial), or else the port's device file;
    /// null when it does not open.
    /// </summary>
    internal static Stream OpenPort(string strName, Stream standIn, out SerialPort serial)
    {
        serial = null;
        standIn.ReadTimeout = 1000;
        try
        {
            if (strName == strStandIn || strName.StartsWith("/dev/lp"))
            {
                return strName == strStandIn ? standIn : new FileStream(strName, FileMode.Open, FileAccess.ReadWrite);
            }
            serial = new SerialPort(strName);
            serial.ReadTimeout = 1000;
            serial.Open();
            return serial.BaseStream;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            return null;
        }
    }

    /// <summary>
    /// Writes the bytes through a port's loopback plug and reads them back: 0 when every byte came
    /// back equal, 1 when one changed or did not come back.
    /// </summary>
    internal static int LoopbackExchange(Stream port, byte[] data)
    {
        byte[] back = new byte[data.Length];
        try
        {
            port.Write(data, 0, data.Length);
            for (int n = 0; n < back.Length; )
            {
                n += port.Read(back, n, back.Length - n);
            }
        }
        catch (Exception ex) when (ex is TimeoutException || ex is IOException)
        {
            return 1;
        }
        for (int i = 0; i < data.Length; i++)
        {
            if (back[i] != data[i])
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Sends an AT command line to a modem and reads its reply up to its final OK or ERROR; the
    /// reply, or null when the modem did not finish one in time.
    /// </summary>
    internal static string ModemCommand(Stream port, string strCmd)
    {
        byte[] cmd = Encoding.ASCII.GetBytes(strCmd + "\r");
        StringBuilder reply = new StringBuilder();
        byte[] buf = new byte[64];
        try
        {
            port.Write(cmd, 0, cmd.Length);
            while (!reply.ToString().EndsWith("OK\r\n") && !reply.ToString().EndsWith("ERROR\r\n"))
            {
                int n = port.Read(buf, 0, buf.Length);
                reply.Append(Encoding.ASCII.GetString(buf, 0, n));
            }
        }
        catch (Exception ex) when (ex is TimeoutException || ex is IOException)
        {
            return null;
        }
        return reply.ToString();
    }

    /// <summary>
    /// The USB devices, from /sys/bus/usb where present, else the stand-in bus; GetStringDescriptor
    /// reads their strings by hub and port.
    /// </summary>
    internal static ArrayList UsbDevices()
    {
        ArrayList devs = new ArrayList();
        if (!Directory.Exists("/sys/bus/usb/devices"))
        {
            devs = StandInUsbDevice.Devices();
        }
        else
        {
            foreach (string dir in Directory.GetDirectories("/sys/bus/usb/devices"))
            {
                if (!Path.GetFileName(dir).Contains(":") && File.Exists(Path.Combine(dir, "busnum")))
                {
                    UsbDev dev = new UsbDev();
                    dev.strPath = dir;
                    dev.iHub = int.Parse(File.ReadAllText(Path.Combine(dir, "busnum")).Trim());
                    dev.iPort = uint.Parse(File.ReadAllText(Path.Combine(dir, "devnum")).Trim());
                    devs.Add(dev);
                }
            }
        }
        return usbDevs = devs;
    }

    internal static void FreeStringDescriptors(_STRING_DESCRIPTOR_NODE* node)
    {
        while (node != null)
        {
            _STRING_DESCRIPTOR_NODE* next = node->Next;
            Marshal.FreeHGlobal((IntPtr)node);
            node = next;
        }
    }

    /// <summary>
    /// The first battery in /sys/class/power_supply, its energy or else its charge figures; the
    /// stand-in battery where the machine has none.
    /// </summary>
    internal static BattState ReadBattery()
    {
        string[] supplies = Directory.Exists("/sys/class/power_supply") ? Directory.GetDirectories("/sys/class/power_supply") : new string[0];
        foreach (string dir in supplies)
        {
            if (File.Exists(Path.Combine(dir, "type")) && File.ReadAllText(Path.Combine(dir, "type")).Trim() == "Battery")
            {
                string kind = File.Exists(Path.Combine(dir, "energy_now")) ? "energy_" : "charge_";
                BattState state = new BattState();
                state.lNow = long.Parse(File.ReadAllText(Path.Combine(dir, kind + "now"))) / 1000;
                state.lFull = long.Parse(File.ReadAllText(Path.Combine(dir, kind + "full"))) / 1000;
                state.lDesign = long.Parse(File.ReadAllText(Path.Combine(dir, kind + "full_design"))) / 1000;
                state.strStatus = File.ReadAllText(Path.Combine(dir, "status")).Trim();
                return state;
            }
        }
        return StandInBattery.Read();
    }

    /// <summary>
    /// The battery test's steps as GetBattStepName reads them: the step count, the pointer to the
    /// records, then the records, each with its name at 0x204.
    /// </summary>
    internal static BattTest* MakeBattSteps(string[] names)
    {
        int size = 12 + names.Length * 0xa68;
        byte* test = (byte*)Marshal.AllocHGlobal(size);
        Marshal.Copy(new byte[size], 0, (IntPtr)test, size);
        *(int*)test = names.Length;
        *(long*)(test + 4) = (long)(test + 12);
        for (int i = 0; i < names.Length; i++)
        {
            Marshal.Copy(names[i].ToCharArray(), 0, (IntPtr)(test + 12 + i * 0xa68 + 0x204), names[i].Length);
        }
        return (BattTest*)test;
    }

    /// <summary>
    /// The configuration ROM of each IEEE 1394 node, from /sys/bus/firewire where present, else
    /// the stand-in bus; null when the controller does not answer.
    /// </summary>
    internal static ArrayList Ieee1394Roms()
    {
        if (!Directory.Exists("/sys/bus/firewire/devices"))
        {
            return StandInFireWire.ReadRoms();
        }
        ArrayList roms = new ArrayList();
        foreach (string dir in Directory.GetDirectories("/sys/bus/firewire/devices"))
        {
            if (File.Exists(Path.Combine(dir, "config_rom")))
            {
                roms.Add(File.ReadAllBytes(Path.Combine(dir, "config_rom")));
            }
        }
        return roms;
    }

    /// <summary>
    /// The Bluetooth controller's devices as "address name", from /sys/class/bluetooth where
    /// present, else the stand-in controller; null when the controller does not answer.
    /// </summary>
    internal static ArrayList BluetoothDevices()
    {
        if (!Directory.Exists("/sys/class/bluetooth"))
        {
            return StandInBluetooth.Devices();
        }
        ArrayList devs = new ArrayList();
        foreach (string dir in Directory.GetDirectories("/sys/class/bluetooth"))
        {
            string address = Path.Combine(dir, "address");
            devs.Add((File.Exists(address) ? File.ReadAllText(address).Trim().ToUpperInvariant() : "") + " " + Path.GetFileName(dir));
        }
        return devs;
    }
}
