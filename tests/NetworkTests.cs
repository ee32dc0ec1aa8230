/*
 * Runs single passes of the WiFi panel of a live Form1 and checks the pass and fail pair each pass
 * leaves. The constructor gives each test a fresh XDG_CONFIG_HOME folder and shows the form. It
 * takes the one myControlsWiFi panel from the private arrControls list and turns every sub-test
 * switch off, so each test selects only the sub-test it checks. Dispose closes the form and
 * deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class NetworkTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-net-" + Guid.NewGuid().ToString("N"));
    private readonly Form1 form;
    private readonly Form1.myControlsL wifi;
    private readonly WiFiCfg cfg;

    [DllImport("libc")]
    private static extern int symlink(string target, string link);

    public NetworkTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        form = new Form1();
        form.Show();
        // Pumps messages between 10 ms sleeps, at most 500 times, until the form reports itself
        // visible.
        for (int i = 0; i < 500 && !form.Visible; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        wifi = ((System.Collections.ArrayList)typeof(Form1).GetField("arrControls", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(form)).OfType<Form1.myControlsWiFi>().Single();
        cfg = (WiFiCfg)wifi._pCfg;
        cfg.isGeneric = cfg.isSignal = cfg.iPingGate = cfg.iTrasfer = cfg.iInternetTest = 0;
    }

    public void Dispose()
    {
        form.Close();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// One pass of the WiFi panel's selected sub-tests, as Start runs them; the pass and fail counts.
    /// </summary>
    private int[] Run()
    {
        // Both counts are cleared first, so the returned pair covers this pass alone and not
        // earlier ones.
        wifi._inumPass = wifi._inumFail = 0;
        wifi.iNumToRun = 1;
        wifi.Run(0);
        return new[] { wifi._inumPass, wifi._inumFail };
    }

    [Fact]
    public void TheTransferPassesOnAFolderAndFailsWhenTheReadBackDiffers()
    {
        cfg.iTrasfer = 1;
        // The first pass writes into the empty temp folder. The link made next then sits at the
        // MinoVo-WiFi0.tmp path, which the second pass is expected to fail on.
        cfg.strDest = dir;
        Assert.Equal(new[] { 1, 0 }, Run());
        // The destination gives back other bytes than were written to it.
        Assert.Equal(0, symlink("/dev/zero", Path.Combine(dir, "MinoVo-WiFi0.tmp")));
        Assert.Equal(new[] { 0, 1 }, Run());
    }

    [Fact]
    public void ThePingOfAnUnreachableAddressFails()
    {
        cfg.iPingGate = 1;
        cfg.strDG = "0.0.0.0";
        Assert.Equal(new[] { 0, 1 }, Run());
    }

    [Fact]
    public void TheWiFiSignalCheckFailsBelowTheMinimum()
    {
        cfg.isSignal = 1;
        // An iSigPwr of 10 is expected to pass and one of 100 to fail.
        cfg.iSigPwr = 10;
        Assert.Equal(new[] { 1, 0 }, Run());
        cfg.iSigPwr = 100;
        Assert.Equal(new[] { 0, 1 }, Run());
    }
}
