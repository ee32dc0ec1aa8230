using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

internal unsafe partial class Module1
{
	// The burning callbacks of the optical drives, by the drive's index.
	internal static readonly XPBurn.ProgressFunc[] cdProgs = { cdProg0, cdProg1, cdProg2, cdProg3, cdProg4 };
	internal static readonly XPBurn.ComplFunc[] cdEraseCompls = { cdEraseCompl0, cdEraseCompl1, cdEraseCompl2, cdEraseCompl3, cdEraseCompl4 };

	/// <summary>
	/// Drive i's progress is posted to hwCd0 to hwCd4.
	/// </summary>
	internal static void SetCdWindow(int i, HWND__* hwnd)
	{
		switch (i)
		{
		case 0: hwCd0 = hwnd; break;
		case 1: hwCd1 = hwnd; break;
		case 2: hwCd2 = hwnd; break;
		case 3: hwCd3 = hwnd; break;
		default: hwCd4 = hwnd; break;
		}
	}

	/// <summary>
	/// The status drive i's last erase left in uiCdStatus0 to uiCdStatus4.
	/// </summary>
	internal static uint CdStatus(int i)
	{
		switch (i)
		{
		case 0: return uiCdStatus0;
		case 1: return uiCdStatus1;
		case 2: return uiCdStatus2;
		case 3: return uiCdStatus3;
		default: return uiCdStatus4;
		}
	}

	/// <summary>
	/// Takes the kind of medium in the drive into m and iDiskPresent, and gives the folder that holds
	/// the disc's files, or null when there is no medium. A real drive's disc counts as a DVD-ROM
	/// when it holds more than a CD can.
	/// </summary>
	internal static string GetDvdMedium(DvdCfg pCfg)
	{
		if (pCfg.pBurn != null)
		{
			pCfg.m = pCfg.pBurn.MediaInfo;
		}
		else
		{
			pCfg.m = !pCfg.dInfo.IsReady ? XPBurn.Media.None : pCfg.dInfo.TotalSize > (900L << 20) ? XPBurn.Media.DVDROM : XPBurn.Media.CDROM;
		}
		pCfg.iDiskPresent = pCfg.m != XPBurn.Media.None ? 1 : 0;
		if (pCfg.iDiskPresent == 0)
		{
			return null;
		}
		return pCfg.pBurn != null ? pCfg.pBurn.MediaPath : pCfg.dInfo.RootDirectory.FullName;
	}

	/// <summary>
	/// Fills the list view with the drive's name, the media it reads and writes, its feature codes
	/// and the medium in it. Any rows already in the view are removed first.
	/// </summary>
	internal static void FillDvdLV(ListView lstView, DvdCfg pCfg)
	{
		lstView.BeginUpdate();
		lstView.Items.Clear();
		ArrayList pArr = pCfg.pProp;
		lstView.Items.Add("Name").SubItems.Add(pCfg.pBurn != null ? pCfg.pBurn.BurnerDrive : pCfg.dInfo.Name);
		lstView.Items.Add("Drive").SubItems.Add(pCfg.pBurn != null ? pCfg.pBurn.MediaPath : pCfg.dInfo.Name);
		lstView.Items.Add("Reads").SubItems.Add((IsCDreadPossible(pArr) ? "CD " : "") + (IsDVDreadPossible(pArr) ? "DVD " : "")
			+ (IsBRreadPossible(pArr) ? "Blu-ray " : "") + (IsHDreadPossible(pArr) ? "HD DVD" : ""));
		lstView.Items.Add("Writes").SubItems.Add((IsCDwritePossible(pArr) ? "CD " : "") + (IsDVDwritePossible(pArr) ? "DVD " : "")
			+ (IsBRwritePossible(pArr) ? "Blu-ray " : "") + (IsHDwritePossible(pArr) ? "HD DVD" : ""));
		foreach (uint code in pArr)
		{
			lstView.Items.Add("Feature " + code).SubItems.Add(((XPBurn.Media)code).ToString());
		}
		string strRoot = GetDvdMedium(pCfg);
		lstView.Items.Add("Medium").SubItems.Add(pCfg.m.ToString());
		if (strRoot != null)
		{
			string[] files = Directory.GetFiles(strRoot, "*", SearchOption.AllDirectories);
			long lUsed = 0;
			foreach (string f in files)
			{
				lUsed += new FileInfo(f).Length;
			}
			lstView.Items.Add("Files on the medium").SubItems.Add(files.Length + " (" + lUsed + " bytes)");
		}
		lstView.EndUpdate();
	}
}
