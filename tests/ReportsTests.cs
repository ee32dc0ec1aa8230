/*
 * Checks the reports that Form1 and Module1 write: the quick inventory page, the log report with
 * each panel's counts, and the Windows events text report. The constructor gives each test a fresh
 * XDG_CONFIG_HOME and puts stubs/bin first on PATH. It also names in MINOVO_OPENED the file that
 * records opened paths. Dispose clears MONO_EVENTLOG_TYPE and deletes the folder. Call reaches
 * private instance methods by name and is reused by SettingsTests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class ReportsTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-reports-" + Guid.NewGuid().ToString("N"));

    public ReportsTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        // The opener stand-in of stubs/bin records what it is asked to open.
        string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ReportsTests).Assembly.Location), "../../../../stubs/bin"));
        // Prepending lets a program in stubs/bin win over one of the same name elsewhere on PATH.
        // The colon is the Unix separator.
        Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("MINOVO_OPENED", Path.Combine(dir, "opened.txt"));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
        Directory.Delete(dir, true);
    }

    internal static object Call(object o, string name, params object[] args)
    {
        // Only non-public instance methods are searched. A wrong name makes GetMethod return null,
        // so Invoke throws and the test fails.
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    [Fact]
    public void QuickInventoryWritesAndOpensASummaryWithProcessorAndMemory()
    {
        Form1 form = MinoVoTests.Start();
        Call(form, "btnQuickInvent_Click", null, EventArgs.Empty);
        string file = Path.Combine(dir, "MinoVo", "QuickInventory.html");
        string html = File.ReadAllText(file);
        Assert.Contains(Module1.GetCpuName(), html);
        Assert.Contains(">" + Module1.GetTestInfo(enTypeTest.enMEM) + "<", html);
        // The opened-file record may appear after the click returns, so this polls up to 100
        // times, 50 ms apart.
        for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "opened.txt")); i++)
            Thread.Sleep(50);
        Assert.Contains(file, File.ReadAllText(Path.Combine(dir, "opened.txt")));
        form.Close();
    }

    [Fact]
    public void LogReportHoldsEachDevicesPassAndFailCounts()
    {
        Form1 form = MinoVoTests.Start();
        List<Form1.myControlsL> panels = MinoVoTests.Get<ArrayList>(form, "arrControls").Cast<Form1.myControlsL>().ToList();
        Form1.myControlsCPU cpu = (Form1.myControlsCPU)panels[0];
        // These three calls are expected to leave the processor panel at passed 2, failed 1.
        // onAllTestsFinished runs before WriteTestReport writes the file.
        cpu.onTestFinished(0, 0);
        cpu.onTestFinished(0, 0);
        cpu.onTestFinished(1, 1);
        Call(form, "onAllTestsFinished");
        string file = Path.Combine(dir, "report.html");
        Call(form, "WriteTestReport", file);
        string html = File.ReadAllText(file);
        // Each expected line is built from the panel's own labels and counts, so the check holds
        // for whatever panels this machine shows.
        foreach (Form1.myControlsL c in panels)
            Assert.Contains(c._lblHardType.Text + " " + c._lblHardName.Text + ": passed " + c._inumPass + ", failed " + c._inumFail, html);
        Assert.Contains("passed 2, failed 1", html);
        Assert.Contains("passed 0, failed 1", html);
        Assert.Contains("FAILED", html);
        form.Close();
    }

    [Fact]
    public void WindowsEventsReportHasItsHeaderAndALinePerEvent()
    {
        // The local: form of MONO_EVENTLOG_TYPE keeps Mono's event log in files under the test
        // folder, so the sources and entries below go there.
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(dir, "events"));
        EventLog.CreateEventSource("MinoVoSys", "System");
        EventLog.CreateEventSource("MinoVoApp", "Application");
        EventLog.WriteEntry("MinoVoSys", "The previous system shutdown was unexpected.", EventLogEntryType.Error, 6008);
        EventLog.WriteEntry("MinoVoApp", "Faulting application", EventLogEntryType.Error, 1000);
        EventLog.WriteEntry("MinoVoApp", "Not a fault", EventLogEntryType.Information, 1001);
        // The four columns become the report header. Two Error entries are written, 6008 and 1000,
        // plus an Information entry, 1001; exactly two lines are expected to carry the Error mark.
        ListView lv = new ListView();
        foreach (string h in new[] { "ID", "Message", "Date", "Type" })
            lv.Columns.Add(h);
        string file = Path.Combine(dir, "WinEventsRep.txt");
        Assert.True(Module1.DoWinEventsReport(file, lv, new List<string>()));
        string[] lines = File.ReadAllLines(file);
        Assert.Contains("Message", lines[1]);
        Assert.Equal(2, lines.Count(l => l.Contains("| Error")));
        Assert.Contains(lines, l => l.StartsWith("   |6008 |") && l.Contains("unexpected"));
        Assert.Contains(lines, l => l.StartsWith("   |1000 |") && l.Contains("Faulting"));
    }
}
