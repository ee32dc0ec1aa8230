/*
 * Runs the main window's optical drive panel end to end. Each test gets a fresh settings folder
 * and a 300000-byte file of seeded random data to burn. StartDvd shows the window and ticks only
 * the named sub-tests. The tests then check the pass and fail counts and the copy left in the
 * burner's media folder.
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

public class DvdTests : IDisposable
{
    private readonly string settingsDir = Path.Combine(Path.GetTempPath(), "minovo-dvd-" + Guid.NewGuid().ToString("N"));
    private readonly string burnFile = Path.GetTempFileName();
    private Form1 form;

    public DvdTests()
    {
        // Sends the settings to this test's own temporary folder, so selections stored by other
        // runs are never read.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsDir);
        byte[] data = new byte[300000];
        new Random(1).NextBytes(data);
        File.WriteAllBytes(burnFile, data);
    }

    public void Dispose()
    {
        form.Close();
        File.Delete(burnFile);
        Directory.Delete(settingsDir, true);
    }

    /// <summary>
    /// Starts the main window and gives the optical drive's panel (the stand-in here) with only the
    /// named sub-tests of its config selected.
    /// </summary>
    private Form1.myControlsDVD StartDvd(params string[] tests)
    {
        form = new Form1();
        bool shown = false;
        form.Shown += delegate { shown = true; };
        form.Show();
        // Pumps messages for at most about five seconds (500 rounds of 10 ms) until Shown fires.
        for (int i = 0; i < 500 && !shown; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Reads the private device list by reflection; Single fails the test unless there is
        // exactly one optical panel.
        Form1.myControlsDVD dvd = ((ArrayList)typeof(Form1).GetField("arrControls", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(form)).OfType<Form1.myControlsDVD>().Single();
        DvdCfg cfg = (DvdCfg)dvd._pCfg;
        // Each of the nine enable fields becomes 1 if it is named in tests and 0 otherwise, so
        // unnamed sub-tests add no counts.
        foreach (string f in new[] { "iLinearEn", "iFinnEn", "iRandEn", "iWrite", "iErase", "iCD_HPen", "iDVD_HPen", "iBLUE_HPen", "iMedia" })
            typeof(DvdCfg).GetField(f).SetValue(cfg, tests.Contains(f) ? 1 : 0);
        cfg.strPath = burnFile;
        cfg.iPersent = 100;
        dvd.iNumToRun = 1;
        return dvd;
    }

    [Fact]
    public void WriteThenReadOnTheStandInMediumPasses()
    {
        Form1.myControlsDVD dvd = StartDvd("iWrite", "iLinearEn", "iRandEn");
        dvd.Run(0);
        // One pass for each of the three ticked sub-tests.
        Assert.Equal(3, dvd._inumPass);
        Assert.Equal(0, dvd._inumFail);
        DvdCfg cfg = (DvdCfg)dvd._pCfg;
        Assert.Equal(File.ReadAllBytes(burnFile), File.ReadAllBytes(Path.Combine(cfg.pBurn.MediaPath, Path.GetFileName(burnFile))));
    }

    [Fact]
    public void AByteChangedInTheImageAfterWritingFailsTheRun()
    {
        Form1.myControlsDVD dvd = StartDvd("iWrite");
        DvdCfg cfg = (DvdCfg)dvd._pCfg;
        cfg.pBurn.BurnComplete += delegate
        {
            string disc = Path.Combine(cfg.pBurn.MediaPath, Path.GetFileName(burnFile));
            byte[] image = File.ReadAllBytes(disc);
            // Offset 123456 lies inside the 300000-byte image, and XOR with 1 flips its lowest
            // bit, so the written copy no longer matches the source.
            image[123456] ^= 1;
            File.WriteAllBytes(disc, image);
        };
        dvd.Run(0);
        Assert.Equal(0, dvd._inumPass);
        Assert.Equal(1, dvd._inumFail);
    }

    [Fact]
    public void TheDrivesFeaturesDecideWhetherTheDvdWriteTestRuns()
    {
        Form1.myControlsDVD dvd = StartDvd("iDVD_HPen");
        DvdCfg cfg = (DvdCfg)dvd._pCfg;
        cfg.iDVDwrite = 1;
        ArrayList features = cfg.pProp;
        // With the feature list replaced by these two values, the DVD write sub-test adds no count
        // and leaves no file; putting back the drive's own list lets it write once.
        cfg.pProp = new ArrayList { 8u, 16u };
        dvd.Run(0);
        Assert.Equal(0, dvd._inumPass + dvd._inumFail);
        Assert.Empty(Directory.GetFiles(cfg.pBurn.MediaPath));
        cfg.pProp = features;
        dvd.Run(0);
        Assert.Equal(1, dvd._inumPass);
        Assert.Single(Directory.GetFiles(cfg.pBurn.MediaPath));
    }
}
