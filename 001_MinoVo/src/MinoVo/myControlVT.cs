/*
 * Builds a panel with a header of three FPS labels above a drawing area, places it into a host
 * panel and exposes the drawing area's native handle. RunTest starts a separate thread on
 * ThreadProc for a given test index. bRunning guards against starting a second run and is the flag
 * FvidTest polls before closing. Disposal waits a bounded time for the last started thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	internal partial class myControlVT : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel pMain;
		private System.Windows.Forms.Panel pDraw;
		private System.Windows.Forms.Panel pH;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.Label lblCur;
		private System.Windows.Forms.Label lblMax;
		private int _iCurFps;
		private int _iMaxFps;
		private int _iMinFps;
		/// <summary>
		/// Native window handle of pDraw, set at the end of Init.
		/// </summary>
		public unsafe HWND__ *_hw;
		public int _iTstIndx;
		public int _iRes;
		private sVidTestsFuncs _svtf;
		private int _iVtFirstSec;
		/// <summary>
		/// Set by RunTest and cleared by backgroundWorker1_RunWorkerCompleted; FvidTest waits on it
		/// before closing.
		/// </summary>
		public bool bRunning;
		private Thread pThread;
		private unsafe HWND__ *_hwDebug;

		/// <summary>
		/// No child controls exist until Init runs, so _hw stays null until then.
		/// </summary>
		public myControlVT()
		{
			bool bCreated = false;
			try
			{
				this.bRunning = false;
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
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			// Waits at most 1500 ms for the test thread, and disposal continues even if the thread
			// is still running.
			if (this.pThread != null)
			{
				this.pThread.Join(1500);
			}
		}

		/// <summary>
		/// xi and yi size the whole panel, and x and y place it inside pMainPanel. pMain is added
		/// to the host panel rather than to this control.
		/// </summary>
		public unsafe void Init(Panel pMainPanel, int x, int y, sVidTestsFuncs svtf, int xi, int yi, HWND__* hwDebug)
		{
			this._hwDebug = hwDebug;
			this.bRunning = true;
			this._iCurFps = 0;
			this._iMaxFps = 0;
			this._iMinFps = 0;
			this._iRes = 0;
			this._svtf = svtf;
			this._iTstIndx = -1;
			this.components = new System.ComponentModel.Container();
			this.pMain = new System.Windows.Forms.Panel();
			this.pH = new System.Windows.Forms.Panel();
			this.pDraw = new System.Windows.Forms.Panel();
			this.lblCur = new System.Windows.Forms.Label();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.pMain.SuspendLayout();
			this.pH.SuspendLayout();
			base.SuspendLayout();
			this.pMain.BackColor = System.Drawing.Color.Black;
			this.pMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pMain.Controls.Add(this.pDraw);
			this.pMain.Controls.Add(this.pH);
			this.pMain.Location = new System.Drawing.Point(537, 101);
			this.pMain.Name = "pMain";
			this.pMain.Size = new System.Drawing.Size(xi, yi);
			this.pMain.TabIndex = 2;
			this.pH.BackColor = System.Drawing.Color.Black;
			this.pH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pH.Controls.Add(this.lblMax);
			this.pH.Controls.Add(this.lblMin);
			this.pH.Controls.Add(this.lblCur);
			this.pH.Dock = System.Windows.Forms.DockStyle.Top;
			this.pH.Location = new System.Drawing.Point(0, 0);
			this.pH.Name = "pH";
			this.pH.Size = new System.Drawing.Size(xi - 3, 35);
			this.pH.TabIndex = 1;
			this.pDraw.BackColor = System.Drawing.Color.Black;
			this.pDraw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pDraw.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pDraw.Location = new System.Drawing.Point(0, this.pH.Height);
			this.pDraw.Name = "pDraw";
			// The drawing area fills what the 35-pixel header leaves, less 3 pixels for borders;
			// for example, yi 200 gives 162.
			this.pDraw.Size = new System.Drawing.Size(xi - 3, yi - this.pH.Height - 3);
			this.pDraw.TabIndex = 3;
			this.lblCur.AutoSize = true;
			this.lblCur.ForeColor = System.Drawing.Color.Yellow;
			this.lblCur.Size = new System.Drawing.Size(70, 13);
			this.lblCur.Name = "lblCur";
			// Labels sit at fixed offsets from the horizontal middle and are centred in the
			// header. With xi 400 they sit at x 65, 165 and 265, at y 35/2 - 13/2 = 11.
			int iMidX = xi / 2;
			this.lblCur.Location = new System.Drawing.Point(iMidX - 135, this.pH.Height / 2 - this.lblCur.Size.Height / 2);
			this.lblCur.TabIndex = 1;
			this.lblCur.Text = "Current FPS: ";
			this.lblMin.AutoSize = true;
			this.lblMin.ForeColor = System.Drawing.Color.Yellow;
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(77, 13);
			this.lblMin.Location = new System.Drawing.Point(iMidX - 35, this.pH.Height / 2 - this.lblMin.Size.Height / 2);
			this.lblMin.TabIndex = 3;
			this.lblMin.Text = "Minimum FPS: ";
			this.lblMax.AutoSize = true;
			this.lblMax.ForeColor = System.Drawing.Color.Yellow;
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(77, 13);
			this.lblMax.Location = new System.Drawing.Point(iMidX + 65, this.pH.Height / 2 - this.lblMax.Size.Height / 2);
			this.lblMax.TabIndex = 4;
			this.lblMax.Text = "Maximum FPS: ";
			pMainPanel.Controls.Add(this.pMain);
			// The final position is applied after pMain joins the host panel.
			this.pMain.Location = new System.Drawing.Point(x, y);
			this.pMain.ResumeLayout(false);
			this.pH.ResumeLayout(false);
			this.pH.PerformLayout();
			base.ResumeLayout();
			// Reading Handle forces pDraw's native window to be created so a valid handle can be
			// stored.
			this._hw = (HWND__*)this.pDraw.Handle.ToPointer();
			this.bRunning = false;
		}

		public void RunTest(int iTestIndx)
		{
			if (!this.bRunning)
			{
				this.bRunning = true;
				this._iVtFirstSec = 0;
				this._iTstIndx = iTestIndx;
				// Each run gets a new thread; pThread keeps only the latest one for the join in
				// DisposeComponents.
				Thread thread = new Thread(new ThreadStart(this.ThreadProc));
				this.pThread = thread;
				thread.Start();
			}
			else
			{
				MessageBox.Show("The thread is running already");
			}
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Marks the control idle again so RunTest can start another run.
			this._iTstIndx = -1;
			this.bRunning = false;
		}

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
