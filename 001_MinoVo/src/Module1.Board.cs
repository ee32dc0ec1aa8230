using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    // Where Linux shows the board's parts.
    internal static string strPciRoot = "/sys/bus/pci/devices";
    internal const string strAcpiTables = "/sys/firmware/acpi/tables";
    internal const string strRtc = "/sys/class/rtc/rtc0/since_epoch";
    private const string strDmi = "/sys/class/dmi/id";

    private static readonly string[] strDmiFiles = { "bios_vendor", "bios_version", "bios_date", "sys_vendor", "product_name", "product_serial" };
    internal static readonly string[] strMBInfoNames = { "BIOS vendor", "BIOS version", "BIOS date", "Manufacturer", "Model", "Serial number" };
    internal static readonly string[] strVideoInfoNames = { "Monitor Name", "Width", "Height", "Bits on color pixel", "Working area", "Primary", "Display" };

    /// <summary>
    /// Item 0 to 5: BIOS vendor, version and date, system manufacturer, model and serial number,
    /// from /sys/class/dmi/id, or from the DMI stand-in where the machine has none; "" past them.
    /// </summary>
    internal static string GetMBInfo(int iItem)
    {
        if (iItem >= strDmiFiles.Length)
        {
            return "";
        }
        if (!Directory.Exists(strDmi))
        {
            return MinoVo.DmiBoard.Read(strDmiFiles[iItem]);
        }
        try
        {
            return File.ReadAllText(Path.Combine(strDmi, strDmiFiles[iItem])).Trim();
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return "";
        }
    }

    /// <summary>
    /// Item iItem (strVideoInfoNames) of the primary screen.
    /// </summary>
    internal static string GetVideoInfo(int iItem)
    {
        return VideoInfo(Array.IndexOf(Screen.AllScreens, Screen.PrimaryScreen), iItem);
    }

    internal static string VideoInfo(int iScreen, int iItem)
    {
        Screen screen = Screen.AllScreens[iScreen];
        switch (iItem)
        {
            case 0:
                return screen.DeviceName;
            case 1:
                return screen.Bounds.Width.ToString();
            case 2:
                return screen.Bounds.Height.ToString();
            case 3:
                return screen.BitsPerPixel.ToString();
            case 4:
                return screen.WorkingArea.Width + " x " + screen.WorkingArea.Height;
            case 5:
                return screen.Primary ? "Yes" : "No";
        }
        return iItem == 6 ? Environment.GetEnvironmentVariable("DISPLAY") ?? "" : "";
    }

    /// <summary>
    /// Motherboard sub-test iTest, by its box on the page: 0 PCI, 1 SCSI, 2 ACPI, 3 CMOS, 4 IDE,
    /// 5 floppy controller, 6 Windows error log (the board's errors in the system event log). 0
    /// pass, 1 fail, -1 where the machine shows no such part or no log.
    /// </summary>
    internal static int MBTest(int iTest)
    {
        try
        {
            switch (iTest)
            {
                case 0:
                    return PciTest();
                case 1:
                    return PartTest("/sys/class/scsi_host", "host*", "proc_name");
                case 2:
                    return AcpiTest();
                case 3:
                    return CmosTest();
                case 4:
                    return PartTest("/proc/ide", "hd*", "media");
                case 5:
                    return PartTest("/sys/block", "fd*", "size");
                case 6:
                    return Math.Sign(ErrorEvents("ACPI", "PCI", "WHEA"));
            }
            return -1;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
        {
            return 1;
        }
    }

    /// <summary>
    /// Each PCI device's config space is read: its vendor id must not be 0xFFFF or 0 (no device
    /// answers) and must be the one the kernel lists for it.
    /// </summary>
    private static int PciTest()
    {
        string[] devices = Directory.Exists(strPciRoot) ? Directory.GetDirectories(strPciRoot) : new string[0];
        if (devices.Length == 0)
        {
            return -1;
        }
        foreach (string device in devices)
        {
            byte[] config = new byte[2];
            using (FileStream fs = File.OpenRead(Path.Combine(device, "config")))
            {
                if (fs.Read(config, 0, 2) < 2)
                {
                    return 1;
                }
            }
            int iVendor = config[0] | config[1] << 8;
            string strVendor = Path.Combine(device, "vendor");
            if (iVendor == 0xFFFF || iVendor == 0
                || (File.Exists(strVendor) && Convert.ToInt32(File.ReadAllText(strVendor).Trim(), 16) != iVendor))
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Each table the kernel exposes carries its name and length in its header, and its bytes add
    /// up to 0 (the FACS has no checksum).
    /// </summary>
    private static int AcpiTest()
    {
        string[] tables = Directory.Exists(strAcpiTables) ? Directory.GetFiles(strAcpiTables) : new string[0];
        if (tables.Length == 0)
        {
            return -1;
        }
        foreach (string table in tables)
        {
            byte[] data = File.ReadAllBytes(table);
            string strName = Path.GetFileName(table);
            if (data.Length < 36 || !strName.StartsWith(Encoding.ASCII.GetString(data, 0, 4)) || BitConverter.ToInt32(data, 4) != data.Length)
            {
                return 1;
            }
            byte sum = 0;
            foreach (byte b in data)
            {
                sum += b;
            }
            if (sum != 0 && !strName.StartsWith("FACS"))
            {
                return 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// The real-time clock must tick and keep within a day of the system clock (it may keep local
    /// time).
    /// </summary>
    private static int CmosTest()
    {
        if (!File.Exists(strRtc))
        {
            return -1;
        }
        long lFirst = long.Parse(File.ReadAllText(strRtc).Trim());
        Thread.Sleep(1100);
        long lSecond = long.Parse(File.ReadAllText(strRtc).Trim());
        long lNow = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        return lSecond > lFirst && Math.Abs(lSecond - lNow) < 86400 ? 0 : 1;
    }

    /// <summary>
    /// The parts under dir that match pattern each show a value in their file: empty or 0 fails.
    /// </summary>
    private static int PartTest(string dir, string pattern, string file)
    {
        string[] parts = Directory.Exists(dir) ? Directory.GetDirectories(dir, pattern) : new string[0];
        if (parts.Length == 0)
        {
            return -1;
        }
        foreach (string part in parts)
        {
            string strValue = File.ReadAllText(Path.Combine(part, file)).Trim();
            if (strValue.Length == 0 || strValue == "0")
            {
                return 1;
            }
        }
        return 0;
    }
}
