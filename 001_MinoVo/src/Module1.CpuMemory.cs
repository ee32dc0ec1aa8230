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

    /// <summary>
    /// The bytes of each SPD EEPROM Linux shows (the eeprom file of a device at 0x50 to 0x5F of an
    /// i2c SPD driver), in order; the stand-in module's where it shows none.
    /// </summary>
    internal static List<byte[]> GetSpdEeproms()
    {
        List<byte[]> eeproms = new List<byte[]>();
        foreach (string driver in new[] { "eeprom", "ee1004", "at24", "spd5118" })
        {
            string strDir = Path.Combine("/sys/bus/i2c/drivers", driver);
            string[] devices = Directory.Exists(strDir) ? Directory.GetDirectories(strDir, "*-005?") : new string[0];
            Array.Sort(devices);
            foreach (string device in devices)
            {
                try
                {
                    eeproms.Add(File.ReadAllBytes(Path.Combine(device, "eeprom")));
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                }
            }
        }
        if (eeproms.Count == 0)
        {
            eeproms.Add(MinoVo.SpdEeprom.Bytes);
        }
        return eeproms;
    }

    /// <summary>
    /// Fills pSPD_INFO from a module's SPD bytes by the JEDEC SPD layout of SDRAM: a field holds its
    /// byte, a flag its bit; rows and columns of bank 1 and 2 are the low and high half of bytes 3
    /// and 4, the widths bits 0 to 6 of bytes 13 and 14 (bit 7 set: bank 2 twice as wide), the Vcc
    /// tolerances 10 or 5 (%), the junction temperature 90 or 100 (degrees C). Module_Size is left.
    /// </summary>
    internal static unsafe void ReadSpd(byte[] spd, _SPD_INFO* p)
    {
        p->SPD_Used = spd[0];
        p->SPD_Total = spd[1];
        p->Module_Type = spd[2];
        p->Bank_Rows1 = (byte)(spd[3] & 15);
        p->Bank_Rows2 = (byte)(spd[3] >> 4);
        p->Bank_Columns1 = (byte)(spd[4] & 15);
        p->Bank_Columns2 = (byte)(spd[4] >> 4);
        p->Rows = spd[5];
        p->Data_Width = spd[6];
        p->Signal_Levels = spd[8];
        p->Period_Cycle = spd[9];
        p->Time_Clock = spd[10];
        p->Config_Type = spd[11];
        p->Refresh = (byte)(spd[12] & 127);
        p->Self_Refresh = (byte)(spd[12] & 128);
        p->Sdwidth = (byte)(spd[13] & 127);
        p->Sdsame_Width = (byte)(spd[13] < 128 ? 1 : 0);
        p->Error_Width = (byte)(spd[14] & 127);
        p->Error_Same_Width = (byte)(spd[14] < 128 ? 1 : 0);
        p->Back_To_Back = spd[15];
        SetSpdBits(&p->Burst_Length_1, 4, spd[16]);
        p->Burst_Length_P = (byte)(spd[16] & 128);
        p->Bank_Num = spd[17];
        SetSpdBits(&p->CAS_Latency_1, 7, spd[18]);
        SetSpdBits(&p->CS_Latency_1, 7, spd[19]);
        SetSpdBits(&p->WE_Latency_1, 7, spd[20]);
        SetSpdBits(&p->Buffered_Address, 7, spd[21]);
        SetSpdBits(&p->Early_RAS, 4, spd[22]);
        p->Lower_VCC = (byte)((spd[22] & 16) != 0 ? 5 : 10);
        p->Upper_VCC = (byte)((spd[22] & 32) != 0 ? 5 : 10);
        p->Cycle_Time_2 = spd[23];
        p->Access_Time_2 = spd[24];
        p->Cycle_Time_3 = spd[25];
        p->Access_Time_3 = spd[26];
        p->Row_Precharge = spd[27];
        p->Row_Active = spd[28];
        p->Ras_Cas = spd[29];
        p->Ras_Min = spd[30];
        p->Ca_Setup = spd[32];
        p->Ca_Hold = spd[33];
        p->Ds_Setup = spd[34];
        p->Ds_Hold = spd[35];
        p->Revision = spd[62];
        p->Check_Sum = spd[63];
        for (int i = 0; i < 8; i++)
        {
            p->Jedec_ID[i] = spd[64 + i];
        }
        p->Mf_Location = spd[72];
        for (int i = 0; i < 18; i++)
        {
            p->Mf_Part[i] = (sbyte)spd[73 + i];
        }
        p->Rev_Code = spd[91];
        p->Ass_SN = BitConverter.ToUInt32(spd, 95);
        p->Speed = spd[126] == 0x66 ? (ushort)66 : spd[126];
        p->CLK0_EN = (byte)(spd[127] & 128);
        p->CLK1_EN = (byte)(spd[127] & 64);
        p->CLK2_EN = (byte)(spd[127] & 32);
        p->CLK3_EN = (byte)(spd[127] & 16);
        p->Junction_Temp = (byte)((spd[127] & 8) != 0 ? 100 : 90);
    }

    /// <summary>
    /// Bit i of b into the i-th of count flags that follow each other from pFlag.
    /// </summary>
    private static unsafe void SetSpdBits(byte* pFlag, int count, byte b)
    {
        for (int i = 0; i < count; i++)
        {
            pFlag[i] = (byte)(b & 1 << i);
        }
    }
}
