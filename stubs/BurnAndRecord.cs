// Stand-ins for outside CD-burning and sound-recording libraries that the program names only as
// the types of configuration fields (DvdCfg.pBurn, DvdCfg.m, DvdCfg.pW, SoundCfg.pWrec).
namespace XPBurn
{
    public class XPBurnCD { }
    public class Media { }
}

namespace CSHburn
{
    public class CD2worker { }
}
