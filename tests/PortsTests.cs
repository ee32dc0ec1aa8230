/*
 * Runs the serial, modem, USB, battery and external-program panels of a started Form1 and checks
 * per-sub-test counts, or the USB tree the form builds. Static switches on LoopbackPort,
 * StandInModem and StandInBattery make a device misbehave. Dispose resets those switches before
 * closing the form and deleting the settings folder, so no later test inherits a broken device.
 * Start finds the panel, RunOnce runs one pass, and Counts reads one sub-test's pair.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

/// <summary>
/// The port, bus and battery panels run on their stand-ins here; each test makes one fail the way
/// its device would.
/// </summary>
public class PortsTests : IDisposable
{
    private readonly string settingsDir = Path.Combine(Path.GetTempPath(), "minovo-ports-" + Guid.NewGuid().ToString("N"));
    private Form1 form;

    public PortsTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsDir);
    }

    public void Dispose()
    {
        LoopbackPort.iChangeByte = -1;
        StandInModem.bError = false;
        StandInBattery.bStuck = false;
        form?.Close();
        Directory.Delete(settingsDir, true);
    }

    /// <summary>
    /// The form is kept in a field so Dispose can close it. Single throws unless arrControls holds
    /// exactly one panel of type T.
    /// </summary>
    private T Start<T>() where T : Form1.myControlsL
    {
        form = MinoVoTests.Start();
        return ((ArrayList)typeof(Form1).GetField("arrControls", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).OfType<T>().Single();
    }

    /// <summary>
    /// Runs the panel's test once, on this thread, as a run does.
    /// </summary>
    private static void RunOnce(Form1.myControlsL panel)
    {
        panel.iNumToRun = 1;
        panel.Run(0);
    }

    private static int[] Counts(Form1.myControlsL panel, int iSubTest)
    {
        // Each subTestResults entry is read as a pass and fail int pair. An entry that is still
        // null reads as { 0, 0 }.
        return (int[])panel.subTestResults[iSubTest] ?? new int[2];
    }

    [Fact]
    public void ComDataSubTestsFailWhenTheLoopbackChangesAByte()
    {
        Form1.myControlsCom com = Start<Form1.myControlsCom>();
        // With byte 5 changed in the loopback, sub-tests 0 and 1 are still expected to pass while
        // 3 and 5 fail.
        LoopbackPort.iChangeByte = 5;
        RunOnce(com);
        Assert.Equal(new[] { 1, 0 }, Counts(com, 0));
        Assert.Equal(new[] { 1, 0 }, Counts(com, 1));
        Assert.Equal(new[] { 0, 1 }, Counts(com, 3));
        Assert.Equal(new[] { 0, 1 }, Counts(com, 5));
    }

    [Fact]
    public void ModemTestFailsOnAnErrorReply()
    {
        Form1.myControlsModem modem = Start<Form1.myControlsModem>();
        RunOnce(modem);
        // RunOnce does not clear the counts, so one passing run and one failing run add up to { 1,
        // 1 }.
        StandInModem.bError = true;
        RunOnce(modem);
        Assert.Equal(new[] { 1, 1 }, Counts(modem, 0));
    }

    [Fact]
    public void UsbTreeShowsTheStringDescriptorsOfEachDevice()
    {
        Form1.myControlsUsb usb = Start<Form1.myControlsUsb>();
        // The private FillPortsInfo fills trvUSBinfo for this panel's type and config. The second
        // child of the first root is expected to be port 2, with one child per string descriptor.
        typeof(Form1).GetMethod("FillPortsInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { usb._itype, usb._pCfg });
        TreeView tree = (TreeView)typeof(Form1).GetField("trvUSBinfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        TreeNode drive = tree.Nodes[0].Nodes[1];
        Assert.Equal("Port 2: 1234:0002", drive.Text);
        Assert.Equal(new[] { "String 1 (0409): Stand-in", "String 2 (0409): Flash drive", "String 3 (0409): 0001" },
            drive.Nodes.Cast<TreeNode>().Select(n => n.Text));
    }

    [Fact]
    public void BatteryTestFailsWhenTheChargeDoesNotFall()
    {
        Form1.myControlsBatt batt = Start<Form1.myControlsBatt>();
        ((BattCfg)batt._pCfg).iTimeToRun = 1;
        RunOnce(batt);
        StandInBattery.bStuck = true;
        RunOnce(batt);
        Assert.Equal(new[] { 1, 1 }, Counts(batt, 1));
    }

    [Fact]
    public void ExternalProgramPassesOnExitZeroAndFailsOnExitOne()
    {
        // PathExe is saved before Start so the panel loads /bin/true. The second run changes only
        // the loaded config to /bin/false, and nothing is saved.
        Directory.CreateDirectory(Path.Combine(settingsDir, "MinoVo"));
        xmlini ini = new xmlini(Path.Combine(settingsDir, "MinoVo", "MinoVo.xml"));
        ini.WriteString("ExtType100", "PathExe", "/bin/true");
        ini.Save();
        Form1.myControlsExtType100 ext = Start<Form1.myControlsExtType100>();
        RunOnce(ext);
        ((ExtType100Cfg)ext._pCfg).strPathExe = "/bin/false";
        RunOnce(ext);
        Assert.Equal(new[] { 1, 1 }, Counts(ext, 0));
    }
}
