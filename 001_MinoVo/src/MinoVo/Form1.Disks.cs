using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Where DriveInfo finds no removable drive, the stand-in's folder is one.
		/// </summary>
		private void AddRemovableStandIn()
		{
			Directory.CreateDirectory(RemovableDrive.Root);
			RemCfg remCfg = new RemCfg();
			remCfg.iPersent = (int)numUpDownRem.Value;
			AddDevice(new myControlsREM(), enTypeTest.enREM, 0, remCfg, "Removable0", "Removable Drive",
				RemovableDrive.Root + " (stand-in)");
		}

		/// <summary>
		/// The root and free bytes of the removable drive a RemCfg names by its letter: a ready
		/// removable drive, else the stand-in.
		/// </summary>
		internal static string RemovableRoot(char letter, out long lFree)
		{
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				if (drive.DriveType == DriveType.Removable && drive.IsReady && drive.Name[0] == letter)
				{
					lFree = drive.AvailableFreeSpace;
					return drive.Name;
				}
			}
			lFree = RemovableDrive.FreeSpace;
			return RemovableDrive.Root;
		}

		/// <summary>
		/// A panel for each RAID controller, with its generic test selected.
		/// </summary>
		private void AddRaidDevices()
		{
			for (int i = 0; i < LsiRaid.Controllers.Length; i++)
			{
				RaidLsaCfg raidCfg = new RaidLsaCfg();
				raidCfg.indx = i;
				raidCfg.isGeneric = 1;
				AddDevice(new myControlsRaidLsa(), enTypeTest.enRAID, i, raidCfg, "Raid" + i, "RAID",
					LsiRaid.Controllers[i].strName);
			}
		}

		private static void AddInfoRow(ListView lv, string strProperty, string strValue)
		{
			lv.Items.Add(strProperty).SubItems.Add(strValue);
		}

		/// <summary>
		/// The disk's information page: its SMART identity, and its drive's SMART attributes in lvSmart
		/// (InfoShow adds its volumes).
		/// </summary>
		private void FillDiskInfo(DiskCfg cfg)
		{
			lstvHDD.Items.Clear();
			AddInfoRow(lstvHDD, "Disk", cfg.strName);
			lvSmart.Items.Clear();
			SmartDrive smart = cfg.bSMARTpossible ? SmartDrive.Open(cfg.strName) : null;
			AddInfoRow(lstvHDD, "SMART", smart == null ? "Not available" : smart.strModel + ", serial " + smart.strSerial
				+ ", firmware " + smart.strFirmware);
			for (int i = 0; smart != null && i < Module1.SmartAttributes(smart).Count; i++)
			{
				long[] a = (long[])Module1.SmartAttributes(smart)[i];
				ListViewItem item = lvSmart.Items.Add(a[0].ToString());
				item.SubItems.AddRange(new string[] { Module1.SmartAttrName((int)a[0]), a[1].ToString(), a[2].ToString(),
					a[3].ToString(), a[4].ToString() });
			}
			FillSmartReport();
		}

		/// <summary>
		/// lvSMARTrep: each disk's SMART identity, status, attributes and self-test log, as read.
		/// </summary>
		private void FillSmartReport()
		{
			columnHeader56.Text = "Property";
			columnHeader57.Text = "Value";
			lvSMARTrep.Items.Clear();
			foreach (myControlsL pControl in arrControls)
			{
				DiskCfg cfg = pControl._pCfg as DiskCfg;
				if (cfg == null || !cfg.bSMARTpossible)
				{
					continue;
				}
				SmartDrive smart = SmartDrive.Open(cfg.strName);
				AddInfoRow(lvSMARTrep, "Disk " + cfg.strName, smart.strModel + ", serial " + smart.strSerial + ", firmware " + smart.strFirmware);
				int nFail = Module1.SmartFailures(smart, 0);
				AddInfoRow(lvSMARTrep, "SMART status", nFail == 0 ? "OK" : "Failed: " + nFail + " attributes at or below their threshold");
				foreach (long[] a in Module1.SmartAttributes(smart))
				{
					AddInfoRow(lvSMARTrep, a[0] + " " + Module1.SmartAttrName((int)a[0]), "value " + a[1] + ", worst " + a[2]
						+ ", threshold " + a[3] + ", raw " + a[4]);
				}
				string[] tests = { "", "Short", "Extended", "Conveyance" };
				foreach (long[] e in Module1.SmartSelfTestLog(smart))
				{
					AddInfoRow(lvSMARTrep, "Self-test " + (e[0] < 4 ? tests[e[0]] : e[0].ToString()), (e[1] == 0 ? "completed without error"
						: "status " + e[1] + " at LBA " + e[3]) + ", at " + e[2] + " hours");
				}
			}
		}

		/// <summary>
		/// Writes lvSMARTrep, read afresh, to SMARTrep.txt in the writable folder and says where.
		/// </summary>
		private void btnSMARTtoFile_Click(object sender, EventArgs e)
		{
			FillSmartReport();
			string strPath = Path.Combine(gCfg.strWriteablePath, "SMARTrep.txt");
			Module1.SaveLvToFile2(lvSMARTrep, strPath, false, '|', false, 4);
			MessageBox.Show("The SMART report is saved in " + strPath, "Save SMART report");
		}

		/// <summary>
		/// The RAID information page: each array with its level, state and members.
		/// </summary>
		private void FillRaidInfo(RaidLsaCfg cfg)
		{
			LsiRaid controller = LsiRaid.Controllers[cfg.indx];
			lstRaidInfo.Items.Clear();
			AddInfoRow(lstRaidInfo, "Controller", controller.strName);
			foreach (LsiRaid.RaidArray array in controller.Arrays)
			{
				AddInfoRow(lstRaidInfo, "Array " + array.strName, "RAID " + array.iLevel + ", "
					+ (Module1.RaidDegradedMembers(array) == 0 ? "optimal" : "degraded") + (Module1.RaidBootable(array) ? ", bootable" : ""));
				foreach (LsiRaid.Member member in array.Members)
				{
					AddInfoRow(lstRaidInfo, "    Member " + member.strName, member.State);
				}
			}
			tabControlRaid.SelectedIndex = 0;
		}

		/// <summary>
		/// The disk test posts 1037 after each sub-test: the number done in the low byte of WParam,
		/// the number the pass runs in the next.
		/// </summary>
		public partial class myControlsHDD
		{
			protected override void WndProc(ref Message m)
			{
				if (m.Msg != 1037)
				{
					base.WndProc(ref m);
					return;
				}
				iTestsDone = (byte)m.WParam.ToInt32();
				iTestsToDo = (byte)(m.WParam.ToInt32() >> 8);
				ucPersentCur = (byte)(iTestsDone * 100 / Math.Max(1, iTestsToDo));
				if (ucPersentCur > ucPersentDone)
				{
					_pForm.ProgressStep(ucPersentCur - ucPersentDone);
					ucPersentDone = ucPersentCur;
				}
			}
		}

		unsafe public partial class hddThreadTest
		{
			/// <summary>
			/// Each pass runs the sub-tests the volumes and the disk select, by their box's index.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					SmartDrive smart = _pCfg.bSMARTpossible ? SmartDrive.Open(_pCfg.strName) : null;
					List<KeyValuePair<int, Func<int>>> jobs = DiskJobs(smart);
					for (int i = 0; i < jobs.Count && !*_isTestStopped; i++)
					{
						int iRes = jobs[i].Value();
						if (*_isTestStopped)
						{
							break;
						}
						_pControl.onTestFinished(jobs[i].Key, iRes);
						Module1.PostMessageW(_hwnd, 1037u, (uint)(i + 1 | jobs.Count << 8), 0);
					}
					if (smart != null)
					{
						_pControl._pForm.Invoke(new MethodInvoker(_pControl._pForm.FillSmartReport));
					}
				});
			}

			private List<KeyValuePair<int, Func<int>>> DiskJobs(SmartDrive smart)
			{
				List<KeyValuePair<int, Func<int>>> jobs = new List<KeyValuePair<int, Func<int>>>();
				ArrayList all = new ArrayList(_pCfg.arrlVolumes);
				all.AddRange(_pCfg.arrlVolumes2 ?? new ArrayList());
				foreach (VolCfg vol in _pCfg.arrlVolumes)
				{
					string strFile = Path.Combine(vol.sVolName, "MinoVoHdd.tmp");
					long lSize = _pCfg.isSize != 0 ? (long)((vol.sizeExact > 0 ? vol.sizeExact : _pCfg.iSize) * 1048576.0)
						: new DriveInfo(Path.GetPathRoot(Path.GetFullPath(vol.sVolName))).AvailableFreeSpace / 100 * _pCfg.iPercent;
					bool[] sel = { vol.bReadLinTest, vol.bReadFunnTest, vol.bReadRandTest, vol.bWriteLinTest, vol.bWriteFunnTest, vol.bWriteRandTest };
					for (int k = 0; k < sel.Length; k++)
					{
						int iOrder = k % 3;
						bool bWrite = k >= 3;
						if (sel[k])
						{
							jobs.Add(new KeyValuePair<int, Func<int>>(k, () => Module1.DiskFileTest(strFile, lSize, iOrder, bWrite, _isTestStopped)));
						}
					}
					all.Remove(vol);
					if (vol.bDriveToDrive && all.Count != 0)
					{
						string strCopy = Path.Combine(((VolCfg)all[0]).sVolName, "MinoVoHdd2.tmp");
						jobs.Add(new KeyValuePair<int, Func<int>>(6, () => Module1.DiskCopyTest(strFile, strCopy, lSize, _isTestStopped)));
					}
					all.Add(vol);
				}
				int[] smartSel = { _pCfg.iSMART, _pCfg.iSTshort, _pCfg.iSTextended, _pCfg.iSTconveyance, 0, _pCfg.iSTlog,
					smart != null && smart.strModel.ToUpper().IndexOf("INTEL") != -1 ? _pCfg.iSSDintel : 0,
					smart != null && smart.strModel.ToUpper().IndexOf("SAMSUNG") != -1 ? _pCfg.iSSDsams : 0 };
				Func<int>[] smartTests = { () => Module1.SmartFailures(smart, 0), () => Module1.SmartSelfTest(smart, 1),
					() => Module1.SmartSelfTest(smart, 2), () => Module1.SmartSelfTest(smart, 3), null,
					() => Module1.SmartLogFailures(smart), () => Module1.SmartFailures(smart, 233), () => Module1.SmartFailures(smart, 177) };
				for (int k = 0; smart != null && k < smartSel.Length; k++)
				{
					Func<int> test = smartTests[k];
					if (smartSel[k] != 0)
					{
						jobs.Add(new KeyValuePair<int, Func<int>>(7 + k, () => test() == 0 ? 0 : 1));
					}
				}
				int nErrors = _pCfg.iWinEL != 0 ? Module1.ErrorEvents("DISK") : -1;
				if (nErrors >= 0)
				{
					jobs.Add(new KeyValuePair<int, Func<int>>(11, () => nErrors == 0 ? 0 : 1));
				}
				return jobs;
			}
		}

		unsafe public partial class remThreadTest
		{
			private const long RemFile = 16L * 1024 * 1024;

			/// <summary>
			/// Writes iPersent of the drive's free space as files of up to 16 MB, reads each back,
			/// compares it and deletes it.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					int iRes = 0;
					try
					{
						long lFree;
						string strRoot = RemovableRoot(_pCfg.letter, out lFree);
						long lTotal = Math.Max(Module1.DiskBlock, lFree / 100 * _pCfg.iPersent);
						for (long lDone = 0; lDone < lTotal && iRes == 0 && !*_isTestStopped; lDone += RemFile)
						{
							iRes = Module1.DiskFileTest(Path.Combine(strRoot, "MinoVoRem" + lDone / RemFile + ".tmp"),
								Math.Min(RemFile, lTotal - lDone), 0, true, _isTestStopped);
							Module1.PostMessageW((HWND__*)_hwnd, 1036u, (uint)(Math.Min(lTotal, lDone + RemFile) * 100 / lTotal) << 16, 0);
						}
					}
					catch (Exception)
					{
						iRes = 1;
					}
					if (!*_isTestStopped)
					{
						_pControl.onTestFinished(0, iRes);
					}
				});
			}
		}

		unsafe public partial class raidLsaThreadTest
		{
			/// <summary>
			/// The generic test reads the controller's arrays and fails on a member that is not online.
			/// </summary>
			private void RunWork()
			{
				RunPasses(_pControl, delegate
				{
					if (_pCfg.isGeneric == 0 || *_isTestStopped)
					{
						return;
					}
					int nDegraded = 0;
					foreach (LsiRaid.RaidArray array in LsiRaid.Controllers[_pCfg.indx].Arrays)
					{
						nDegraded += Module1.RaidDegradedMembers(array);
					}
					Module1.PostMessageW((HWND__*)_hwnd, 1144u, 100u << 16, 0);
					_pControl.onTestFinished(0, nDegraded == 0 ? 0 : 1);
				});
			}
		}
	}
}
