// Stand-in for a removable drive (a USB stick) where DriveInfo finds none: the folder Root stands for
// the drive's root and FreeSpace for the room left on it. It never counts as the licence's USB media
// (IsUsbMediaPresent looks at DriveInfo alone). A test makes it fail by pointing Root where no folder
// is, as with a stick pulled out.
using System.IO;

namespace MinoVo
{
	public static class RemovableDrive
	{
		public static string Root = Path.Combine(Path.GetTempPath(), "MinoVo-removable");
		/// <summary>
		/// A 64 MB stick.
		/// </summary>
		public const long Size = 64L * 1024 * 1024;
		/// <summary>
		/// The stick's size less what its files take.
		/// </summary>
		public static long FreeSpace
		{
			get
			{
				long lUsed = 0;
				foreach (FileInfo f in new DirectoryInfo(Root).GetFiles())
				{
					lUsed += f.Length;
				}
				return Size - lUsed;
			}
		}
	}
}
