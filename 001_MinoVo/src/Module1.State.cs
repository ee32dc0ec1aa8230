using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    // Flags shared between the form, its workers and the test callbacks.
    internal static bool cancelTests;
    internal static volatile bool bSleepTimer;
    internal static bool bAreDevInstalled;
    internal static bool bAbortStartup;
    internal static bool bIsUsbMediaFound;
    internal static volatile bool fSleepLock;
    internal static bool fDisablePressed;
    internal static volatile bool fShowTimeOverForm;
    internal static volatile bool fTimeOver;
    internal static volatile bool fTimeToExit;
    internal static bool fSecondRun;
    internal static bool bDriveTestPossible;
    internal static int iCurrTestDone;
    internal static int iCurrTestNum;
    internal static int g_iTotalTests;
    internal static volatile int iStopVideoTests;
    internal static volatile int iEndVideoTest;
    internal static volatile bool bVideoTimersStarted;
    internal static volatile bool bStopTests;
    internal static volatile bool bPauseTests;
    internal static byte uchNumMemTests;
    internal static uint uiMemDonePercent;
    internal static bool bWriteFinished;
    internal static uint uiBurnStatus;
    internal static uint uiCdStatus0;
    internal static uint uiCdStatus1;
    internal static uint uiCdStatus2;
    internal static uint uiCdStatus3;
    internal static uint uiCdStatus4;
    internal static int axg;
    internal static int axh;
    internal static int axi;
    internal static int axj;
    internal static int axk;
    internal static int axp;
    internal static int axq;
    internal static int axr;
    internal static int axs;
    internal static int axt;
    internal static int axu;
    internal static int axv;

    // Windows that progress and stop messages are posted to.
    internal static HWND__* hQtWizMainWin;
    internal static HWND__* hEventForm;
    internal static HWND__* hwMainForm;
    internal static HWND__* hwMemTest;
    internal static HWND__* hwCd0;
    internal static HWND__* hwCd1;
    internal static HWND__* hwCd2;
    internal static HWND__* hwCd3;
    internal static HWND__* hwCd4;

    private static xmlini cmpIni;

    internal static bool isAnyWiFiSubTestsSelected(WiFiCfg pCfg)
    {
        return pCfg.isGeneric != 0 || pCfg.isSignal != 0 || pCfg.iPingGate != 0
            || pCfg.iTrasfer != 0 || pCfg.iInternetTest != 0;
    }

    /// <summary>
    /// Check boxes 0 to 4: generic, signal, ping gateway, transfer, internet. The transfer size
    /// list holds 5 and 10, as in SetEthnetGenCheckBoxes.
    /// </summary>
    internal static void SetWiFiCfg(WiFiCfg pCfg, CheckBox[] pCh, CheckBox chIgnore, TextBox txtSSID,
        NumericUpDown nuPercent, ComboBox pCombo, TextBox txtBxNetPath)
    {
        pCfg.isGeneric = pCh[0].Checked ? 1 : 0;
        pCfg.isSignal = pCh[1].Checked ? 1 : 0;
        pCfg.iPingGate = pCh[2].Checked ? 1 : 0;
        pCfg.iTrasfer = pCh[3].Checked ? 1 : 0;
        pCfg.iInternetTest = pCh[4].Checked ? 1 : 0;
        pCfg.bIgnoreSSID = chIgnore.Checked;
        pCfg.strSSID = txtSSID.Text;
        pCfg.iSigPwr = (int)nuPercent.Value;
        pCfg.iTransferSize = pCombo.SelectedIndex == 1 ? 10 : 5;
        pCfg.strDest = txtBxNetPath.Text;
    }

    /// <summary>
    /// The reverse of SetEthnetGenCheckBoxes for the adapter at indx.
    /// </summary>
    internal static void SetEthnetCfgGen(EthnetCfgGen pCfg, CheckBox[] pCh, ComboBox pCombo, TextBox pTex, int indx)
    {
        SetEthnetCfg2((NetCfg)pCfg.arrlNetCfg[indx], pCh, pCombo, pTex);
    }

    internal static bool isAnyEthnetSubTestsSelected2(NetCfg pCfg)
    {
        return pCfg.iPingLocal != 0 || pCfg.iPingGate != 0 || pCfg.iTrasfer != 0 || pCfg.iInternetTest != 0;
    }

    /// <summary>
    /// The reverse of SetEthnetCheckBoxes2.
    /// </summary>
    internal static void SetEthnetCfg2(NetCfg pCfg, CheckBox[] pCh, ComboBox pCombo, TextBox pTex)
    {
        pCfg.iPingLocal = pCh[0].Checked ? 1 : 0;
        pCfg.iPingGate = pCh[1].Checked ? 1 : 0;
        pCfg.iTrasfer = pCh[2].Checked ? 1 : 0;
        pCfg.iInternetTest = pCh[3].Checked ? 1 : 0;
        pCfg.iTransferSize = pCombo.SelectedIndex == 1 ? 10 : 5;
        pCfg.strDest = pTex.Text;
    }

    internal static bool isAnyComSubTestsSelected(ComCfg pCfg)
    {
        return pCfg.isInit != 0 || pCfg.isTimeouts != 0 || pCfg.isSettings != 0
            || pCfg.isRandom != 0 || pCfg.isOne != 0 || pCfg.isZero != 0;
    }

    /// <summary>
    /// Check boxes 0 to 5: init, timeouts, settings, random, ones, zeros.
    /// </summary>
    internal static void SetComCfg(ComCfg pCfg, CheckBox[] pCh)
    {
        pCfg.isInit = pCh[0].Checked ? 1 : 0;
        pCfg.isTimeouts = pCh[1].Checked ? 1 : 0;
        pCfg.isSettings = pCh[2].Checked ? 1 : 0;
        pCfg.isRandom = pCh[3].Checked ? 1 : 0;
        pCfg.isOne = pCh[4].Checked ? 1 : 0;
        pCfg.isZero = pCh[5].Checked ? 1 : 0;
    }

    internal static bool isAnyKBSubTestsSelected(KBCfg pCfg)
    {
        return pCfg.isGeneric != 0 || pCfg.isNoteBook != 0 || pCfg.isNoteBookType1 != 0;
    }

    /// <summary>
    /// Radio buttons 0 to 2: generic keyboard, notebook, notebook type 1.
    /// </summary>
    internal static void SetKBCfg(KBCfg pCfg, RadioButton[] pRb)
    {
        pCfg.isGeneric = pRb[0].Checked ? 1 : 0;
        pCfg.isNoteBook = pRb[1].Checked ? 1 : 0;
        pCfg.isNoteBookType1 = pRb[2].Checked ? 1 : 0;
    }

    /// <summary>
    /// Check boxes 0 and 1: generic, exchange.
    /// </summary>
    internal static void SetLptCfg(LptCfg pCfg, CheckBox[] pCh)
    {
        pCfg.isGeneric = pCh[0].Checked ? 1 : 0;
        pCfg.isExchange = pCh[1].Checked ? 1 : 0;
    }

    /// <summary>
    /// Check boxes 0 and 1: interactive, smart battery.
    /// </summary>
    internal static void SetBattCfg(BattCfg pCfg, CheckBox[] pCh)
    {
        pCfg.isInteract = pCh[0].Checked ? 1 : 0;
        pCfg.isSmart = pCh[1].Checked ? 1 : 0;
    }

    internal static bool isAnyUsbSubTestsSelected(UsbCfg pCfg)
    {
        return pCfg.isGeneric != 0 || pCfg.param2 != 0 || pCfg.param3 != 0 || pCfg.param4 != 0 || pCfg.param5 != 0;
    }

    /// <summary>
    /// Check boxes 0 to 4: generic, then the four further USB checks.
    /// </summary>
    internal static void SetUsbCfg(UsbCfg pCfg, CheckBox[] pCh)
    {
        pCfg.isGeneric = pCh[0].Checked ? 1 : 0;
        pCfg.param2 = pCh[1].Checked ? 1 : 0;
        pCfg.param3 = pCh[2].Checked ? 1 : 0;
        pCfg.param4 = pCh[3].Checked ? 1 : 0;
        pCfg.param5 = pCh[4].Checked ? 1 : 0;
    }

    // Information pages; filled with the jobs that show them.
    /// <summary>
    /// Reads string DescriptorIndex in LanguageID from the device at ConnectionIndex on the hub
    /// hHubDevice numbers (see UsbDevices) into a new node, which the caller frees with FreeHGlobal;
    /// null when the device has no such string or does not answer.
    /// </summary>
    internal static _STRING_DESCRIPTOR_NODE* GetStringDescriptor(void* hHubDevice, uint ConnectionIndex, byte DescriptorIndex, ushort LanguageID)
    {
        string str = null;
        foreach (UsbDev dev in usbDevs)
        {
            if (dev.iHub == (long)hHubDevice && dev.iPort == ConnectionIndex)
            {
                str = dev.ReadString(DescriptorIndex, LanguageID);
            }
        }
        if (str == null)
        {
            return null;
        }
        _STRING_DESCRIPTOR_NODE* node = (_STRING_DESCRIPTOR_NODE*)Marshal.AllocHGlobal(sizeof(_STRING_DESCRIPTOR_NODE) + str.Length * 2);
        node->Next = null;
        node->DescriptorIndex = DescriptorIndex;
        node->LanguageID = LanguageID;
        node->bLength = (byte)(2 + str.Length * 2);
        node->bDescriptorType = 3;
        char* pChars = &node->bString;
        for (int i = 0; i < str.Length; i++)
        {
            pChars[i] = str[i];
        }
        return node;
    }

    // The line buffer of LogFile2 is a native vector of 28-byte strings: first element pointer at
    // +4, end pointer at +8; a string keeps its characters inline at +4 while its capacity (at
    // +24) is below 16, else behind the pointer at +4.
    internal static uint VectorSize(std.string_vector* vector)
    {
        return (uint)((*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4)) / 28);
    }

    internal static std.string_record* VectorAt(std.string_vector* vector, uint index)
    {
        return (std.string_record*)(uint)(*(int*)((byte*)vector + 4) + index * 28);
    }

    internal static sbyte* StringChars(std.string_record* text)
    {
        if (*(uint*)((byte*)text + 24) < 16u)
        {
            return (sbyte*)((byte*)text + 4);
        }
        return (sbyte*)(uint)*(int*)((byte*)text + 4);
    }

    internal static void VectorClear(std.string_vector* vector)
    {
        *(int*)((byte*)vector + 8) = *(int*)((byte*)vector + 4);
    }

    internal static void CopyRecord(std.string_record* dest, std.string_record* source)
    {
        Buffer.MemoryCopy(source, dest, 28, 28);
    }

    internal static void RecordDestructor(std.destructible_record* record)
    {
    }

    /// <summary>
    /// Runs the function when the process exits.
    /// </summary>
    internal static void _atexit_m(delegate*<void> func)
    {
        AppDomain.CurrentDomain.ProcessExit += delegate { func(); };
    }

    /// <summary>
    /// The exit handler RegisterExitHandler installs: the open comparison settings are saved.
    /// </summary>
    internal static void SaveCompareSettings()
    {
        if (cmpIni != null)
        {
            cmpIni.Save();
        }
    }

    // Functions handed to the configuration comparison dialog.
    internal static void Init(string strFilePath)
    {
        cmpIni = new xmlini(strFilePath);
    }

    internal static void Init2()
    {
        cmpIni.Save();
    }

    internal static void WriteString(string strSection, string strKey, string strValue)
    {
        cmpIni.WriteString(strSection, strKey, strValue);
    }

    internal static string ReadString(string strSection, string strKey, string strDefault)
    {
        return cmpIni.ReadString(strSection, strKey, strDefault);
    }

    internal static bool ReadBool(string strSection, string strKey, bool bDefault)
    {
        return cmpIni.ReadInt(strSection, strKey, bDefault ? 1 : 0) != 0;
    }

    internal static void WriteBool(string strSection, string strKey, bool bValue)
    {
        cmpIni.WriteString(strSection, strKey, bValue ? "1" : "0");
    }

    internal static int ReadInteger(string strSection, string strKey, int iDefault)
    {
        return cmpIni.ReadInt(strSection, strKey, iDefault);
    }

    internal static void WriteInteger(string strSection, string strKey, int iValue)
    {
        cmpIni.WriteString(strSection, strKey, iValue.ToString());
    }

    internal static float ReadFloat(string strSection, string strKey, float fDefault)
    {
        return (float)cmpIni.ReadDouble(strSection, strKey, fDefault);
    }

    internal static void WriteFloat(string strSection, string strKey, float fValue)
    {
        cmpIni.WriteString(strSection, strKey, fValue.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// What the panel of a tested device type shows of this machine: the processor's name, the
    /// memory size; empty for the others.
    /// </summary>
    internal static string GetTestInfo(int iTest)
    {
        switch (iTest)
        {
            case MinoVo.enTypeTest.enCPU:
                return GetCpuName();
            case MinoVo.enTypeTest.enMEM:
                return GetSizeString(new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory);
        }
        return "";
    }

    internal static string GetNameByVol(string strVolume)
    {
        return new DriveInfo(strVolume).VolumeLabel;
    }

    /// <summary>
    /// The devices of a class, one a line: for "DiskDrive" the fixed disks, for "CDROM" the
    /// removable ones, each by its name and model; for "SoundDevice" the sound cards Linux shows
    /// and the sound outputs (the stand-in's where there is no card); for "NetworkAdapter" the
    /// wired and wireless cards by name and MAC, and the WiFi stand-in where no card is wireless.
    /// </summary>
    internal static string GetDeviceInfo(string strClass)
    {
        string str = "";
        if (strClass == "SoundDevice")
        {
            foreach (string dir in Directory.Exists("/sys/class/sound") ? Directory.GetDirectories("/sys/class/sound", "card*") : new string[0])
            {
                str += Path.GetFileName(dir) + " " + File.ReadAllText(Path.Combine(dir, "id")).Trim() + "\n";
            }
            for (uint i = 0; i < waveOutGetNumDevs(); i++)
            {
                str += GetWaveOutName(i) + "\n";
            }
            return str.TrimEnd();
        }
        if (strClass == "NetworkAdapter")
        {
            NetworkInterface[] pWireless = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211).ToArray();
            foreach (NetworkInterface pCard in GetNetCards().Concat(pWireless))
            {
                str += pCard.Name + " " + GetNetMAC(pCard) + "\n";
            }
            return (pWireless.Length > 0 ? str : str + new WiFiAdapter().Name).TrimEnd();
        }
        if (Directory.Exists("/sys/block"))
        {
            foreach (string dir in Directory.GetDirectories("/sys/block"))
            {
                if (Directory.Exists(Path.Combine(dir, "device"))
                    && (File.ReadAllText(Path.Combine(dir, "removable")).Trim() == "1") == (strClass == "CDROM"))
                {
                    string model = Path.Combine(dir, "device/model");
                    str += (Path.GetFileName(dir) + " " + (File.Exists(model) ? File.ReadAllText(model).Trim() : "")).Trim() + "\n";
                }
            }
        }
        return strClass == "DiskDrive" || strClass == "CDROM" ? str.TrimEnd() : "";
    }

    /// <summary>
    /// The iItem-th "name: value" line of the first processor; "" past the last.
    /// </summary>
    internal static string GetCpuInfo(int iItem)
    {
        List<string[]> lines = GetCpuInfoLines();
        return iItem < lines.Count ? lines[iItem][0] + ": " + lines[iItem][1] : "";
    }

    /// <summary>
    /// The first processor's clock in MHz; 0 where the system does not give it.
    /// </summary>
    internal static int GetCpuSpeed()
    {
        string str = GetCpuInfoValue("cpu MHz");
        return str.Length > 0 ? (int)double.Parse(str, CultureInfo.InvariantCulture) : 0;
    }

    /// <summary>
    /// The processor's model name, or the processor architecture where the system names no model.
    /// </summary>
    internal static string GetCpuName()
    {
        string str = GetCpuInfoValue("model name");
        if (str.Length > 0)
        {
            return str;
        }
        str = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
        return string.IsNullOrEmpty(str) ? (Environment.Is64BitOperatingSystem ? "x64" : "x86") + " processor" : str;
    }
}
