// Stand-in for the outside CD/DVD burning libraries XPBurn (XPBurnCD, Media) and CSHburn
// (CD2worker), and for the optical drive they reach: this machine has none. The drive holds a blank,
// rewritable DVD+RW whose content is a folder (Dvd0 under MinoVo's writable folder): burning copies
// the chosen files into it, erasing empties it, and the program reads the disc back from there.
// Taking that folder away leaves the drive without a medium: the write, erase and tray tests then
// fail, and the reading tests, as on a blank disc, find nothing to read and count neither passed nor
// failed. A byte changed on the disc after burning fails the write test, which reads the files back.
using System.Collections;
using System.IO;

namespace XPBurn
{
    /// <summary>
    /// The kind of medium in the drive, by its MMC profile number (the codes of the drive's feature list).
    /// </summary>
    public enum Media : uint
    {
        None = 0, CDROM = 8, CDR = 9, CDRW = 10, DVDROM = 16, DVDR = 17, DVDRAM = 18, DVDPlusRW = 26, DVDPlusR = 27,
        BDROM = 64, BDR = 65, BDRE = 67
    }

    public delegate void ProgressFunc(int xCur, int yAll);
    public delegate void ComplFunc(uint status);

    /// <summary>
    /// The recorder: burns the files added to it onto the disc, erases the disc, opens and closes its
    /// tray. A status of 0 is success, 1 no medium, 2 more data than the disc holds.
    /// </summary>
    public class XPBurnCD
    {
        private readonly ArrayList files = new ArrayList();
        private bool bTrayOpen;
        public readonly string MediaPath;
        public readonly long Capacity = 64L << 20;
        public event ProgressFunc BurnProgress;
        public event ComplFunc BurnComplete;
        public event ComplFunc EraseComplete;

        public XPBurnCD(string strMediaPath)
        {
            MediaPath = strMediaPath;
            Directory.CreateDirectory(strMediaPath);
        }

        public string BurnerDrive { get { return "DVD+RW recorder (stand-in)"; } }

        public Media MediaInfo { get { return !bTrayOpen && Directory.Exists(MediaPath) ? Media.DVDPlusRW : Media.None; } }

        public void AddFile(string strPath) { files.Add(strPath); }

        /// <summary>
        /// Writes a new disc holding the added files, in 1 MiB blocks, reporting the blocks written.
        /// </summary>
        public void RecordDisc()
        {
            long lTotal = 0;
            int iAll = 0, iDone = 0;
            foreach (string f in files)
            {
                long lLen = new FileInfo(f).Length;
                lTotal += lLen;
                iAll += (int)((lLen + (1 << 20) - 1) >> 20);
            }
            uint status = MediaInfo == Media.None ? 1u : lTotal > Capacity ? 2u : 0u;
            if (status == 0)
            {
                Clear();
                byte[] buf = new byte[1 << 20];
                foreach (string f in files)
                {
                    using (FileStream src = File.OpenRead(f))
                    using (FileStream dst = File.Create(Path.Combine(MediaPath, Path.GetFileName(f))))
                    {
                        for (int n; (n = src.Read(buf, 0, buf.Length)) > 0; )
                        {
                            dst.Write(buf, 0, n);
                            if (BurnProgress != null) BurnProgress(++iDone, iAll);
                        }
                    }
                }
            }
            files.Clear();
            if (BurnComplete != null) BurnComplete(status);
        }

        public void Erase()
        {
            uint status = MediaInfo == Media.None ? 1u : 0u;
            if (status == 0) Clear();
            if (EraseComplete != null) EraseComplete(status);
        }

        private void Clear()
        {
            foreach (string f in Directory.GetFiles(MediaPath))
                File.Delete(f);
        }

        public void Eject() { bTrayOpen = true; }

        public void CloseTray() { bTrayOpen = false; }
    }
}

namespace CSHburn
{
    /// <summary>
    /// The drive's MMC side: the profiles it can read or write (CD-ROM, CD-R, CD-RW, DVD-ROM, DVD-R,
    /// DVD+RW, DVD+R), as boxed uint codes.
    /// </summary>
    public class CD2worker
    {
        public ArrayList GetFeatures() { return new ArrayList { 8u, 9u, 10u, 16u, 17u, 26u, 27u }; }
    }
}
