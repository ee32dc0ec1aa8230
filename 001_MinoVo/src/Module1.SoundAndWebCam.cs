using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    // The test tone, and the rate every tone is played at.
    internal const int iToneHz = 1000;
    internal const int iToneRate = 44100;

    /// <summary>
    /// The waveOut device's caps as Property/Value rows; its name in szPname.
    /// </summary>
    internal static void FillSoundOutLV(ListView lstView, int iDevIndex)
    {
        lstView.Items.Clear();
        tagWAVEOUTCAPSW caps;
        if (iDevIndex < 0 || waveOutGetDevCapsW((uint)iDevIndex, &caps, (uint)sizeof(tagWAVEOUTCAPSW)) != 0)
        {
            return;
        }
        FillWaveCapsLV(lstView, caps.In);
        lstView.Items.Add(new ListViewItem(new string[] { "Volume control", (caps.dwSupport & 4) != 0 ? "Yes" : "No" }));
        lstView.Items.Add(new ListViewItem(new string[] { "Left and right volume", (caps.dwSupport & 8) != 0 ? "Yes" : "No" }));
        lstView.Items.Add(new ListViewItem(new string[] { "Sample accurate", (caps.dwSupport & 0x20) != 0 ? "Yes" : "No" }));
    }

    internal static void FillSoundInLV(ListView lstView, int iDevIndex)
    {
        lstView.Items.Clear();
        tagWAVEINCAPSW caps;
        if (iDevIndex >= 0 && waveInGetDevCapsW((uint)iDevIndex, &caps, (uint)sizeof(tagWAVEINCAPSW)) == 0)
        {
            FillWaveCapsLV(lstView, caps);
        }
    }

    /// <summary>
    /// dwFormats has a bit a format: 11.025, 22.05 and 44.1 kHz, each as mono 8-bit, stereo 8-bit,
    /// mono 16-bit and stereo 16-bit.
    /// </summary>
    private static void FillWaveCapsLV(ListView lstView, tagWAVEINCAPSW caps)
    {
        lstView.Items.Add(new ListViewItem(new string[] { "Name", new string(caps.szPname) }));
        lstView.Items.Add(new ListViewItem(new string[] { "Manufacturer ID", caps.wMid.ToString() }));
        lstView.Items.Add(new ListViewItem(new string[] { "Product ID", caps.wPid.ToString() }));
        lstView.Items.Add(new ListViewItem(new string[] { "Driver version", (caps.vDriverVersion >> 8) + "." + (caps.vDriverVersion & 0xFF) }));
        lstView.Items.Add(new ListViewItem(new string[] { "Channels", caps.wChannels.ToString() }));
        for (int i = 0; i < 12; i++)
        {
            if ((caps.dwFormats & (1u << i)) != 0)
            {
                lstView.Items.Add(new ListViewItem(new string[] { "Format", (11.025 * (1 << (i / 4))) + " kHz "
                    + ((i & 1) != 0 ? "stereo " : "mono ") + ((i & 2) != 0 ? "16" : "8") + "-bit" }));
            }
        }
    }

    internal static string GetWaveOutName(uint uDev)
    {
        tagWAVEOUTCAPSW caps;
        return waveOutGetDevCapsW(uDev, &caps, (uint)sizeof(tagWAVEOUTCAPSW)) == 0 ? new string(caps.In.szPname) : "";
    }

    internal static string GetWaveInName(uint uDev)
    {
        tagWAVEINCAPSW caps;
        return waveInGetDevCapsW(uDev, &caps, (uint)sizeof(tagWAVEINCAPSW)) == 0 ? new string(caps.szPname) : "";
    }

    /// <summary>
    /// The channels the first output device plays; 0 where there is none.
    /// </summary>
    internal static int GetWaveOutChannels()
    {
        tagWAVEOUTCAPSW caps;
        return waveOutGetDevCapsW(0, &caps, (uint)sizeof(tagWAVEOUTCAPSW)) == 0 ? caps.In.wChannels : 0;
    }

    /// <summary>
    /// The 16-bit PCM samples of a WAV file, interleaved; null where the file is missing or holds
    /// another format.
    /// </summary>
    internal static short[] ReadWav(string strPath, out int iChannels, out int iRate)
    {
        iChannels = iRate = 0;
        if (string.IsNullOrEmpty(strPath) || !File.Exists(strPath))
        {
            return null;
        }
        using (BinaryReader reader = new BinaryReader(File.OpenRead(strPath)))
        {
            if (reader.BaseStream.Length < 12 || new string(reader.ReadChars(4)) != "RIFF" || reader.ReadInt32() == 0 || new string(reader.ReadChars(4)) != "WAVE")
            {
                return null;
            }
            int iBits = 0;
            while (reader.BaseStream.Length - reader.BaseStream.Position >= 8)
            {
                string strChunk = new string(reader.ReadChars(4));
                int iSize = reader.ReadInt32();
                long lNext = reader.BaseStream.Position + iSize + (iSize & 1);
                if (strChunk == "fmt ")
                {
                    bool bPcm = reader.ReadInt16() == 1;
                    iChannels = reader.ReadInt16();
                    iRate = reader.ReadInt32();
                    reader.ReadBytes(6);
                    iBits = bPcm ? reader.ReadInt16() : 0;
                }
                else if (strChunk == "data" && iBits == 16 && iChannels > 0 && iRate > 0)
                {
                    byte[] data = reader.ReadBytes(iSize);
                    short[] samples = new short[data.Length / 2];
                    Buffer.BlockCopy(data, 0, samples, 0, samples.Length * 2);
                    return samples;
                }
                reader.BaseStream.Position = lNext;
            }
        }
        return null;
    }

    /// <summary>
    /// The clip repeated or cut to last the seconds.
    /// </summary>
    internal static short[] LoopClip(short[] clip, int iChannels, int iRate, int iSeconds)
    {
        short[] result = new short[iChannels * iRate * iSeconds];
        for (int i = 0; clip.Length > 0 && i < result.Length; i++)
        {
            result[i] = clip[i % clip.Length];
        }
        return result;
    }

    /// <summary>
    /// The test tone on one channel of iChannels (on each where iOnChannel is -1), for the
    /// milliseconds.
    /// </summary>
    internal static short[] MakeTone(int iChannels, int iOnChannel, int iMs)
    {
        short[] samples = new short[iChannels * (iToneRate * iMs / 1000)];
        for (int i = 0; i < samples.Length; i++)
        {
            int iFrame = i / iChannels;
            if (iOnChannel == -1 || i % iChannels == iOnChannel)
            {
                samples[i] = (short)(12000 * Math.Sin(2 * Math.PI * iToneHz * iFrame / iToneRate));
            }
        }
        return samples;
    }

    /// <summary>
    /// Plays the samples on the sound output a tenth of a second at a time, recording the input
    /// meanwhile, until they end or the stop flag is set. Gives the recording.
    /// </summary>
    internal static short[] PlayAndRecord(uxd_pcm.WavRecorder pWrec, short[] samples, int iChannels, int iRate, bool* isTestStopped)
    {
        int iStep = Math.Max(iChannels, iChannels * iRate / 10);
        pWrec.Start();
        for (int i = 0; i < samples.Length && !*isTestStopped; i += iStep)
        {
            short[] part = new short[Math.Min(iStep, samples.Length - i)];
            Array.Copy(samples, i, part, 0, part.Length);
            SoundCard.Play(part, iChannels, iRate);
        }
        return pWrec.Stop();
    }

    /// <summary>
    /// The root mean square of one channel of a recording.
    /// </summary>
    internal static double ChannelLevel(short[] samples, int iChannels, int iChannel)
    {
        double sum = 0;
        int n = 0;
        for (int i = iChannel; i < samples.Length; i += iChannels, n++)
        {
            sum += (double)samples[i] * samples[i];
        }
        return n == 0 ? 0 : Math.Sqrt(sum / n);
    }

    /// <summary>
    /// The frequency of the strongest tone in the first tenth of a second of one channel, by a
    /// Goertzel filter every 10 Hz up to half the rate; 0 where the channel is silent.
    /// </summary>
    internal static int FindToneHz(short[] samples, int iChannels, int iChannel, int iRate)
    {
        int n = Math.Min(iRate / 10, samples.Length / iChannels);
        if (n == 0 || ChannelLevel(samples, iChannels, iChannel) < 100)
        {
            return 0;
        }
        int iBest = 0;
        double best = 0;
        for (int f = 10; f < iRate / 2; f += 10)
        {
            double coeff = 2 * Math.Cos(2 * Math.PI * f / iRate), s1 = 0, s2 = 0;
            for (int i = 0; i < n; i++)
            {
                double s0 = samples[i * iChannels + iChannel] + coeff * s1 - s2;
                s2 = s1;
                s1 = s0;
            }
            double power = s1 * s1 + s2 * s2 - coeff * s1 * s2;
            if (power > best)
            {
                best = power;
                iBest = f;
            }
        }
        return iBest;
    }

    /// <summary>
    /// The cameras: the stand-in where the machine shows none.
    /// </summary>
    internal static WebCam[] GetWebCams()
    {
        return File.Exists("/dev/video0") ? new WebCam[0] : new WebCam[] { new WebCam() };
    }

    /// <summary>
    /// Takes the camera's frames for the milliseconds, posting the percent done to hwnd: passes (0)
    /// when frames arrive and differ, fails (1) when none arrives or all are the same.
    /// </summary>
    internal static int TestWebCam(WebCam pCam, int iMs, HWND__* hwnd, bool* isTestStopped)
    {
        byte[] prev = null;
        int iFrames = 0, iChanges = 0;
        for (Stopwatch clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < iMs && !*isTestStopped; Thread.Sleep(50))
        {
            byte[] frame = pCam.GrabFrame();
            if (frame != null)
            {
                iFrames++;
                iChanges += prev != null && !frame.SequenceEqual(prev) ? 1 : 0;
                prev = frame;
            }
            PostMessageW(hwnd, 1124, (uint)Math.Min(100, clock.ElapsedMilliseconds * 100 / iMs), 0);
        }
        return iFrames > 1 && iChanges > 0 ? 0 : 1;
    }
}
