/*
 * Moves a device's test choices between the main form's configuration pages, its configuration
 * objects and the settings file. ConfigShow and InfoShow pick the page by the configuration's
 * runtime type and fill it through Module1 or the Fill helpers here. They then hand over to
 * ShowPage, which makes the device's panel the current control pCurControl. The Apply handlers
 * read the page back into pCurControl's configuration and all end in ApplyCfg, which writes it
 * with WriteCfg and saves the settings. WriteCfg and ReadCfg walk the public fields by reflection,
 * so field names are the setting keys and strNotChoices keeps out the fields that come from the
 * device.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// The settings keep a device's choices; these fields come from the device itself each
		// start (arrlVolumes2 is kept by its volume names).
		private static readonly string[] strNotChoices = { "indx", "iIndx", "iPortIndx", "iDiskIndx", "iDiskPresent",
			"iRes", "strName", "strCardName", "strIP", "strMAC", "strGUID", "strDG", "sVolName", "isRemoveable",
			"bSMARTpossible", "bCDwp", "bDVDwp", "bBLUEwp", "bCDrp", "bDVDrp", "bBLUErp", "arrlVolumes2" };

		/// <summary>
		/// Kept in a field because bgwMemInfo_DoWork closes this dialog once the memory pages are
		/// filled, and that close ends the ShowDialog call in InfoShow.
		/// </summary>
		private FMemInfo fMemInfo;

		/// <summary>
		/// Each getter builds a new array on every call, so the show and apply code get the same
		/// controls in the same order. That order acts as an index, as in ConfigShow, where index
		/// 2, 1 or 0 of KbRadios picks the keyboard type.
		/// </summary>
		private RadioButton[] MemRadios { get { return new RadioButton[] { rb1Mem, rb2Mem }; } }
		private RadioButton[] HddRadios { get { return new RadioButton[] { rbtnHDDexact, rbtnHDDpersent }; } }
		private NumericUpDown[] HddNums { get { return new NumericUpDown[] { numHDDexact, numHDDpersent }; } }
		private CheckBox[] DvdHpBoxes { get { return new CheckBox[] { chHPcd, chHPdvd, chHPblue, chHPmedia }; } }
		private RadioButton[] DvdHpRadios
		{
			get { return new RadioButton[] { rbCDread, rbCDwrite, rbDVDread, rbDVDwrite, rbBLUEread, rbBLUEwrite, rbMediaIn, rbMediaOut }; }
		}
		private ComboBox[] DvdHpCombos { get { return new ComboBox[] { cmbCD, cmbDVD, cmbBLUE }; } }
		private RadioButton[] SoundRadios { get { return new RadioButton[] { rb1S, rb2S, rb3S, rb4S, rb5S }; } }
		private RadioButton[] KbRadios { get { return new RadioButton[] { rb1KB, rb2KB, rb3KB }; } }
		private CheckBox[] BattBoxes { get { return new CheckBox[] { ch1Batt, ch2Batt }; } }

		/// <summary>
		/// Writes the int, bool, float and string choices of a configuration under their field
		/// names, and those of the configurations in its lists under sections of their own.
		/// </summary>
		private void WriteCfg(string strSection, object cfg)
		{
			// GetFields returns public fields only, so a private field is never written; field
			// order does not matter because each value is keyed by its field name.
			foreach (FieldInfo f in cfg.GetType().GetFields())
			{
				object value = f.GetValue(cfg);
				// The excluded names are checked first, which also keeps arrlVolumes2 out of the
				// list recursion below; btnApplyHddCong_Click writes its names separately.
				if (Array.IndexOf(strNotChoices, f.Name) != -1)
				{
					continue;
				}
				if (IsChoice(f))
				{
					// The invariant culture keeps stored numbers independent of the locale: a
					// float of 1.5 is stored as 1.5, never 1,5, and ReadCfg parses it the same
					// way. A null string is stored as an empty one.
					ini.WriteString(strSection, f.Name, Convert.ToString(value, CultureInfo.InvariantCulture) ?? "");
				}
				// Each item of an ArrayList field gets its own section: the parent's name, an
				// underscore, the field name and the index. For example, item 1 of arrlVolumes
				// under section Hdd goes to Hdd_arrlVolumes1.
				for (int i = 0; value is ArrayList && i < ((ArrayList)value).Count; i++)
				{
					WriteCfg(strSection + "_" + f.Name + i, ((ArrayList)value)[i]);
				}
			}
		}

		/// <summary>
		/// The reverse of WriteCfg; a choice not stored keeps the value it has.
		/// </summary>
		private void ReadCfg(string strSection, object cfg)
		{
			foreach (FieldInfo f in cfg.GetType().GetFields())
			{
				object value = f.GetValue(cfg);
				if (Array.IndexOf(strNotChoices, f.Name) != -1)
				{
					continue;
				}
				if (IsChoice(f))
				{
					// Passing null as the default tells a missing key apart from a stored empty
					// string, so only keys that are present overwrite the field.
					string str = ini.ReadString(strSection, f.Name, null);
					if (str != null)
					{
						// A stored text that does not parse as the field's type makes ChangeType
						// throw, which ends the read of the remaining fields.
						f.SetValue(cfg, Convert.ChangeType(str, f.FieldType, CultureInfo.InvariantCulture));
					}
				}
				// Only items already in the list are read, using the same indexed section names
				// WriteCfg used, so the list must hold the same items in the same order as when it
				// was written; extra sections are ignored.
				for (int i = 0; value is ArrayList && i < ((ArrayList)value).Count; i++)
				{
					ReadCfg(strSection + "_" + f.Name + i, ((ArrayList)value)[i]);
				}
			}
			// arrlVolumes2 is rebuilt from the plain list of volume names under the section name
			// plus _Volumes2, and each name is appended to whatever the list already holds.
			DiskCfg disk = cfg as DiskCfg;
			if (disk != null)
			{
				foreach (string str in ini.ReadStringsArr(strSection + "_Volumes2", "Volume"))
				{
					disk.arrlVolumes2.Add(NewVolCfg(str));
				}
			}
		}

		private static bool IsChoice(FieldInfo f)
		{
			// Only these four types are stored as text; any other field, lists included, gets no
			// key of its own.
			return f.FieldType == typeof(int) || f.FieldType == typeof(bool) || f.FieldType == typeof(float)
				|| f.FieldType == typeof(string);
		}

		private static VolCfg NewVolCfg(string strName)
		{
			VolCfg volCfg = new VolCfg();
			volCfg.sVolName = strName;
			// The letter is the first character of the name, so the name must not be empty; D:\
			// gives D in both the char and the sbyte field.
			volCfg.wchLetter = strName[0];
			volCfg.chLetter = (sbyte)strName[0];
			volCfg.bDriveToDrive = true;
			return volCfg;
		}

		/// <summary>
		/// Marks the device's panel as the current one and sets Start and Stop as the Cancel
		/// buttons leave them.
		/// </summary>
		private void ShowPage(BaseCfg cfg, TabPage page)
		{
			// All controls are scanned: the one whose configuration is cfg gets the raised border,
			// and the one that was current before goes back to the flat border. If none matches,
			// pCurControl and the borders stay as they were.
			foreach (myControlsL pControl in arrControls)
			{
				if (pControl._pCfg == cfg)
				{
					if (pCurControl != null && pCurControl != pControl)
					{
						pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
					}
					pControl._pPanel.BorderStyle = BorderStyle.Fixed3D;
					pCurControl = pControl;
				}
			}
			tabControlMain.SelectedTab = page;
			btnStart.Enabled = true;
			btnStop.Enabled = false;
		}

		/// <summary>
		/// Shows the device's configuration page with its choices. A DVD drive has the page by
		/// media (DVD HP) in the HP edition, the DVD page otherwise; an adapter of a network
		/// configuration the first network page, a single adapter the second.
		/// </summary>
		public void ConfigShow(int itype, BaseCfg cfg, string strIniSection)
		{
			// The first matching case wins, so the guarded DvdCfg case must stay above the plain
			// one.
			switch (cfg)
			{
				case ProcCfg c:
					Module1.SetProcCheckBoxes(c, _pCbProc);
					ShowPage(cfg, tabPageMain2);
					break;
				case MemCfg c:
					Module1.SetMemCheckBoxes(c, _pCbMem, MemRadios);
					FillMemLabels();
					ShowPage(cfg, tabPageMain3);
					break;
				case DiskCfg c:
					// FillVolumes turns bAreDevInstalled off while the lists load, and it is
					// turned back on only after the checkboxes are set. The ItemChecked handler is
					// then called once by hand with a null argument to bring the page in line with
					// the ticks.
					FillVolumes(c);
					Module1.SetDiskCheckBoxes(c, _pCbHdd, HddRadios, HddNums);
					Module1.bAreDevInstalled = true;
					lstVolumes_ItemChecked(lstVolumes, null);
					ShowPage(cfg, tabPageMain4);
					break;
				case DvdCfg c when gCfg.vendor == Vendors.HP:
					Module1.SetDvdCheckBoxesHP(c, DvdHpBoxes, DvdHpRadios, DvdHpCombos, gCfg);
					ShowPage(cfg, tabPageMain31);
					break;
				case DvdCfg c:
					Module1.SetDvdCheckBoxes(c, _pCbDVD, numericUpDownDvd, txtBoxCDburnPath);
					ShowPage(cfg, tabPageMain5);
					break;
				case RemCfg c:
					Module1.SetRemCheckBoxes(c, new CheckBox[] { ch1Rem }, numUpDownRem);
					ShowPage(cfg, tabPageMain6);
					break;
				case MBCfg c:
					Module1.SetMBCheckBoxes(c, _pCbMB);
					FillMBInfo();
					ShowPage(cfg, tabPageMain7);
					break;
				case DispCfg c:
					Module1.SetDispCheckBoxes(c, _pCbMon, numUpDownDisplShort, numUpDownDisplLong);
					txtBxVideoF.Text = c.strVideoF;
					ShowPage(cfg, tabPageMain8);
					break;
				case SoundCfg c:
					Module1.SetSoundCheckBoxes(c, numUpDownSound, txtBxSoundPath, _pCbSound, SoundRadios);
					ShowPage(cfg, tabPageMain9);
					break;
				case EthnetCfgGen c:
					ShowNetPages(cfg);
					// SelectedIndex is -1 while the network list has no selection, and Math.Max
					// turns that into 0, the first entry.
					Module1.SetEthnetGenCheckBoxes(c, _pCbNet, cmbTransSize, txtBxNetPath, Math.Max(0, cmbNetConfig.SelectedIndex));
					ShowPage(cfg, tabPageMain10);
					break;
				case NetCfg _:
					ShowNetPages(cfg);
					ShowPage(cfg, tabPageMain38);
					break;
				case ComCfgGen c:
					// The page shows the choices of the first COM configuration only, so
					// arrlComCfg must hold at least one.
					ComCfg com = (ComCfg)c.arrlComCfg[0];
					Module1.SetCheckBoxes(_pCbCom, com.isInit, com.isTimeouts, com.isSettings, com.isRandom, com.isOne, com.isZero);
					ShowPage(cfg, tabPageMain20);
					break;
				case LptCfg c:
					Module1.SetCheckBoxes(_pCbLpt, c.isGeneric, c.isExchange);
					ShowPage(cfg, tabPageMain23);
					break;
				case IeeeCfg c:
					Module1.SetCheckBoxes(_pCbIeee, c.isGeneric);
					ShowPage(cfg, tabPageMain24);
					break;
				case BluethCfg c:
					Module1.SetCheckBoxes(_pCbBlue, c.isGeneric);
					ShowPage(cfg, tabPageMain25);
					break;
				case UsbCfg c:
					Module1.SetCheckBoxes(_pCbUsb, c.isGeneric, c.param2, c.param3, c.param4, c.param5);
					ShowPage(cfg, tabPageMain26);
					break;
				case ModemCfg c:
					Module1.SetCheckBoxes(_pCbModem, c.isGeneric);
					ShowPage(cfg, tabPageMain32);
					break;
				case WebCamCfg c:
					Module1.SetCheckBoxes(_pCbWebCam, c.isGeneric);
					ShowPage(cfg, tabPageMain33);
					break;
				case KBCfg c:
					// The notebook-type flag takes precedence over the notebook flag. With
					// isNoteBookType1 0 and isNoteBook 1, the second radio, rb2KB, is ticked; with
					// both 0, rb1KB is ticked.
					KbRadios[c.isNoteBookType1 != 0 ? 2 : c.isNoteBook != 0 ? 1 : 0].Checked = true;
					ShowPage(cfg, tabPageMain34);
					break;
				case WiFiCfg c:
					Module1.SetWiFiCheckBoxes(c, _pCbWiFi, chWiFiIgnorSSIDsignal, txtWiFiSSIDsignal, nuWiFiPwrSignal,
						cmbTransSizeWiFi, txtBxNetPathWiFi);
					ShowPage(cfg, tabPageMain35);
					break;
				case BattCfg c:
					Module1.SetCheckBoxes(BattBoxes, c.isInteract, c.isSmart);
					ShowPage(cfg, tabPageMain37);
					break;
				case RaidLsaCfg c:
					Module1.SetCheckBoxes(new CheckBox[] { ch1Raid }, c.isGeneric);
					ShowPage(cfg, tabPageMain41);
					break;
			}
		}

		/// <summary>
		/// Shows the device's information page. The processor, memory and drive pages are filled
		/// here from this computer.
		/// </summary>
		public void InfoShow(int itype, BaseCfg cfg, string strIniSection)
		{
			switch (cfg)
			{
				case ProcCfg _:
					FillProcInfo();
					ShowPage(cfg, tabPageMain11);
					break;
				case MemCfg _:
					// ShowDialog blocks here until bgwMemInfo_DoWork, which runs while FMemInfo
					// waits, closes the dialog; only then is the dialog disposed and the page
					// shown.
					fMemInfo = new FMemInfo(bgwMemInfo);
					fMemInfo.ShowDialog();
					fMemInfo.Dispose();
					ShowPage(cfg, tabPageMain15);
					break;
				case DiskCfg c:
					FillDiskInfo(c);
					// The drive page gets one summary row for all disks, then the five rows
					// FillDriveLV adds for each volume of this disk.
					lstvHDD.Items.Add(new ListViewItem(new string[] { "Disks", Module1.GetDeviceInfo("DiskDrive") }));
					foreach (VolCfg vol in c.arrlVolumes)
					{
						FillDriveLV(lstvHDD, new DriveInfo(vol.sVolName));
					}
					ShowPage(cfg, tabPageMain13);
					break;
				case RemCfg c:
					listvDandR.Items.Clear();
					long lFree;
					string strRoot = RemovableRoot(c.letter, out lFree);
					// When RemovableRoot returns RemovableDrive.Root, no DriveInfo is read: the
					// size comes from RemovableDrive.Size and the free space from the out value.
					if (strRoot != RemovableDrive.Root)
					{
						FillDriveLV(listvDandR, new DriveInfo(strRoot));
					}
					else
					{
						listvDandR.Items.Add(new ListViewItem(new string[] { "Volume", strRoot + " (stand-in)" }));
						listvDandR.Items.Add(new ListViewItem(new string[] { "Size", Module1.GetSizeString((ulong)RemovableDrive.Size) }));
						listvDandR.Items.Add(new ListViewItem(new string[] { "Free", Module1.GetSizeString((ulong)lFree) }));
					}
					ShowPage(cfg, tabPageMain12);
					break;
				case DvdCfg c:
					Module1.FillDvdLV(listvDandR, c);
					ShowPage(cfg, tabPageMain12);
					break;
				case MBCfg _:
					FillMBInfo();
					ShowPage(cfg, tabPageMain18);
					break;
				case DispCfg _:
					FillVideoInfo(pCurControl._iDevIndex);
					ShowPage(cfg, tabPageMain17);
					break;
				case SoundCfg _:
					ShowSoundInfo();
					ShowPage(cfg, tabPageMain16);
					break;
				case WebCamCfg c:
					ShowWebCamInfo(c);
					ShowPage(cfg, tabPageMain17);
					break;
				case EthnetCfgGen _:
				case WiFiCfg _:
					ShowNetPages(cfg);
					ShowPage(cfg, tabPageMain19);
					break;
				case NetCfg _:
					ShowNetPages(cfg);
					ShowPage(cfg, tabPageMain39);
					break;
				case ComCfgGen _:
				case ModemCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain14);
					break;
				case LptCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain27);
					break;
				case UsbCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain28);
					break;
				case IeeeCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain29);
					break;
				case BluethCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain30);
					break;
				case BattCfg _:
					FillPortsInfo(itype, cfg);
					ShowPage(cfg, tabPageMain36);
					break;
				case RaidLsaCfg c:
					FillRaidInfo(c);
					ShowPage(cfg, tabPageMain40);
					break;
			}
		}

		/// <summary>
		/// The volume list holds the disk's volumes, ticked where they take part in its tests; the
		/// other list the other disks' volumes, ticked where they are a drive-to-drive target.
		/// Volume check events wait until both lists are in.
		/// </summary>
		private void FillVolumes(DiskCfg cfg)
		{
			// Turned off first so the ItemChecked events raised while items are added and ticked
			// are held back; ConfigShow turns it on again afterwards.
			Module1.bAreDevInstalled = false;
			lstVolumes.Items.Clear();
			lstVolumes2.Items.Clear();
			foreach (VolCfg vol in cfg.arrlVolumes)
			{
				lstVolumes.Items.Add(vol.sVolName).Checked = Module1.IsVolSelected(vol);
			}
			foreach (myControlsL pControl in arrControls)
			{
				DiskCfg other = pControl._pCfg as DiskCfg;
				// The loop stops at once for controls that are not disks and for the disk being
				// shown, so the second list holds only the other disks' volumes.
				for (int i = 0; other != null && other != cfg && i < other.arrlVolumes.Count; i++)
				{
					string strName = ((VolCfg)other.arrlVolumes[i]).sVolName;
					ListViewItem item = lstVolumes2.Items.Add(strName);
					foreach (VolCfg vol in cfg.arrlVolumes2)
					{
						// The OR keeps an item ticked once any saved target matches its name; with
						// targets E:\ and F:\ saved, the item F:\ ends up ticked even though E:\
						// is compared first.
						item.Checked |= vol.sVolName == strName;
					}
				}
			}
		}

		private static void FillDriveLV(ListView lstView, DriveInfo drive)
		{
			// DriveInfo answers the label, format and sizes only for a drive that is ready, and
			// the sizes are cast to ulong for GetSizeString.
			lstView.Items.Add(new ListViewItem(new string[] { "Volume", drive.Name }));
			lstView.Items.Add(new ListViewItem(new string[] { "Label", drive.VolumeLabel }));
			lstView.Items.Add(new ListViewItem(new string[] { "File system", drive.DriveFormat }));
			lstView.Items.Add(new ListViewItem(new string[] { "Size", Module1.GetSizeString((ulong)drive.TotalSize) }));
			lstView.Items.Add(new ListViewItem(new string[] { "Free", Module1.GetSizeString((ulong)drive.AvailableFreeSpace) }));
		}

		/// <summary>
		/// Summary, general lines, features and caches of the first processor.
		/// </summary>
		private void FillProcInfo()
		{
			// All five lists are cleared first so that showing the page again does not add a
			// second set of rows.
			listSum.Items.Clear();
			lstvG.Items.Clear();
			lstvF.Items.Clear();
			lstvTLB.Items.Clear();
			lstvTLB2.Items.Clear();
			listSum.Items.Add(new ListViewItem(new string[] { "Name", Module1.GetCpuName() }));
			listSum.Items.Add(new ListViewItem(new string[] { "Speed", Module1.GetCpuSpeed() + " MHz" }));
			listSum.Items.Add(new ListViewItem(new string[] { "Logical processors", Environment.ProcessorCount.ToString() }));
			foreach (string[] line in Module1.GetCpuInfoLines())
			{
				// The flags line becomes one row per flag, split on single spaces, each marked
				// Yes.
				if (line[0] == "flags")
				{
					foreach (string flag in line[1].Split(' '))
					{
						lstvF.Items.Add(new ListViewItem(new string[] { flag, "Yes" }));
					}
				}
				else if (line[0].IndexOf("TLB") != -1 || line[0].IndexOf("cache") != -1 || line[0].IndexOf("clflush") != -1)
				{
					lstvTLB2.Items.Add(new ListViewItem(line));
				}
				else
				{
					lstvG.Items.Add(new ListViewItem(line));
				}
			}
			// The cache rows come from the Linux sysfs directories index0, index1 and so on, up to
			// the first number with no directory; a missing file leaves its column empty.
			string strCache = "/sys/devices/system/cpu/cpu0/cache";
			for (int i = 0; Directory.Exists(Path.Combine(strCache, "index" + i)); i++)
			{
				string[] row = new string[5];
				string[] files = { "level", "size", "ways_of_associativity", "coherency_line_size", "type" };
				for (int j = 0; j < files.Length; j++)
				{
					string strFile = Path.Combine(strCache, "index" + i, files[j]);
					row[j] = File.Exists(strFile) ? File.ReadAllText(strFile).Trim() : "";
				}
				// The level file holds only the number, so a level of 2 shows as L2.
				row[0] = "L" + row[0];
				lstvTLB.Items.Add(new ListViewItem(row));
			}
		}

		/// <summary>
		/// The memory sizes of the memory configuration page.
		/// </summary>
		private void FillMemLabels()
		{
			// Each size is read from its key in /proc/meminfo and formatted by GetSizeString.
			lblTotPhysMem.Text = Module1.GetSizeString(Module1.GetMemInfo("/proc/meminfo", "MemTotal"));
			lblAvailPhysMem.Text = Module1.GetSizeString(Module1.GetMemInfo("/proc/meminfo", "MemAvailable"));
			lblPageFileSize.Text = Module1.GetSizeString(Module1.GetMemInfo("/proc/meminfo", "SwapTotal"));
		}

		/// <summary>
		/// Runs while FMemInfo waits: each memory module the system shows goes to a page of the
		/// memory information, by its size and its SPD EEPROM's data; the pages of modules not
		/// there stay empty. Then FMemInfo closes.
		/// </summary>
		private unsafe void bgwMemInfo_DoWork(object sender, DoWorkEventArgs e)
		{
			// The module sizes and SPD contents are read on the worker thread, but the list views
			// belong to the UI thread, so all filling happens inside Invoke.
			System.Collections.Generic.List<ulong> sizes = Module1.GetMemModules();
			System.Collections.Generic.List<byte[]> eeproms = Module1.GetSpdEeproms();
			Invoke((MethodInvoker)delegate
			{
				ListView[] lists = { listViewMemInf1, listViewMemInf2, listViewMemInf3, listViewMemInf4 };
				for (int i = 0; i < lists.Length; i++)
				{
					lists[i].Items.Clear();
					// Every list is cleared, but only the first sizes.Count lists get rows; with
					// two modules, the third and fourth lists stay empty.
					if (i < sizes.Count)
					{
						_SPD_INFO spd = new _SPD_INFO();
						// A module with no SPD data keeps a default structure, and only its size
						// is set below.
						if (i < eeproms.Count)
						{
							Module1.ReadSpd(eeproms[i], &spd);
						}
						// Shifting the size in bytes right by 20 gives mebibytes, capped at the
						// ushort maximum. For example, 8 GiB (8589934592 bytes) gives 8192, while
						// 64 GiB would give 65536 and is held at 65535.
						spd.Module_Size = (ushort)Math.Min(sizes[i] >> 20, ushort.MaxValue);
						Module1.FillMemLV(lists[i], &spd);
					}
				}
				FillMemLabels();
				// Closing the dialog ends the ShowDialog call in InfoShow, which then shows the
				// memory information page.
				fMemInfo.Close();
			});
		}

		/// <summary>
		/// Keeps the page's choices in the current device's configuration and in the settings
		/// under its section; the panel's box follows them. The page's Cancel then returns to the
		/// status page.
		/// </summary>
		private void ApplyCfg(EventHandler pCancel)
		{
			// The order matters. The handlers have already copied the page into the configuration;
			// the panel is then updated from it, it is written under the control's section and
			// saved, and only after that does the Cancel handler leave the page.
			pCurControl.ProccessCfgChange();
			WriteCfg(pCurControl._strIniSection, pCurControl._pCfg);
			ini.Save();
			pCancel(this, EventArgs.Empty);
		}

		private void btnApplyProcCong_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbProc);
			ApplyCfg(btnCancelProcConf_Click);
		}

		private void btnApplyRamConf_Click(object sender, EventArgs e)
		{
			((myControlsMEM)pCurControl).SetCfg2(_pCbMem, MemRadios);
			ApplyCfg(btnCancelRamConf_Click);
		}

		/// <summary>
		/// The ticked volumes take the chosen tests, the ticked other volumes are the drive-to-drive
		/// targets.
		/// </summary>
		private void btnApplyHddCong_Click(object sender, EventArgs e)
		{
			DiskCfg cfg = (DiskCfg)pCurControl._pCfg;
			((myControlsHDD)pCurControl).SetCfg2(_pCbHdd, HddRadios, HddNums);
			// lstVolumes holds one item per volume in the order of arrlVolumes, as FillVolumes
			// added them, so index i refers to the same volume in both.
			for (int i = 0; i < cfg.arrlVolumes.Count; i++)
			{
				Module1.SetVolCfg((VolCfg)cfg.arrlVolumes[i], cfg, lstVolumes.Items[i].Checked);
			}
			// WriteCfg skips arrlVolumes2 because it is in strNotChoices, so the ticked names are
			// written here as their own list, which ReadCfg turns back into VolCfg objects through
			// NewVolCfg.
			ArrayList names = new ArrayList();
			cfg.arrlVolumes2.Clear();
			foreach (ListViewItem item in lstVolumes2.CheckedItems)
			{
				names.Add(item.Text);
				cfg.arrlVolumes2.Add(NewVolCfg(item.Text));
			}
			ini.WriteStringsArr(pCurControl._strIniSection + "_Volumes2", "Volume", names);
			ApplyCfg(btnCancelHddConf_Click);
		}

		private void btnApplyDvdConf_Click(object sender, EventArgs e)
		{
			((myControlsDVD)pCurControl).SetCfg(_pCbDVD, txtBoxCDburnPath);
			((DvdCfg)pCurControl._pCfg).iPersent = (int)numericUpDownDvd.Value;
			ApplyCfg(btnCancelDvdConf_Click);
		}

		private void btnApplyDVDHP_Click(object sender, EventArgs e)
		{
			Module1.SetDvdCfgHP((DvdCfg)pCurControl._pCfg, DvdHpBoxes, DvdHpRadios, DvdHpCombos);
			ApplyCfg(btnCancelDVDHP_Click);
		}

		private void btnApplyRemConf_Click(object sender, EventArgs e)
		{
			Module1.SetRemCfg((RemCfg)pCurControl._pCfg, new CheckBox[] { ch1Rem });
			ApplyCfg(btnCancelRemConf_Click);
		}

		private void btnApplyMBConf_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbMB);
			ApplyCfg(btnCancelMBConf_Click);
		}

		private void btnApplyDispConf_Click(object sender, EventArgs e)
		{
			Module1.SetDispCfg((DispCfg)pCurControl._pCfg, _pCbMon, (int)numUpDownDisplShort.Value,
				(int)numUpDownDisplLong.Value, txtBxVideoF);
			ApplyCfg(btnCancelDislConf_Click);
		}

		private void btnApplySound_Click(object sender, EventArgs e)
		{
			SoundCfg cfg = (SoundCfg)pCurControl._pCfg;
			((myControlsSound)pCurControl).SetCfg2(cfg, _pCbSound, SoundRadios);
			cfg.iTimeToRun = (int)numUpDownSound.Value;
			cfg.strPath = txtBxSoundPath.Text;
			ApplyCfg(btnConcelSound_Click);
		}

		private void btnApplyEthNet_Click(object sender, EventArgs e)
		{
			((myControlsEthnet)pCurControl).SetCfg2(_pCbNet, cmbTransSize, txtBxNetPath, Math.Max(0, cmbNetConfig.SelectedIndex));
			ApplyCfg(btnConcelEthNet_Click);
		}

		private void btnApplyEthNet2_Click(object sender, EventArgs e)
		{
			((myControlsEthnet2)pCurControl).SetCfg2(_pCbNet2, cmbTransSize2, txtBxNetPath2);
			ApplyCfg(btnConcelEthNet2_Click);
		}

		private void btnApplyCOM_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbCom);
			ApplyCfg(btnConcelCOM_Click);
		}

		private void btnApplyLPT_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbLpt);
			ApplyCfg(btnConcelLPT_Click);
		}

		private void btnApplyIEEE_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbIeee);
			ApplyCfg(btnConcelIEEE_Click);
		}

		private void btnApplyBlue_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbBlue);
			ApplyCfg(btnConcelBlue_Click);
		}

		private void btnApplyUSB_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbUsb);
			ApplyCfg(btnConcelUSB_Click);
		}

		private void btnApplyModem_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbModem);
			ApplyCfg(btnCancelModem_Click);
		}

		private void btnApplyWebCam_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(_pCbWebCam);
			ApplyCfg(btnCancelWebCam_Click);
		}

		private void btnApplyKB_Click(object sender, EventArgs e)
		{
			// The keyboard radios are passed in the order ConfigShow indexes them: rb1KB, rb2KB,
			// rb3KB.
			pCurControl.SetCfg(KbRadios);
			ApplyCfg(btnCancelKB_Click);
		}

		private void btnApplyWiFi_Click(object sender, EventArgs e)
		{
			((myControlsWiFi)pCurControl).SetCfg2((WiFiCfg)pCurControl._pCfg, _pCbWiFi, chWiFiIgnorSSIDsignal,
				txtWiFiSSIDsignal, nuWiFiPwrSignal, cmbTransSizeWiFi, txtBxNetPathWiFi);
			ApplyCfg(btnCancelWiFi_Click);
		}

		private void btnApplyBatt_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(BattBoxes);
			ApplyCfg(btnCancelBatt_Click);
		}

		private void btnApplyRaid_Click(object sender, EventArgs e)
		{
			pCurControl.SetCfg(new CheckBox[] { ch1Raid });
			ApplyCfg(btnConcelRaid_Click);
		}
	}
}
