/*
 * Runs a timed video test window that shows FPS labels and reports progress to an owner window.
 * Window messages 1049 and 1054 start and stop the two multimedia timers, and message 1059 raises
 * the shared stop flags in Module1. Every 500 ms, timer1 adds half a second to the elapsed time.
 * When the run time is reached or the end flag is set, types 2 and 4 wait for each myControlVT
 * panel to clear bRunning and then close the form, while type 1 closes when its background worker
 * completes. On each tick, progress is posted to _svtp.hw as message 1039 with the percent in the
 * high word.
 */
using Multimedia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class FvidTest : System.Windows.Forms.Form
	{
		private int _iType = 0;
		private int _iTestIndx = 0;
		private int _iCyrFps = 0;
		private int _iMaxFps = 0;
		/// <summary>
		/// Starting at int.MaxValue means any FPS value compared against this start value is lower.
		/// </summary>
		private int _iMinFps = int.MaxValue;
		private sVidTestsFuncs _svtf;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private sVidTestsParam _svtp;
		private unsafe HWND__ *_hwSelf;
		private unsafe HWND__ *_hwTestWnd;
		/// <summary>
		/// Elapsed run time in seconds, advanced by 0.5 per timer1 tick and clamped to iSecToRun
		/// when progress is reported.
		/// </summary>
		private float fSecPassed;
		private int iTestType;
		private System.Windows.Forms.Panel panStat;
		private System.Windows.Forms.Panel panTest;
		private System.Windows.Forms.Label lblMinimum;
		private System.Windows.Forms.Label lblMaximum;
		private System.Windows.Forms.Label lblCurrent;
		private Multimedia.Timer mmTimer1sec;
		private Multimedia.Timer timer1;

		private System.Windows.Forms.Panel pMain;
		private System.Windows.Forms.Panel pDraw;
		private System.Windows.Forms.Panel pH;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.Label lblCur;
		private System.Windows.Forms.Label lblMax;
		private int iNumTestsPassed;
		private myControlVT pVT1;
		private myControlVT pVT2;
		private myControlVT pVT3;
		private myControlVT pVT4;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// If anything here throws, bCreated stays false and the finally block disposes the base
		/// form before the exception propagates.
		/// </summary>
		public unsafe FvidTest(sVidTestsFuncs svtf, sVidTestsParam svtp, int iType)
		{
			bool bCreated = false;
			try
			{
				this.InitializeComponent();
				this._svtf = svtf;
				this._svtp = svtp;
				this._iTestIndx = -1;
				// Module1.iStopVideoTests and iEndVideoTest are shared stop flags. They are cleared
				// here so a stop request from an earlier run does not end this one at once.
				Module1.iStopVideoTests = 0;
				Module1.iEndVideoTest = 0;
				this._iType = iType;
				// Reading Handle creates the native window if it does not exist yet, so the form
				// can be brought to the front before it is shown.
				Module1.SetForegroundWindow((HWND__*)this.Handle.ToPointer());
				bCreated = true;
			}
			finally
			{
				if (!bCreated)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Leaves _svtf, _svtp and _iType at their defaults and does not clear the Module1 stop
		/// flags.
		/// </summary>
		public unsafe FvidTest()
		{
			bool bCreated = false;
			try
			{
				this.InitializeComponent();
				Module1.SetForegroundWindow((HWND__*)this.Handle.ToPointer());
				bCreated = true;
			}
			finally
			{
				if (!bCreated)
				{
					base.Dispose(true);
				}
			}
		}

		protected unsafe override void WndProc(ref Message m)
		{
			int msg = m.Msg;
			switch (msg)
			{
				case 1049:
				{
					this.timer1.Start();
					Module1.bVideoTimersStarted = true;
					// The short pause after setting Module1.bVideoTimersStarted gives the start a head
					// start before the one-second FPS timer begins ticking.
					Thread.Sleep(100);
					this.mmTimer1sec.Start();
					break;
				}
				// fSecPassed is not reset here, so a later 1049 message continues counting from
				// the same elapsed time.
				case 1054:
				{
					this.timer1.Stop();
					this.mmTimer1sec.Stop();
					break;
				}
				default:
				{
					// Raising both flags makes the next timer1 tick take the close path, and the
					// message still reaches the base handler.
					if (msg == 1059)
					{
						Module1.iStopVideoTests = 1;
						Module1.iEndVideoTest = 1;
					}
					base.WndProc(ref m);
					break;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.panStat = new System.Windows.Forms.Panel();
			this.lblMinimum = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.panTest = new System.Windows.Forms.Panel();
			this.mmTimer1sec = new Multimedia.Timer(this.components);
			this.timer1 = new Multimedia.Timer(this.components);
			this.pMain = new System.Windows.Forms.Panel();
			this.pDraw = new System.Windows.Forms.Panel();
			this.pH = new System.Windows.Forms.Panel();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblCur = new System.Windows.Forms.Label();
			this.panStat.SuspendLayout();
			this.pMain.SuspendLayout();
			this.pH.SuspendLayout();
			base.SuspendLayout();
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.panStat.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panStat.BackColor = System.Drawing.Color.Black;
			this.panStat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panStat.Controls.Add(this.lblMinimum);
			this.panStat.Controls.Add(this.lblMaximum);
			this.panStat.Controls.Add(this.lblCurrent);
			this.panStat.Location = new System.Drawing.Point(268, 0);
			this.panStat.Name = "panStat";
			this.panStat.Size = new System.Drawing.Size(512, 64);
			this.panStat.TabIndex = 0;
			this.lblMinimum.AutoSize = true;
			this.lblMinimum.ForeColor = System.Drawing.Color.Yellow;
			this.lblMinimum.Location = new System.Drawing.Point(154, 8);
			this.lblMinimum.Name = "lblMinimum";
			this.lblMinimum.Size = new System.Drawing.Size(77, 13);
			this.lblMinimum.TabIndex = 2;
			this.lblMinimum.Text = "Minimum FPS: ";
			this.lblMaximum.AutoSize = true;
			this.lblMaximum.ForeColor = System.Drawing.Color.Yellow;
			this.lblMaximum.Location = new System.Drawing.Point(273, 8);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Size = new System.Drawing.Size(80, 13);
			this.lblMaximum.TabIndex = 1;
			this.lblMaximum.Text = "Maximum FPS: ";
			this.lblCurrent.AutoSize = true;
			this.lblCurrent.ForeColor = System.Drawing.Color.Yellow;
			this.lblCurrent.Location = new System.Drawing.Point(25, 8);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(70, 13);
			this.lblCurrent.TabIndex = 0;
			this.lblCurrent.Text = "Current FPS: ";
			this.panTest.BackColor = System.Drawing.Color.Silver;
			this.panTest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panTest.Location = new System.Drawing.Point(0, 70);
			this.panTest.Name = "panTest";
			this.panTest.Size = new System.Drawing.Size(497, 262);
			this.panTest.TabIndex = 1;
			this.mmTimer1sec.Mode = Multimedia.TimerMode.Periodic;
			this.mmTimer1sec.Period = 1000;
			this.mmTimer1sec.Resolution = 50;
			this.mmTimer1sec.SynchronizingObject = this;
			this.mmTimer1sec.Tick += new System.EventHandler(this.mmTimer1sec_Tick);
			this.timer1.Mode = Multimedia.TimerMode.Periodic;
			this.timer1.Period = 500;
			this.timer1.Resolution = 1000;
			this.timer1.SynchronizingObject = this;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.pMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pMain.Controls.Add(this.pDraw);
			this.pMain.Controls.Add(this.pH);
			this.pMain.Location = new System.Drawing.Point(537, 101);
			this.pMain.Name = "pMain";
			this.pMain.Size = new System.Drawing.Size(443, 320);
			this.pMain.TabIndex = 2;
			this.pMain.Visible = false;
			this.pDraw.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.pDraw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pDraw.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pDraw.Location = new System.Drawing.Point(0, 59);
			this.pDraw.Name = "pDraw";
			this.pDraw.Size = new System.Drawing.Size(441, 259);
			this.pDraw.TabIndex = 3;
			this.pH.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
			this.pH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pH.Controls.Add(this.lblMax);
			this.pH.Controls.Add(this.lblMin);
			this.pH.Controls.Add(this.lblCur);
			this.pH.Dock = System.Windows.Forms.DockStyle.Top;
			this.pH.Location = new System.Drawing.Point(0, 0);
			this.pH.Name = "pH";
			this.pH.Size = new System.Drawing.Size(441, 53);
			this.pH.TabIndex = 1;
			this.lblMax.AutoSize = true;
			this.lblMax.ForeColor = System.Drawing.Color.Yellow;
			this.lblMax.Location = new System.Drawing.Point(278, 19);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(77, 13);
			this.lblMax.TabIndex = 4;
			this.lblMax.Text = "Minimum FPS: ";
			this.lblMin.AutoSize = true;
			this.lblMin.ForeColor = System.Drawing.Color.Yellow;
			this.lblMin.Location = new System.Drawing.Point(182, 19);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(77, 13);
			this.lblMin.TabIndex = 3;
			this.lblMin.Text = "Minimum FPS: ";
			this.lblCur.AutoSize = true;
			this.lblCur.ForeColor = System.Drawing.Color.Yellow;
			this.lblCur.Location = new System.Drawing.Point(86, 19);
			this.lblCur.Name = "lblCur";
			this.lblCur.Size = new System.Drawing.Size(70, 13);
			this.lblCur.TabIndex = 1;
			this.lblCur.Text = "Current FPS: ";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			base.ClientSize = new System.Drawing.Size(996, 456);
			base.ControlBox = false;
			base.Controls.Add(this.pMain);
			base.Controls.Add(this.panTest);
			base.Controls.Add(this.panStat);
			this.ForeColor = System.Drawing.Color.Silver;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FvidTest";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Video Test";
			base.Load += new System.EventHandler(this.FvidTest_Load);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FvidTest_FormClosed);
			this.panStat.ResumeLayout(false);
			this.panStat.PerformLayout();
			this.pMain.ResumeLayout(false);
			this.pH.ResumeLayout(false);
			this.pH.PerformLayout();
			base.ResumeLayout(false);
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only type 1 closes here; types 2 and 4 close from timer1_Tick.
			if (this._iType == 1)
			{
				base.Close();
			}
		}

		private unsafe void timer1_Tick(object sender, EventArgs e)
		{
			// timer1 has a 500 ms period, so each tick counts as half a second.
			this.fSecPassed += 0.5f;
			// Once the run time is reached, iEndVideoTest is set so the same tick goes on to the
			// close path below.
			if ((double)this.fSecPassed >= (double)(float)this._svtp.iSecToRun)
			{
				Module1.iEndVideoTest = 1;
			}
			if (Module1.iEndVideoTest == 1)
			{
				switch (this._iType)
				{
					case 2:
					case 4:
					{
						// Polls each panel every 50 ms on the UI thread until its bRunning flag is
						// cleared, checking the panels in order before closing.
						if (this.pVT1 != null && this.pVT1.bRunning)
						{
							while (this.pVT1.bRunning)
							{
								Module1.Sleep(50u);
							}
						}
						if (this.pVT2 != null && this.pVT2.bRunning)
						{
							while (this.pVT2.bRunning)
							{
								Module1.Sleep(50u);
							}
						}
						if (this.pVT3 != null && this.pVT3.bRunning)
						{
							while (this.pVT3.bRunning)
							{
								Module1.Sleep(50u);
							}
						}
						if (this.pVT4 != null && this.pVT4.bRunning)
						{
							while (this.pVT4.bRunning)
							{
								Module1.Sleep(50u);
							}
						}
						base.Close();
						break;
					}
				}
			}
			// This is checked after the close step, so a stop request leads to closing on the
			// following tick.
			if (Module1.iStopVideoTests == 1)
			{
				Module1.iEndVideoTest = 1;
			}
			// Progress is reported only when an owner window handle was supplied.
			if (this._svtp.hw != null)
			{
				if (this._iType == 1)
				{
					if ((double)this.fSecPassed > (double)this._svtp.iSecToRun)
					{
						this.fSecPassed = this._svtp.iSecToRun;
					}
					int iNumTests = this._svtp.iNumTests;
					// The current test's share is added to the completed tests and iProgress, then
					// masked to 16 bits. Example: iSecToRun 10, fSecPassed 5, iNumTests 4,
					// iNumTestsPassed 1, iProgress 0 gives 12.5 + 25 = 37.
					uint uiPercent = (uint)((float)((double)this.fSecPassed / (double)this._svtp.iSecToRun * 100.0 / (double)iNumTests) + (((double)this.iNumTestsPassed / (double)iNumTests) * 100.0 + (float)this._svtp.iProgress)) & 65535u;
					// The percent goes in the high 16 bits of wParam and the low word stays 0.
					Module1.PostMessageW(this._svtp.hw, 1039u, (uiPercent << 16) | 0u, 0);
				}
				if (this._iType == 4)
				{
					if ((double)this.fSecPassed > (double)this._svtp.iSecToRun)
					{
						this.fSecPassed = this._svtp.iSecToRun;
					}
					// Reports only this run's fraction; for example, 5 of 10 seconds gives 50.
					uint uiPercent = (uint)(((double)this.fSecPassed / (double)this._svtp.iSecToRun * 100.0)) & 65535u;
					Module1.PostMessageW(this._svtp.hw, 1039u, (uiPercent << 16) | 0u, 0);
				}
				if (this._iType == 2)
				{
					if ((double)this.fSecPassed > (double)this._svtp.iSecToRun)
					{
						this.fSecPassed = this._svtp.iSecToRun;
					}
					uint uiPercent = (uint)(((double)this.fSecPassed / (double)this._svtp.iSecToRun * 100.0)) & 65535u;
					Module1.PostMessageW(this._svtp.hw, 1039u, (uiPercent << 16) | 0u, 0);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container, which owns both multimedia timers, and then the base
		/// form, even if disposing the components throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
