using System;
using System.Windows.Forms;
using System.Threading;
using MinoVo.Helpers;
using Microsoft.Win32;

namespace MinoVo
{
	#region TSplash
	/// <summary>
	/// Shows a splash form on a worker thread; Hide, SetNotTopMost and Close marshal onto that
	/// form's thread through Invoke; Close waits until the form has closed or its thread ended.
	/// </summary>
	internal class myTreadSplash : myTreadSplashL
	{
		private Thread th;
		SplashF pF = null;
		private ProcessesMonitor.qtvVersionInfo _pVerInfo;

		/// <summary>
		/// Starts the splash thread and returns once the splash form and its window exist, so
		/// Close always reaches it.
		/// </summary>
		public myTreadSplash(ProcessesMonitor.qtvVersionInfo pVerInfo)
		{
			_pVerInfo = pVerInfo;
			th = new Thread(new ThreadStart(Run));
			th.IsBackground = true;
			th.SetApartmentState(ApartmentState.STA);
			th.Start();
			while (pF == null && th.IsAlive)
			{
				Thread.Sleep(10);
			}
		}

		private void Run()
		{
			SplashF pSplash = new SplashF(ref _pVerInfo);
			// Reading Handle creates the form's window on this thread first, so Invoke from
			// Hide, SetNotTopMost or Close always finds it.
			IntPtr hSplash = pSplash.Handle;
			pF = pSplash;
			// ShowDialog blocks this thread and runs its message loop until the form closes, so pF
			// stays valid for Invoke until then.
			try
			{
				pSplash.ShowDialog();
			}
			catch (Exception e) when (e is NullReferenceException || e is InvalidOperationException)
			{
				// Mono's X11 driver can fail in this loop on an event of a window that another
				// thread is destroying: the splash goes, and Close finds its thread ended.
				pSplash.Hide();
			}
		}
		public override void Hide()
		{
			if (pF != null)
			{
				try
				{
					pF.Invoke(pF.pHideThisForm);
					// Cleared only after a successful Invoke, so a failed hide leaves pF set and a
					// later Close can still reach the form.
					pF = null;
				}
				catch (Exception pError)
				{
					// Invoke errors, such as a form that is gone or has no handle yet, are shown
					// to the user and not rethrown.
					MessageBox.Show(pError.Message);
				}						
			}
		}
		public override void SetNotTopMost()
		{
			if (pF != null)
			{
				try
				{
					pF.Invoke(pF.pSetNotTopMost);
				}
				catch (Exception pError)
				{
					MessageBox.Show(pError.Message);
				}						
			}
		}
		public override void Close()
		{
			if (pF != null)
			{
				try
				{
					IAsyncResult pClosed = pF.BeginInvoke(pF.pCloseThisForm);
					while (!pClosed.AsyncWaitHandle.WaitOne(50) && th.IsAlive)
					{
					}
					pF = null;
				}
				catch (Exception pError)
				{
					MessageBox.Show(pError.Message);
				}						
			}
		}
	}

	#endregion 

}
