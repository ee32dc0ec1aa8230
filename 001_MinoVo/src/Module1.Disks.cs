using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using MinoVo;

internal unsafe partial class Module1
{
	internal const int DiskBlock = 65536;

	/// <summary>
	/// The names of the SMART attributes the disks report most.
	/// </summary>
	internal static string SmartAttrName(int id)
	{
		switch (id)
		{
			case 1: return "Raw read error rate";
			case 3: return "Spin-up time";
			case 4: return "Start/stop count";
			case 5: return "Reallocated sectors count";
			case 7: return "Seek error rate";
			case 9: return "Power-on hours";
			case 10: return "Spin retry count";
			case 12: return "Power cycle count";
			case 177: return "Wear leveling count";
			case 187: return "Reported uncorrectable errors";
			case 194: return "Temperature";
			case 196: return "Reallocation event count";
			case 197: return "Current pending sector count";
			case 198: return "Uncorrectable sector count";
			case 199: return "UltraDMA CRC error count";
			case 233: return "Media wearout indicator";
		}
		return "Vendor specific";
	}

	/// <summary>
	/// The drive's SMART attributes, each as { ID, value, worst, threshold, raw }, from its attribute
	/// and threshold sectors.
	/// </summary>
	internal static ArrayList SmartAttributes(SmartDrive drive)
	{
		ArrayList list = new ArrayList();
		for (int at = 2; at < 362; at += 12)
		{
			if (drive.Data[at] == 0)
			{
				continue;
			}
			long raw = 0;
			for (int i = 5; i >= 0; i--)
			{
				raw = (raw << 8) | drive.Data[at + 5 + i];
			}
			int threshold = 0;
			for (int t = 2; t < 362; t += 12)
			{
				if (drive.Thresholds[t] == drive.Data[at])
				{
					threshold = drive.Thresholds[t + 1];
				}
			}
			list.Add(new long[] { drive.Data[at], drive.Data[at + 3], drive.Data[at + 4], threshold, raw });
		}
		return list;
	}

	/// <summary>
	/// Counts the attributes at or below their threshold; a threshold of 0 never fails. Only the
	/// attribute id is looked at when it is not 0.
	/// </summary>
	internal static int SmartFailures(SmartDrive drive, int id)
	{
		int n = 0;
		foreach (long[] a in SmartAttributes(drive))
		{
			if ((id == 0 || a[0] == id) && a[3] != 0 && a[1] <= a[3])
			{
				n++;
			}
		}
		return n;
	}

	/// <summary>
	/// The self-test log's entries, newest first, each as { test, status, hours, failing LBA }.
	/// </summary>
	internal static ArrayList SmartSelfTestLog(SmartDrive drive)
	{
		ArrayList list = new ArrayList();
		int newest = drive.Log[508];
		for (int k = 0; k < 21 && newest != 0; k++)
		{
			int at = 2 + 24 * ((newest - 1 - k + 21) % 21);
			if (drive.Log[at] == 0)
			{
				break;
			}
			list.Add(new long[] { drive.Log[at], drive.Log[at + 1] >> 4, drive.Log[at + 2] | drive.Log[at + 3] << 8,
				BitConverter.ToUInt32(drive.Log, at + 5) });
		}
		return list;
	}

	/// <summary>
	/// Runs a self-test (1 short, 2 extended, 3 conveyance) and reads its outcome from the log: 0 when
	/// it completed without error.
	/// </summary>
	internal static int SmartSelfTest(SmartDrive drive, byte test)
	{
		drive.RunSelfTest(test);
		ArrayList log = SmartSelfTestLog(drive);
		return log.Count != 0 && ((long[])log[0])[0] == test && ((long[])log[0])[1] == 0 ? 0 : 1;
	}

	/// <summary>
	/// Counts the logged self-tests that ended in a failure (status 3 to 8).
	/// </summary>
	internal static int SmartLogFailures(SmartDrive drive)
	{
		int n = 0;
		foreach (long[] e in SmartSelfTestLog(drive))
		{
			if (e[1] >= 3 && e[1] <= 8)
			{
				n++;
			}
		}
		return n;
	}

	/// <summary>
	/// Counts the errors in the system event log, the source of the Windows events report, whose
	/// source names one of strSources (the disk's, the board's parts); -1 when the log cannot be read.
	/// </summary>
	internal static int ErrorEvents(params string[] strSources)
	{
		try
		{
			int n = 0;
			EventLog logs = new EventLog("System");
			foreach (EventLogEntry entry in logs.Entries)
			{
				if (entry.EntryType == EventLogEntryType.Error && Array.Exists(strSources, s => entry.Source.ToUpper().IndexOf(s) != -1))
				{
					n++;
				}
			}
			logs.Close();
			return n;
		}
		catch (Exception)
		{
			return -1;
		}
	}

