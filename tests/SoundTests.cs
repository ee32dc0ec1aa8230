using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class SoundTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "minovo-sound-" + Guid.NewGuid().ToString("N"));

    public SoundTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
    }

    public void Dispose()
    {
        SoundCard.Cable = true;
        WebCam.Unplugged = false;
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Starts the main window and gives its first panel of type T, ready for one pass.
    /// </summary>
    private static T Device<T>(out Form1 form) where T : Form1.myControlsL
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
    private static int[] Run(Form1.myControlsL device)
    {
        device._inumPass = device._inumFail = 0;
        device.Run(0);
        return new[] { device._inumPass, device._inumFail };
    }

    [Fact]
    public void TheCableToneComesBackThroughTheLoopbackAndASilentRecordingFails()
    {
        Form1 form;
        Form1.myControlsSound sound = Device<Form1.myControlsSound>(out form);
        SoundCfg cfg = (SoundCfg)sound._pCfg;
        cfg.isCodeck = cfg.isSpeaks = cfg.isCodeckVerb = cfg.isSpeaksVerb = 0;
        cfg.isCable = 1;
        cfg.iTimeToRun = 1;
        Assert.Equal(new[] { 1, 0 }, Run(sound));
        SoundCard.Cable = false;
        Assert.Equal(new[] { 0, 1 }, Run(sound));
        form.Close();
    }

    [Fact]
    public void TheWebcamTestFailsWhenNoFrameArrives()
    {
        Form1 form;
        Form1.myControlsWebCam camera = Device<Form1.myControlsWebCam>(out form);
        Assert.Equal(new[] { 1, 0 }, Run(camera));
        WebCam.Unplugged = true;
        Assert.Equal(new[] { 0, 1 }, Run(camera));
        form.Close();
    }
}
