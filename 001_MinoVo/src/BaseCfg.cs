using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// What every device configuration shares: whether the device's tests are selected to run (1) or
/// not (0).
/// </summary>
public class BaseCfg
{
    public int RunTests;
}

/// <summary>
/// The program's general settings: how tests are run and repeated, logging and report paths, the
/// vendor edition and the startup behaviour.
/// </summary>
public class GeneralCfg
{
    public Vendors vendor;
    public int iRunType;
    public int iRepType;
    public int iTimeToRun;
    public int iNumToRun;
    public int iLogFilter;
    public int iContLoop;
    public int iStopOnFail;
    public int iTimeCycle;
    public int iTimeByPress;
    public int iPwrModeEn;
    public bool bTime;
    public bool bNum;
    public bool bUseSleeping;
    public string strLogPath;
    public string strReportPath;
    public bool bJp;
    public bool bAutoStart;
    public bool bReadConfFromINI;
    public bool bAutoCompare;
    public int iUxd27En;
    public uint dwUSBflags;
    public MinoVo.myTreadSplashL pSplash;
    public string strWriteablePath;
}

/// <summary>
/// Appends lines to a log file.
/// </summary>
internal class LogFileN
{
    private StreamWriter writer;

    public void Init(string strFilePath)
    {
        writer = new StreamWriter(strFilePath, true);
    }

    public void Log(string str, bool bTimeStamp)
    {
        writer.WriteLine(bTimeStamp ? DateTime.Now.ToString() + " " + str : str);
    }

    public void Close()
    {
        if (writer != null)
        {
            writer.Close();
            writer = null;
        }
    }
}

/// <summary>
/// Orders list rows by one column, as dates where both cells read as dates, otherwise as text.
/// </summary>
internal class ListViewItemComparer : IComparer
{
    private readonly int col;
    private readonly SortOrder order;

    public ListViewItemComparer(int column, SortOrder order)
    {
        col = column;
        this.order = order;
    }

    public int Compare(object x, object y)
    {
        string a = ((ListViewItem)x).SubItems[col].Text;
        string b = ((ListViewItem)y).SubItems[col].Text;
        DateTime da, db;
        int res = DateTime.TryParse(a, out da) && DateTime.TryParse(b, out db)
            ? DateTime.Compare(da, db) : string.Compare(a, b);
        return order == SortOrder.Descending ? -res : res;
    }
}
