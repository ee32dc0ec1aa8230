// Stand-in for a memory module's SPD EEPROM, which Linux shows as the eeprom file of an i2c SPD
// driver under /sys/bus/i2c/drivers: the 256 bytes of one PC133 SDRAM module (two rows of eight
// 256 Mbit x8 chips, 64 bits wide, CAS latency 2 and 3) in the JEDEC SPD layout, byte 63 the
// checksum of bytes 0 to 62. A test changes a byte of Bytes to see the program show it.
using System.Text;

namespace MinoVo
{
	internal static class SpdEeprom
	{
		public static byte[] Bytes = Image();

		private static byte[] Image()
		{
			byte[] spd = new byte[256];
			new byte[] { 0x80, 0x08, 0x04, 0x0D, 0x0A, 0x02, 0x40, 0x00, 0x01, 0x75, 0x54, 0x00, 0x82, 0x08, 0x00, 0x01,
				0x8F, 0x04, 0x06, 0x01, 0x01, 0x00, 0x0E, 0xA0, 0x60, 0x00, 0x00, 0x14, 0x0F, 0x14, 0x2D, 0x40,
				0x15, 0x08, 0x15, 0x08 }.CopyTo(spd, 0);
			spd[62] = 0x12;
			for (int i = 0; i < 63; i++)
				spd[63] += spd[i];
			new byte[] { 0x7F, 0x7F, 0x7F, 0x7F, 0x7F, 0x51, 0x00, 0x00, 0x01 }.CopyTo(spd, 64);
			Encoding.ASCII.GetBytes("PC133-512M-STANDIN").CopyTo(spd, 73);
			new byte[] { 0x01, 0x00, 0x26, 0x01, 0x12, 0x34, 0x56, 0x78 }.CopyTo(spd, 91);
			spd[126] = 100;
			spd[127] = 0xCF;
			return spd;
		}
	}
}
