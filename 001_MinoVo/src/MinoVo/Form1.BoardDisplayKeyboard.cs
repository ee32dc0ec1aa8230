using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// One panel for the board. The sub-tests of the parts Linux shows are selected.
		/// </summary>
		private void AddMBDevice()
		{
			MBCfg mbCfg = new MBCfg();
			for (int i = 0; i < _pCbMB.Length; i++)
			{
				_pCbMB[i].Checked = false;
			}
			ch1MB.Checked = Directory.Exists(Module1.strPciRoot);
			ch3MB.Checked = Directory.Exists(Module1.strAcpiTables);
			chMB4.Checked = File.Exists(Module1.strRtc);
			Module1.SetMBCfg(mbCfg, _pCbMB);
			AddDevice(new myControlsMB(), enTypeTest.enMB, 0, mbCfg, "MB", "Motherboard",
				(Module1.GetMBInfo(3) + " " + Module1.GetMBInfo(4)).Trim());
		}

		/// <summary>
		/// A panel for each screen. The 2D patterns are selected, but the LCD one the user judges;
		/// the video test needs a file.
		/// </summary>
		private void AddDisplayDevices()
		{
			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{
				DispCfg dispCfg = new DispCfg();
				for (int j = 0; j < _pCbMon.Length; j++)
				{
					_pCbMon[j].Checked = j < 5 && j != 2;
				}
				Module1.SetDispCfg(dispCfg, _pCbMon, (int)numUpDownDisplShort.Value, (int)numUpDownDisplLong.Value, txtBxVideoF);
				AddDevice(new myControlsDisp(), enTypeTest.enVIDEO, i, dispCfg, "Display" + i, "Display",
					Module1.VideoInfo(i, 6) + " " + Module1.VideoInfo(i, 1) + " x " + Module1.VideoInfo(i, 2));
			}
		}

		/// <summary>
		/// The keyboard of the X display, tested as a desktop keyboard.
		/// </summary>
		private void AddKBDevice()
		{
			KBCfg kbCfg = new KBCfg();
			rb1KB.Checked = true;
			Module1.SetKBCfg(kbCfg, new RadioButton[] { rb1KB, rb2KB, rb3KB });
			AddDevice(new myControlsKB(), enTypeTest.enKB, 0, kbCfg, "KB", "Keyboard", "Keyboard " + Module1.VideoInfo(0, 6));
		}

		/// <summary>
		/// The motherboard's information: the labels of its page and the list of its info page.
		/// </summary>
		private void FillMBInfo()
		{
			Label[] labels = { lblBiosVen, lblBiosVer, lblBiosDat, lblMBman, lblMBsysMod, lblMBsysSer };
			lstViewMB.Items.Clear();
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Text = Module1.GetMBInfo(i);
				lstViewMB.Items.Add(Module1.strMBInfoNames[i]).SubItems.Add(labels[i].Text);
			}
		}

		private void FillVideoInfo(int iScreen)
		{
			lvVideoInfo.Items.Clear();
			for (int i = 0; i < Module1.strVideoInfoNames.Length; i++)
			{
				lvVideoInfo.Items.Add(Module1.strVideoInfoNames[i]).SubItems.Add(Module1.VideoInfo(iScreen, i));
			}
		}

		public partial class mbThreadTest
		{
			/// <summary>
			/// Runs each selected sub-test in the order of the page's boxes; a part the machine lacks
			/// counts as neither pass nor fail.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					int[] selected = { _pCfg.isPCI, _pCfg.isSCSI, _pCfg.isACPI, _pCfg.isCMOS, _pCfg.isIDE, _pCfg.isFDC, _pCfg.isWinEL };
					int iDone = 0;
					for (int i = 0; i < selected.Length && !*_isTestStopped; i++)
					{
						if (selected[i] != 0)
						{
							int iRes = Module1.MBTest(i);
							if (iRes != -1)
							{
								_pControl.onTestFinished(i, iRes);
							}
							Module1.PostMessageW((HWND__*)_hwnd, 1039u, (uint)(++iDone * 100 / selected.Count(s => s != 0)) << 16, 0);
						}
					}
				});
			}
		}

		public partial class dispThreadTest
		{
			/// <summary>
			/// Opens the video test window with the selected tests; it reports each test it ended.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					int[] selected = { _pCfg.iResolTest, _pCfg.iBright, _pCfg.iLCD, _pCfg.iGeom, _pCfg.iFont, _pCfg.iVideo,
						_pCfg.iOglParticles, _pCfg.iOglSalute, _pCfg.iD3Dhlsl, _pCfg.iD3Dshasm, _pCfg.iD3Dmm, _pCfg.iD3Dmesh, _pCfg.iOglElectro };
					ArrayList tests = new ArrayList();
					for (int i = 0; i < selected.Length; i++)
					{
						if (selected[i] != 0)
						{
							tests.Add(i);
						}
					}
					vtf.iTests = (int[])tests.ToArray(typeof(int));
					vtf.iSecShort = _pCfg.iTimeToShowShort;
					vtf.iSecLong = _pCfg.iTimeToShowLong;
					vtf.strVideoF = _pCfg.strVideoF;
					vtp.hw = (HWND__*)_hwnd;
					vtp.iNumTests = tests.Count;
					vtp.iProgress = 0;
					lock (TestWindow)
					{
						_pControl._pForm.Invoke(new MethodInvoker(delegate
						{
							using (FvidTest form = new FvidTest(vtf, vtp, 1))
							{
								form.ShowDialog();
							}
						}));
					}
					for (int i = 0; i < vtf.iTests.Length; i++)
					{
						if (vtf.iRes != null && vtf.iRes[i] != -1)
						{
							_pControl.onTestFinished(vtf.iTests[i], vtf.iRes[i]);
						}
					}
				});
			}
		}

		public partial class kbThreadTest
		{
			/// <summary>
			/// Shows the key-test window for the chosen layout; the settings' key-press time limits it.
			/// </summary>
			private unsafe void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					int iRes = 1;
					lock (TestWindow)
					{
						_pControl._pForm.Invoke(new MethodInvoker(delegate
						{
							using (fKbTest form = new fKbTest(fKbTest.Layout(_pCfg), _pControl._pForm.gCfg.iTimeByPress,
								delegate { return *_isTestStopped; }))
							{
								form.ShowDialog();
								iRes = form.iRes;
							}
						}));
					}
					_pControl.onTestFinished(0, iRes);
				});
			}
		}
	}

	/// <summary>
	/// The key test: the keys of the layout, each marked as it is pressed. It passes when all are
	/// pressed, and fails on Stop or when its time runs out.
	/// </summary>
	internal class fKbTest : Form
	{
		public int iRes = 1;
		private readonly Hashtable keys = new Hashtable();
		private readonly Func<bool> isStopped;
		private readonly DateTime dtEnd;
		private readonly Timer timer = new Timer();
		private readonly Label lblInfo = new Label();
		private int iPressed;

		public fKbTest(Keys[] layout, int iSeconds, Func<bool> stopped)
		{
			Text = "Keyboard Test";
			ClientSize = new Size(800, 420);
			StartPosition = FormStartPosition.CenterScreen;
			FlowLayoutPanel panKeys = new FlowLayoutPanel();
			panKeys.Dock = DockStyle.Fill;
			foreach (Keys key in layout)
			{
				Label lbl = new Label();
				lbl.Text = key.ToString();
				lbl.Size = new Size(86, 22);
				lbl.BorderStyle = BorderStyle.FixedSingle;
				lbl.TextAlign = ContentAlignment.MiddleCenter;
				panKeys.Controls.Add(lbl);
				keys[key] = lbl;
			}
			lblInfo.Dock = DockStyle.Top;
			Controls.Add(panKeys);
			Controls.Add(lblInfo);
			isStopped = stopped;
			dtEnd = DateTime.Now.AddSeconds(iSeconds);
			timer.Interval = 200;
			timer.Tick += delegate
			{
				if (isStopped() || DateTime.Now >= dtEnd)
				{
					Close();
				}
				lblInfo.Text = "Press each key. " + (keys.Count - iPressed) + " keys left, " + (int)(dtEnd - DateTime.Now).TotalSeconds + " s left.";
			};
			timer.Start();
		}

		/// <summary>
		/// Every key goes to the test, Tab, arrows and Alt too.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Label lbl = (Label)keys[keyData & Keys.KeyCode];
			if (lbl != null && lbl.BackColor != Color.LimeGreen)
			{
				lbl.BackColor = Color.LimeGreen;
				if (++iPressed == keys.Count)
				{
					iRes = 0;
					Close();
				}
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A notebook has no numeric pad; type 1 also has no Insert and page keys of its own.
		/// </summary>
		public static Keys[] Layout(KBCfg pCfg)
		{
			ArrayList layout = new ArrayList();
			for (Keys key = Keys.A; key <= Keys.Z; key++)
			{
				layout.Add(key);
			}
			for (Keys key = Keys.D0; key <= Keys.D9; key++)
			{
				layout.Add(key);
			}
			for (Keys key = Keys.F1; key <= Keys.F12; key++)
			{
				layout.Add(key);
			}
			layout.AddRange(new Keys[] { Keys.Escape, Keys.Tab, Keys.ShiftKey, Keys.ControlKey, Keys.Menu,
				Keys.Space, Keys.Enter, Keys.Back, Keys.Delete, Keys.Left, Keys.Right, Keys.Up, Keys.Down });
			if (pCfg.isNoteBookType1 == 0)
			{
				layout.AddRange(new Keys[] { Keys.Insert, Keys.Home, Keys.End, Keys.PageUp, Keys.PageDown });
			}
			if (pCfg.isGeneric != 0)
			{
				for (Keys key = Keys.NumPad0; key <= Keys.Divide; key++)
				{
					if (key != Keys.Separator)
					{
						layout.Add(key);
					}
				}
			}
			return (Keys[])layout.ToArray(typeof(Keys));
		}
	}
}
