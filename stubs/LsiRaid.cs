// Stand-in for an LSI RAID controller and its management library, which this machine does not have.
// It reports one controller with one mirrored array of two member disks, each member's state, and the
// array's first sector (a boot sector with an active partition). A test sets a member's State to
// "Degraded".
namespace MinoVo
{
	public class LsiRaid
	{
		public class Member
		{
			public string strName;
			public string State = "Online";
		}

		public class RaidArray
		{
			public string strName;
			public int iLevel;
			public Member[] Members;
			public byte[] FirstSector = new byte[512];
		}

		public static LsiRaid[] Controllers = { new LsiRaid() };

		public string strName = "LSI MegaRAID (stand-in)";
		public RaidArray[] Arrays;

		private LsiRaid()
		{
			RaidArray array = new RaidArray();
			array.strName = "VD0";
			array.iLevel = 1;
			array.Members = new Member[] { new Member(), new Member() };
			array.Members[0].strName = "PD0";
			array.Members[1].strName = "PD1";
			array.FirstSector[446] = 0x80;
			array.FirstSector[450] = 0x83;
			array.FirstSector[510] = 0x55;
			array.FirstSector[511] = 0xAA;
			Arrays = new RaidArray[] { array };
		}
	}
}
