using System;
using System.Drawing;
using System.Windows.Forms;
using MinoVo.Helpers;

namespace MinoVo
{
	/// <summary>
	/// Start-up splash, shown on its own thread by myTreadSplash. The form on the main thread
	/// drives it through the three delegates, which run on the splash's thread via Invoke. When
	/// bShowLicOnSplash is set, the licensee is shown for a moment and the flag is then cleared.
	/// </summary>
	public class SplashF : System.Windows.Forms.Form
	{
		public MethodInvoker pHideThisForm;
		public MethodInvoker pSetNotTopMost;
		public MethodInvoker pCloseThisForm;
		private ProcessesMonitor.qtvVersionInfo _pVerInfo;
		private Label lblProduct;
		private Label lblInfo;
		private Timer timerLic;

		public SplashF(ref ProcessesMonitor.qtvVersionInfo pVerInfo)
		{
			_pVerInfo = pVerInfo;
			pHideThisForm = new MethodInvoker(Hide);
			pSetNotTopMost = new MethodInvoker(delegate { TopMost = false; });
			pCloseThisForm = new MethodInvoker(Close);

			lblProduct = new Label();
			lblProduct.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
			lblProduct.ForeColor = Color.White;
			lblProduct.Text = "MinoVo";
			lblProduct.TextAlign = ContentAlignment.MiddleCenter;
			lblProduct.SetBounds(0, 30, 400, 50);
			lblInfo = new Label();
			lblInfo.ForeColor = Color.White;
			lblInfo.TextAlign = ContentAlignment.MiddleCenter;
			lblInfo.SetBounds(0, 100, 400, 60);
			lblInfo.Text = "Version " + pVerInfo.strProductVer + "\nDetecting hardware...";
			if (pVerInfo.bShowLicOnSplash)
			{
				lblInfo.Text += "\nLicensed to: " + pVerInfo.strLicensedTo;
			}
			timerLic = new Timer();
			timerLic.Interval = 2000;
			timerLic.Tick += new EventHandler(timerLic_Tick);

			BackColor = Color.SteelBlue;
			ClientSize = new Size(400, 200);
			Controls.Add(lblProduct);
			Controls.Add(lblInfo);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "MinoVo";
			TopMost = true;
			Shown += new EventHandler(SplashF_Shown);
			// The handle is made here, on the splash thread, so the main form can Invoke on the
			// splash as soon as it holds it.
			CreateHandle();
		}

		private void SplashF_Shown(object sender, EventArgs e)
		{
			if (_pVerInfo.bShowLicOnSplash)
			{
				timerLic.Start();
			}
		}

		private void timerLic_Tick(object sender, EventArgs e)
		{
			timerLic.Stop();
			_pVerInfo.bShowLicOnSplash = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timerLic.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
