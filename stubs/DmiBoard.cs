// Stand-in for the board's DMI (SMBIOS) data, which Linux shows as the files of /sys/class/dmi/id:
// on a machine without them it answers for those files by name with the plain values of a blank
// board. Blank makes every value empty, as a board with no DMI strings.
namespace MinoVo
{
	internal static class DmiBoard
	{
		public static bool Blank;

		public static string Read(string strFile)
		{
			if (Blank)
				return "";
			switch (strFile)
			{
				case "bios_vendor": return "Stand-in BIOS";
				case "bios_version": return "1.0";
				case "bios_date": return "01/01/2026";
				case "sys_vendor": return "Stand-in";
				case "product_name": return "Stand-in board";
				case "product_serial": return "0";
			}
			return "";
		}
	}
}
