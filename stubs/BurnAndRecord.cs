// Stand-in for the outside sound-recording library that the program names only as the type of a
// configuration field (SoundCfg.pWrec).
namespace uxd_pcm
{
    public class WavRecorder { }
}
