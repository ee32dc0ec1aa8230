// Stand-in for a drive's SMART data, which this machine's disks do not give: the attribute sector
// (SMART READ DATA), the threshold sector (READ THRESHOLDS), the self-test log sector and the identity
// of one healthy drive, in the layout ATA gives them. A self-test scans the drive and logs a read
// failure at BadLba; a test makes the drive fail with SetValue (an attribute worn down to its threshold)
// or BadLba.
using System.Collections;

namespace MinoVo
{
	public class SmartDrive
	{
		private static Hashtable drives = new Hashtable();

		public string strModel = "SMART stand-in disk";
		public string strSerial = "SA0000000001";
		public string strFirmware = "1.0";
		/// <summary>
		/// Attributes from byte 2, 12 bytes each: ID, 2 flag bytes, value, worst, 6 raw bytes.
		/// </summary>
		public byte[] Data = new byte[512];
		/// <summary>
		/// Thresholds from byte 2, 12 bytes each: ID, threshold.
		/// </summary>
		public byte[] Thresholds = new byte[512];
		/// <summary>
		/// Self-test log: entries of 24 bytes from byte 2 (test, status, 2 bytes of hours, checkpoint,
		/// 4 bytes of the failing LBA); byte 508 is the number of the newest entry, from 1.
		/// </summary>
		public byte[] Log = new byte[512];
		/// <summary>
		/// The first sector a self-test cannot read; -1 when all read.
		/// </summary>
		public long BadLba = -1;

		private SmartDrive()
		{
			// ID, value, worst, threshold, raw
			int[,] attrs = { { 1, 100, 100, 6, 0 }, { 5, 100, 100, 36, 0 }, { 9, 99, 99, 0, 1234 },
				{ 12, 100, 100, 20, 57 }, { 194, 64, 50, 0, 36 }, { 197, 100, 100, 0, 0 }, { 199, 200, 200, 0, 0 } };
			for (int i = 0; i < attrs.GetLength(0); i++)
			{
				Data[2 + 12 * i] = Thresholds[2 + 12 * i] = (byte)attrs[i, 0];
				Data[5 + 12 * i] = (byte)attrs[i, 1];
				Data[6 + 12 * i] = (byte)attrs[i, 2];
				Data[7 + 12 * i] = (byte)attrs[i, 4];
				Data[8 + 12 * i] = (byte)(attrs[i, 4] >> 8);
				Thresholds[3 + 12 * i] = (byte)attrs[i, 3];
			}
		}

		/// <summary>
		/// The SMART source of the drive named strDrive; every drive answers.
		/// </summary>
		public static SmartDrive Open(string strDrive)
		{
			lock (drives)
			{
				if (drives[strDrive] == null)
				{
					drives[strDrive] = new SmartDrive();
				}
				return (SmartDrive)drives[strDrive];
			}
		}

		/// <summary>
		/// Runs a self-test (1 short, 2 extended, 3 conveyance) and logs its outcome.
		/// </summary>
		public void RunSelfTest(byte test)
		{
			lock (this)
			{
				int n = Log[508] % 21;
				int at = 2 + 24 * n;
				Log[at] = test;
				Log[at + 1] = (byte)(BadLba < 0 ? 0x00 : 0x70);
				Log[at + 2] = Data[7 + 12 * 2];
				Log[at + 3] = Data[8 + 12 * 2];
				for (int i = 0; i < 4; i++)
				{
					Log[at + 5 + i] = BadLba < 0 ? (byte)0 : (byte)(BadLba >> (8 * i));
				}
				Log[508] = (byte)(n + 1);
			}
		}

		/// <summary>
		/// Sets an attribute's current value, as wear would.
		/// </summary>
		public void SetValue(byte id, byte value)
		{
			for (int at = 2; at < 362; at += 12)
			{
				if (Data[at] == id)
				{
					Data[at + 3] = value;
				}
			}
		}
	}
}
