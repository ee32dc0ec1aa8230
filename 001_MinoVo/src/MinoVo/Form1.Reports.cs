using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set when a run has ended, so Log has a report to show.
		/// </summary>
		private bool bRunDone;

		/// <summary>
		/// Quick inventory by uxd27: its exe beside MinoVo.exe, or where the uxd27 build puts it
		/// (002_uxd27/bin/Debug/net48). MinoVo goes on running.
		/// </summary>
		private void RunUxd27()
		{
			string strDir = AppDomain.CurrentDomain.BaseDirectory;
			string strExe = Path.Combine(strDir, "uxd27.exe");
			if (!File.Exists(strExe))
			{
				strExe = Path.GetFullPath(Path.Combine(strDir, "../../../../002_uxd27/bin/Debug/net48/uxd27.exe"));
			}
			if (!File.Exists(strExe))
			{
				MessageBox.Show("uxd27.exe not found beside MinoVo.exe nor in " + Path.GetDirectoryName(strExe));
				return;
			}
			Process.Start(strExe);
		}

		/// <summary>
		/// Quick inventory: a summary of this computer from its system, its processor and memory
		/// and the devices found, written as QuickInventory.html into the report folder and opened.
		/// </summary>
		private void DoSummary2()
		{
			string strFile = Path.Combine(gCfg.strReportPath, "QuickInventory.html");
			do_summary sum = new do_summary();
			sum.SetFileName(strFile);
			sum.BeginClassCaption("Computer");
			sum.AddEntry("Name", Environment.MachineName);
			sum.AddEntry("Operating system", Environment.OSVersion.ToString());
			sum.AddEntry("Date", DateTime.Now.ToString());
			sum.EndClassCaption();
			sum.BeginClassCaption("Processor");
			sum.AddEntry("Name", Module1.GetCpuName());
			sum.AddEntry("Speed", Module1.GetCpuSpeed() + " MHz");
			sum.AddEntry("Logical processors", Environment.ProcessorCount.ToString());
			sum.EndClassCaption();
			Microsoft.VisualBasic.Devices.ComputerInfo info = new Microsoft.VisualBasic.Devices.ComputerInfo();
			sum.BeginClassCaption("Memory");
			sum.AddEntry("Total", Module1.GetTestInfo(enTypeTest.enMEM));
			sum.AddEntry("Available", Module1.GetSizeString(info.AvailablePhysicalMemory));
			sum.EndClassCaption();
			sum.BeginClassCaption("Devices");
			for (int i = 0; i < arrControls.Count; i++)
			{
				myControlsL pControl = (myControlsL)arrControls[i];
				sum.AddEntry(pControl._lblHardType.Text, pControl._lblHardName.Text);
			}
			sum.EndClassCaption();
			sum.Save("Quick inventory of " + Environment.MachineName);
			Module1.OpenDocument(strFile);
		}

		/// <summary>
		/// Saves the last run's report where odialgRep says, in the report type of
		/// SetTestResultReportType, and opens it.
		/// </summary>
		private void btnLog_Click(object sender, EventArgs e)
		{
			if (!bRunDone)
			{
				MessageBox.Show("No test has been run yet: run the tests first, then Log shows their report.");
				return;
			}
			odialgRep.InitialDirectory = gCfg.strReportPath;
			odialgRep.Filter = "html files (*.html)|*.html|All files (*.*)|*.*";
			if (odialgRep.ShowDialog() == DialogResult.OK)
			{
				WriteTestReport(odialgRep.FileName);
				Module1.OpenDocument(odialgRep.FileName);
			}
		}

		/// <summary>
		/// The report of the last run: each tested device with its pass and fail counts, and those
		/// of its sub-tests; report type 5 goes through my_html5, 6 through my_html4KH, others
		/// through my_html4.
		/// </summary>
		private void WriteTestReport(string strFile)
		{
			List<object[]> rows = new List<object[]>();
			bool bFail = false;
			for (int i = 0; i < arrControls.Count; i++)
			{
				myControlsL pControl = (myControlsL)arrControls[i];
				if (pControl._pCfg.RunTests != 1)
				{
					continue;
				}
				bFail |= pControl._inumFail != 0;
				rows.Add(new object[] { pControl._lblHardType.Text + " " + pControl._lblHardName.Text + ": passed "
					+ pControl._inumPass + ", failed " + pControl._inumFail, pControl._inumFail != 0 ? 1 : 0 });
				foreach (DictionaryEntry entry in pControl.subTestResults)
				{
					int[] counts = (int[])entry.Value;
					rows.Add(new object[] { pControl._lblHardType.Text, SubTestName(pControl, (int)entry.Key),
						"passed " + counts[0] + ", failed " + counts[1], counts[1] != 0 ? 1 : 0 });
				}
			}
			string strTitle = "Test report of " + Environment.MachineName;
			string[] head = { DateTime.Now.ToString(), "Version " + qtvVerInfo.strProductVer,
				"Technician " + qtvVerInfo.strTechnician, "Licensed to " + strLicensedTo };
			switch (gCfg.iRepType)
			{
				case 5:
					my_html5 rep5 = new my_html5();
					rep5.SetOutputFileHtml(strFile);
					FillReport(rep5.SetReportTitle, rep5.AddEntriesSec1, rep5.AddEntriesSec2, rep5.AddEntriesSec3, rep5.SetTestResult, strTitle, head, rows, bFail);
					rep5.CreateReport();
					break;
				case 6:
					my_html4KH rep6 = new my_html4KH();
					rep6.SetOutputFile(strFile);
					FillReport(rep6.SetReportTitle, rep6.AddEntriesSec1, rep6.AddEntriesSec2, rep6.AddEntriesSec3, rep6.SetTestResult, strTitle, head, rows, bFail);
					rep6.CreateReport();
					break;
				default:
					my_html4 rep4 = new my_html4();
					rep4.SetOutputFile(strFile);
					FillReport(rep4.SetReportTitle, rep4.AddEntriesSec1, rep4.AddEntriesSec2, rep4.AddEntriesSec3, rep4.SetTestResult, strTitle, head, rows, bFail);
					rep4.CreateReport();
					break;
			}
		}

		private static void FillReport(Action<string> title, Action<string> sec1, Action<string, int> sec2,
			Action<string, string, int> sec3, Action<int> result, string strTitle, string[] head, List<object[]> rows, bool bFail)
		{
			title(strTitle);
			foreach (string str in head)
			{
				sec1(str);
			}
			foreach (object[] row in rows)
			{
				if (row.Length == 2)
				{
					sec2((string)row[0], (int)row[1]);
				}
				else
				{
					sec3((string)row[0] + ", " + row[1], (string)row[2], (int)row[3]);
				}
			}
			result(bFail ? 1 : 0);
		}

		/// <summary>
		/// Collects the Windows events into lvWinEvents and WinEventsRep.txt on bgwEvInfo while a
		/// small window waits; the worker closes it through Module1.hEventForm, or at its end.
		/// </summary>
		private unsafe void btnWinEvents_Click(object sender, EventArgs e)
		{
			Form form = new Form();
			form.Text = "Windows events";
			form.Controls.Add(new Label { Text = "Reading the event logs...", Dock = DockStyle.Fill });
			form.Size = new System.Drawing.Size(300, 100);
			form.StartPosition = FormStartPosition.CenterParent;
			form.Shown += delegate { bgwEvInfo.RunWorkerAsync(); };
			// The posted WM_CLOSE does not reach the window under Mono, so the worker's end closes it too.
			RunWorkerCompletedEventHandler done = null;
			done = delegate { bgwEvInfo.RunWorkerCompleted -= done; form.Close(); };
			bgwEvInfo.RunWorkerCompleted += done;
			Module1.hEventForm = (HWND__*)form.Handle;
			form.ShowDialog(this);
			form.Dispose();
		}

		/// <summary>
		/// Sleep: the run waits at its next pass (Module1.fSleepLock) while the machine sleeps,
		/// a second at a time, for the sleep share of the cycle (iTimeByPress seconds); then the
		/// sleep timer ends the wait and goes on as OnSleepTimedEvent says. Resume or Stop end it
		/// earlier.
		/// </summary>
		private void btnSleep_Click(object sender, EventArgs e)
		{
			StartSleepTimer(true);
			int iSeconds = gCfg.iTimeByPress;
			new Thread(delegate ()
			{
				Module1.bSleepTimer = true;
				for (int i = 0; i < iSeconds && Module1.fSleepLock; i++)
				{
					MachineSleep.Suspend(1);
				}
				Module1.bSleepTimer = false;
			}).Start();
		}

		/// <summary>
		/// Starts the sleep cycle of the settings: asleep first (the run waits iTimeByPress
		/// seconds), or awake first (the rest of the iTimeCycle seconds).
		/// </summary>
		private void StartSleepTimer(bool bAsleep)
		{
			Module1.fSleepLock = bAsleep;
			Module1.fDisablePressed = !bAsleep;
			gSleepTimer.Interval = (bAsleep ? gCfg.iTimeByPress : gCfg.iTimeCycle - gCfg.iTimeByPress) * 1000.0;
			gSleepTimer.Enabled = true;
		}
	}
}
