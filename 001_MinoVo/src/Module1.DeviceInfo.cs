/*
 * Turns low-level hardware data into display text and yes/no answers. One routine reads a memory
 * module's SPD record through a pointer and writes it into a ListView as label/value rows,
 * decoding numeric codes to names and formatting ID bytes as hex. Two registry readers look up a
 * device class name, or search for a device instance that has exactly one of the Class and Driver
 * values. A set of predicates test an ArrayList of uint codes against fixed code lists, and the
 * other helpers play two sounds in turn, open a local HTML file, or create or zero byte buffers.
 * The methods share no state and can be called in any order.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;


	internal partial class Module1
	{
		/// <summary>
		/// Builds a two-column table from the SPD record: each Items.Add(label) gives the first
		/// column and SubItems.Add gives the value column, so a row's value must be added straight
		/// after its label. The pointer is only read, and it must stay valid for the whole call.
		/// </summary>
		internal static unsafe void FillMemLV(ListView lstView, _SPD_INFO* pSPD_INFO)
		{
			// Painting is held back until the EndUpdate at the end, so any new rows should be
			// added before that call.
			lstView.BeginUpdate();
			// The list is cleared first, so calling this again replaces the rows instead of adding
			// to them.
			lstView.Items.Clear();
			ListViewItem typeItem = lstView.Items.Add("Module type");
			// Only the listed codes get names; any other value, such as 9 or 10, shows as "Other".
			// The later switches handle unknown codes the same way.
			switch (pSPD_INFO->Module_Type)
			{
			case 1:
				typeItem.SubItems.Add("FPM_DRAM");
				break;
			case 2:
				typeItem.SubItems.Add("EDO");
				break;
			case 3:
				typeItem.SubItems.Add("Nibble");
				break;
			case 4:
				typeItem.SubItems.Add("SDRAM");
				break;
			case 5:
				typeItem.SubItems.Add("ROM");
				break;
			case 6:
				typeItem.SubItems.Add("SGRAM_DDR");
				break;
			case 7:
				typeItem.SubItems.Add("SDRAM_DDR");
				break;
			case 8:
				typeItem.SubItems.Add("SDRAM_DDR2");
				break;
			case 11:
				typeItem.SubItems.Add("SDRAM_DDR3");
				break;
			default:
				typeItem.SubItems.Add("Other");
				break;
			}
			ListViewItem sizeItem = lstView.Items.Add("Module size");
			ushort moduleSize = pSPD_INFO->Module_Size;
			// The mask 64512 keeps the top six bits of the 16-bit size, so any value of 1024 or
			// more is shown in GB by shifting right 10 bits. For example, 2048 gives "2 GB" and
			// 512 gives "512 MB", while 1536 gives "1 GB" because the shift drops the remainder.
			if ((moduleSize & 64512) > 0)
			{
				sizeItem.SubItems.Add((moduleSize >> 10).ToString() + " GB");
			}
			else
			{
				sizeItem.SubItems.Add(moduleSize.ToString() + " MB");
			}
			lstView.Items.Add("SPD bytes used").SubItems.Add(pSPD_INFO->SPD_Used.ToString());
			lstView.Items.Add("SPD bytes total").SubItems.Add(pSPD_INFO->SPD_Total.ToString());
			lstView.Items.Add("Rows bank 1").SubItems.Add(pSPD_INFO->Bank_Rows1.ToString());
			lstView.Items.Add("Rows bank 2").SubItems.Add(pSPD_INFO->Bank_Rows2.ToString());
			lstView.Items.Add("Columns bank 1").SubItems.Add(pSPD_INFO->Bank_Columns1.ToString());
			lstView.Items.Add("Columns bank 2").SubItems.Add(pSPD_INFO->Bank_Columns2.ToString());
			lstView.Items.Add("Rows").SubItems.Add(pSPD_INFO->Rows.ToString());
			lstView.Items.Add("Data width").SubItems.Add(pSPD_INFO->Data_Width.ToString());
			ListViewItem levelsItem = lstView.Items.Add("Signal levels");
			switch (pSPD_INFO->Signal_Levels)
			{
			case 0:
				levelsItem.SubItems.Add("TTL");
				break;
			case 1:
				levelsItem.SubItems.Add("LVTTL");
				break;
			case 2:
				levelsItem.SubItems.Add("HSTL");
				break;
			case 3:
				levelsItem.SubItems.Add("SSTL3");
				break;
			case 4:
				levelsItem.SubItems.Add("SSTL2");
				break;
			case 5:
				levelsItem.SubItems.Add("SSTL1_8");
				break;
			case 6:
				levelsItem.SubItems.Add("SSTL1_5");
				break;
			default:
				levelsItem.SubItems.Add("Other");
				break;
			}
			lstView.Items.Add("Cycle time").SubItems.Add(pSPD_INFO->Period_Cycle.ToString());
			lstView.Items.Add("Access time").SubItems.Add(pSPD_INFO->Time_Clock.ToString());
			ListViewItem configItem = lstView.Items.Add("Configuration type");
			switch (pSPD_INFO->Config_Type)
			{
			case 0:
				configItem.SubItems.Add("None");
				break;
			case 1:
				configItem.SubItems.Add("Parity");
				break;
			case 2:
				configItem.SubItems.Add("ECC");
				break;
			default:
				configItem.SubItems.Add("Other");
				break;
			}
			ListViewItem refreshItem = lstView.Items.Add("Refresh rate");
			switch (pSPD_INFO->Refresh)
			{
			case 0:
				refreshItem.SubItems.Add("Normal");
				break;
			case 1:
				refreshItem.SubItems.Add("Reduced25");
				break;
			case 2:
				refreshItem.SubItems.Add("Reduced5");
				break;
			case 3:
				refreshItem.SubItems.Add("Extended2");
				break;
			case 4:
				refreshItem.SubItems.Add("Extended4");
				break;
			case 5:
				refreshItem.SubItems.Add("Extended8");
				break;
			default:
				refreshItem.SubItems.Add("Other");
				break;
			}
			// For yes/no fields, any nonzero byte counts as set and is shown as "True"; zero is
			// shown as "False".
			lstView.Items.Add("Self refresh").SubItems.Add((pSPD_INFO->Self_Refresh != 0).ToString());
			lstView.Items.Add("Width").SubItems.Add(pSPD_INFO->Sdwidth.ToString());
			lstView.Items.Add("Same width").SubItems.Add((pSPD_INFO->Sdsame_Width != 0).ToString());
			lstView.Items.Add("Error width").SubItems.Add(pSPD_INFO->Error_Width.ToString());
			lstView.Items.Add("Error same width").SubItems.Add((pSPD_INFO->Error_Same_Width != 0).ToString());
			lstView.Items.Add("Back to back").SubItems.Add(pSPD_INFO->Back_To_Back.ToString());
			lstView.Items.Add("Burst lengths 1").SubItems.Add((pSPD_INFO->Burst_Length_1 != 0).ToString());
			lstView.Items.Add("Burst lengths 2").SubItems.Add((pSPD_INFO->Burst_Length_2 != 0).ToString());
			lstView.Items.Add("Burst lengths 4").SubItems.Add((pSPD_INFO->Burst_Length_4 != 0).ToString());
			lstView.Items.Add("Burst lengths 8").SubItems.Add((pSPD_INFO->Burst_Length_8 != 0).ToString());
			lstView.Items.Add("Burst lengths page").SubItems.Add((pSPD_INFO->Burst_Length_P != 0).ToString());
			lstView.Items.Add("Bank num").SubItems.Add(pSPD_INFO->Bank_Num.ToString());
			lstView.Items.Add("CAS Latency 1").SubItems.Add((pSPD_INFO->CAS_Latency_1 != 0).ToString());
			lstView.Items.Add("CAS Latency 2").SubItems.Add((pSPD_INFO->CAS_Latency_2 != 0).ToString());
			lstView.Items.Add("CAS Latency 3").SubItems.Add((pSPD_INFO->CAS_Latency_3 != 0).ToString());
			lstView.Items.Add("CAS Latency 4").SubItems.Add((pSPD_INFO->CAS_Latency_4 != 0).ToString());
			lstView.Items.Add("CAS Latency 5").SubItems.Add((pSPD_INFO->CAS_Latency_5 != 0).ToString());
			lstView.Items.Add("CAS Latency 6").SubItems.Add((pSPD_INFO->CAS_Latency_6 != 0).ToString());
			lstView.Items.Add("CAS Latency 7").SubItems.Add((pSPD_INFO->CAS_Latency_7 != 0).ToString());
			lstView.Items.Add("CS Latency 1").SubItems.Add((pSPD_INFO->CS_Latency_1 != 0).ToString());
			lstView.Items.Add("CS Latency 2").SubItems.Add((pSPD_INFO->CS_Latency_2 != 0).ToString());
			lstView.Items.Add("CS Latency 3").SubItems.Add((pSPD_INFO->CS_Latency_3 != 0).ToString());
			lstView.Items.Add("CS Latency 4").SubItems.Add((pSPD_INFO->CS_Latency_4 != 0).ToString());
			lstView.Items.Add("CS Latency 5").SubItems.Add((pSPD_INFO->CS_Latency_5 != 0).ToString());
			lstView.Items.Add("CS Latency 6").SubItems.Add((pSPD_INFO->CS_Latency_6 != 0).ToString());
			lstView.Items.Add("CS Latency 7").SubItems.Add((pSPD_INFO->CS_Latency_7 != 0).ToString());
			lstView.Items.Add("WE Latency 1").SubItems.Add((pSPD_INFO->WE_Latency_1 != 0).ToString());
			lstView.Items.Add("WE Latency 2").SubItems.Add((pSPD_INFO->WE_Latency_2 != 0).ToString());
			lstView.Items.Add("WE Latency 3").SubItems.Add((pSPD_INFO->WE_Latency_3 != 0).ToString());
			lstView.Items.Add("WE Latency 4").SubItems.Add((pSPD_INFO->WE_Latency_4 != 0).ToString());
			lstView.Items.Add("WE Latency 5").SubItems.Add((pSPD_INFO->WE_Latency_5 != 0).ToString());
			lstView.Items.Add("WE Latency 6").SubItems.Add((pSPD_INFO->WE_Latency_6 != 0).ToString());
			lstView.Items.Add("WE Latency 7").SubItems.Add((pSPD_INFO->WE_Latency_7 != 0).ToString());
			lstView.Items.Add("Buffered address").SubItems.Add((pSPD_INFO->Buffered_Address != 0).ToString());
			lstView.Items.Add("Registered address").SubItems.Add((pSPD_INFO->Registered_Address != 0).ToString());
			lstView.Items.Add("On card PLL").SubItems.Add((pSPD_INFO->On_Card_PLL != 0).ToString());
			lstView.Items.Add("Buffered DQMB").SubItems.Add((pSPD_INFO->Buffered_DQMB != 0).ToString());
			lstView.Items.Add("Registered DQMB").SubItems.Add((pSPD_INFO->Registered_DQMB != 0).ToString());
			lstView.Items.Add("Differential clock").SubItems.Add((pSPD_INFO->Diff_Clock != 0).ToString());
			lstView.Items.Add("Redundant row").SubItems.Add((pSPD_INFO->Redundant_Row != 0).ToString());
			lstView.Items.Add("Early RAS precharge").SubItems.Add((pSPD_INFO->Early_RAS != 0).ToString());
			lstView.Items.Add("Auto precharge").SubItems.Add((pSPD_INFO->Auto_Precharge != 0).ToString());
			lstView.Items.Add("Precharge all").SubItems.Add((pSPD_INFO->Pre_Charge_All != 0).ToString());
			lstView.Items.Add("Write1 read bursh").SubItems.Add((pSPD_INFO->Write1_Read_Burst != 0).ToString());
			lstView.Items.Add("Lower Vcc").SubItems.Add(pSPD_INFO->Lower_VCC.ToString());
			lstView.Items.Add("Upper Vcc").SubItems.Add(pSPD_INFO->Upper_VCC.ToString());
			lstView.Items.Add("Cycle time 2nd").SubItems.Add(pSPD_INFO->Cycle_Time_2.ToString());
			lstView.Items.Add("Access time 2nd").SubItems.Add(pSPD_INFO->Access_Time_2.ToString());
			lstView.Items.Add("Cycle time 3nd;").SubItems.Add(pSPD_INFO->Cycle_Time_3.ToString());
			lstView.Items.Add("Access time 3nd").SubItems.Add(pSPD_INFO->Access_Time_3.ToString());
			lstView.Items.Add("Row precharge").SubItems.Add(pSPD_INFO->Row_Precharge.ToString());
			lstView.Items.Add("Row to row").SubItems.Add(pSPD_INFO->Row_Active.ToString());
			lstView.Items.Add("RAS to CAS").SubItems.Add(pSPD_INFO->Ras_Cas.ToString());
			lstView.Items.Add("Min RAS").SubItems.Add(pSPD_INFO->Ras_Min.ToString());
			lstView.Items.Add("CA setup time").SubItems.Add(pSPD_INFO->Ca_Setup.ToString());
			lstView.Items.Add("CA hold time").SubItems.Add(pSPD_INFO->Ca_Hold.ToString());
			lstView.Items.Add("DS setup time").SubItems.Add(pSPD_INFO->Ds_Setup.ToString());
			lstView.Items.Add("DS hold time").SubItems.Add(pSPD_INFO->Ds_Hold.ToString());
			lstView.Items.Add("Revision").SubItems.Add(pSPD_INFO->Revision.ToString());
			lstView.Items.Add("Checksum").SubItems.Add(pSPD_INFO->Check_Sum.ToString());
			ListViewItem jedecItem = lstView.Items.Add("JEDEC_ID");
			// The eight ID bytes are joined as uppercase hex with a hyphen after the fourth. For
			// example, bytes 7F 7F 9E 00 00 00 00 00 become "7F7F9E0-0000".
			string jedecId = "";
			int index = 0;
			do
			{
				// Uri.HexEscape returns "%XX" for the character, and the loop below removes the
				// '%' so only the two hex digits remain.
				string escaped = Uri.HexEscape(Convert.ToChar(pSPD_INFO->Jedec_ID[index]));
				string digits = "";
				for (int i = 0; i < escaped.Length; i++)
				{
					if (escaped[i] != '%')
					{
						digits += escaped[i];
					}
				}
				// A zero byte is shortened to a single "0", so a zero byte takes one character and
				// other bytes take two.
				if (digits == "00")
				{
					digits = "0";
				}
				jedecId += digits;
				// The hyphen goes after the fourth byte (index 3), which splits the ID into two
				// groups of four bytes.
				if (index == 3)
				{
					jedecId += "-";
				}
				index++;
			}
			while (index <= 7);
			jedecItem.SubItems.Add(jedecId);
			lstView.Items.Add("Mf location").SubItems.Add(pSPD_INFO->Mf_Location.ToString());
			lstView.Items.Add("Mf part number").SubItems.Add(new string(pSPD_INFO->Mf_Part));
			lstView.Items.Add("Rev code").SubItems.Add(pSPD_INFO->Rev_Code.ToString());
			ListViewItem serialItem = lstView.Items.Add("Assembly serial");
			string escapedSerial = "";
			// The serial field is read as four raw bytes in the order they sit in memory, not as
			// one number.
			sbyte* serialBytes = (sbyte*)(&pSPD_INFO->Ass_SN);
			for (int n = 0; n <= 3; n++)
			{
				// Each sbyte is cast to byte first, so a value such as -1 is escaped as "%FF" and
				// not as a negative number. Unlike the JEDEC ID, zero bytes stay as "00" here.
				escapedSerial += Uri.HexEscape(Convert.ToChar((byte)serialBytes[n]));
			}
			string serial = "";
			for (int j = 0; j < escapedSerial.Length; j++)
			{
				if (escapedSerial[j] != '%')
				{
					serial += escapedSerial[j];
				}
			}
			serialItem.SubItems.Add(serial);
			lstView.Items.Add("Frequency").SubItems.Add(pSPD_INFO->Speed.ToString());
			lstView.Items.Add("CLK0").SubItems.Add((pSPD_INFO->CLK0_EN != 0).ToString());
			lstView.Items.Add("CLK1").SubItems.Add((pSPD_INFO->CLK1_EN != 0).ToString());
			lstView.Items.Add("CLK2").SubItems.Add((pSPD_INFO->CLK2_EN != 0).ToString());
			lstView.Items.Add("CLK3").SubItems.Add((pSPD_INFO->CLK3_EN != 0).ToString());
			lstView.Items.Add("Junction temp").SubItems.Add(pSPD_INFO->Junction_Temp.ToString());
			// Matches the BeginUpdate at the top, so the list repaints once with all the rows.
			lstView.EndUpdate();
		}

		/// <summary>
		/// Returns the "Class" string of the given class key under the machine's Class registry
		/// key. It returns "" when the key is missing, when the value is not a REG_SZ string, or
		/// when the value is empty.
		/// </summary>
		internal static string GetDeviceClass(string strAGUID)
		{
			string result = "";
			RegistryKey registryKey = Registry.LocalMachine;
			registryKey = registryKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class", false);
			// Array.IndexOf compares names as exact, case-sensitive strings, so strAGUID must
			// match the stored subkey name exactly, braces included.
			if (registryKey != null && Array.IndexOf<string>(registryKey.GetSubKeyNames(), strAGUID) != -1)
			{
				RegistryKey classKey = Registry.LocalMachine;
				classKey = classKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\" + strAGUID, false);
				// The value kind is checked before reading it, so a value of the wrong type gives
				// "" and not its ToString text.
				if (classKey != null && classKey.GetValue("Class") != null && classKey.GetValueKind("Class") == RegistryValueKind.String && classKey.GetValue("Class").ToString().Length != 0)
				{
					result = classKey.GetValue("Class").ToString();
				}
				classKey?.Close();
			}
			registryKey?.Close();
			return result;
		}

		/// <summary>
		/// Plays the left stream to the end and then the right stream. PlaySync blocks the calling
		/// thread until each sound ends. Neither stream is closed here, so the caller keeps
		/// ownership of both.
		/// </summary>
		internal static void TestStereo(System.IO.Stream strLeft, System.IO.Stream strRight)
		{
			System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
			soundPlayer.Stream = strLeft;
			soundPlayer.PlaySync();
			soundPlayer.Stream = strRight;
			soundPlayer.PlaySync();
		}

		internal static void ShowEpsonErrRep(string strFileName)
		{
			// The path is built from the current working directory, not the executable's folder,
			// so it changes if the working directory changes.
			string strPath = Path.Combine(Directory.GetCurrentDirectory(), "html");
			strPath = Path.Combine(strPath, strFileName);
			if (File.Exists(strPath))
			{
				// Opens the file with the handler the shell associates with its type. If the file
				// is missing, nothing happens and no error is raised.
				Process.Start(strPath);
			}
		}

		/// <summary>
		/// Each predicate returns true when pArr holds any of its listed values, and false for an
		/// empty list. ArrayList.IndexOf compares with Equals, so the entries must be boxed uint: a
		/// boxed int 8 does not equal 8u.
		/// </summary>
		internal static bool IsCDreadPossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(8u) != -1 || pArr.IndexOf(9u) != -1 || pArr.IndexOf(10u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsDVDreadPossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(16u) != -1 || pArr.IndexOf(17u) != -1 || pArr.IndexOf(18u) != -1 || pArr.IndexOf(19u) != -1 || pArr.IndexOf(20u) != -1 || pArr.IndexOf(21u) != -1 || pArr.IndexOf(22u) != -1 || pArr.IndexOf(26u) != -1 || pArr.IndexOf(27u) != -1 || pArr.IndexOf(42u) != -1 || pArr.IndexOf(43u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsBRreadPossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(64u) != -1 || pArr.IndexOf(65u) != -1 || pArr.IndexOf(66u) != -1 || pArr.IndexOf(67u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsHDreadPossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(80u) != -1 || pArr.IndexOf(65u) != -1 || pArr.IndexOf(66u) != -1 || pArr.IndexOf(67u) != -1 || pArr.IndexOf(80u) != -1 || pArr.IndexOf(81u) != -1 || pArr.IndexOf(82u) != -1)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The CD, DVD and BD write lists are their read lists with the first read value left out,
		/// so a list that passes a write check also passes the matching read check.
		/// </summary>
		internal static bool IsCDwritePossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(9u) != -1 || pArr.IndexOf(10u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsDVDwritePossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(17u) != -1 || pArr.IndexOf(18u) != -1 || pArr.IndexOf(19u) != -1 || pArr.IndexOf(20u) != -1 || pArr.IndexOf(21u) != -1 || pArr.IndexOf(22u) != -1 || pArr.IndexOf(26u) != -1 || pArr.IndexOf(27u) != -1 || pArr.IndexOf(42u) != -1 || pArr.IndexOf(43u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsBRwritePossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(65u) != -1 || pArr.IndexOf(66u) != -1 || pArr.IndexOf(67u) != -1)
			{
				result = true;
			}
			return result;
		}

		internal static bool IsHDwritePossible(ArrayList pArr)
		{
			bool result = false;
			if (pArr.IndexOf(65u) != -1 || pArr.IndexOf(66u) != -1 || pArr.IndexOf(67u) != -1 || pArr.IndexOf(80u) != -1 || pArr.IndexOf(81u) != -1 || pArr.IndexOf(82u) != -1)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Walks the Enum key three levels deep (enumerator, device, instance) and returns true at
		/// the first instance that has exactly one of the Class and Driver values plus a HardwareID
		/// whose first entry is not empty. The !found condition on each loop ends the whole scan at
		/// the first match.
		/// </summary>
		internal static bool IsUnknownPresent2()
		{
			// This is always true, so the else-if branch below runs exactly when HardwareID is
			// present.
			bool expected = true;
			string[] hardwareIds = null;
			bool found = false;
			RegistryKey registryKey = Registry.LocalMachine;
			registryKey = registryKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum", false);
			string[] enumeratorNames = registryKey.GetSubKeyNames();
			int i = 0;
			while (i < enumeratorNames.Length && !found)
			{
				RegistryKey enumeratorKey = registryKey.OpenSubKey(enumeratorNames[i], false);
				string[] deviceNames = enumeratorKey.GetSubKeyNames();
				int j = 0;
				while (j < deviceNames.Length && !found)
				{
					RegistryKey deviceKey = enumeratorKey.OpenSubKey(deviceNames[j], false);
					string[] instanceNames = deviceKey.GetSubKeyNames();
					int k = 0;
					while (k < instanceNames.Length && !found)
					{
						try
						{
							RegistryKey instanceKey = deviceKey.OpenSubKey(instanceNames[k], false);
							string[] valueNames = instanceKey.GetValueNames();
							bool hasClass = false;
							bool hasDriver = false;
							bool hasHardwareId = false;
							int iValue = 0;
							while (iValue < valueNames.Length)
							{
								string strValueName = valueNames[iValue];
								// Value names are compared as exact, case-sensitive strings, so a
								// name stored with different casing is not counted.
								if (strValueName == "Class")
								{
									hasClass = true;
								}
								if (strValueName == "Driver")
								{
									hasDriver = true;
								}
								if (strValueName == "HardwareID")
								{
									hasHardwareId = true;
								}
								iValue++;
							}
							// This is true only when just one of the two values is present.
							// Instances with both values, or with neither, are skipped.
							if (hasClass != hasDriver)
							{
								if (!hasHardwareId)
								{
									found = false;
								}
								else if (hasHardwareId == expected)
								{
									// The cast expects a multi-string value. Any other kind
									// throws, and the catch below skips that instance.
									hardwareIds = (string[])instanceKey.GetValue("HardwareID");
									if (hardwareIds.Length != 0 && hardwareIds[0].Length != 0)
									{
										found = true;
									}
								}
							}
							instanceKey.Close();
						}
						catch (Exception)
						{
						}
						k++;
					}
					deviceKey.Close();
					j++;
				}
				enumeratorKey.Close();
				i++;
			}
			registryKey.Close();
			return found;
		}

		/// <summary>
		/// Fills a new buffer with bytes from the cryptographic random generator. A length of zero
		/// or less still gives a one-byte buffer, never an empty one.
		/// </summary>
		internal static byte[] CreateRandomSalt(int length)
		{
			byte[] array;
			if (length >= 1)
			{
				array = new byte[length];
			}
			else
			{
				array = new byte[1];
			}
			RNGCryptoServiceProvider rNGCryptoServiceProvider = new RNGCryptoServiceProvider();
			rNGCryptoServiceProvider.GetBytes(array);
			return array;
		}

		/// <summary>
		/// Sets each byte to zero in place, so every reference to the same array sees the cleared
		/// bytes. A null buffer throws ArgumentNullException, and an empty array is left as it is.
		/// </summary>
		internal static void ClearBytes(byte[] buffer)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}
			for (int index = 0; index <= buffer.Length - 1; index++)
			{
				buffer[index] = 0;
			}
		}
	}
