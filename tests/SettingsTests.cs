/*
 * Checks the general settings dialog cnfgform, the saved run type and count, the hardware
 * comparison comparecomp, and Cancel on the WaitF countdown. The dialogs are modal, so tests
 * answer them from a Windows Forms timer whose Tick runs inside the dialog's message loop while
 * btnCfg_Click is still waiting. Each Tick handler returns early until the dialog is among
 * Application.OpenForms. Every test has its own XDG_CONFIG_HOME folder, so a second Start reads
 * only what this test saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class SettingsTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-settings-" + Guid.NewGuid().ToString("N"));

    public SettingsTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    [Fact]
    public void RunTypeAndCountChosenInConfigRepeatTheRunAndAreKept()
    {
        Form1 form = MinoVoTests.Start();
        // The dialog is modal: it is filled in and closed with OK once it shows.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        // Ticks every 100 ms until the dialog is open. Stopping the timer first means the dialog
        // is filled and closed only once.
        timer.Tick += delegate
        {
            cnfgform cfg = Application.OpenForms.OfType<cnfgform>().FirstOrDefault();
            if (cfg == null)
                return;
            timer.Stop();
            MinoVoTests.Get<RadioButton>(cfg, "rbAll").Checked = true;
            MinoVoTests.Get<RadioButton>(cfg, "rbTimes").Checked = true;
            MinoVoTests.Get<NumericUpDown>(cfg, "numTimes").Value = 3;
            MinoVoTests.Get<Button>(cfg, "btnOK").PerformClick();
        };
        timer.Start();
        // This returns only after OK closes the modal dialog, so the chosen settings are in place
        // before the run starts.
        ReportsTests.Call(form, "btnCfg_Click", null, EventArgs.Empty);
        List<Form1.myControlsL> panels = MinoVoTests.StartProcessorAndMemory(form);
        MinoVoTests.WaitForTheRunToEnd(form);
        // Three runs, two processor passes each: 3 * 2 = 6.
        Assert.Equal(3 * 2, panels[0]._inumPass);
        form.Close();

        // A restart reads the choices back.
        form = MinoVoTests.Start();
        GeneralCfg gCfg = MinoVoTests.Get<GeneralCfg>(form, "gCfg");
        // rbAll, rbTimes and 3 are expected to come back as run type 1, count 3 and bNum true.
        Assert.Equal(1, gCfg.iRunType);
        Assert.Equal(3, gCfg.iNumToRun);
        Assert.True(gCfg.bNum);
        form.Close();
    }

    [Fact]
    public void OkWithALogButNoLogFileWarnsAndCancelThenKeepsTheSettings()
    {
        Form1 form = MinoVoTests.Start();
        GeneralCfg gCfg = MinoVoTests.Get<GeneralCfg>(form, "gCfg");
        // An empty log path with filter 0 sets up the warning on OK. runType is kept so the test
        // can show Cancel left it alone.
        gCfg.strLogPath = "";
        gCfg.iLogFilter = 0;
        int runType = gCfg.iRunType;
        // OK with a log chosen and no file warns; the warning is answered, then the dialog cancelled.
        int step = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            cnfgform cfg = Application.OpenForms.OfType<cnfgform>().FirstOrDefault();
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Info");
            if (cfg == null)
                return;
            // Step 0 picks a log and a run type and posts OK. Step 1 posts a close of the Info
            // warning once it shows. Step 2, with the warning gone, cancels. BeginInvoke lets this
            // Tick return before the nested modal loop of OK or of the warning begins, so the
            // timer keeps ticking inside that loop.
            if (step == 0)
            {
                step = 1;
                MinoVoTests.Get<RadioButton>(cfg, "rbOnlyResults").Checked = true;
                // rbAll is picked when the saved type is 0 and rbTbT otherwise, so the dialog
                // holds a changed choice when it is cancelled.
                MinoVoTests.Get<RadioButton>(cfg, runType == 0 ? "rbAll" : "rbTbT").Checked = true;
                cfg.BeginInvoke(new MethodInvoker(MinoVoTests.Get<Button>(cfg, "btnOK").PerformClick));
            }
            else if (step == 1 && box != null)
            {
                step = 2;
                box.BeginInvoke(new MethodInvoker(box.Close));
            }
            else if (step == 2 && box == null)
            {
                timer.Stop();
                MinoVoTests.Get<Button>(cfg, "btnCancel").PerformClick();
            }
        };
        timer.Start();
        ReportsTests.Call(form, "btnCfg_Click", null, EventArgs.Empty);
        // step 2 shows the warning appeared and was closed before Cancel, and the unchanged run
        // type shows Cancel dropped the dialog's choice.
        Assert.Equal(2, step);
        Assert.Equal(runType, gCfg.iRunType);
        form.Close();
    }

    [Fact]
    public void AutoCompareReportsAChangedMemorySizeAndNetworkAdapter()
    {
        Form1 form = MinoVoTests.Start();
        GeneralCfg gCfg = MinoVoTests.Get<GeneralCfg>(form, "gCfg");
        // Seeds Computer.xml under strWriteablePath as a saved configuration with 1 kb of memory
        // and an eth9 adapter, giving Compare known old values.
        Module1.Init(Path.Combine(gCfg.strWriteablePath, "Computer.xml"));
        Module1.WriteBool("Computer", "Saved", true);
        Module1.WriteString("Computer", "Memory", "1 kb");
        Module1.WriteString("Computer", "NetworkAdapter", "eth9");
        Module1.Init2();
        comparecomp cmp = new comparecomp(gCfg);
        // These calls hand comparecomp the Module1 methods as delegates before Compare runs.
        cmp.InitF1(Module1.GetNameByVol);
        cmp.InitF2(Module1.GetDeviceInfo);
        cmp.InitF3(Module1.GetMBInfo);
        cmp.InitF4(Module1.Init, Module1.Init2, Module1.WriteString, Module1.ReadString, Module1.ReadBool, Module1.WriteBool,
            Module1.ReadInteger, Module1.WriteInteger, Module1.ReadFloat, Module1.WriteFloat, Module1.GetTestInfo);
        cmp.InitF5(Module1.GetCpuInfo, Module1.GetCpuSpeed, Module1.GetCpuName);
        cmp.InitF6(Module1.GetVideoInfo);
        string memory = Module1.GetTestInfo(enTypeTest.enMEM);
        List<string> changes = cmp.Compare();
        Assert.Contains("Memory: 1 kb -> " + memory, changes);
        // This machine's cards (or the WiFi stand-in) took the place of the saved one.
        Assert.Contains(changes, s => s.StartsWith("NetworkAdapter: eth9 -> ") && s.Length > "NetworkAdapter: eth9 -> ".Length);
        // The new configuration is saved: the next start finds nothing changed.
        Assert.Equal(new[] { "Nothing changed since the previous start." }, cmp.Compare());
        form.Close();
    }

    [Fact]
    public void WaitFCancelStopsThisStartAndKeepsTheAutoStartSetting()
    {
        Form1 form = MinoVoTests.Start();
        GeneralCfg gCfg = MinoVoTests.Get<GeneralCfg>(form, "gCfg");
        // AutoStart is on both in memory and in the settings file. Cancel is expected to clear
        // only the in-memory flag.
        gCfg.bAutoStart = true;
        MinoVoTests.Get<xmlini>(form, "ini").WriteString("General", "AutoStart", "1");
        WaitF wait = new WaitF(gCfg);
        wait.Show();
        Application.DoEvents();
        // Single assumes the WaitF window holds exactly one button.
        Button cancel = wait.Controls.OfType<Button>().Single();
        cancel.PerformClick();
        Assert.False(gCfg.bAutoStart);
        // With bAutoStart cleared, the start timer's tick is expected to leave btnStart enabled.
        ReportsTests.Call(form, "timerStart_Tick", null, EventArgs.Empty);
        Assert.True(MinoVoTests.Get<Button>(form, "btnStart").Enabled);
        form.Close();
        // Cancel stops this start only: the next start counts down again.
        Assert.Equal(1, new xmlini(Path.Combine(dir, "MinoVo", "MinoVo.xml")).ReadInt("General", "AutoStart", 0));
    }
}
