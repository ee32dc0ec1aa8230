using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts a run of the selected devices: the flags of the last Stop are cleared, the
		/// devices' counts go back to 0, the time-over timer starts where the settings ask for it,
		/// and RunAllTestsOnceMore hands the devices to the workers.
		/// </summary>
		private void btnStart_Click(object sender, EventArgs e)
		{
			Module1.cancelTests = false;
			Module1.fTimeOver = false;
			Module1.fSleepLock = false;
			Module1.bStopTests = false;
			vtp.iStopTests = 0;
			btnStart.Enabled = false;
			btnStop.Enabled = true;
			tabControlMain.SelectedIndex = 0;
			for (int i = 0; i < arrControls.Count; i++)
			{
				myControlsL pControl = (myControlsL)arrControls[i];
				pControl._inumPass = 0;
				pControl._inumFail = 0;
				pControl.subTestResults.Clear();
				pControl.HideSolutionLnk();
				pControl.UpdateDataGridOnCheckBoxClicked();
				pControl.UpdateListViewOnCheckBoxClicked();
			}
			if (gCfg.iRunType != 0 && gCfg.bTime)
			{
				gTimeOver.Interval = gCfg.iTimeToRun * 60000.0;
				gTimeOver.Enabled = true;
			}
			if (gCfg.bUseSleeping)
			{
				StartSleepTimer(false);
			}
			RunAllTestsOnceMore();
		}

		/// <summary>
		/// Ends a run: the panels and Start are free again and the results go to the test log, and
		/// only then does a time over show its message.
		/// </summary>
		private void onAllTestsFinished()
		{
			gTimeOver.Enabled = false;
			gSleepTimer.Enabled = false;
			bRunDone = true;
			for (int i = 0; i < arrControls.Count; i++)
			{
				((myControlsL)arrControls[i]).LockButtn = false;
			}
			btnStart.Enabled = true;
			btnStop.Enabled = false;
			WriteTestLog();
			if (Module1.fShowTimeOverForm)
			{
				Module1.fShowTimeOverForm = false;
				MessageBox.Show("The time set for the run is over.", "Time over");
			}
		}

		/// <summary>
		/// The test log: gCfg.strLogPath, or MinoVo.log in the writable folder when none is chosen.
		/// </summary>
		private string TestLogPath()
		{
			return string.IsNullOrEmpty(gCfg.strLogPath) ? Path.Combine(gCfg.strWriteablePath, "MinoVo.log") : gCfg.strLogPath;
		}

		/// <summary>
		/// Writes each tested device's pass and fail counts, and those of its sub-tests, as the log
		/// filter says: 0 no log, 1 the results, 2 only the failures, 3 the results with the run's
		/// end.
		/// </summary>
		private void WriteTestLog()
		{
			if (gCfg.iLogFilter == 0)
			{
				return;
			}
			LogFileN log = new LogFileN();
			log.Init(TestLogPath());
			if (gCfg.iLogFilter == 3)
			{
				log.Log(Module1.cancelTests ? "Run stopped" : "Run finished", true);
			}
			for (int i = 0; i < arrControls.Count; i++)
			{
				myControlsL pControl = (myControlsL)arrControls[i];
				if (pControl._pCfg.RunTests != 1 || (gCfg.iLogFilter == 2 && pControl._inumFail == 0))
				{
					continue;
				}
				log.Log(pControl._lblHardType.Text + " " + pControl._lblHardName.Text + ": passed " + pControl._inumPass
					+ ", failed " + pControl._inumFail, true);
				foreach (DictionaryEntry entry in pControl.subTestResults)
				{
					int[] counts = (int[])entry.Value;
					if (gCfg.iLogFilter != 2 || counts[1] != 0)
					{
						log.Log("    " + SubTestName(pControl, (int)entry.Key) + ": passed " + counts[0] + ", failed " + counts[1], false);
					}
				}
			}
			log.Close();
		}

		/// <summary>
		/// A sub-test is named by its check box on the device's configuration page; the tests
		/// report the box's index.
		/// </summary>
		private string SubTestName(myControlsL pControl, int iOffset)
		{
			CheckBox[] pCb = null;
			switch (pControl._itype)
			{
				case enTypeTest.enCPU:
					pCb = _pCbProc;
					break;
				case enTypeTest.enMEM:
					pCb = _pCbMem;
					break;
				case enTypeTest.enSTOR:
					pCb = _pCbHdd;
					break;
				case enTypeTest.enREM:
					pCb = new CheckBox[] { ch1Rem };
					break;
				case enTypeTest.enRAID:
					pCb = new CheckBox[] { ch1Raid };
					break;
				case enTypeTest.enCOM:
					pCb = _pCbCom;
					break;
				case enTypeTest.enLPT:
					pCb = _pCbLpt;
					break;
				case enTypeTest.enUSB:
					pCb = _pCbUsb;
					break;
				case enTypeTest.enIEEE:
					pCb = _pCbIeee;
					break;
				case enTypeTest.enBLUE:
					pCb = _pCbBlue;
					break;
				case enTypeTest.enMODEM:
					pCb = _pCbModem;
					break;
				case enTypeTest.enBATT:
					pCb = new CheckBox[] { ch1Batt, ch2Batt };
					break;
				case enTypeTest.enNET:
					pCb = pControl is myControlsEthnet2 ? _pCbNet2 : _pCbNet;
					break;
				case enTypeTest.enWIFI:
					pCb = _pCbWiFi;
					break;
				case enTypeTest.enSOUND:
					pCb = _pCbSound;
					break;
				case enTypeTest.enWEBCAM:
					pCb = _pCbWebCam;
					break;
				case enTypeTest.enMB:
					pCb = _pCbMB;
					break;
				case enTypeTest.enVIDEO:
					pCb = _pCbMon;
					break;
				case enTypeTest.enDVD:
					pCb = DvdSubTestBoxes();
					break;
			}
			return pCb != null && iOffset < pCb.Length ? pCb[iOffset].Text : "Test " + (iOffset + 1);
		}
	}
}
