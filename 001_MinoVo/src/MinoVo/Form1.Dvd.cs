using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds a panel for each optical drive: the CD/DVD drives the system has mounted, or the
		/// stand-in recorder of stubs/XPBurn.cs, whose disc is the folder Dvd0 in the writable folder,
		/// when there are none.
		/// </summary>
		private void AddDvdDevices()
		{
			int iDvd = 0;
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (drive.DriveType == DriveType.CDRom)
				{
					DvdCfg dvdCfg = new DvdCfg();
					dvdCfg.dInfo = drive;
					dvdCfg.pProp = LinuxCdFeatures(drive);
					AddDvd(dvdCfg, iDvd++, drive.Name, drive.Name);
				}
			}
			if (iDvd == 0)
			{
				DvdCfg dvdCfg = new DvdCfg();
				dvdCfg.pBurn = new XPBurn.XPBurnCD(Path.Combine(gCfg.strWriteablePath, "Dvd0"));
				dvdCfg.pW = new CSHburn.CD2worker();
				dvdCfg.pProp = dvdCfg.pW.GetFeatures();
				AddDvd(dvdCfg, 0, dvdCfg.pBurn.MediaPath, dvdCfg.pBurn.BurnerDrive);
			}
		}

		/// <summary>
		/// The drive's features decide what its pages offer; every sub-test it can do is selected.
		/// </summary>
		private void AddDvd(DvdCfg dvdCfg, int iDvd, string strRoot, string strName)
		{
			ArrayList pArr = dvdCfg.pProp;
			dvdCfg.iDiskIndx = iDvd;
			dvdCfg.letter = strRoot[0];
			dvdCfg.iPersent = (int)numericUpDownDvd.Value;
			dvdCfg.bCDrp = Module1.IsCDreadPossible(pArr);
			dvdCfg.bCDwp = Module1.IsCDwritePossible(pArr);
			dvdCfg.bDVDrp = Module1.IsDVDreadPossible(pArr);
			dvdCfg.bDVDwp = Module1.IsDVDwritePossible(pArr);
			dvdCfg.bBLUErp = Module1.IsBRreadPossible(pArr);
			dvdCfg.bBLUEwp = Module1.IsBRwritePossible(pArr);
			Module1.GetDvdMedium(dvdCfg);
			SelectAllSubTests(_pCbDVD);
			Module1.SetDvdCfg(dvdCfg, _pCbDVD, txtBoxCDburnPath);
			CheckBox[] pCh = DvdHpBoxes;
			RadioButton[] pRb = DvdHpRadios;
			ComboBox[] pCmb = DvdHpCombos;
			Module1.SetDvdCheckBoxesHP(dvdCfg, pCh, pRb, pCmb, gCfg);
			foreach (CheckBox ch in pCh)
			{
				ch.Checked = ch.Enabled;
			}
			Module1.SetDvdCfgHP(dvdCfg, pCh, pRb, pCmb);
			AddDevice(new myControlsDVD(), enTypeTest.enDVD, iDvd, dvdCfg, "Dvd" + iDvd, "Optical Drive", strName);
		}

		/// <summary>
		/// The optical sub-tests as the engine reports them: the DVD page's boxes, then the HP page's.
		/// </summary>
		private CheckBox[] DvdSubTestBoxes()
		{
			return new CheckBox[] { ch1DVD, ch2DVD, ch3DVD, ch4DVD, ch5DVD, chHPcd, chHPdvd, chHPblue, chHPmedia };
		}

		/// <summary>
		/// The profiles the kernel says a mounted CD drive can read or write (a column per drive in
		/// /proc/sys/dev/cdrom/info): CD-ROM always, then DVD-ROM, CD-R, CD-RW, DVD-R and DVD-RAM
		/// where its row says 1.
		/// </summary>
		private static ArrayList LinuxCdFeatures(DriveInfo drive)
		{
			ArrayList pProp = new ArrayList { 8u };
			string[] rows = { "Can read DVD:", "Can write CD-R:", "Can write CD-RW:", "Can write DVD-R:", "Can write DVD-RAM:" };
			uint[] codes = { 16u, 9u, 10u, 17u, 18u };
			string strDev = "";
			int iCol = -1;
			foreach (string line in File.ReadAllLines("/proc/mounts"))
			{
				string[] f = line.Split(' ');
				if (f.Length > 1 && f[1].TrimEnd('/') == drive.Name.TrimEnd('/'))
				{
					strDev = Path.GetFileName(f[0]);
				}
			}
			if (!File.Exists("/proc/sys/dev/cdrom/info"))
			{
				return pProp;
			}
			foreach (string line in File.ReadAllLines("/proc/sys/dev/cdrom/info"))
			{
				string[] cols = line.Substring(line.IndexOf(':') + 1).Split(new char[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (line.StartsWith("drive name:"))
				{
					iCol = Array.IndexOf(cols, strDev);
				}
				int i = Array.FindIndex(rows, r => line.StartsWith(r));
				if (i >= 0 && iCol >= 0 && iCol < cols.Length && cols[iCol] == "1")
				{
					pProp.Add(codes[i]);
				}
			}
			return pProp;
		}

		public partial class myControlsDVD
		{
			/// <summary>
			/// Message 1049 carries the percent done of the current sub-test in the upper 16 bits of
			/// WParam, as cdProg0 packs it; 1050 ends a sub-test. The form's bar moves only forward,
			/// by this control's share of the run.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				if (m.Msg != 1049 && m.Msg != 1050)
				{
					base.WndProc(ref m);
					return;
				}
				if (m.Msg == 1050)
				{
					iTestsDone = iTestsDone + 1;
				}
				int iPart = m.Msg == 1049 ? (int)((uint)m.WParam.ToInt64() >> 16) : 0;
				byte percent = (byte)Math.Min(100, (iTestsDone * 100 + iPart) / Math.Max(1, iTestsToDo));
				ucPersentCur = percent;
				if (percent > ucPersentDone)
				{
					_pForm.ProgressStep(percent - ucPersentDone);
					ucPersentDone = ucPersentCur;
				}
			}

			protected override void RunTest()
			{
				CountTests();
				base.RunTest();
			}

			protected override void RunTestSync()
			{
				CountTests();
				base.RunTestSync();
			}

			/// <summary>
			/// A run has the sub-tests selected on both pages, in each of its passes.
			/// </summary>
			private void CountTests()
			{
				DvdCfg c = (DvdCfg)_pCfg;
				iTestsDone = 0;
				iTestsToDo = (c.iLinearEn + c.iFinnEn + c.iRandEn + c.iWrite + c.iErase + c.iCD_HPen + c.iDVD_HPen
					+ c.iBLUE_HPen + c.iMedia) * iNumToRun;
			}
		}

		public unsafe partial class dvdThreadTest
		{
			private const int BLOCK = 64 * 1024;
			private readonly Random rnd = new Random();
			private static readonly Func<ArrayList, bool>[] readPossible = { Module1.IsCDreadPossible, Module1.IsDVDreadPossible, Module1.IsBRreadPossible };
			private static readonly Func<ArrayList, bool>[] writePossible = { Module1.IsCDwritePossible, Module1.IsDVDwritePossible, Module1.IsBRwritePossible };

			/// <summary>
			/// The drive's progress goes to this control's window; the recorder reports through the
			/// drive's callbacks.
			/// </summary>
			private void RunWork()
			{
				int i = Math.Min(_pCfg.iDiskIndx, 4);
				Module1.SetCdWindow(i, (HWND__*)_hwnd);
				XPBurn.XPBurnCD pBurn = _pCfg.pBurn;
				if (pBurn != null)
				{
					pBurn.BurnProgress -= Module1.cdProgs[i];
					pBurn.BurnProgress += Module1.cdProgs[i];
					pBurn.BurnComplete -= Module1.cdBurnCompl;
					pBurn.BurnComplete += Module1.cdBurnCompl;
					pBurn.EraseComplete -= Module1.cdEraseCompls[i];
					pBurn.EraseComplete += Module1.cdEraseCompls[i];
				}
				RunPasses(_pControl, delegate { RunDvdPass(); });
			}

			/// <summary>
			/// The write comes first, so that the reads find the burned files on the disc; then the
			/// reads, the HP page's tests and, last, the erase. Each reports by its box's index: 0 to 4
			/// on the DVD page, 5 to 8 for CD, DVD, Blu-ray and the tray on the HP page.
			/// </summary>
			private void RunDvdPass()
			{
				DvdCfg c = _pCfg;
				if (c.iWrite != 0 && !*_isTestStopped)
				{
					ArrayList files = c.pArrFiles != null && c.pArrFiles.Count > 0 ? c.pArrFiles : new ArrayList();
					if (files.Count == 0 && !string.IsNullOrEmpty(c.strPath))
					{
						files.Add(c.strPath);
					}
					Report(3, files.Count == 0 ? -1 : WriteFiles(files), true);
				}
				if (c.iLinearEn != 0 && !*_isTestStopped) Report(0, ReadMedium(0, c.iPersent), true);
				if (c.iFinnEn != 0 && !*_isTestStopped) Report(1, ReadMedium(1, c.iPersent), true);
				if (c.iRandEn != 0 && !*_isTestStopped) Report(2, ReadMedium(2, c.iPersent), true);
				if (c.iCD_HPen != 0 && !*_isTestStopped) Report(5, HpTest(0, c.iCDwrite, c.iCDsize), true);
				if (c.iDVD_HPen != 0 && !*_isTestStopped) Report(6, HpTest(1, c.iDVDwrite, c.iDVDsize), true);
				if (c.iBLUE_HPen != 0 && !*_isTestStopped) Report(7, HpTest(2, c.iBLUEwrite, c.iBLUEsize), true);
				if (c.iMedia != 0 && !*_isTestStopped) Report(8, TrayTest(), true);
				// A finished erase has posted its own 1050.
				if (c.iErase != 0 && !*_isTestStopped) Report(4, EraseMedium(), c.pBurn == null);
			}

			private void Report(int indxOffset, int iRes, bool bPost)
			{
				_pControl.onTestFinished(indxOffset, iRes);
				if (bPost)
				{
					Module1.PostMessageW((HWND__*)_hwnd, 1050u, 0u, 0);
				}
			}

			/// <summary>
			/// Burns the files onto the disc, waits for the recorder to finish and reads each file
			/// back, comparing it with its source.
			/// </summary>
			private int WriteFiles(ArrayList files)
			{
				XPBurn.XPBurnCD pBurn = _pCfg.pBurn;
				if (pBurn == null)
				{
					return -1;
				}
				Module1.bWriteFinished = false;
				foreach (string f in files)
				{
					pBurn.AddFile(f);
				}
				pBurn.RecordDisc();
				while (!Module1.bWriteFinished && !*_isTestStopped)
				{
					Thread.Sleep(100);
				}
				string strRoot = Module1.GetDvdMedium(_pCfg);
				if (!Module1.bWriteFinished)
				{
					return -1;
				}
				if (Module1.uiBurnStatus != 0 || strRoot == null)
				{
					return 1;
				}
				byte[] a = new byte[BLOCK], b = new byte[BLOCK];
				foreach (string f in files)
				{
					string strDisc = Path.Combine(strRoot, Path.GetFileName(f));
					if (!File.Exists(strDisc))
					{
						return 1;
					}
					using (FileStream src = File.OpenRead(f))
					using (FileStream disc = File.OpenRead(strDisc))
					{
						if (src.Length != disc.Length)
						{
							return 1;
						}
						for (long k = 0; k * BLOCK < src.Length; k++)
						{
							if (*_isTestStopped)
							{
								return -1;
							}
							int n = ReadBlock(src, k, a);
							if (n != ReadBlock(disc, k, b) || !SameBlock(a, b, n))
							{
								return 1;
							}
						}
					}
				}
				return 0;
			}

			/// <summary>
			/// Reads iPersent percent of the blocks of each file on the disc in linear (0), funnel (1:
			/// from both ends towards the middle) or random (2) order, each block twice, and compares
			/// the two readings. A drive without a disc, or with a blank one, has nothing to read.
			/// </summary>
			private int ReadMedium(int iMethod, int iPersent)
			{
				string strRoot = Module1.GetDvdMedium(_pCfg);
				string[] files = strRoot == null ? new string[0] : Directory.GetFiles(strRoot, "*", SearchOption.AllDirectories);
				if (files.Length == 0)
				{
					return -1;
				}
				byte[] a = new byte[BLOCK], b = new byte[BLOCK];
				for (int iFile = 0; iFile < files.Length; iFile++)
				{
					using (FileStream s = File.OpenRead(files[iFile]))
					{
						long n = (s.Length + BLOCK - 1) / BLOCK;
						long todo = Math.Max(1, n * iPersent / 100);
						for (long k = 0; k < todo; k++)
						{
							if (*_isTestStopped)
							{
								return -1;
							}
							long blk = iMethod == 0 ? k : iMethod == 1 ? (k % 2 == 0 ? k / 2 : n - 1 - k / 2) : (long)(rnd.NextDouble() * n);
							int iRead = ReadBlock(s, blk, a);
							if (iRead != ReadBlock(s, blk, b) || !SameBlock(a, b, iRead))
							{
								return 1;
							}
						}
					}
					Module1.cdProgs[Math.Min(_pCfg.iDiskIndx, 4)](iFile + 1, files.Length);
				}
				return 0;
			}

			private static int ReadBlock(Stream s, long k, byte[] buf)
			{
				s.Position = k * buf.Length;
				int n = 0;
				for (int r; n < buf.Length && (r = s.Read(buf, n, buf.Length - n)) > 0; )
				{
					n += r;
				}
				return n;
			}

			private static bool SameBlock(byte[] a, byte[] b, int n)
			{
				for (int i = 0; i < n; i++)
				{
					if (a[i] != b[i])
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Erases the disc; the recorder's callback leaves the status, and the disc must then hold
			/// no file.
			/// </summary>
			private int EraseMedium()
			{
				if (_pCfg.pBurn == null)
				{
					return -1;
				}
				_pCfg.pBurn.Erase();
				string strRoot = Module1.GetDvdMedium(_pCfg);
				return Module1.CdStatus(Math.Min(_pCfg.iDiskIndx, 4)) != 0 || strRoot == null
					|| Directory.GetFiles(strRoot, "*", SearchOption.AllDirectories).Length != 0 ? 1 : 0;
			}

			/// <summary>
			/// One medium kind of the HP page (0 CD, 1 DVD, 2 Blu-ray): reads iSize percent of the disc,
			/// or burns a file of iSize percent of the disc's room and reads it back. Both the drive's
			/// features and the disc in it must allow that.
			/// </summary>
			private int HpTest(int iKind, int iWrite, int iSize)
			{
				Func<ArrayList, bool> possible = iWrite != 0 ? writePossible[iKind] : readPossible[iKind];
				Module1.GetDvdMedium(_pCfg);
				if (!possible(_pCfg.pProp) || !possible(new ArrayList { (uint)_pCfg.m }))
				{
					return -1;
				}
				if (iWrite == 0)
				{
					return ReadMedium(0, iSize);
				}
				string strFile = Path.Combine(Path.GetTempPath(), "MinoVoDvd" + _pCfg.iDiskIndx + ".bin");
				byte[] data = new byte[BLOCK];
				using (FileStream s = File.Create(strFile))
				{
					for (long k = 0; k < _pCfg.pBurn.Capacity * iSize / 100 / BLOCK; k++)
					{
						rnd.NextBytes(data);
						s.Write(data, 0, BLOCK);
					}
				}
				int iRes = WriteFiles(new ArrayList { strFile });
				File.Delete(strFile);
				return iRes;
			}

			/// <summary>
			/// Eject opens the tray and the drive must lose its disc; the tray then closes, and the disc
			/// must be back (all that Load asks).
			/// </summary>
			private int TrayTest()
			{
				XPBurn.XPBurnCD pBurn = _pCfg.pBurn;
				if (pBurn == null || _pCfg.iMediaIn + _pCfg.iMediaOut == 0)
				{
					return -1;
				}
				bool bOut = true;
				if (_pCfg.iMediaOut != 0)
				{
					pBurn.Eject();
					bOut = Module1.GetDvdMedium(_pCfg) == null;
				}
				pBurn.CloseTray();
				return bOut && Module1.GetDvdMedium(_pCfg) != null ? 0 : 1;
			}
		}
	}
}
