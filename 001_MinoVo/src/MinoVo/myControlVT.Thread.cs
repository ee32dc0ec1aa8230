using System;
using System.Drawing;
using System.IO;
using System.Threading;

namespace MinoVo
{
	internal partial class myControlVT : System.Windows.Forms.UserControl
	{
		private int _iFramesSec;

		/// <summary>
		/// The drawing thread of one video test panel: it draws the frames of test _iTstIndx (5 the
		/// video file, 6 to 12 the 3D scenes) until Module1.iEndVideoTest ends the test. The test
		/// passes when the frames drawn changed, so a frozen picture or a file giving no frame fails.
		/// </summary>
		private void ThreadProc()
		{
			Bitmap frame = new Bitmap(Math.Max(1, pDraw.ClientSize.Width), Math.Max(1, pDraw.ClientSize.Height));
			int iFrames = 0;
			int iChanged = 0;
			long lLast = 0;
			Stream file = null;
			try
			{
				if (_iTstIndx == 5)
				{
					file = File.OpenRead(_svtf.strVideoF);
				}
				while (Module1.iEndVideoTest == 0)
				{
					using (Graphics g = Graphics.FromImage(frame))
					{
						if (file == null)
						{
							VideoRenderer.DrawScene(_iTstIndx, iFrames, g, frame.Size);
						}
						else if (!VideoRenderer.DrawVideo(file, g, frame.Size))
						{
							break;
						}
					}
					long lSum = 0;
					for (int i = 0; i < 64; i++)
					{
						lSum = lSum * 31 + frame.GetPixel(i * 37 % frame.Width, i * 53 % frame.Height).ToArgb();
					}
					if (iFrames == 0 || lSum != lLast)
					{
						iChanged++;
					}
					lLast = lSum;
					iFrames++;
					Interlocked.Increment(ref _iFramesSec);
					Bitmap copy = new Bitmap(frame);
					pDraw.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate
					{
						using (Graphics g = pDraw.CreateGraphics())
						{
							g.DrawImage(copy, 0, 0);
						}
						copy.Dispose();
					}));
					Thread.Sleep(20);
				}
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
			catch (InvalidOperationException) { }
			finally
			{
				if (file != null)
				{
					file.Close();
				}
				frame.Dispose();
			}
			_iRes = iChanged > 1 ? 0 : 1;
			bRunning = false;
		}

		/// <summary>
		/// Called each second while the test runs: the frames of the last second are its FPS.
		/// </summary>
		internal int OnSecond()
		{
			_iCurFps = Interlocked.Exchange(ref _iFramesSec, 0);
			if (_iVtFirstSec == 0 || _iCurFps < _iMinFps)
			{
				_iMinFps = _iCurFps;
			}
			_iMaxFps = Math.Max(_iMaxFps, _iCurFps);
			_iVtFirstSec = 1;
			lblCur.Text = "Current FPS: " + _iCurFps;
			lblMin.Text = "Minimum FPS: " + _iMinFps;
			lblMax.Text = "Maximum FPS: " + _iMaxFps;
			return _iCurFps;
		}
	}
}
