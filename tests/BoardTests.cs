using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class BoardTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-board-" + Guid.NewGuid().ToString("N"));
    private readonly Form1 form;

    public BoardTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        Module1.cancelTests = false;
        form = MinoVoTests.Start();
    }

    public void Dispose()
    {
        Module1.cancelTests = false;
        form.Close();
        Directory.Delete(dir, true);
    }

    private T Control<T>() where T : Form1.myControlsL
    {
        ArrayList controls = (ArrayList)typeof(Form1).GetField("arrControls", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        return controls.OfType<T>().First();
    }

    /// <summary>
    /// Runs the device's test on its own thread, as Start does, and keeps the window's messages
    /// going until it has a result, while another thread acts as the user; then returns the
    /// seconds it took.
    /// </summary>
    private static double RunUntilDone(Form1.myControlsL control, Action user)
    {
        Stopwatch watch = Stopwatch.StartNew();
        control.iNumToRun = 1;
        control.Run(1);
        Thread userThread = new Thread(delegate ()
        {
            while (control._inumPass + control._inumFail == 0 && watch.Elapsed.TotalSeconds < 30)
            {
                user();
                Thread.Sleep(50);
            }
        });
        userThread.Start();
        while (control._inumPass + control._inumFail == 0 && watch.Elapsed.TotalSeconds < 30)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        userThread.Join();
        return watch.Elapsed.TotalSeconds;
    }

    [Fact]
    public void ThePciTestFailsOnADeviceWhoseVendorIdReadsFFFFAndCountsNothingWithoutPci()
    {
        Directory.CreateDirectory(Path.Combine(dir, "pci", "0000:00:00.0"));
        File.WriteAllBytes(Path.Combine(dir, "pci", "0000:00:00.0", "config"), new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
        Form1.myControlsMB board = Control<Form1.myControlsMB>();
        MBCfg cfg = (MBCfg)board._pCfg;
        cfg.isACPI = cfg.isCMOS = 0;
        cfg.isPCI = 1;
        string root = Module1.strPciRoot;
        Module1.strPciRoot = Path.Combine(dir, "pci");
        try
        {
            RunUntilDone(board, delegate { });
            Assert.Equal(0, board._inumPass);
            Assert.Equal(1, board._inumFail);
            // A board part the machine lacks is neither passed nor failed.
            Module1.strPciRoot = Path.Combine(dir, "no-pci");
            Assert.Equal(new[] { 0, 0 }, DisksTests.Run(board));
        }
        finally
        {
            Module1.strPciRoot = root;
        }
    }

    /// <summary>
    /// The display set to one pass of one short pattern, 2 seconds.
    /// </summary>
    private Form1.myControlsDisp OneShortPattern()
    {
        Form1.myControlsDisp display = Control<Form1.myControlsDisp>();
        DispCfg cfg = (DispCfg)display._pCfg;
        cfg.iBright = cfg.iGeom = cfg.iFont = 0;
        cfg.iResolTest = 1;
        cfg.iTimeToShowShort = 2;
        display.iNumToRun = 1;
        return display;
    }

    [Fact]
    public void ADisplayRunWithOneShortPatternPassesWhenItsTimeHasElapsed()
    {
        Form1.myControlsDisp display = OneShortPattern();
        double seconds = RunUntilDone(display, delegate { });
        Assert.Equal(1, display._inumPass);
        Assert.Equal(0, display._inumFail);
        Assert.True(seconds >= 2, seconds.ToString());
    }

    [Fact]
    public void AFrozenVideoFailsTheVideoSubTest()
    {
        Form1.myControlsDisp display = Control<Form1.myControlsDisp>();
        DispCfg cfg = (DispCfg)display._pCfg;
        cfg.iResolTest = cfg.iBright = cfg.iGeom = cfg.iFont = 0;
        cfg.iVideo = 1;
        cfg.iTimeToShowLong = 2;
        cfg.strVideoF = Path.Combine(dir, "frozen.avi");
        File.WriteAllBytes(cfg.strVideoF, new byte[1 << 16]);
        RunUntilDone(display, delegate { });
        Assert.Equal(0, display._inumPass);
        Assert.Equal(1, display._inumFail);
    }

    private static fKbTest KeyWindow()
    {
        return Application.OpenForms.OfType<fKbTest>().FirstOrDefault();
    }

    [Fact]
    public unsafe void TheKeyboardTestPassesWhenItsKeysAreFed()
    {
        Form1.myControlsKB keyboard = Control<Form1.myControlsKB>();
        bool fed = false;
        RunUntilDone(keyboard, delegate
        {
            if (!fed && KeyWindow() != null)
            {
                fed = true;
                foreach (Keys key in fKbTest.Layout((KBCfg)keyboard._pCfg))
                {
                    Module1.PostMessageW((HWND__*)KeyWindow().Handle.ToPointer(), 0x100u, (uint)key, 0);
                }
            }
        });
        Assert.Equal(1, keyboard._inumPass);
        Assert.Equal(0, keyboard._inumFail);
    }

    [Fact]
    public unsafe void TheVideoWindowWaitsWhileTheKeyWindowIsOpen()
    {
        // Under Mono a window that another modal window opens over cannot close itself, so the
        // two test windows, started together as in a run of all devices, open one after the other.
        Form1.myControlsDisp display = OneShortPattern();
        MinoVoTests.Get<GeneralCfg>(form, "gCfg").iTimeByPress = 3;
        bool displayStarted = false;
        bool together = false;
        RunUntilDone(Control<Form1.myControlsKB>(), delegate
        {
            if (KeyWindow() != null && !displayStarted)
            {
                displayStarted = true;
                form.BeginInvoke(new MethodInvoker(delegate { display.Run(1); }));
            }
            together |= KeyWindow() != null && Module1.hQtWizMainWin != null;
        });
        for (int i = 0; i < 1500 && display._inumPass + display._inumFail == 0; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.False(together);
        Assert.Equal(1, display._inumPass);
    }

    [Fact]
    public unsafe void TheVideoWindowWaitsWhileTheBatteryAsksForTheCharger()
    {
        // The charger steps are modal boxes too: the video window opens only once they are answered.
        Form1.myControlsDisp display = OneShortPattern();
        Form1.myControlsBatt battery = Control<Form1.myControlsBatt>();
        BattCfg batt = (BattCfg)battery._pCfg;
        batt.isInteract = 1;
        batt.isSmart = 0;
        Stopwatch displayStarted = null;
        bool together = false;
        RunUntilDone(battery, delegate
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Battery");
            if (box != null && displayStarted == null)
            {
                displayStarted = Stopwatch.StartNew();
                form.BeginInvoke(new MethodInvoker(delegate { display.Run(1); }));
            }
            together |= box != null && Module1.hQtWizMainWin != null;
            if (box != null && (together || displayStarted.Elapsed.TotalSeconds > 2))
            {
                box.BeginInvoke(new MethodInvoker(box.Close));
            }
        });
        for (int i = 0; i < 1500 && display._inumPass + display._inumFail == 0; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.False(together);
        Assert.Equal(1, display._inumPass);
        Assert.Equal(1, battery._inumFail);
    }

    [Fact]
    public void TheKeyboardTestFailsWhenItIsStoppedFirst()
    {
        Form1.myControlsKB keyboard = Control<Form1.myControlsKB>();
        RunUntilDone(keyboard, delegate { Module1.cancelTests = KeyWindow() != null; });
        Assert.Equal(0, keyboard._inumPass);
        Assert.Equal(1, keyboard._inumFail);
    }
}
