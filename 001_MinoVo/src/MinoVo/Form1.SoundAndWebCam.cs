using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The cameras that have panels, by their config's indx.
		/// </summary>
		private static WebCam[] pWebCams = new WebCam[0];

		/// <summary>
		/// The sound panel, where there are output devices. The verbal sub-tests wait for the
		/// user's answer, so they start unticked; the codec sub-test wants a sound file.
		/// </summary>
		private void AddSoundDevices()
		{
			if (Module1.waveOutGetNumDevs() == 0)
			{
				return;
			}
			SoundCfg soundCfg = new SoundCfg();
			soundCfg.iTimeToRun = (int)numUpDownSound.Value;
			soundCfg.strPath = txtBxSoundPath.Text;
			soundCfg.pWrec = new uxd_pcm.WavRecorder();
			ch1Sound.Checked = File.Exists(soundCfg.strPath);
			ch2Sound.Checked = ch3Sound.Checked = rb1S.Checked = true;
			ch4Sound.Checked = ch5Sound.Checked = false;
			Module1.SetSoundCfg(soundCfg, _pCbSound, new RadioButton[] { rb1S, rb2S, rb3S, rb4S, rb5S });
			AddDevice(new myControlsSound(), enTypeTest.enSOUND, 0, soundCfg, "Sound0", "Sound", Module1.GetWaveOutName(0));
		}

		private void AddWebCamDevices()
		{
			pWebCams = Module1.GetWebCams();
			for (int i = 0; i < pWebCams.Length; i++)
			{
				WebCamCfg webCamCfg = new WebCamCfg();
				webCamCfg.isGeneric = 1;
				webCamCfg.indx = i;
				AddDevice(new myControlsWebCam(), enTypeTest.enWEBCAM, i, webCamCfg, "WebCam" + i, "Webcam", pWebCams[i].Name);
			}
		}

		/// <summary>
		/// The sound information page lists the output and input devices; the one chosen shows its
		/// caps.
		/// </summary>
		private void ShowSoundInfo()
		{
			cmbWaveOut.Items.Clear();
			cmbWaveIn.Items.Clear();
			for (uint i = 0; i < Module1.waveOutGetNumDevs(); i++)
			{
				cmbWaveOut.Items.Add(Module1.GetWaveOutName(i));
			}
			for (uint i = 0; i < Module1.waveInGetNumDevs(); i++)
			{
				cmbWaveIn.Items.Add(Module1.GetWaveInName(i));
			}
			cmbWaveOut.SelectedIndex = cmbWaveOut.Items.Count > 0 ? 0 : -1;
			cmbWaveIn.SelectedIndex = cmbWaveIn.Items.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// The camera on the video information page.
		/// </summary>
		private void ShowWebCamInfo(WebCamCfg cfg)
		{
			WebCam pCam = pWebCams[cfg.indx];
			lvVideoInfo.Items.Clear();
			lvVideoInfo.Items.Add(new ListViewItem(new string[] { "Camera", pCam.Name }));
			lvVideoInfo.Items.Add(new ListViewItem(new string[] { "Picture", pCam.Width + " x " + pCam.Height }));
		}

		public partial class soundThreadTest
		{
			private void RunWork()
			{
				RunPasses(_pControl, delegate { RunSoundPass(); });
			}

			/// <summary>
			/// The sub-tests by their box on the sound page: codec, speakers, cable, codec with
			/// voice, speakers with voice. A failure goes to the sound error callbacks, which may
			/// end the pass.
			/// </summary>
			private unsafe void RunSoundPass()
			{
				int[] pSel = { _pCfg.isCodeck, _pCfg.isSpeaks, _pCfg.isCable, _pCfg.isCodeckVerb, _pCfg.isSpeaksVerb };
				int iToDo = pSel.Count(s => s != 0), iDone = 0, iStop = 0;
				for (int i = 0; i < pSel.Length && !*_isTestStopped && iStop == 0; i++)
				{
					if (pSel[i] == 0)
					{
						continue;
					}
					int iRes = i == 0 || i == 3 ? PlayFile(i == 3) : i == 2 ? PlayCableTone() : PlayChannels(i == 4);
					if (*_isTestStopped)
					{
						break;
					}
					_pControl.onTestFinished(i, iRes);
					if (iRes != 0)
					{
						if (i == 2)
						{
							Module1.cbSoundError1(&iStop);
						}
						else
						{
							Module1.cbSoundError(&iStop);
						}
					}
					Module1.PostMessageW((HWND__*)_hwnd, 1054, (uint)(++iDone * 100 / iToDo) << 16, 0);
				}
			}

			/// <summary>
			/// Codec: the sound file played for the run time must come back through the loopback as
			/// it was played, not silent.
			/// </summary>
			private unsafe int PlayFile(bool bAsk)
			{
				int iChannels, iRate;
				short[] clip = Module1.ReadWav(_pCfg.strPath, out iChannels, out iRate);
				if (clip == null || iChannels > Module1.GetWaveOutChannels())
				{
					return 1;
				}
				clip = Module1.LoopClip(clip, iChannels, iRate, _pCfg.iTimeToRun);
				short[] rec = Module1.PlayAndRecord(_pCfg.pWrec, clip, iChannels, iRate, _isTestStopped);
				if (bAsk)
				{
					return Heard();
				}
				return rec.SequenceEqual(clip) && Module1.ChannelLevel(rec, 1, 0) >= 100 ? 0 : 1;
			}

			/// <summary>
			/// Speakers: the chosen layout's channels one after another (stereo: left, then right,
			/// as TestStereo plays them), a tone each, which must come back on that channel alone.
			/// </summary>
			private unsafe int PlayChannels(bool bAsk)
			{
				int n = _pCfg.is71Surr != 0 ? 8 : _pCfg.is51Surr != 0 ? 6 : _pCfg.isSurr != 0 ? 5 : _pCfg.isQuad != 0 ? 4 : 2;
				if (n > Module1.GetWaveOutChannels())
				{
					return 1;
				}
				int iRes = 0;
				for (int c = 0; c < n && !*_isTestStopped; c++)
				{
					short[] rec = Module1.PlayAndRecord(_pCfg.pWrec, Module1.MakeTone(n, c, _pCfg.iTimeToRun * 1000 / n), n,
						Module1.iToneRate, _isTestStopped);
					for (int k = 0; k < n; k++)
					{
						if ((Module1.ChannelLevel(rec, n, k) >= 100) != (k == c))
						{
							iRes = 1;
						}
					}
				}
				return bAsk ? Heard() : iRes;
			}

			/// <summary>
			/// Cable: the tone played for the run time must be the strongest tone of the recording.
			/// </summary>
			private unsafe int PlayCableTone()
			{
				short[] rec = Module1.PlayAndRecord(_pCfg.pWrec, Module1.MakeTone(2, -1, _pCfg.iTimeToRun * 1000), 2,
					Module1.iToneRate, _isTestStopped);
				return Math.Abs(Module1.FindToneHz(rec, 2, 0, Module1.iToneRate) - Module1.iToneHz) <= 10 ? 0 : 1;
			}

			/// <summary>
			/// The user's answer is the verbal sub-test's result.
			/// </summary>
			private int Heard()
			{
				Func<DialogResult> ask = delegate
				{
					return MessageBox.Show("Did you hear the sound?", "Sound", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				};
				lock (TestWindow)
				{
					return (DialogResult)_pControl.Invoke(ask) == DialogResult.Yes ? 0 : 1;
				}
			}
		}

		public partial class webcamThreadTest
		{
			/// <summary>
			/// Generic: the camera's frames for two seconds must arrive and differ.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					if (_pCfg.isGeneric != 0 && !*_isTestStopped)
					{
						int iRes = Module1.TestWebCam(pWebCams[_pCfg.indx], 2000, (HWND__*)_hwnd, _isTestStopped);
						if (!*_isTestStopped)
						{
							_pControl.onTestFinished(0, iRes);
						}
					}
				});
			}
		}
	}
}
