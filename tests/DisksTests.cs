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

public class DisksTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-disks-" + Guid.NewGuid().ToString("N"));

    public DisksTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Starts the main window and gives its first panel of type T, ready for one pass.
    /// </summary>
    internal static T Device<T>(out Form1 form) where T : Form1.myControlsL
    {
        form = new Form1();
        form.Show();
        Application.DoEvents();
        T device = ((ArrayList)typeof(Form1).GetField("arrControls", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).OfType<T>().First();
        device.iNumToRun = 1;
        return device;
    }

    /// <summary>
    /// One synchronous run, as Start runs a device; gives its pass and fail counts.
    /// </summary>
    internal static int[] Run(Form1.myControlsL device)
    {
        device._inumPass = device._inumFail = 0;
        device.subTestResults.Clear();
        device.Run(0);
        return new[] { device._inumPass, device._inumFail };
    }

    [Fact]
    public void ADiskRunPassesOnAVolumeFolderAndFailsWhenTheReadBackBlockDiffers()
    {
        Form1 form;
        Form1.myControlsHDD disk = Device<Form1.myControlsHDD>(out form);
        DiskCfg cfg = (DiskCfg)disk._pCfg;
        VolCfg vol = new VolCfg();
        vol.sVolName = Path.Combine(dir, "volume");
        vol.bReadLinTest = vol.bWriteLinTest = true;
        Directory.CreateDirectory(vol.sVolName);
        cfg.arrlVolumes = new ArrayList { vol };
        cfg.bSMARTpossible = false;
        cfg.iWinEL = 0;
        Assert.Equal(new[] { 2, 0 }, Run(disk));
        Assert.Empty(Directory.GetFileSystemEntries(vol.sVolName));

        // The test file becomes a device that keeps nothing: each block written reads back as zeros.
        vol.bReadLinTest = false;
        Process.Start("ln", "-s /dev/zero " + Path.Combine(vol.sVolName, "MinoVoHdd.tmp")).WaitForExit();
        Assert.Equal(new[] { 0, 1 }, Run(disk));
        form.Close();
    }

    [Fact]
    public void AFirstDiskRunDoesTheReadAndWriteSubTestsItsPageShows()
    {
        Form1 form;
        Form1.myControlsHDD disk = Device<Form1.myControlsHDD>(out form);
        DiskCfg cfg = (DiskCfg)disk._pCfg;
        ((VolCfg)cfg.arrlVolumes[0]).sVolName = dir;
        cfg.bSMARTpossible = false;
        cfg.iWinEL = 0;
        Assert.Equal(new[] { 6, 0 }, Run(disk));
        form.Close();
    }

    [Fact]
    public void AnAttributeAtItsThresholdFailsTheSmartTest()
    {
        Form1 form;
        Form1.myControlsHDD disk = Device<Form1.myControlsHDD>(out form);
        DiskCfg cfg = (DiskCfg)disk._pCfg;
        cfg.strName = dir;
        cfg.arrlVolumes = new ArrayList();
        cfg.iSTshort = cfg.iSTextended = cfg.iSTconveyance = cfg.iSTlog = cfg.iWinEL = 0;
        Assert.Equal(new[] { 1, 0 }, Run(disk));
        SmartDrive.Open(dir).SetValue(5, 36);
        Assert.Equal(new[] { 0, 1 }, Run(disk));
        Assert.Equal(new[] { 0, 1 }, (int[])disk.subTestResults[7]);
        form.Close();
    }

    [Fact]
    public void TheRemovableTestPassesOnAWritableFolder()
    {
        RemovableDrive.Root = Path.Combine(dir, "stick");
        Directory.CreateDirectory(RemovableDrive.Root);
        Form1 form;
        Form1.myControlsREM stick = Device<Form1.myControlsREM>(out form);
        Assert.Equal(new[] { 1, 0 }, Run(stick));
        Assert.Empty(Directory.GetFiles(RemovableDrive.Root));
        form.Close();
    }

    [Fact]
    public void ADegradedMemberFailsTheRaidTest()
    {
        Form1 form;
        Form1.myControlsRaidLsa raid = Device<Form1.myControlsRaidLsa>(out form);
        LsiRaid.Member member = LsiRaid.Controllers[0].Arrays[0].Members[1];
        member.State = "Degraded";
        try
        {
            Assert.Equal(new[] { 0, 1 }, Run(raid));
        }
        finally
        {
            member.State = "Online";
        }
        form.Close();
    }
}