	/// <summary>
	/// The order a disk test visits n blocks in: 0 linear, 1 funnel (from both ends to the middle),
	/// 2 random.
	/// </summary>
	internal static int[] BlockOrder(int n, int iOrder)
	{
		int[] order = new int[n];
		for (int i = 0; i < n; i++)
		{
			order[i] = iOrder != 1 ? i : (i % 2 == 0 ? i / 2 : n - 1 - i / 2);
		}
		Random rnd = new Random();
		for (int i = n - 1; iOrder == 2 && i > 0; i--)
		{
			int j = rnd.Next(i + 1);
			int t = order[i];
			order[i] = order[j];
			order[j] = t;
		}
		return order;
	}

	/// <summary>
	/// The bytes a disk test writes to block b.
	/// </summary>
	internal static void FillBlock(int b, byte[] buf)
	{
		new Random(b).NextBytes(buf);
	}

	/// <summary>
	/// Reads block b of fs and compares it with what FillBlock puts there: true when they match.
	/// </summary>
	internal static bool CheckBlock(FileStream fs, int b, byte[] buf, byte[] back)
	{
		FillBlock(b, buf);
		fs.Position = (long)b * DiskBlock;
		int got = 0;
		int n;
		while (got < back.Length && (n = fs.Read(back, got, back.Length - got)) > 0)
		{
			got += n;
		}
		for (int i = 0; i < buf.Length; i++)
		{
			if (got != back.Length || buf[i] != back[i])
			{
				return false;
			}
		}
		return true;
	}

	internal static void WriteBlock(FileStream fs, int b, byte[] buf)
	{
		FillBlock(b, buf);
		fs.Position = (long)b * DiskBlock;
		fs.Write(buf, 0, buf.Length);
		fs.Flush();
	}

	/// <summary>
	/// One disk sub-test on the file strPath of lSize bytes in blocks of DiskBlock, visited in the
	/// order iOrder (see BlockOrder). A read test writes the file first and reads its blocks in that
	/// order; a write test writes them in that order and reads each back at once. Every block read is
	/// compared with what was written. Returns 0 when all match, 1 otherwise; the file is removed.
	/// </summary>
	internal static int DiskFileTest(string strPath, long lSize, int iOrder, bool bWrite, bool* isStopped)
	{
		int nBlocks = (int)Math.Max(1, lSize / DiskBlock);
		int[] order = BlockOrder(nBlocks, iOrder);
		byte[] buf = new byte[DiskBlock];
		byte[] back = new byte[DiskBlock];
		int iRes = 0;
		try
		{
			using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None, DiskBlock))
			{
				for (int i = 0; !bWrite && i < nBlocks && !*isStopped; i++)
				{
					WriteBlock(fs, i, buf);
				}
				for (int i = 0; i < nBlocks && !*isStopped && iRes == 0; i++)
				{
					if (bWrite)
					{
						WriteBlock(fs, order[i], buf);
					}
					iRes = CheckBlock(fs, order[i], buf, back) ? 0 : 1;
				}
			}
		}
		catch (Exception)
		{
			iRes = 1;
		}
		finally
		{
			if (File.Exists(strPath))
			{
				File.Delete(strPath);
			}
		}
		return iRes;
	}

	/// <summary>
	/// Writes a file of lSize bytes at strSrc, copies it to strDst and compares the copy block by
	/// block. Returns 0 when the copy matches, 1 otherwise; both files are removed.
	/// </summary>
	internal static int DiskCopyTest(string strSrc, string strDst, long lSize, bool* isStopped)
	{
		int nBlocks = (int)Math.Max(1, lSize / DiskBlock);
		byte[] buf = new byte[DiskBlock];
		byte[] back = new byte[DiskBlock];
		int iRes = 0;
		try
		{
			using (FileStream fs = new FileStream(strSrc, FileMode.Create, FileAccess.Write))
			{
				for (int i = 0; i < nBlocks && !*isStopped; i++)
				{
					WriteBlock(fs, i, buf);
				}
			}
			File.Copy(strSrc, strDst, true);
			using (FileStream fs = new FileStream(strDst, FileMode.Open, FileAccess.Read))
			{
				for (int i = 0; i < nBlocks && !*isStopped && iRes == 0; i++)
				{
					iRes = CheckBlock(fs, i, buf, back) ? 0 : 1;
				}
			}
		}
		catch (Exception)
		{
			iRes = 1;
		}
		finally
		{
			if (File.Exists(strSrc))
			{
				File.Delete(strSrc);
			}
			if (File.Exists(strDst))
			{
				File.Delete(strDst);
			}
		}
		return iRes;
	}

	/// <summary>
	/// The members of a RAID array that are not online.
	/// </summary>
	internal static int RaidDegradedMembers(LsiRaid.RaidArray array)
	{
		int n = 0;
		foreach (LsiRaid.Member member in array.Members)
		{
			if (member.State != "Online")
			{
				n++;
			}
		}
		return n;
	}

	/// <summary>
	/// Whether the array's first sector holds an active partition.
	/// </summary>
	internal static bool RaidBootable(LsiRaid.RaidArray array)
	{
		hlper_lsi helper;
		fixed (byte* dump = array.FirstSector)
		{
			return HasActivePartition(InitLsiHelper(&helper), dump, array.FirstSector.Length) != 0;
		}
	}
}
