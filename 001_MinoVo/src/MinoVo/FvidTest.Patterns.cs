using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class FvidTest : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the tests _svtf names in turn, each for its time: the 2D patterns (0 to 4) full
		/// screen in f2, the video file (5) and the 3D scenes (6 to 12) in the panel pVT1. Time
		/// and Stop end a test through Module1.iEndVideoTest; a test Stop ends keeps its result
		/// -1.
		/// </summary>
		private unsafe void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			_svtf.iRes = new int[_svtf.iTests.Length];
			for (int i = 0; i < _svtf.iRes.Length; i++)
			{
				_svtf.iRes[i] = -1;
			}
			for (int i = 0; i < _svtf.iTests.Length && Module1.iStopVideoTests == 0 && _svtp.iStopTests == 0; i++)
			{
				iTestType = _svtf.iTests[i];
				_iTestIndx = i;
				_svtp.iSecToRun = iTestType < 5 ? _svtf.iSecShort : _svtf.iSecLong;
				fSecPassed = 0;
				Module1.iEndVideoTest = 0;
				f2 full = null;
				Bitmap pattern = null;
				if (iTestType < 5)
				{
					pattern = Pattern(iTestType, Screen.PrimaryScreen.Bounds.Size);
					// f2 closes itself a second after the test's time, so the end of the test
					// still finds it on the screen.
					Invoke(new MethodInvoker(delegate { full = new f2(_svtp.iSecToRun + 1, pattern); full.Show(this); }));
				}
				else
				{
					Invoke(new MethodInvoker(delegate { pVT1.RunTest(iTestType); }));
				}
				Module1.PostMessageW(_hwSelf, 1049u, 0u, 0);
				while (Module1.iEndVideoTest == 0)
				{
					Thread.Sleep(50);
				}
				Module1.PostMessageW(_hwSelf, 1054u, 0u, 0);
				int iRes;
				if (iTestType < 5)
				{
					iRes = (int)Invoke(new Func<int>(delegate { return EndPattern(full, pattern); }));
				}
				else
				{
					while (pVT1.bRunning)
					{
						Thread.Sleep(20);
					}
					iRes = pVT1._iRes;
				}
				if (Module1.iStopVideoTests == 0)
				{
					_svtf.iRes[i] = iRes;
				}
				iNumTestsPassed++;
			}
		}

		/// <summary>
		/// The screen must show the pattern: points of it are read back from the screen. On the LCD
		/// pattern the user then says whether every pixel was lit.
		/// </summary>
		private int EndPattern(f2 full, Bitmap pattern)
		{
			int iRes = 0;
			using (Bitmap shot = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(shot))
			{
				for (int i = 0; i < 16 && !full.IsDisposed; i++)
				{
					int x = 8 + i * 173 % (pattern.Width - 16);
					int y = 8 + i * 97 % (pattern.Height - 16);
					// The picture is centred in the window's client area, which a border may make smaller
					// than the screen.
					g.CopyFromScreen(full.PointToScreen(new Point((full.ClientSize.Width - pattern.Width) / 2 + x,
						(full.ClientSize.Height - pattern.Height) / 2 + y)), Point.Empty, new Size(1, 1));
					if (shot.GetPixel(0, 0).ToArgb() != pattern.GetPixel(x, y).ToArgb())
					{
						iRes = 1;
					}
				}
			}
			if (full.IsDisposed)
			{
				iRes = 1;
			}
			full.Close();
			pattern.Dispose();
			if (iRes == 0 && iTestType == 2 && Module1.iStopVideoTests == 0)
			{
				iRes = MessageBox.Show(this, "Was every pixel of the screen lit in each colour band?", Text,
					MessageBoxButtons.YesNo) == DialogResult.Yes ? 0 : 1;
			}
			return iRes;
		}

		/// <summary>
		/// The 2D patterns: 0 resolution lines, 1 brightness steps, 2 LCD colour bands, 3 geometry
		/// grid and circles, 4 fonts.
		/// </summary>
		private static Bitmap Pattern(int iTest, Size size)
		{
			Bitmap bmp = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.Black);
				int w = size.Width;
				int h = size.Height;
				switch (iTest)
				{
					case 0:
						for (int x = 0; x < w; x += 2)
						{
							g.DrawLine(Pens.White, x, 0, x, h / 2);
						}
						for (int y = h / 2; y < h; y += 2)
						{
							g.DrawLine(Pens.White, 0, y, w, y);
						}
						g.DrawString(w + " x " + h, new Font(FontFamily.GenericSansSerif, 24), Brushes.Red, 10, 10);
						break;
					case 1:
						for (int i = 0; i < 16; i++)
						{
							using (Brush b = new SolidBrush(Color.FromArgb(i * 17, i * 17, i * 17)))
							{
								g.FillRectangle(b, i * w / 16, 0, w / 16 + 1, h);
							}
						}
						break;
					case 2:
						Color[] colors = { Color.Red, Color.Lime, Color.Blue, Color.White, Color.Black };
						for (int i = 0; i < colors.Length; i++)
						{
							using (Brush b = new SolidBrush(colors[i]))
							{
								g.FillRectangle(b, i * w / colors.Length, 0, w / colors.Length + 1, h);
							}
						}
						break;
					case 3:
						for (int x = 0; x < w; x += 64)
						{
							g.DrawLine(Pens.White, x, 0, x, h);
						}
						for (int y = 0; y < h; y += 64)
						{
							g.DrawLine(Pens.White, 0, y, w, y);
						}
						g.DrawEllipse(Pens.Yellow, (w - h) / 2, 0, h - 1, h - 1);
						break;
					default:
						float fy = 0;
						for (int i = 8; fy < h; i += 4)
						{
							using (Font font = new Font(FontFamily.GenericSerif, i))
							{
								g.DrawString(i + " pt  The quick brown fox jumps over the lazy dog 0123456789", font, Brushes.White, 0, fy);
								fy += font.GetHeight(g);
							}
						}
						break;
				}
			}
			return bmp;
		}

		/// <summary>
		/// Each second the panel's frames of that second show as its FPS.
		/// </summary>
		private void mmTimer1sec_Tick(object sender, EventArgs e)
		{
			if (pVT1 != null && pVT1.bRunning)
			{
				_iCyrFps = pVT1.OnSecond();
				_iMaxFps = Math.Max(_iMaxFps, _iCyrFps);
				_iMinFps = Math.Min(_iMinFps, _iCyrFps);
				lblCurrent.Text = "Current FPS: " + _iCyrFps;
				lblMinimum.Text = "Minimum FPS: " + _iMinFps;
				lblMaximum.Text = "Maximum FPS: " + _iMaxFps;
			}
		}

		/// <summary>
		/// Stop posts message 1059 to this window while it runs (btnStop_Click); the test panel fills
		/// the window below the FPS bar.
		/// </summary>
		private unsafe void FvidTest_Load(object sender, EventArgs e)
		{
			_hwSelf = (HWND__*)Handle.ToPointer();
			Module1.hQtWizMainWin = _hwSelf;
			panTest.Bounds = new Rectangle(0, panStat.Bottom, ClientSize.Width, ClientSize.Height - panStat.Bottom);
			pVT1 = new myControlVT();
			pVT1.Init(panTest, 0, 0, _svtf, panTest.Width, panTest.Height, _hwSelf);
			if (_iType == 1)
			{
				backgroundWorker1.RunWorkerAsync();
			}
		}

		private unsafe void FvidTest_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer1.Stop();
			mmTimer1sec.Stop();
			Module1.iEndVideoTest = 1;
			Module1.hQtWizMainWin = null;
		}
	}
}
