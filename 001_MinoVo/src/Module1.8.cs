using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Box i shows flag i: checked for a nonzero flag.
    /// </summary>
    internal static void SetCheckBoxes(CheckBox[] pCh, params int[] flags)
    {
        for (int i = 0; i < flags.Length; i++)
        {
            pCh[i].Checked = flags[i] != 0;
        }
    }

    /// <summary>
    /// The reverse of SetMemCfg: boxes 0 to 19 in its order, and the first radio button for no
    /// surge.
    /// </summary>
    internal static void SetMemCheckBoxes(MemCfg pCfg, CheckBox[] pCh, RadioButton[] pRb)
    {
        SetCheckBoxes(pCh, pCfg.isPageFileTestsEnabled, pCfg.isStuckHigh, pCfg.isStuckLow, pCfg.isSequential,
            pCfg.isWeave, pCfg.isGallop, pCfg.isMatrix, pCfg.isMatrixRandom, pCfg.isBounceX, pCfg.isBounceRand,
            pCfg.isBounceDat, pCfg.isToggle1EhEnabled, pCfg.isToggleE1hEnabled, pCfg.isBounce1Enabled,
            pCfg.isBounce2Enabled, pCfg.isBounce3Enabled, pCfg.isBounce4Enabled, pCfg.isMarthWithoutEnabled,
            pCfg.isMarthWithEnabled, pCfg.isWinErrLogEnabled);
        pRb[pCfg.isMemSurgeEnabled == 0 ? 0 : 1].Checked = true;
    }

    /// <summary>
    /// The reverse of SetWiFiCfg.
    /// </summary>
    internal static void SetWiFiCheckBoxes(WiFiCfg pCfg, CheckBox[] pCh, CheckBox chIgnore, TextBox txtSSID,
        NumericUpDown nuPercent, ComboBox pCombo, TextBox txtBxNetPath)
    {
        SetCheckBoxes(pCh, pCfg.isGeneric, pCfg.isSignal, pCfg.iPingGate, pCfg.iTrasfer, pCfg.iInternetTest);
        chIgnore.Checked = pCfg.bIgnoreSSID;
        txtSSID.Text = pCfg.strSSID;
        nuPercent.Value = pCfg.iSigPwr;
        pCombo.SelectedIndex = pCfg.iTransferSize == 10 ? 1 : 0;
        txtBxNetPath.Text = pCfg.strDest;
    }

    /// <summary>
    /// A volume takes part in the disk's tests that are chosen when its box in the volume list is
    /// ticked, and in none when it is not.
    /// </summary>
    internal static void SetVolCfg(VolCfg pVol, DiskCfg pCfg, bool bChecked)
    {
        pVol.bReadLinTest = bChecked && pCfg.iReadLinTest != 0;
        pVol.bReadFunnTest = bChecked && pCfg.iReadFunnTest != 0;
        pVol.bReadRandTest = bChecked && pCfg.iReadRandTest != 0;
        pVol.bWriteLinTest = bChecked && pCfg.iWriteLinTest != 0;
        pVol.bWriteFunnTest = bChecked && pCfg.iWriteFunnTest != 0;
        pVol.bWriteRandTest = bChecked && pCfg.iWriteRandTest != 0;
        pVol.bDriveToDrive = bChecked && pCfg.iDriveToDrive != 0;
        pVol.bSMART = bChecked && pCfg.iSMART != 0;
        pVol.bSTshort = bChecked && pCfg.iSTshort != 0;
        pVol.bSTextended = bChecked && pCfg.iSTextended != 0;
        pVol.bSTconveyance = bChecked && pCfg.iSTconveyance != 0;
        pVol.bWinEL = bChecked && pCfg.iWinEL != 0;
    }

    internal static bool IsVolSelected(VolCfg pVol)
    {
        return pVol.bReadLinTest || pVol.bReadFunnTest || pVol.bReadRandTest || pVol.bWriteLinTest
            || pVol.bWriteFunnTest || pVol.bWriteRandTest || pVol.bDriveToDrive;
    }

    /// <summary>
    /// The "name: value" lines of the first processor in /proc/cpuinfo.
    /// </summary>
    internal static List<string[]> GetCpuInfoLines()
    {
        List<string[]> lines = new List<string[]>();
        if (File.Exists("/proc/cpuinfo"))
        {
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.Trim().Length == 0)
                {
                    break;
                }
                int i = line.IndexOf(':');
                lines.Add(new string[] { line.Substring(0, Math.Max(i, 0)).Trim(), line.Substring(i + 1).Trim() });
            }
        }
        return lines;
    }

    /// <summary>
    /// The first processor's value of key in /proc/cpuinfo, or "".
    /// </summary>
    internal static string GetCpuInfoValue(string key)
    {
        foreach (string[] line in GetCpuInfoLines())
        {
            if (line[0] == key)
            {
                return line[1];
            }
        }
        return "";
    }

    /// <summary>
    /// A value of /proc/meminfo (or of a memory node's meminfo) in bytes; 0 where it is not given.
    /// </summary>
    internal static ulong GetMemInfo(string strFile, string strKey)
    {
        if (File.Exists(strFile))
        {
            foreach (string line in File.ReadAllLines(strFile))
            {
                int i = line.IndexOf(strKey + ":");
                if (i >= 0)
                {
                    string[] parts = line.Substring(i + strKey.Length + 1).Trim().Split(' ');
                    return ulong.Parse(parts[0]) * (parts.Length > 1 ? 1024ul : 1ul);
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// The memory the system shows for each of its memory nodes, at most four (the pages of the
    /// memory information); one node with all the memory where the system names none.
    /// </summary>
    internal static List<ulong> GetMemModules()
    {
        List<ulong> sizes = new List<ulong>();
        for (int i = 0; i < 4 && Directory.Exists("/sys/devices/system/node/node" + i); i++)
        {
            sizes.Add(GetMemInfo("/sys/devices/system/node/node" + i + "/meminfo", "MemTotal"));
        }
        if (sizes.Count == 0)
        {
            sizes.Add(new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory);
        }
        return sizes;
    }
}
