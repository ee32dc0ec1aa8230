/*
 * Copies test-selection settings between device configuration objects and WinForms controls for
 * the disk, optical drive, removable media, motherboard, display, sound and network pages. The
 * Set...CheckBoxes methods push stored values into the controls, and the Set...Cfg methods read
 * the controls back into the configuration as 0/1 integers. A page is filled by the first kind and
 * later harvested by the second. The isAny...Selected methods count the enabled subtests in a
 * configuration, so the caller can tell whether anything in that category will run. Controls
 * arrive as arrays whose positions map to fixed fields, so callers must keep that order.
 */
using System;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Reads checkbox indices 0 to 14, each to one fixed field, so a shorter pCh throws
	/// IndexOutOfRangeException. Only pRb[0] is read: when checked, isSize becomes 1, otherwise 0,
	/// so the other choice in that group is implied rather than read.
	/// </summary>
	internal static void SetDiskCfg(DiskCfg pCfg, CheckBox[] pCh, RadioButton[] pRb, NumericUpDown[] pNu)
	{
		if (true == pCh[0].Checked)
		{
			pCfg.iReadLinTest = 1;
		}
		else
		{
			pCfg.iReadLinTest = 0;
		}
		if (true == pCh[1].Checked)
		{
			pCfg.iReadFunnTest = 1;
		}
		else
		{
			pCfg.iReadFunnTest = 0;
		}
		if (true == pCh[2].Checked)
		{
			pCfg.iReadRandTest = 1;
		}
		else
		{
			pCfg.iReadRandTest = 0;
		}
		if (true == pCh[3].Checked)
		{
			pCfg.iWriteLinTest = 1;
		}
		else
		{
			pCfg.iWriteLinTest = 0;
		}
		if (true == pCh[4].Checked)
		{
			pCfg.iWriteFunnTest = 1;
		}
		else
		{
			pCfg.iWriteFunnTest = 0;
		}
		if (true == pCh[5].Checked)
		{
			pCfg.iWriteRandTest = 1;
		}
		else
		{
			pCfg.iWriteRandTest = 0;
		}
		if (true == pCh[6].Checked)
		{
			pCfg.iDriveToDrive = 1;
		}
		else
		{
			pCfg.iDriveToDrive = 0;
		}
		if (true == pCh[7].Checked)
		{
			pCfg.iSMART = 1;
		}
		else
		{
			pCfg.iSMART = 0;
		}
		pCfg.iSTshort = (pCh[8].Checked ? 1 : 0);
		pCfg.iSTextended = (pCh[9].Checked ? 1 : 0);
		pCfg.iSTconveyance = (pCh[10].Checked ? 1 : 0);
		pCfg.iWinEL = (pCh[11].Checked ? 1 : 0);
		pCfg.iSTlog = (pCh[12].Checked ? 1 : 0);
		pCfg.iSSDintel = (pCh[13].Checked ? 1 : 0);
		pCfg.iSSDsams = (pCh[14].Checked ? 1 : 0);
		if (true == pRb[0].Checked)
		{
			pCfg.isSize = 1;
		}
		else
		{
			pCfg.isSize = 0;
		}
		// Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to the
		// even value, so 2.5 stores 2 and 3.5 stores 4.
		pCfg.iSize = Convert.ToInt32(pNu[0].Value);
		pCfg.iPercent = Convert.ToInt32(pNu[1].Value);
	}

	/// <summary>
	/// Counts the seven per-volume bool flags across every VolCfg in arrlVolumes, plus the
	/// disk-wide integer flags below. The integer read/write flags filled by SetDiskCfg and iSMART
	/// are not among the counted values. For example, one volume with a linear read test and iWinEL
	/// set gives 2, which returns true.
	/// </summary>
	internal static bool isAnyDiskSubTestsSelected(DiskCfg pCfg)
	{
		int iNumSubTests = 0;
		// The guard is required because do-while runs its body once before testing, so an empty
		// list would otherwise be indexed at 0 and throw.
		if (0 < pCfg.arrlVolumes.Count)
		{
			int i = 0;
			do
			{
				if (((VolCfg)pCfg.arrlVolumes[i]).bDriveToDrive)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bReadFunnTest)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bReadLinTest)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bReadRandTest)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bWriteFunnTest)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bWriteLinTest)
				{
					iNumSubTests++;
				}
				if (((VolCfg)pCfg.arrlVolumes[i]).bWriteRandTest)
				{
					iNumSubTests++;
				}
				i++;
			}
			while (i < pCfg.arrlVolumes.Count);
		}
		if (0 != pCfg.iWinEL)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSTlog)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSTshort)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSTextended)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSTconveyance)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSSDintel)
		{
			iNumSubTests++;
		}
		if (0 != pCfg.iSSDsams)
		{
			iNumSubTests++;
		}
		return iNumSubTests != 0;
	}

	/// <summary>
	/// Fills the optical page from the configuration. The stored sizes 50 and 100 select combo
	/// indices 1 and 2, and any other value selects index 0. SetDvdCfgHP saves index 0 back as 5,
	/// so a stored 75 is shown as index 0 and later saved as 5.
	/// </summary>
	internal static void SetDvdCheckBoxesHP(DvdCfg pCfg, CheckBox[] pCh, RadioButton[] pRb, ComboBox[] pCmb, GeneralCfg gCfg)
	{
		switch (pCfg.iCDsize)
		{
		default:
			pCmb[0].SelectedIndex = 0;
			break;
		case 50:
			pCmb[0].SelectedIndex = 1;
			break;
		case 100:
			pCmb[0].SelectedIndex = 2;
			break;
		}
		switch (pCfg.iDVDsize)
		{
		default:
			pCmb[1].SelectedIndex = 0;
			break;
		case 50:
			pCmb[1].SelectedIndex = 1;
			break;
		case 100:
			pCmb[1].SelectedIndex = 2;
			break;
		}
		switch (pCfg.iBLUEsize)
		{
		default:
			pCmb[2].SelectedIndex = 0;
			break;
		case 50:
			pCmb[2].SelectedIndex = 1;
			break;
		case 100:
			pCmb[2].SelectedIndex = 2;
			break;
		}
		// Radios come in pairs per medium, CD 0/1, DVD 2/3 and Blu-ray 4/5. The even index is the
		// read choice and the odd index is the write choice, and a nonzero write flag selects the
		// odd one.
		if (0 != pCfg.iCDwrite)
		{
			pRb[1].Checked = true;
		}
		else
		{
			pRb[0].Checked = true;
		}
		if (0 != pCfg.iDVDwrite)
		{
			pRb[3].Checked = true;
		}
		else
		{
			pRb[2].Checked = true;
		}
		if (0 != pCfg.iBLUEwrite)
		{
			pRb[5].Checked = true;
		}
		else
		{
			pRb[4].Checked = true;
		}
		pCh[0].Checked = 0 != pCfg.iCD_HPen;
		pCh[1].Checked = 0 != pCfg.iDVD_HPen;
		pCh[2].Checked = 0 != pCfg.iBLUE_HPen;
		if (pCfg.bCDwp)
		{
			pRb[1].Enabled = true;
		}
		else
		{
			pRb[1].Enabled = false;
		}
		if (pCfg.bCDrp)
		{
			pRb[0].Enabled = true;
		}
		else
		{
			pRb[0].Enabled = false;
		}
		// When a medium can be neither read nor written, its checkbox and size combo are disabled,
		// but the Checked value assigned above is kept.
		if (!pCfg.bCDwp && !pCfg.bCDrp)
		{
			pCh[0].Enabled = false;
			pCmb[0].Enabled = false;
		}
		else
		{
			pCh[0].Enabled = true;
			pCmb[0].Enabled = true;
		}
		if (pCfg.bDVDwp)
		{
			pRb[3].Enabled = true;
		}
		else
		{
			pRb[3].Enabled = false;
		}
		if (pCfg.bDVDrp)
		{
			pRb[2].Enabled = true;
		}
		else
		{
			pRb[2].Enabled = false;
		}
		if (!pCfg.bDVDwp && !pCfg.bDVDrp)
		{
			pCh[1].Enabled = false;
			pCmb[1].Enabled = false;
		}
		else
		{
			pCh[1].Enabled = true;
			pCmb[1].Enabled = true;
		}
		if (pCfg.bBLUEwp)
		{
			pRb[5].Enabled = true;
		}
		else
		{
			pRb[5].Enabled = false;
		}
		if (pCfg.bBLUErp)
		{
			pRb[4].Enabled = true;
		}
		else
		{
			pRb[4].Enabled = false;
		}
		if (!pCfg.bBLUEwp && !pCfg.bBLUErp)
		{
			pCh[2].Enabled = false;
			pCmb[2].Enabled = false;
		}
		else
		{
			pCh[2].Enabled = true;
			pCmb[2].Enabled = true;
		}
		// These flags only ever set Checked to true, so a zero value leaves the control in
		// whatever state it already had.
		if (0 != pCfg.iMedia)
		{
			pCh[3].Checked = true;
		}
		if (0 != pCfg.iMediaIn)
		{
			pRb[6].Checked = true;
		}
		if (0 != pCfg.iMediaOut)
		{
			pRb[7].Checked = true;
		}
		// The media-in/out radios and their checkbox depend on the CD read capability alone, not
		// on DVD or Blu-ray.
		if (pCfg.bCDrp)
		{
			pRb[6].Enabled = true;
			pRb[7].Enabled = true;
			pCh[3].Enabled = true;
		}
		else
		{
			pRb[6].Enabled = false;
			pRb[7].Enabled = false;
			pCh[3].Enabled = false;
		}
		// This runs last, so it overrides the enables above for this vendor. A write radio left
		// checked but disabled is then stored as 0 by SetDvdCfgHP, because that method requires
		// both Checked and Enabled.
		if (Vendors.Epson == gCfg.vendor)
		{
			pRb[1].Enabled = false;
			pRb[3].Enabled = false;
			pRb[5].Enabled = false;
			pRb[6].Enabled = false;
			pRb[7].Enabled = false;
			pCh[3].Checked = false;
			pCh[3].Enabled = false;
		}
	}

	/// <summary>
	/// Assigning pUD.Value throws ArgumentOutOfRangeException when iPersent lies outside the
	/// control's Minimum to Maximum range.
	/// </summary>
	internal static void SetDvdCheckBoxes(DvdCfg pCfg, CheckBox[] pCh, NumericUpDown pUD, TextBox tbx)
	{
		pUD.Value = Convert.ToDecimal(pCfg.iPersent);
		tbx.Text = pCfg.strPath;
		if (1 == pCfg.iLinearEn)
		{
			pCh[0].Checked = true;
		}
		else
		{
			pCh[0].Checked = false;
		}
		if (1 == pCfg.iFinnEn)
		{
			pCh[1].Checked = true;
		}
		else
		{
			pCh[1].Checked = false;
		}
		if (1 == pCfg.iRandEn)
		{
			pCh[2].Checked = true;
		}
		else
		{
			pCh[2].Checked = false;
		}
		if (1 == pCfg.iWrite)
		{
			pCh[3].Checked = true;
		}
		else
		{
			pCh[3].Checked = false;
		}
		if (1 == pCfg.iErase)
		{
			pCh[4].Checked = true;
		}
		else
		{
			pCh[4].Checked = false;
		}
		// After being shown, the write and erase flags are cleared in the configuration, so they
		// come back only if SetDvdCfg reads them from the still-checked boxes.
		pCfg.iWrite = 0;
		pCfg.iErase = 0;
	}

	/// <summary>
	/// Recomputes each radio's Enabled from the capability flags before reading, so a write flag
	/// becomes 1 only when its radio is both checked and currently enabled.
	/// </summary>
	internal static void SetDvdCfgHP(DvdCfg pCfg, CheckBox[] pCh, RadioButton[] pRb, ComboBox[] pCmb)
	{
		switch (pCmb[0].SelectedIndex)
		{
		default:
			pCfg.iCDsize = 5;
			break;
		case 1:
			pCfg.iCDsize = 50;
			break;
		case 2:
			pCfg.iCDsize = 100;
			break;
		}
		switch (pCmb[1].SelectedIndex)
		{
		default:
			pCfg.iDVDsize = 5;
			break;
		case 1:
			pCfg.iDVDsize = 50;
			break;
		case 2:
			pCfg.iDVDsize = 100;
			break;
		}
		switch (pCmb[2].SelectedIndex)
		{
		default:
			pCfg.iBLUEsize = 5;
			break;
		case 1:
			pCfg.iBLUEsize = 50;
			break;
		case 2:
			pCfg.iBLUEsize = 100;
			break;
		}
		if (pCfg.bCDrp)
		{
			pRb[0].Enabled = true;
		}
		else
		{
			pRb[0].Enabled = false;
		}
		if (pCfg.bCDwp)
		{
			pRb[1].Enabled = true;
		}
		else
		{
			pRb[1].Enabled = false;
		}
		if (pCfg.bDVDrp)
		{
			pRb[2].Enabled = true;
		}
		else
		{
			pRb[2].Enabled = false;
		}
		if (pCfg.bDVDwp)
		{
			pRb[3].Enabled = true;
		}
		else
		{
			pRb[3].Enabled = false;
		}
		if (pCfg.bBLUErp)
		{
			pRb[4].Enabled = true;
		}
		else
		{
			pRb[4].Enabled = false;
		}
		if (pCfg.bBLUEwp)
		{
			pRb[5].Enabled = true;
		}
		else
		{
			pRb[5].Enabled = false;
		}
		if (pRb[1].Checked && pRb[1].Enabled)
		{
			pCfg.iCDwrite = 1;
		}
		else
		{
			pCfg.iCDwrite = 0;
		}
		if (pRb[3].Checked && pRb[3].Enabled)
		{
			pCfg.iDVDwrite = 1;
		}
		else
		{
			pCfg.iDVDwrite = 0;
		}
		if (pRb[5].Checked && pRb[5].Enabled)
		{
			pCfg.iBLUEwrite = 1;
		}
		else
		{
			pCfg.iBLUEwrite = 0;
		}
		// pRb[7] is never read here: any state other than pRb[6] checked stores "out", even when
		// neither radio is checked.
		if (pRb[6].Checked)
		{
			pCfg.iMediaIn = 1;
			pCfg.iMediaOut = 0;
		}
		else
		{
			pCfg.iMediaIn = 0;
			pCfg.iMediaOut = 1;
		}
		// This must come before the iMedia assignment below. Clearing pCh[3] here makes iMedia 0
		// whenever both media radios are disabled, and both direction flags are zeroed as well.
		if (!pRb[6].Enabled && !pRb[7].Enabled)
		{
			pCfg.iMediaIn = 0;
			pCfg.iMediaOut = 0;
			pCh[3].Checked = false;
		}
		pCfg.iCD_HPen = (pCh[0].Checked ? 1 : 0);
		pCfg.iDVD_HPen = (pCh[1].Checked ? 1 : 0);
		pCfg.iBLUE_HPen = (pCh[2].Checked ? 1 : 0);
		pCfg.iMedia = (pCh[3].Checked ? 1 : 0);
	}

	/// <summary>
	/// Mirrors SetDvdCheckBoxes but does not read back the percentage, so iPersent keeps its
	/// previous value.
	/// </summary>
	internal static void SetDvdCfg(DvdCfg pCfg, CheckBox[] pCh, TextBox tbx)
	{
		pCfg.strPath = tbx.Text;
		if (true == pCh[0].Checked)
		{
			pCfg.iLinearEn = 1;
		}
		else
		{
			pCfg.iLinearEn = 0;
		}
		if (true == pCh[1].Checked)
		{
			pCfg.iFinnEn = 1;
		}
		else
		{
			pCfg.iFinnEn = 0;
		}
		if (true == pCh[2].Checked)
		{
			pCfg.iRandEn = 1;
		}
		else
		{
			pCfg.iRandEn = 0;
		}
		if (true == pCh[3].Checked)
		{
			pCfg.iWrite = 1;
		}
		else
		{
			pCfg.iWrite = 0;
		}
		if (true == pCh[4].Checked)
		{
			pCfg.iErase = 1;
		}
		else
		{
			pCfg.iErase = 0;
		}
	}

	/// <summary>
	/// Counts only the three per-medium enables and the media flag; sizes and read/write choices do
	/// not count.
	/// </summary>
	internal static bool isAnyDvdSubTestsSelectedHP(DvdCfg pCfg)
	{
		int iNumSubTests = 0;
		if (pCfg.iCD_HPen != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iDVD_HPen != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iBLUE_HPen != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iMedia != 0)
		{
			iNumSubTests++;
		}
		return iNumSubTests != 0;
	}

	/// <summary>
	/// Treats any nonzero flag as selected, including the write and erase flags that
	/// SetDvdCheckBoxes clears after display.
	/// </summary>
	internal static bool isAnyDvdSubTestsSelected(DvdCfg pCfg)
	{
		int iNumSubTests = 0;
		if (pCfg.iFinnEn != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iLinearEn != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iRandEn != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iWrite != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iErase != 0)
		{
			iNumSubTests++;
		}
		return iNumSubTests != 0;
	}

	internal static void SetRemCheckBoxes(RemCfg pCfg, CheckBox[] pCh, NumericUpDown pUD)
	{
		pUD.Value = Convert.ToDecimal(pCfg.iPersent);
	}

	/// <summary>
	/// Controls.Find with true searches all nested controls. Indexing [0] throws
	/// IndexOutOfRangeException when nothing matches, and FindForm returns null when pCh[0] is not
	/// on a form.
	/// </summary>
	internal static void SetRemCfg(RemCfg pCfg, CheckBox[] pCh)
	{
		// The percentage is the page's numUpDownRem, beside the boxes, as SetRemCheckBoxes fills it.
		NumericUpDown pUD = (NumericUpDown)pCh[0].FindForm().Controls.Find("numUpDownRem", true)[0];
		pCfg.iPersent = Convert.ToInt32(pUD.Value);
	}

	/// <summary>
	/// Indices 0 to 6 are, in order, PCI, SCSI, ACPI, CMOS, IDE, FDC and WinEL, the same order
	/// SetMBCfg uses. Only the value 1 checks a box, so a stored 2 shows unchecked even though
	/// isAnyMBSubTestsSelected counts it as selected.
	/// </summary>
	internal static void SetMBCheckBoxes(MBCfg pCfg, CheckBox[] pCh)
	{
		if (1 == pCfg.isPCI)
		{
			pCh[0].Checked = true;
		}
		else
		{
			pCh[0].Checked = false;
		}
		if (1 == pCfg.isSCSI)
		{
			pCh[1].Checked = true;
		}
		else
		{
			pCh[1].Checked = false;
		}
		if (1 == pCfg.isACPI)
		{
			pCh[2].Checked = true;
		}
		else
		{
			pCh[2].Checked = false;
		}
		if (1 == pCfg.isCMOS)
		{
			pCh[3].Checked = true;
		}
		else
		{
			pCh[3].Checked = false;
		}
		if (1 == pCfg.isIDE)
		{
			pCh[4].Checked = true;
		}
		else
		{
			pCh[4].Checked = false;
		}
		if (1 == pCfg.isFDC)
		{
			pCh[5].Checked = true;
		}
		else
		{
			pCh[5].Checked = false;
		}
		if (1 == pCfg.isWinEL)
		{
			pCh[6].Checked = true;
		}
		else
		{
			pCh[6].Checked = false;
		}
	}

	internal static void SetMBCfg(MBCfg pCfg, CheckBox[] pCh)
	{
		if (true == pCh[0].Checked)
		{
			pCfg.isPCI = 1;
		}
		else
		{
			pCfg.isPCI = 0;
		}
		if (true == pCh[1].Checked)
		{
			pCfg.isSCSI = 1;
		}
		else
		{
			pCfg.isSCSI = 0;
		}
		if (true == pCh[2].Checked)
		{
			pCfg.isACPI = 1;
		}
		else
		{
			pCfg.isACPI = 0;
		}
		if (true == pCh[3].Checked)
		{
			pCfg.isCMOS = 1;
		}
		else
		{
			pCfg.isCMOS = 0;
		}
		if (true == pCh[4].Checked)
		{
			pCfg.isIDE = 1;
		}
		else
		{
			pCfg.isIDE = 0;
		}
		if (true == pCh[5].Checked)
		{
			pCfg.isFDC = 1;
		}
		else
		{
			pCfg.isFDC = 0;
		}
		if (true == pCh[6].Checked)
		{
			pCfg.isWinEL = 1;
		}
		else
		{
			pCfg.isWinEL = 0;
		}
	}

	/// <summary>
	/// Returns true when any of the seven flags is nonzero, not only when it equals 1.
	/// </summary>
	internal static bool isAnyMBSubTestsSelected(MBCfg pCfg)
	{
		int iNumSubTests = 0;
		if (pCfg.isACPI != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isCMOS != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isFDC != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isIDE != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isPCI != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isSCSI != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isWinEL != 0)
		{
			iNumSubTests++;
		}
		return iNumSubTests != 0;
	}

	/// <summary>
	/// When strVideoF is empty, the video box is disabled and cleared, and a null strVideoF throws
	/// here on Length. The pCh[5] assignment below still follows iVideo, so a disabled box can end
	/// up checked.
	/// </summary>
	internal static void SetDispCheckBoxes(DispCfg pCfg, CheckBox[] pCh, NumericUpDown pUDs, NumericUpDown pUDl)
	{
		if (0 < pCfg.strVideoF.Length)
		{
			pCh[5].Enabled = true;
		}
		else
		{
			pCh[5].Checked = false;
			pCh[5].Enabled = false;
		}
		pUDs.Value = Convert.ToDecimal(pCfg.iTimeToShowShort);
		pUDl.Value = Convert.ToDecimal(pCfg.iTimeToShowLong);
		pCh[0].Checked = 0 != pCfg.iResolTest;
		pCh[1].Checked = 0 != pCfg.iBright;
		pCh[2].Checked = 0 != pCfg.iLCD;
		pCh[3].Checked = 0 != pCfg.iGeom;
		pCh[4].Checked = 0 != pCfg.iFont;
		pCh[5].Checked = 0 != pCfg.iVideo;
		pCh[6].Checked = 0 != pCfg.iOglParticles;
		pCh[7].Checked = 0 != pCfg.iOglSalute;
		pCh[8].Checked = 0 != pCfg.iD3Dhlsl;
		pCh[9].Checked = 0 != pCfg.iD3Dshasm;
		pCh[10].Checked = 0 != pCfg.iD3Dmm;
		pCh[11].Checked = 0 != pCfg.iD3Dmesh;
		pCh[12].Checked = 0 != pCfg.iOglElectro;
	}

	/// <summary>
	/// The display times come in as plain ints from the caller rather than from controls, and the
	/// video file path is taken from txtBox as typed.
	/// </summary>
	internal static void SetDispCfg(DispCfg pCfg, CheckBox[] pCh, int iTimeShort, int iTimeLong, TextBox txtBox)
	{
		pCfg.iTimeToShowShort = iTimeShort;
		pCfg.iTimeToShowLong = iTimeLong;
		pCfg.iResolTest = (pCh[0].Checked ? 1 : 0);
		pCfg.iBright = (pCh[1].Checked ? 1 : 0);
		pCfg.iLCD = (pCh[2].Checked ? 1 : 0);
		pCfg.iGeom = (pCh[3].Checked ? 1 : 0);
		pCfg.iFont = (pCh[4].Checked ? 1 : 0);
		pCfg.iVideo = (pCh[5].Checked ? 1 : 0);
		pCfg.strVideoF = txtBox.Text;
		pCfg.iOglParticles = (pCh[6].Checked ? 1 : 0);
		pCfg.iOglSalute = (pCh[7].Checked ? 1 : 0);
		pCfg.iD3Dhlsl = (pCh[8].Checked ? 1 : 0);
		pCfg.iD3Dshasm = (pCh[9].Checked ? 1 : 0);
		pCfg.iD3Dmm = (pCh[10].Checked ? 1 : 0);
		pCfg.iD3Dmesh = (pCh[11].Checked ? 1 : 0);
		pCfg.iOglElectro = (pCh[12].Checked ? 1 : 0);
	}

	/// <summary>
	/// Unlike the other checks, this returns the count itself, so callers compare it with zero.
	/// With resolution and font checked, the result is 2.
	/// </summary>
	internal static int isAnyDispSubTestsSelected(DispCfg pCfg)
	{
		int iNumSubTests = 0;
		if (pCfg.iResolTest != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iBright != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iLCD != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iGeom != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iFont != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iVideo != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iOglParticles != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iOglSalute != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iD3Dhlsl != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iD3Dmm != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iD3Dshasm != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iD3Dmesh != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.iOglElectro != 0)
		{
			iNumSubTests++;
		}
		return iNumSubTests;
	}

	/// <summary>
	/// The layout radios are only ever set to true, so when all five flags are zero the radios keep
	/// their earlier state. If the radios share a container, setting one unchecks the others, so
	/// the highest index with a set flag wins; isQuad and is71Surr both 1 leave pRb[4] checked.
	/// </summary>
	internal static void SetSoundCheckBoxes(SoundCfg pCfg, NumericUpDown pUD, TextBox pTxt, CheckBox[] pCh, RadioButton[] pRb)
	{
		pUD.Value = Convert.ToDecimal(pCfg.iTimeToRun);
		pTxt.Text = pCfg.strPath;
		pCh[0].Checked = 0 != pCfg.isCodeck;
		pCh[1].Checked = 0 != pCfg.isSpeaks;
		if (0 != pCfg.isStereo)
		{
			pRb[0].Checked = true;
		}
		if (0 != pCfg.isQuad)
		{
			pRb[1].Checked = true;
		}
		if (0 != pCfg.isSurr)
		{
			pRb[2].Checked = true;
		}
		if (0 != pCfg.is51Surr)
		{
			pRb[3].Checked = true;
		}
		if (0 != pCfg.is71Surr)
		{
			pRb[4].Checked = true;
		}
		pCh[2].Checked = 0 != pCfg.isCable;
		pCh[3].Checked = 0 != pCfg.isCodeckVerb;
		pCh[4].Checked = 0 != pCfg.isSpeaksVerb;
	}

	/// <summary>
	/// Writes every layout flag from its own radio, so at most one is 1 when they form a single
	/// group. The run time and path are not read back here.
	/// </summary>
	internal static void SetSoundCfg(SoundCfg pCfg, CheckBox[] pCh, RadioButton[] pRb)
	{
		pCfg.isCodeck = (pCh[0].Checked ? 1 : 0);
		pCfg.isSpeaks = (pCh[1].Checked ? 1 : 0);
		pCfg.isCable = (pCh[2].Checked ? 1 : 0);
		pCfg.isStereo = (pRb[0].Checked ? 1 : 0);
		pCfg.isQuad = (pRb[1].Checked ? 1 : 0);
		pCfg.isSurr = (pRb[2].Checked ? 1 : 0);
		pCfg.is51Surr = (pRb[3].Checked ? 1 : 0);
		pCfg.is71Surr = (pRb[4].Checked ? 1 : 0);
		pCfg.isCodeckVerb = (pCh[3].Checked ? 1 : 0);
		pCfg.isSpeaksVerb = (pCh[4].Checked ? 1 : 0);
	}

	/// <summary>
	/// Only the codec, speaker and cable tests count; the channel layout and the verbose flags
	/// alone return false.
	/// </summary>
	internal static bool isAnySoundSubTestsSelected(SoundCfg pCfg)
	{
		int iNumSubTests = 0;
		if (pCfg.isCodeck != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isSpeaks != 0)
		{
			iNumSubTests++;
		}
		if (pCfg.isCable != 0)
		{
			iNumSubTests++;
		}
		return iNumSubTests != 0;
	}

	/// <summary>
	/// Works on the NetCfg at position indx; an ArrayList index outside 0 to Count-1 throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static void SetEthnetGenCheckBoxes(EthnetCfgGen pCfg, CheckBox[] pCh, ComboBox pCombo, TextBox pTex, int indx)
	{
		if (0 != ((NetCfg)pCfg.arrlNetCfg[indx]).iPingLocal)
		{
			pCh[0].Checked = true;
		}
		else
		{
			pCh[0].Checked = false;
		}
		if (0 != ((NetCfg)pCfg.arrlNetCfg[indx]).iPingGate)
		{
			pCh[1].Checked = true;
		}
		else
		{
			pCh[1].Checked = false;
		}
		if (0 != ((NetCfg)pCfg.arrlNetCfg[indx]).iTrasfer)
		{
			pCh[2].Checked = true;
		}
		else
		{
			pCh[2].Checked = false;
		}
		if (0 != ((NetCfg)pCfg.arrlNetCfg[indx]).iInternetTest)
		{
			pCh[3].Checked = true;
		}
		else
		{
			pCh[3].Checked = false;
		}
		// Size 5 maps to index 0 and 10 to index 1. Any other value selects index 0 and is
		// rewritten to 5 in the configuration, so a stored 20 becomes 5 on display.
		switch (((NetCfg)pCfg.arrlNetCfg[indx]).iTransferSize)
		{
		default:
			pCombo.SelectedIndex = 0;
			((NetCfg)pCfg.arrlNetCfg[indx]).iTransferSize = 5;
			break;
		case 5:
			pCombo.SelectedIndex = 0;
			break;
		case 10:
			pCombo.SelectedIndex = 1;
			break;
		}
		pTex.Text = ((NetCfg)pCfg.arrlNetCfg[indx]).strDest;
	}

	/// <summary>
	/// Same mapping as SetEthnetGenCheckBoxes, applied to a single NetCfg passed directly instead
	/// of one looked up by position in a list.
	/// </summary>
	internal static void SetEthnetCheckBoxes2(NetCfg pCfg, CheckBox[] pCh, ComboBox pCombo, TextBox pTex)
	{
		pCh[0].Checked = pCfg.iPingLocal != 0;
		pCh[1].Checked = pCfg.iPingGate != 0;
		pCh[2].Checked = pCfg.iTrasfer != 0;
		pCh[3].Checked = pCfg.iInternetTest != 0;
		switch (pCfg.iTransferSize)
		{
		default:
			pCombo.SelectedIndex = 0;
			pCfg.iTransferSize = 5;
			break;
		case 5:
			pCombo.SelectedIndex = 0;
			break;
		case 10:
			pCombo.SelectedIndex = 1;
			break;
		}
		pTex.Text = pCfg.strDest;
	}

	/// <summary>
	/// Sums the four test flags over every adapter entry before deciding. An empty list returns
	/// false, and transfer size or destination alone never count.
	/// </summary>
	internal static bool isAnyEthnetSubTestsSelected(EthnetCfgGen pCfg)
	{
		int iNumSubTests = 0;
		int i = 0;
		if (0 < pCfg.arrlNetCfg.Count)
		{
			do
			{
				if (((NetCfg)pCfg.arrlNetCfg[i]).iPingGate != 0)
				{
					iNumSubTests++;
				}
				if (((NetCfg)pCfg.arrlNetCfg[i]).iPingLocal != 0)
				{
					iNumSubTests++;
				}
				if (((NetCfg)pCfg.arrlNetCfg[i]).iTrasfer != 0)
				{
					iNumSubTests++;
				}
				if (((NetCfg)pCfg.arrlNetCfg[i]).iInternetTest != 0)
				{
					iNumSubTests++;
				}
				i++;
			}
			while (i < pCfg.arrlNetCfg.Count);
			if (0 != iNumSubTests)
			{
				return true;
			}
		}
		return false;
	}
}
