using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using MinoVo.Helpers;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public static uint iTestsRunningG;
		public myControlsL pCurControl;
		private GeneralCfg gCfg;
		private ProcessesMonitor.qtvVersionInfo qtvVerInfo;
		private string strLicensedTo;
		private xmlini ini;
		private System.Timers.Timer gSleepTimer;
		private System.Timers.Timer gTimeOver;
		/// <summary>
		/// Holds the components made outside the designer, so Dispose releases them too.
		/// </summary>
		private IContainer rbCH;

		// The check boxes of each configuration page, in the order Module1's Set*Cfg functions
		// index them.
		private CheckBox[] _pCbProc;
		private CheckBox[] _pCbMem;
		private CheckBox[] _pCbHdd;
		private CheckBox[] _pCbMon;
		private CheckBox[] _pCbMB;
		private CheckBox[] _pCbDVD;
		private CheckBox[] _pCbSound;
		private CheckBox[] _pCbCom;
		private CheckBox[] _pCbLpt;
		private CheckBox[] _pCbIeee;
		private CheckBox[] _pCbBlue;
		private CheckBox[] _pCbUsb;
		private CheckBox[] _pCbNet;
		private CheckBox[] _pCbNet2;
		private CheckBox[] _pCbModem;
		private CheckBox[] _pCbWebCam;
		private CheckBox[] _pCbWiFi;

		private DataGridUpdateOnTestFinished pDadaGirdUpdateFin;
		private ListUpdateOnTestFinished pListUpdateFin;
		private OnAllThisControlTestsFinished pAllControlsTestFin;
		private SetLabelText pSetLabelText;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}

		public Form1()
		{
			qtvVerInfo = new ProcessesMonitor.qtvVersionInfo();
			qtvVerInfo.strProductVer = Application.ProductVersion;
			Config = gCfg = new GeneralCfg();
			gCfg.pSplash = new myTreadSplash(qtvVerInfo);

			InitializeComponent();
			arrControls = new ArrayList();
			labRenderer = new drawLab();

			_pCbProc = new CheckBox[] { ch1Proc, ch2Proc, ch3Proc, ch4Proc, ch5Proc, ch6Proc, ch7Proc, ch8Proc,
				ch9Proc, ch10Proc, ch11Proc, ch12Proc, ch13Proc, ch14Proc, ch15Proc, ch16Proc, ch17Proc, ch18Proc,
				ch19Proc, ch20Proc, ch21Proc, ch22Proc, ch23Proc, ch24Proc, ch25Proc, ch26Proc, ch27Proc, ch28Proc,
				ch29Proc, ch30Proc, ch31Proc, ch32Proc };
			_pCbMem = new CheckBox[] { ch1Mem, ch2Mem, ch3Mem, ch4Mem, ch5Mem, ch6Mem, ch7Mem, ch8Mem, ch9Mem,
				ch10Mem, ch11Mem, ch12Mem, ch13Mem, ch14Mem, ch15Mem, ch16Mem, ch17Mem, ch18Mem, ch32Mem, ch33Mem };
			_pCbHdd = new CheckBox[] { ch1Hdd, ch2Hdd, ch3Hdd, ch4Hdd, ch5Hdd, ch6Hdd, ch7Hdd, ch8Hdd, ch9Hdd,
				ch10Hdd, ch11Hdd, ch12Hdd, ch13Hdd, ch14Hdd, ch15Hdd };
			_pCbMon = new CheckBox[] { ch1Mon, ch2Mon, ch3Mon, ch4Mon, ch5Mon, ch6Mon, ch7Mon, ch8Mon, ch9Mon,
				ch10Mon, ch11Mon, ch12Mon, ch13Mon };
			_pCbMB = new CheckBox[] { ch1MB, ch2MB, ch3MB, chMB4, chMB5, chMB6, chMB7 };
			_pCbDVD = new CheckBox[] { ch1DVD, ch2DVD, ch3DVD, ch4DVD, ch5DVD };
			_pCbSound = new CheckBox[] { ch1Sound, ch2Sound, ch3Sound, ch4Sound, ch5Sound };
			_pCbCom = new CheckBox[] { ch1Com, ch2Com, ch3Com, ch4Com, ch5Com, ch6Com };
			_pCbLpt = new CheckBox[] { ch1Lpt, ch2Lpt };
			_pCbIeee = new CheckBox[] { ch1Ieee };
			_pCbBlue = new CheckBox[] { ch1Blue };
			_pCbUsb = new CheckBox[] { ch1Usb, ch2Usb, ch3Usb, ch4Usb, ch5Usb };
			_pCbNet = new CheckBox[] { ch1Net, ch2Net, ch3Net, ch4Net };
			_pCbNet2 = new CheckBox[] { ch1Net2, ch2Net2, ch3Net2, ch4Net2 };
			_pCbModem = new CheckBox[] { chModem1 };
			_pCbWebCam = new CheckBox[] { ch1Web };
			_pCbWiFi = new CheckBox[] { ch1WiFi, ch2WiFi, ch3WiFi, ch4WiFi, ch5WiFi };

			pDadaGirdUpdateFin = new DataGridUpdateOnTestFinished(onDataGridUpdateMethod);
			pListUpdateFin = new ListUpdateOnTestFinished(onTestFinLvUpdateMethod);
			pAllControlsTestFin = new OnAllThisControlTestsFinished(onAllControlsTestFinMethod);
			pSetLabelText = new SetLabelText(onSetLabelTextMethod);

			gSleepTimer = new System.Timers.Timer();
			gSleepTimer.Enabled = false;
			gSleepTimer.Elapsed += new ElapsedEventHandler(OnSleepTimedEvent);
			gTimeOver = new System.Timers.Timer();
			gTimeOver.Enabled = false;
			gTimeOver.Elapsed += new ElapsedEventHandler(OnTimeOverEvent);
			rbCH = new Container();
			rbCH.Add(gSleepTimer);
			rbCH.Add(gTimeOver);
		}

		/// <summary>
		/// Reads the settings, takes the version and licence data, checks the licence media and
		/// builds a panel for each device found.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			gCfg.strWriteablePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MinoVo");
			Directory.CreateDirectory(gCfg.strWriteablePath);
			ini = new xmlini(Path.Combine(gCfg.strWriteablePath, "MinoVo.xml"));
			gCfg.iRunType = ini.ReadInt("General", "RunType", 0);
			gCfg.iTimeToRun = ini.ReadInt("General", "TimeToRun", 5);
			gCfg.iNumToRun = ini.ReadInt("General", "NumToRun", 1);
			gCfg.iLogFilter = ini.ReadInt("General", "LogFilter", 1);
			gCfg.iContLoop = ini.ReadInt("General", "ContLoop", 0);
			gCfg.iStopOnFail = ini.ReadInt("General", "StopOnFail", 0);
			gCfg.iTimeCycle = ini.ReadInt("General", "TimeCycle", 180);
			gCfg.iTimeByPress = ini.ReadInt("General", "TimeByPress", 90);
			gCfg.iPwrModeEn = ini.ReadInt("General", "PwrModeEn", -1);
			gCfg.bTime = ini.ReadInt("General", "Time", 0) != 0;
			gCfg.bNum = ini.ReadInt("General", "Num", 1) != 0;
			gCfg.bUseSleeping = ini.ReadInt("General", "UseSleeping", 0) != 0;
			gCfg.strLogPath = ini.ReadString("General", "LogPath", Path.Combine(gCfg.strWriteablePath, "MinoVo.log"));
			gCfg.strReportPath = ini.ReadString("General", "ReportPath", gCfg.strWriteablePath);
			gCfg.bAutoStart = ini.ReadInt("General", "AutoStart", 0) != 0;
			gCfg.bReadConfFromINI = ini.ReadInt("General", "ReadConfFromINI", 0) != 0;
			gCfg.bAutoCompare = ini.ReadInt("General", "AutoCompare", 0) != 0;
			gCfg.iUxd27En = ini.ReadInt("General", "Uxd27En", 0);
			qtvVerInfo.strTechnician = ini.ReadString("General", "Technician", "");
			// The tray icon shows while the power options are on.
			nticonPwr.Icon = Icon;
			nticonPwr.Visible = gCfg.iPwrModeEn == 1;

			// The edition, the licensee, the expiry date and the USB media flags come from the
			// licence alone; with no licence the licensee stays empty and nothing is unlocked.
			gCfg.vendor = Module1.GetVendor(qtvVerInfo.strLicensedTo ?? "");
			gCfg.bJp = gCfg.vendor == Vendors.Japan;
			strLicensedTo = qtvVerInfo.strLicensedTo;
			SetTestResultReportType();
			panExpire.Visible = dtExp != default(DateTime);
			txtBoxExp.Text = dtExp.ToShortDateString();
			lbVer.Text = qtvVerInfo.strProductVer;
			// USB flags 1 to 3 ask for the licence's USB media; then it must be plugged in.
			Module1.bIsUsbMediaFound = gCfg.dwUSBflags == 0 || IsUsbMediaPresent();

			// The sample panel of the designer is not a device; the devices may need more room than
			// the panel has.
			panMyControl.Visible = false;
			panel1.AutoScroll = true;
			DeviceFunc();
		}

		private static bool IsUsbMediaPresent()
		{
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (drive.DriveType == DriveType.Removable && drive.IsReady)
				{
					return true;
				}
			}
			return false;
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			Form1_BeforeShown();
		}

		/// <summary>
		/// Saves the settings; each device's selection is in them already.
		/// </summary>
		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			timerStart.Stop();
			timerOneSec.Stop();
			gSleepTimer.Enabled = false;
			gTimeOver.Enabled = false;
			SaveSettings();
		}

		/// <summary>
		/// Writes the General section of the settings. AutoStart is only read: the count-down's
		/// Cancel, an INI configuration and the edition change gCfg.bAutoStart for this start alone.
		/// </summary>
		private void SaveSettings()
		{
			ini.WriteString("General", "RunType", gCfg.iRunType.ToString());
			ini.WriteString("General", "TimeToRun", gCfg.iTimeToRun.ToString());
			ini.WriteString("General", "NumToRun", gCfg.iNumToRun.ToString());
			ini.WriteString("General", "LogFilter", gCfg.iLogFilter.ToString());
			ini.WriteString("General", "ContLoop", gCfg.iContLoop.ToString());
			ini.WriteString("General", "StopOnFail", gCfg.iStopOnFail.ToString());
			ini.WriteString("General", "TimeCycle", gCfg.iTimeCycle.ToString());
			ini.WriteString("General", "TimeByPress", gCfg.iTimeByPress.ToString());
			ini.WriteString("General", "PwrModeEn", gCfg.iPwrModeEn.ToString());
			ini.WriteString("General", "Time", gCfg.bTime ? "1" : "0");
			ini.WriteString("General", "Num", gCfg.bNum ? "1" : "0");
			ini.WriteString("General", "UseSleeping", gCfg.bUseSleeping ? "1" : "0");
			ini.WriteString("General", "LogPath", gCfg.strLogPath);
			ini.WriteString("General", "ReportPath", gCfg.strReportPath);
			ini.WriteString("General", "ReadConfFromINI", gCfg.bReadConfFromINI ? "1" : "0");
			ini.WriteString("General", "AutoCompare", gCfg.bAutoCompare ? "1" : "0");
			ini.WriteString("General", "Uxd27En", gCfg.iUxd27En.ToString());
			ini.WriteString("General", "Technician", qtvVerInfo.strTechnician);
			ini.Save();
		}

		/// <summary>
		/// Finds this computer's processor, memory, fixed disks and removable drives and makes a
		/// panel, a status grid row and a list row for each. Every device type adds its panels
		/// here.
		/// </summary>
		private void DeviceFunc()
		{
			ProcCfg procCfg = new ProcCfg();
			SelectAllSubTests(_pCbProc);
			Module1.SetProcCfg(procCfg, _pCbProc);
			AddDevice(new myControlsCPU(), enTypeTest.enCPU, 0, procCfg, "CPU", "Processor", Module1.GetCpuName());

			MemCfg memCfg = new MemCfg();
			SelectAllSubTests(_pCbMem);
			rb1Mem.Checked = true;
			Module1.SetMemCfg(memCfg, _pCbMem, new RadioButton[] { rb1Mem, rb2Mem });
			ulong ulMem = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
			AddDevice(new myControlsMEM(), enTypeTest.enMEM, 0, memCfg, "Memory", "Memory", Module1.GetSizeString(ulMem));

			int iDisk = 0;
			int iRem = 0;
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (!drive.IsReady)
				{
					continue;
				}
				string strName = drive.Name;
				if (drive.VolumeLabel.Length > 0 && drive.VolumeLabel != drive.Name)
				{
					strName += " " + drive.VolumeLabel;
				}
				strName += " (" + Module1.GetSizeString((ulong)drive.TotalSize) + ")";
				if (drive.DriveType == DriveType.Fixed)
				{
					DiskCfg diskCfg = new DiskCfg();
					diskCfg.strName = drive.Name;
					diskCfg.indx = iDisk;
					diskCfg.arrlVolumes = new ArrayList();
					diskCfg.arrlVolumes2 = new ArrayList();
					diskCfg.bSMARTpossible = SmartDrive.Open(drive.Name) != null;
					VolCfg volCfg = new VolCfg();
					volCfg.sVolName = drive.Name;
					volCfg.wchLetter = drive.Name[0];
					volCfg.chLetter = (sbyte)drive.Name[0];
					diskCfg.arrlVolumes.Add(volCfg);
					SelectAllSubTests(_pCbHdd);
					rbtnHDDexact.Checked = true;
					Module1.SetDiskCfg(diskCfg, _pCbHdd, new RadioButton[] { rbtnHDDexact, rbtnHDDpersent },
						new NumericUpDown[] { numHDDexact, numHDDpersent });
					Module1.SetVolCfg(volCfg, diskCfg, true);
					AddDevice(new myControlsHDD(), enTypeTest.enSTOR, iDisk, diskCfg, "Disk" + iDisk, "Hard Disk", strName);
					iDisk++;
				}
				else if (drive.DriveType == DriveType.Removable)
				{
					RemCfg remCfg = new RemCfg();
					remCfg.letter = drive.Name[0];
					remCfg.iPersent = (int)numUpDownRem.Value;
					AddDevice(new myControlsREM(), enTypeTest.enREM, iRem, remCfg, "Removable" + iRem, "Removable Drive", strName);
					iRem++;
				}
			}
			if (iRem == 0) AddRemovableStandIn();
			AddRaidDevices();
			AddPortDevices();
			AddNetDevices();
			AddSoundDevices();
			AddWebCamDevices();
			AddMBDevice();
			AddDisplayDevices();
			AddKBDevice();
			AddDvdDevices();
		}

		private static void SelectAllSubTests(CheckBox[] pCb)
		{
			for (int i = 0; i < pCb.Length; i++)
			{
				pCb[i].Checked = true;
			}
		}

		/// <summary>
		/// Sets up one device panel below the previous ones and adds its grid and list rows. Its
		/// selection and its sub-test choices come from the settings, the defaults where none are
		/// stored.
		/// </summary>
		private void AddDevice(myControlsL pControl, int itype, int iDevIndex, BaseCfg pCfg, string strIniSection,
			string strType, string strName)
		{
			pCfg.RunTests = ini.ReadInt(strIniSection, "RunTests", 1);
			ReadCfg(strIniSection, pCfg);
			Point point = new Point(2, 2 + arrControls.Count * 84 - panel1.VerticalScroll.Value);
			pControl.Init(this, panel1, point, imgLstIcon.Images[itype], imgLstProgress, imgLstButton.Images[0],
				imgLstButton.Images[1], toolTip1, toolTip2, itype, iDevIndex, pCfg, strIniSection, lstViewStatus,
				dgvStatus, cntMenuGen, arrControls.Count, HasSolution(itype));
			pControl._lblHardType.Text = strType;
			pControl._lblHardName.Text = strName;
			pControl.FillDataGird();
			pControl.FillListView();
			arrControls.Add(pControl);
		}

		/// <summary>
		/// The device types whose failures have a troubleshooting dialog (see
		/// dgvStatus_CellContentClick).
		/// </summary>
		private static bool HasSolution(int itype)
		{
			switch (itype)
			{
				case enTypeTest.enMEM:
				case enTypeTest.enSTOR:
				case enTypeTest.enDVD:
				case enTypeTest.enMB:
				case enTypeTest.enVIDEO:
				case enTypeTest.enSOUND:
				case enTypeTest.enNET:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Devices that cannot be tested are taken out of the run, and devices with no sub-test
		/// chosen are locked.
		/// </summary>
		private void CareAboutDisabledDevices()
		{
			for (int i = 0; i < arrControls.Count; i++)
			{
				myControlsL pControl = (myControlsL)arrControls[i];
				if (pControl.TestPossible)
				{
					pControl.ProccessCfgChange();
				}
				else
				{
					pControl.TestSelected = false;
				}
			}
		}

		/// <summary>
		/// The power options are left as they were: the tray icon goes.
		/// </summary>
		private void TurnOffUxdPower()
		{
			nticonPwr.Visible = false;
		}

		/// <summary>
		/// Prepares DrawDrLab to print the licensee inside pos on panLabel.
		/// </summary>
		private void InitDrLab(string strLicensed, Panel panLab, Rectangle pos)
		{
			labRenderer.str = strLicensed;
			labRenderer.myFont = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
			labRenderer.myFont2 = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
			labRenderer.Brush = new SolidBrush(panLab.ForeColor);
			labRenderer.strFormat = new StringFormat();
			labRenderer.strFormat.Alignment = StringAlignment.Center;
			labRenderer.X = pos.X + pos.Width / 2;
			labRenderer.Y = pos.Y;
			labRenderer.SecondX = pos.X;
			labRenderer.SecondY = pos.Bottom;
			labRenderer.IsOk = true;
			panLab.Invalidate();
		}

		/// <summary>
		/// Moves the overall progress by delta percent of one test.
		/// </summary>
		public void ProgressStep(int delta)
		{
			uiNumStepsDone += (uint)delta;
			if (uiNumStepsToDo != 0)
			{
				int iPos = (int)Math.Min(100u, uiNumStepsDone * 100u / uiNumStepsToDo);
				progressBar1.Value = iPos;
				xpProgressBar1.Position = iPos;
			}
		}

		/// <summary>
		/// Shows a control's pass and fail counts in its grid and list rows after a test; the
		/// solution link appears on a failure. The list rows stand in the grid's order.
		/// </summary>
		private void onDataGridUpdateMethod(int iBaseIndx, int iOffset, int iRes, int iIndx)
		{
			myControlsL pControl = (myControlsL)arrControls[iIndx];
			dgvStatus.Rows[iBaseIndx].Cells[2].Value = pControl._inumPass.ToString();
			dgvStatus.Rows[iBaseIndx].Cells[3].Value = pControl._inumFail.ToString();
			// A result the control did not count (some count -1 as neither) shows nowhere.
			int iCounted = 0;
			foreach (int[] done in pControl.subTestResults.Values)
			{
				iCounted += done[0] + done[1];
			}
			bool bCounted = iCounted < pControl._inumPass + pControl._inumFail;
			if (iRes != 0 && iOffset != -1 && bCounted)
			{
				pControl.ShowSolutionLnk();
			}
			onTestFinLvUpdateMethod(iBaseIndx, iIndx, iRes);
			if (iOffset == -1)
			{
				// A device that Stop kept from starting counts as done.
				iTestsDoneG++;
				onAllControlsTestFinMethod();
			}
			else if (bCounted)
			{
				int[] counts = (int[])pControl.subTestResults[iOffset] ?? new int[2];
				counts[iRes == 0 ? 0 : 1]++;
				pControl.subTestResults[iOffset] = counts;
			}
		}

		// Filled with the jobs that run the tests, show the configuration and information pages
		// and make the reports.

		/// <summary>
		/// The settings dialog edits gCfg and the version info in place.
		/// </summary>
		private void btnCfg_Click(object sender, EventArgs e)
		{
			cnfgform form = new cnfgform(gCfg, qtvVerInfo);
			if (form.ShowDialog() == DialogResult.OK)
			{
				SaveSettings();
			}
			form.Dispose();
		}

		public partial class myControlsL
		{
			/// <summary>
			/// The pass and fail counts of each sub-test in the last run, by the index its test reports.
			/// </summary>
			public SortedList subTestResults = new SortedList();

			/// <summary>
			/// The box selects or drops the device's tests; the settings and its grid and list rows
			/// follow.
			/// </summary>
			private void _chBox_CheckStateChanged(object sender, EventArgs e)
			{
				_pCfg.RunTests = _chBox.Checked ? 1 : 0;
				_pForm.ini.WriteString(_strIniSection, "RunTests", _pCfg.RunTests.ToString());
				if (_baseDGindx != -1)
				{
					UpdateDataGridOnCheckBoxClicked();
					UpdateListViewOnCheckBoxClicked();
				}
			}

			public virtual void SetCfg(System.Windows.Forms.RadioButton[] pRb)
			{
				System.Windows.Forms.MessageBox.Show("Virtual base method didn't overloaded", "Error");
			}
		}

		public partial class myControlsREM
		{
			private void _Panel_DoubleClick(object sender, EventArgs e)
			{
				TestPossible = Module1.bDriveTestPossible;
			}
		}

	}
}
