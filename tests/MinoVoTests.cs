/*
 * Drives the main window and its dialogs as a user would, reading private controls and fields by
 * name through Get. Each test gets its own settings folder through XDG_CONFIG_HOME, and Dispose
 * deletes it, so stored selections and the log never carry over between tests. Start shows the
 * window and pumps messages until it is up. StartProcessorAndMemory and WaitForTheRunToEnd press
 * Start and wait for the buttons to flip back. FindLayoutFaults walks the control tree and
 * collects layout problems as text, so one assertion can report them all.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

// The forms share the settings folder and Module1's statics, and Mono's windows want one UI thread
// at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MinoVoTests : IDisposable
{
    private readonly string settingsDir = Path.Combine(Path.GetTempPath(), "minovo-tests-" + Guid.NewGuid().ToString("N"));

    public MinoVoTests()
    {
        // The settings file goes under the application-data folder, which XDG_CONFIG_HOME names here.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsDir);
    }

    public void Dispose()
    {
        // A test that never saves settings leaves no folder, so the folder is deleted only if it
        // exists.
        if (Directory.Exists(settingsDir))
            Directory.Delete(settingsDir, true);
    }

    internal static T Get<T>(object o, string name)
    {
        // Searches public and non-public instance fields of the runtime type; an unknown name
        // makes GetField return null, and the GetValue call then throws.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// Starts the main window the way Main does and waits until it is shown and the splash is gone.
    /// </summary>
    internal static Form1 Start()
    {
        Form1 form = new Form1();
        bool shown = false;
        form.Shown += delegate { shown = true; };
        form.Show();
        // Up to 500 rounds of 10 ms, so a window not shown within about five seconds fails the
        // assertion below.
        for (int i = 0; i < 500 && !shown; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(shown);
        return form;
    }

    private static int DrivesShown()
    {
        // Counts ready fixed and removable drives; drives that are not ready are left out.
        return DriveInfo.GetDrives().Count(d => d.IsReady && (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable));
    }

    [Fact]
    public void StartShowsEachDeviceAndTheSettingsKeepItsSelection()
    {
        Form1 form = Start();
        DataGridView grid = Get<DataGridView>(form, "dgvStatus");
        ListView list = Get<ListView>(form, "lstViewStatus");
        Panel devices = Get<Panel>(form, "panel1");
        // The removable drive's stand-in shows where no removable drive is; the other device types come after.
        Assert.Equal(2 + DrivesShown() + (DriveInfo.GetDrives().Any(d => d.IsReady && d.DriveType == DriveType.Removable) ? 0 : 1),
            grid.Rows.Cast<DataGridViewRow>().Count(r => new[] { "Processor", "Memory", "Hard Disk", "Removable Drive" }.Contains(r.Cells[0].Value)));
        Assert.Equal(grid.Rows.Count, list.Items.Count);
        Assert.Equal("Processor", grid.Rows[0].Cells[0].Value);
        Assert.Equal("Memory", grid.Rows[1].Cells[0].Value);
        List<Form1.myControlsL> panels = Get<System.Collections.ArrayList>(form, "arrControls").Cast<Form1.myControlsL>().ToList();
        Assert.Equal(grid.Rows.Count, panels.Count);
        foreach (Form1.myControlsL c in panels)
        {
            // Nothing stored yet: every device is selected, with its sub-tests, and shows no results.
            Assert.True(c._pPanel.Parent == devices && c._pPanel.Visible, c._lblHardType.Text);
            Assert.True(c._chBox.Checked && c._chBox.Enabled, c._lblHardType.Text);
            Assert.NotEqual("", c._lblHardName.Text);
            Assert.Equal("0", grid.Rows[c._baseDGindx].Cells[2].Value);
        }
        // Unticking a device updates both the grid and the list at once, without a run.
        panels[0]._chBox.Checked = false;
        Assert.Equal("Skipped", grid.Rows[0].Cells[2].Value);
        Assert.Equal("Skipped", list.Items[0].SubItems[1].Text);
        // Closing the window writes the settings file, and the second start reads it back, so the
        // processor stays skipped while memory does not.
        form.Close();
        Assert.True(File.Exists(Path.Combine(settingsDir, "MinoVo", "MinoVo.xml")));

        form = Start();
        grid = Get<DataGridView>(form, "dgvStatus");
        Assert.Equal("Skipped", grid.Rows[0].Cells[2].Value);
        Assert.Equal("0", grid.Rows[1].Cells[2].Value);
        form.Close();
    }

    [Fact]
    public void ASizeInGbShowsItsHundredthsWithTwoDigits()
    {
        // The panels' names give the memory's and the disks' sizes this way.
        Assert.Equal("2.05 GB", Module1.GetSizeString((ulong)(2.055 * 1024 * 1024 * 1024)));
    }

    [Fact]
    public void AFinishedTestShowsItsCountsInTheGridAndTheList()
    {
        Form1 form = Start();
        DataGridView grid = Get<DataGridView>(form, "dgvStatus");
        ListView list = Get<ListView>(form, "lstViewStatus");
        Form1.myControlsMEM memory = Get<System.Collections.ArrayList>(form, "arrControls").OfType<Form1.myControlsMEM>().Single();
        // Three finished sub-tests, one reported with 0 and two with 1, give one pass and two
        // failures in both views.
        memory.onTestFinished(0, 0);
        memory.onTestFinished(1, 1);
        memory.onTestFinished(2, 1);
        int row = memory._baseDGindx;
        Assert.Equal(new object[] { "Memory", "Solution", "1", "2" }, grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        Assert.Equal(new[] { "Memory", "1", "2" }, list.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
        form.Close();
    }

    [Fact]
    public void RescanRebuildsThePanelsAndRowsOnce()
    {
        Form1 form = Start();
        DataGridView grid = Get<DataGridView>(form, "dgvStatus");
        ListView list = Get<ListView>(form, "lstViewStatus");
        int rows = grid.Rows.Count;
        Get<ToolStripMenuItem>(form, "rescanDevicesToolStripMenuItem").PerformClick();
        Assert.Equal(rows, grid.Rows.Count);
        Assert.Equal(rows, list.Items.Count);
        // Equal counts after the rescan mean the old panels and rows were replaced, not added to.
        Assert.Equal(rows, Get<Panel>(form, "panel1").Controls.OfType<Panel>().Count(p => p.Visible));
        form.Close();
    }

    /// <summary>
    /// Lists what is wrong in the container: a shown control with no size, outside its parent, over
    /// a sibling, or without a text it should show.
    /// </summary>
    private static void FindLayoutFaults(Control parent, List<string> faults)
    {
        List<Control> shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
        foreach (Control c in shown)
        {
            if (c.Width <= 0 || c.Height <= 0)
                faults.Add(c.Name + " has no size");
            // A TabControl's pages share one area, so they are left out of the bounds and overlap
            // checks.
            if (!(parent is TabControl) && (c.Right > parent.ClientSize.Width || c.Bottom > parent.ClientSize.Height))
                faults.Add(c.Name + " lies outside " + parent.Name);
            if ((c is ButtonBase || c is GroupBox || c is TabPage || c is Label) && string.IsNullOrEmpty(c.Text))
                faults.Add(c.Name + " shows no text");
            foreach (Control other in shown)
                if (c != other && !(parent is TabControl) && c.Bounds.IntersectsWith(other.Bounds))
                    faults.Add(c.Name + " overlaps " + other.Name);
            // Containers are searched recursively, so nested controls are checked against their
            // own parent.
            if (c is Panel || c is GroupBox || c is TabControl || c is TabPage)
                FindLayoutFaults(c, faults);
        }
    }

    [Fact]
    public void EveryPageAndDialogShowsItsControlsLaidOutWithTexts()
    {
        List<string> faults = new List<string>();
        Form1 form = Start();
        TabControl pages = Get<TabControl>(form, "tabControlMain");
        foreach (TabPage page in pages.TabPages)
        {
            // Selecting the page and pumping messages lets it lay out before it is measured.
            pages.SelectedTab = page;
            Application.DoEvents();
            FindLayoutFaults(page, faults);
        }
        form.Close();

        cnfgform settings = new cnfgform(new GeneralCfg(), new MinoVo.Helpers.ProcessesMonitor.qtvVersionInfo { strLicensedTo = "" });
        settings.Show();
        FindLayoutFaults(settings, faults);
        settings.Close();
        FMemInfo memInfo = new FMemInfo(new BackgroundWorker());
        memInfo.Show();
        FindLayoutFaults(memInfo, faults);
        memInfo.Close();
        Assert.Empty(faults);
    }

    /// <summary>
    /// Leaves only the processor and memory selected, each with two sub-tests, and presses Start.
    /// </summary>
    internal static List<Form1.myControlsL> StartProcessorAndMemory(Form1 form)
    {
        List<Form1.myControlsL> panels = Get<System.Collections.ArrayList>(form, "arrControls").Cast<Form1.myControlsL>().ToList();
        foreach (Form1.myControlsL c in panels.Skip(2))
            c._chBox.Checked = false;
        CheckBox[] proc = Get<CheckBox[]>(form, "_pCbProc");
        CheckBox[] mem = Get<CheckBox[]>(form, "_pCbMem");
        for (int i = 0; i < proc.Length; i++)
            proc[i].Checked = i == 6 || i == 10;
        for (int i = 0; i < mem.Length; i++)
            mem[i].Checked = i == 1 || i == 3;
        // The ticked boxes are handed to the panels before Start is pressed.
        panels[0].SetCfg(proc);
        ((Form1.myControlsMEM)panels[1]).SetCfg2(mem, new[] { Get<RadioButton>(form, "rb1Mem"), Get<RadioButton>(form, "rb2Mem") });
        Get<Button>(form, "btnStart").PerformClick();
        return panels;
    }

    internal static void WaitForTheRunToEnd(Form1 form)
    {
        Button start = Get<Button>(form, "btnStart");
        // The run counts as over when Start is enabled again; up to 6000 rounds of 10 ms allow
        // about a minute.
        for (int i = 0; i < 6000 && !start.Enabled; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(start.Enabled);
        Assert.False(Get<Button>(form, "btnStop").Enabled);
    }

    [Fact]
    public void ARunOfProcessorAndMemoryShowsItsCountsAndLogsThem()
    {
        Form1 form = Start();
        List<Form1.myControlsL> panels = StartProcessorAndMemory(form);
        WaitForTheRunToEnd(form);
        DataGridView grid = Get<DataGridView>(form, "dgvStatus");
        ListView list = Get<ListView>(form, "lstViewStatus");
        foreach (int row in new[] { 0, 1 })
        {
            Assert.Equal(new object[] { "2", "0" }, new[] { grid.Rows[row].Cells[2].Value, grid.Rows[row].Cells[3].Value });
            Assert.Equal(new[] { "2", "0" }, new[] { list.Items[row].SubItems[1].Text, list.Items[row].SubItems[2].Text });
        }
        Assert.Equal("Skipped", grid.Rows[2].Cells[2].Value);
        // The run writes one line per device to the log in the settings folder; skipped devices
        // get no line.
        string log = File.ReadAllText(Path.Combine(settingsDir, "MinoVo", "MinoVo.log"));
        Assert.Contains("Processor " + panels[0]._lblHardName.Text + ": passed 2, failed 0", log);
        Assert.Contains("Memory", log);
        Assert.DoesNotContain("Hard Disk", log);
        form.Close();
    }

    [Fact]
    public void AVendorSubTestOfAnotherProcessorIsNeitherPassedNorFailed()
    {
        Form1 form = Start();
        List<Form1.myControlsL> panels = Get<System.Collections.ArrayList>(form, "arrControls").Cast<Form1.myControlsL>().ToList();
        foreach (Form1.myControlsL c in panels.Skip(1))
            c._chBox.Checked = false;
        // Sub-test 0 needs an Intel processor, 1 an AMD one: tick the one this processor is not.
        int other = File.ReadAllText("/proc/cpuinfo").Contains("GenuineIntel") ? 1 : 0;
        CheckBox[] proc = Get<CheckBox[]>(form, "_pCbProc");
        for (int i = 0; i < proc.Length; i++)
            proc[i].Checked = i == other;
        panels[0].SetCfg(proc);
        Get<Button>(form, "btnStart").PerformClick();
        WaitForTheRunToEnd(form);
        DataGridView grid = Get<DataGridView>(form, "dgvStatus");
        // A sub-test for the other vendor's processor leaves both counts at 0.
        Assert.Equal(new object[] { "0", "0" }, new[] { grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value });
        form.Close();
    }

    [Fact]
    public void StopEndsARepeatRun()
    {
        Form1 form = Start();
        // Settings for a run that repeats until Stop is pressed.
        Get<GeneralCfg>(form, "gCfg").iRunType = 1;
        Get<GeneralCfg>(form, "gCfg").bNum = false;
        List<Form1.myControlsL> panels = StartProcessorAndMemory(form);
        // Waits up to about 30 seconds for at least four passes, which is two rounds of the two
        // processor sub-tests.
        for (int i = 0; i < 3000 && panels[0]._inumPass < 4; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Get<Button>(form, "btnStop").PerformClick();
        int passesAtStop = panels[0]._inumPass;
        WaitForTheRunToEnd(form);
        // Stop ends the repeats: at most the pass under way finishes its two sub-tests.
        Assert.InRange(panels[0]._inumPass, Math.Max(4, passesAtStop), passesAtStop + 2);
        form.Close();
    }

}
