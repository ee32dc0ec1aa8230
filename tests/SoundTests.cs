/*
 * Runs the sound cable loopback and webcam panels through the DisksTests helpers and checks each
 * pass's pass and fail pair. Each device is run once working and once after a static switch on
 * SoundCard or WebCam breaks it. Each test gets a fresh XDG_CONFIG_HOME. Dispose sets Cable back
 * to true and Unplugged back to false, so later tests see working devices.
 */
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

    [Fact]
    public void TheCableToneComesBackThroughTheLoopbackAndASilentRecordingFails()
    {
        Form1 form;
        Form1.myControlsSound sound = DisksTests.Device<Form1.myControlsSound>(out form);
        SoundCfg cfg = (SoundCfg)sound._pCfg;
        // Only the cable sub-test stays on, with iTimeToRun cut to 1.
        cfg.isCodeck = cfg.isSpeaks = cfg.isCodeckVerb = cfg.isSpeaksVerb = 0;
        cfg.isCable = 1;
        cfg.iTimeToRun = 1;
        Assert.Equal(new[] { 1, 0 }, DisksTests.Run(sound));
        SoundCard.Cable = false;
        Assert.Equal(new[] { 0, 1 }, DisksTests.Run(sound));
        form.Close();
    }

    [Fact]
    public void TheWebcamTestFailsWhenNoFrameArrives()
    {
        Form1 form;
        Form1.myControlsWebCam camera = DisksTests.Device<Form1.myControlsWebCam>(out form);
        Assert.Equal(new[] { 1, 0 }, DisksTests.Run(camera));
        WebCam.Unplugged = true;
        Assert.Equal(new[] { 0, 1 }, DisksTests.Run(camera));
        form.Close();
    }
}
