/*
 * Defines the configuration records for each device test, all derived from BaseCfg, and the Form1
 * nested test classes that use them. Each test class derives from myThreadTest and follows one
 * pattern. Init receives a window handle, a BaseCfg, a myControlsL and a pointer to a stop flag.
 * It downcasts the config and control to the types that test expects and stores all four. RunTest
 * then runs RunWork on a new thread kept in th, while RunTestSync runs it on the caller's thread.
 * Four private delegate types close the file.
 */
#pragma warning disable 1591

using s_vector = System.Collections.ArrayList;

#region Internals

#pragma warning restore 1591
/// <summary>
/// Like the other config classes, this one only holds public fields with no validation. Any int,
/// including negatives, can be stored, and ranges are left to the code that reads them.
/// </summary>
internal class BattCfg : BaseCfg
{
    /// <summary>
    /// battThreadTest's Init casts its config to this type, so a battery test needs a BattCfg
    /// instance and not some other BaseCfg.
    /// </summary>
    public int indx;
    public int iTimeToRun;
    public int iRes;
    public int isInteract;
    public int isSmart;
}

internal class BluethCfg : BaseCfg
{
    public int isGeneric;
}

/// <summary>
/// Settings for one serial port. strName has no initializer, so it is null until assigned, while
/// the int switches start at 0.
/// </summary>
internal class ComCfg : BaseCfg
{
    public int isInit;
    public int isTimeouts;
    public int isSettings;

    public int isRandom;
    public int isOne;
    public int isZero;

    public int iPortIndx;
    public string strName;
}

/// <summary>
/// Grouping wrapper that comTThreadTest receives in place of a single ComCfg.
/// </summary>
internal class ComCfgGen : BaseCfg
{
    /// <summary>
    /// An ArrayList stores elements as object. Readers have to cast each element back, and a wrong
    /// element type fails only at that cast, not when it is added.
    /// </summary>
    public s_vector arrlComCfg;
}

/// <summary>
/// Holds the disk-wide test switches and two separate volume lists. Both lists lack an initializer,
/// so they are null until something assigns them.
/// </summary>
internal class DiskCfg : BaseCfg
{
    /// <summary>
    /// Untyped list like arrlComCfg. Nothing here says which element type it holds or how it
    /// relates to arrlVolumes2.
    /// </summary>
    public s_vector arrlVolumes;
    public s_vector arrlVolumes2;

    public string strName;
    public int isRemoveable;

    public int iReadLinTest;
    public int iReadFunnTest;
    public int iReadRandTest;

    public int iWriteLinTest;
    public int iWriteFunnTest;
    public int iWriteRandTest;

    /// <summary>
    /// iSize, iPercent and the isSize switch are separate ints. Nothing in this class ties them
    /// together or limits iPercent to 0 to 100.
    /// </summary>
    public int iSize;
    public int iPercent;
    public int isSize;

    public int iDriveToDrive;

    public int iSMART;
    /// <summary>
    /// A bool, unlike the int iSMART switch beside it. The two are independent fields and can
    /// disagree.
    /// </summary>
    public bool bSMARTpossible;

    public int iSTshort;
    public int iSTextended;
    public int iSTconveyance;
    public int iWinEL;

    public int iSTlog;

    public int iSSDintel;
    public int iSSDsams;

    public int indx;
}

/// <summary>
/// Display test settings with two duration fields, iTimeToShowShort and iTimeToShowLong. This code
/// gives no unit for either.
/// </summary>
internal class DispCfg : BaseCfg
{
    public int iTimeToShowShort;
    
    public int iResolTest;
    public int iBright;
    public int iLCD;
    public int iGeom;
    public int iFont;

    public int iVideo;
    /// <summary>
    /// The only string in this class. It is null unless set.
    /// </summary>
    public string strVideoF;

    public int iOglParticles;
    public int iOglSalute;

    public int iD3Dhlsl;
    public int iD3Dshasm;
    public int iD3Dmm;
    public int iD3Dmesh;
    public int iOglElectro;


    public int iTimeToShowLong;
}

/// <summary>
/// Mixes plain settings with live runtime objects: a burner, media, a DriveInfo, a worker and a raw
/// pointer. An instance therefore carries state as well as configuration.
/// </summary>
internal class DvdCfg : BaseCfg
{
    public char letter;
    public int iPersent;
    public int iLinearEn;
    public int iFinnEn;
    public int iRandEn;
    public int iWrite;
    public int iErase;       
    public int iDiskPresent;
    public int iDiskIndx;
    /// <summary>
    /// Class-typed fields are references. Two configs assigned the same burner share it rather than
    /// each getting a copy.
    /// </summary>
    public XPBurn.XPBurnCD pBurn;
    public string strPath;
    public s_vector pArrFiles;
    public XPBurn.Media m;
    public System.IO.DriveInfo dInfo;
    /// <summary>
    /// A pointer field requires an unsafe context. The garbage collector does not track its target,
    /// so that memory must stay fixed and alive for as long as the pointer is read or written.
    /// </summary>
    public unsafe uint* puiWriteStatus;

    /// <summary>
    /// Three parallel groups in CD, DVD, BLUE order. Each has an HPen, a size and a write int.
    /// </summary>
    public int iCD_HPen;
    public int iDVD_HPen;
    public int iBLUE_HPen;
    public int iCDsize;
    public int iDVDsize;
    public int iBLUEsize;
    public int iCDwrite;
    public int iDVDwrite;
    public int iBLUEwrite;

    /// <summary>
    /// Six bools in the same three-media order, split into wp and rp pairs.
    /// </summary>
    public bool bCDwp;
    public bool bDVDwp;
    public bool bBLUEwp; 
    public bool bCDrp;
    public bool bDVDrp;
    public bool bBLUErp;

    /// <summary>
    /// Untyped ArrayList like the other s_vector fields, so elements must be cast when read.
    /// </summary>
    public s_vector	pProp;

    public CSHburn.CD2worker pW;

    public int iMedia;
    public int iMediaIn;
    public int iMediaOut;
}

/// <summary>
/// List-based network config used by ethnetThreadTest. ethnetThreadTest2 takes a single NetCfg
/// instead.
/// </summary>
internal class EthnetCfgGen : BaseCfg
{
    public s_vector arrlNetCfg;
}

/// <summary>
/// The semicolon after the closing brace is legal in C# and has no effect.
/// </summary>
internal class ExtType100Cfg : BaseCfg
{
    /// <summary>
    /// Path string, null unless assigned, paired with an iType int.
    /// </summary>
    public string strPathExe;
    public int iType;
};

internal class IeeeCfg : BaseCfg
{
    public int isGeneric;
}

/// <summary>
/// Three int switches. Their defaults are 0 because fields are zeroed at construction.
/// </summary>
internal class KBCfg : BaseCfg
{
    public int isGeneric;
    public int isNoteBook;
    public int isNoteBookType1;
}

/// <summary>
/// LPT settings. iIndx differs in casing from the indx fields in other configs.
/// </summary>
internal class LptCfg : BaseCfg
{
    public int iIndx;
    public int isGeneric;
    public int isExchange;
}

/// <summary>
/// Motherboard switches, one int per subsystem, read through mbThreadTest's Init cast.
/// </summary>
internal class MBCfg : BaseCfg
{
    public int isPCI;
    public int isSCSI;
    public int isACPI;
    public int isCMOS;
    public int isIDE;
    public int isFDC;
    public int isWinEL;

}

/// <summary>
/// Memory test switches, one int per pattern plus a page-file switch and a Windows error log
/// switch.
/// </summary>
internal class MemCfg : BaseCfg
{
    public int isPageFileTestsEnabled;

    public int isStuckHigh;
    public int isStuckLow;
    public int isSequential;
    public int isWeave;
    public int isGallop;
    public int isMatrix;
    public int isMatrixRandom;
    public int isBounceX;
    public int isBounceRand;
    public int isBounceDat;
    public int isToggle1EhEnabled;
    public int isToggleE1hEnabled;
    public int isBounce1Enabled;
    public int isBounce2Enabled;
    public int isBounce3Enabled;
    public int isBounce4Enabled;
    public int isMarthWithoutEnabled;
    public int isMarthWithEnabled;
    public int isMemSurgeEnabled;
    public int isWinErrLogEnabled;

}

/// <summary>
/// Modem settings with a generic switch and an index.
/// </summary>
internal class ModemCfg : BaseCfg
{
    public int isGeneric;
    public int indx;
}

/// <summary>
/// Settings for one network adapter. All six strings default to null when not set.
/// </summary>
internal class NetCfg : BaseCfg
{
    public int indx;
    public string strCardName;
    public int iPingLocal;
    public int iPingGate;
    /// <summary>
    /// Spelled iTrasfer here and in WiFiCfg. Code that reads either field must use that exact name.
    /// </summary>
    public int iTrasfer;
    public int iTransferSize;
    public int iInternetTest;
    public string strDest;
    public string strIP;
    public string strMAC;
    public string strGUID;
    public string strDG;
}

/// <summary>
/// Processor test switches grouped by instruction family and operation kind, then idealProc and
/// three cache switches. All are ints.
/// </summary>
internal class ProcCfg : BaseCfg
{
    public int isIntelEnabled;
    public int isAMDEnabled;

    public int isMMXEnabled;
    public int isSSEEnabled;
    public int is3DNowEnabled;

    public int isGpMoveEnabled;
    public int isGpArithEnabled;
    public int isGpShiftEnabled;
    public int isGpLogicEnabled;

    public int isFpMoveEnabled;
    public int isFpArithEnabled;
    public int isFpTsdEnabled;

    public int isMmxMoveEnabled;
    public int isMmxArithEnabled;
    public int isMmxLogicEnabled;
    public int isMmxShiftEnabled;

    public int isSseMoveEnabled;
    public int isSseArithEnabled;
    public int isSseLogicEnabled;

    public int isSse2FpMoveEnabled;
    public int isSse2FpArithEnabled;
    public int isSse2FpLogicEnabled;

    public int isSse2IntMoveEnabled;
    public int isSse2IntArithEnabled;
    public int isSse2IntLogicEnabled;
    public int isSse2IntShiftEnabled;

    public int isSse3MoveEnabled;
    public int isSse3ArithEnabled;

    public int isSsse3ArithEnabled;

    /// <summary>
    /// idealProc is the only field here without an is prefix.
    /// </summary>
    public int idealProc;

    public int isL1Enabled;
    public int isL2Enabled;
    public int isL3Enabled;
}

/// <summary>
/// Index and generic switch, matching the pair in ModemCfg and WebCamCfg.
/// </summary>
internal class RaidLsaCfg : BaseCfg
{
    
    public int indx;
    public int isGeneric;
    
}

/// <summary>
/// Removable drive settings. letter defaults to '\0' until set.
/// </summary>
internal class RemCfg : BaseCfg
{
    public char letter;
    public int iPersent;
}

/// <summary>
/// Public, unlike most configs here. C# requires a public class's base to be at least as
/// accessible, so BaseCfg must be public too.
/// </summary>
public class SoundCfg : BaseCfg
{
    public int iTimeToRun;

    public string strPath;
    public int isCodeck;
    public int isSpeaks;
    public int isStereo;
    public int isQuad;
    public int isSurr;
    public int is51Surr;
    public int is71Surr;
    public int isCable;
    public int isCodeckVerb;
    public int isSpeaksVerb;

    /// <summary>
    /// Holds a live recorder object, so this config also carries runtime state.
    /// </summary>
    public uxd_pcm.WavRecorder pWrec;
}

/// <summary>
/// Generic switch followed by four unnamed int parameters whose meaning is set only by the code
/// that reads them.
/// </summary>
internal class UsbCfg : BaseCfg
{
    public int isGeneric;
    public int param2;
    public int param3;
    public int param4;
    public int param5;
}

/// <summary>
/// Values run from 0, Undefined, to 16 with no gaps, but declaration order is not numeric order: 12
/// is declared after 11. Code must go by value, not position. Casting an int outside 0 to 16 still
/// yields a Vendors value that matches no name.
/// </summary>
public enum Vendors : int
{
    Evritra = 16,
    Mivolix = 15,
    Fenvevik = 14,
    Alririo = 13,
    Windows = 11,
    Epson = 12,
    Japan = 10,
    Acer = 9,
    Vostro = 8,
    XPS = 7,
    Know = 6,
    EU = 5,
    Frys = 4,
    Lenovo = 3,
    Velocity = 2,
    HP = 1,
    Undefined = 0,

}

/// <summary>
/// Per-volume settings. It uses bool switches where DiskCfg uses ints, so converting between the
/// two needs an explicit mapping.
/// </summary>
internal class VolCfg : BaseCfg
{
    public string sVolName;
    public bool bReadLinTest;
    public bool bReadFunnTest;
    public bool bReadRandTest;
    public bool bWriteLinTest;
    public bool bWriteFunnTest;
    public bool bWriteRandTest;
    /// <summary>
    /// The float holds about seven significant digits, so very large sizes lose their low digits.
    /// </summary>
    public float sizeExact;
    /// <summary>
    /// sbyte holds one signed byte while wchLetter holds a UTF-16 char. Nothing here keeps the two
    /// letter forms in step.
    /// </summary>
    public sbyte chLetter;
    public char wchLetter;
    public bool bDriveToDrive;

    public bool bSMART;

    public bool bSTshort;
    public bool bSTextended;
    public bool bSTconveyance;
    public bool bWinEL;

}

/// <summary>
/// Minimal volume record: an INI string, a letter as a string and a single bool test switch.
/// </summary>
internal class VolCfgF : BaseCfg
{
    public string strINI;
    public string strLetter;
    public bool bTest;
}

/// <summary>
/// Same generic switch and index pair as ModemCfg.
/// </summary>
internal class WebCamCfg : BaseCfg
{
    public int isGeneric;
    public int indx;
}

/// <summary>
/// Public like SoundCfg. It repeats NetCfg's addressing and transfer fields and adds SSID and
/// signal settings.
/// </summary>
public class WiFiCfg : BaseCfg
{
    public int isGeneric;
    public int isSignal;
    public int iSigPwr;

    public string strSSID;
    /// <summary>
    /// Separate from strSSID, so the SSID can be set and still be flagged as ignored.
    /// </summary>
    public bool bIgnoreSSID;
    public string strCardName;

    public string strIP;
    public string strMAC;
    public string strGUID;
    public string strDG;

    public int iPingGate;
    public int iTrasfer;
    public int iTransferSize;
    public int iInternetTest;
    public string strDest;
}

#endregion

namespace MinoVo
{
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Security;
    using System.Security.Permissions;
    using System.Management;
    using System.ServiceProcess;

    using Microsoft.Win32;
    using System.Collections;

    using System.Runtime.Serialization.Formatters.Binary;


    using s_vector = System.Collections.ArrayList;

    using IRECT = System.Drawing.Rectangle;

    using IRECTF = System.Drawing.RectangleF;
    using IPOINT = System.Drawing.Point;
    using ISIZE = System.Drawing.Size;
    using IPOINTF = System.Drawing.PointF;
    using IMANX = System.Drawing.Drawing2D.Matrix;

    using IPATH = System.Drawing.Drawing2D.GraphicsPath;

    using IPEN = System.Drawing.Pen;
    using IBRUSH = System.Drawing.SolidBrush;
    using ICOLOR = System.Drawing.Color;

    using IGRAPHICS = System.Drawing.Graphics;

    using IRGN = System.Drawing.Region;

    using IBMAP = System.Drawing.Bitmap;

    using Microsoft.Win32.SafeHandles;
    using IMGEXT = System.Drawing.Imaging;


#pragma warning disable 1591
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region Threads

        public partial class battThreadTest : myThreadTest
        {
            /// <summary>
            /// Casts hwnd to HWND__* rather than keeping void*, as hddThreadTest also does.
            /// </summary>
            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // Explicit cast: a config of another type throws InvalidCastException, while null
                // passes through as null. The same holds for the control cast below.
                _pCfg = (BattCfg)pCfg;
                _hwnd = (HWND__*)hwnd;
                _pControl = (myControlsBatt)pControl;
                // Only the pointer is stored, so later reads see the caller's current flag value.
                // The bool must stay at a fixed address for as long as this object may read it.
                _isTestStopped = isTestStopped;

            }
        }

        public partial class cpuThreadTest : myThreadTest
        {
            /// <summary>
            /// These three fields shadow nothing in the base and are set only by Init below.
            /// </summary>
            private ProcCfg _pCfg;
            unsafe private void* _hwnd;
            private myControlsCPU _pControl;

            /// <summary>
            /// Each call creates a new thread and replaces th, so th names only the latest run. A
            /// new Thread is a foreground thread by default and keeps the process alive until
            /// RunWork returns.
            /// </summary>
            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                // th is assigned before Start, so it already refers to the thread when RunWork
                // begins.
                th = thr;

                thr.Start();
            }

            /// <summary>
            /// Runs RunWork on the calling thread and returns only when it finishes. Called from
            /// the UI thread, it blocks the form for the whole test.
            /// </summary>
            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // Needs a ProcCfg and a myControlsCPU. Any other subclass throws at these casts.
                _pCfg = (ProcCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsCPU)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class memThreadTest : myThreadTest
        {
            /// <summary>
            /// Same layout and thread pattern as cpuThreadTest, with MemCfg and myControlsMEM.
            /// </summary>
            private MemCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsMEM _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // A MemCfg from the caller is stored by reference, so later edits to it are
                // visible to this test.
                _pCfg = (MemCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsMEM)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class hddThreadTest : myThreadTest
        {
            /// <summary>
            /// Disk test. It keeps the handle typed as HWND__*, like battThreadTest.
            /// </summary>
            private DiskCfg _pCfg;
            unsafe private HWND__* _hwnd;
            private myControlsHDD _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (DiskCfg)pCfg;
                // The void* handle is reinterpreted as HWND__* with no check on what it points to.
                _hwnd = (HWND__*)hwnd;
                _pControl = (myControlsHDD)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class remThreadTest : myThreadTest
        {
            /// <summary>
            /// Removable drive test, taking a RemCfg.
            /// </summary>
            private RemCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsREM _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (RemCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsREM)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class dvdThreadTest : myThreadTest
        {
            /// <summary>
            /// DVD test. Its config carries live objects and a pointer, all shared by reference
            /// with the caller.
            /// </summary>
            private DvdCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsDVD _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // Because DvdCfg is a class, this stores the caller's instance, and the burner and
                // worker inside it are not duplicated.
                _pCfg = (DvdCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsDVD)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class mbThreadTest : myThreadTest
        {
            /// <summary>
            /// Motherboard test, same pattern with MBCfg.
            /// </summary>
            private MBCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsMB _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (MBCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsMB)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class dispThreadTest : myThreadTest
        {
            /// <summary>
            /// Display test, same pattern with DispCfg.
            /// </summary>
            private DispCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsDisp _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (DispCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsDisp)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class soundThreadTest : myThreadTest
        {
            /// <summary>
            /// Sound test. SoundCfg is public, but this field stays private.
            /// </summary>
            private SoundCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsSound _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (SoundCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsSound)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class comThreadTest : myThreadTest
        {

            /// <summary>
            /// Takes the list wrapper ComCfgGen rather than a single ComCfg.
            /// </summary>
            private ComCfgGen _pCfg;

            unsafe private void* _hwnd;
            private myControlsCom _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // Passing a bare ComCfg here throws InvalidCastException, since ComCfg does not
                // derive from ComCfgGen.
                _pCfg = (ComCfgGen)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsCom)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class lptThreadTest : myThreadTest
        {

            /// <summary>
            /// Parallel port test with LptCfg.
            /// </summary>
            private LptCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsLpt _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (LptCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsLpt)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class ext100ThreadTest : myThreadTest
        {

            /// <summary>
            /// Test driven by ExtType100Cfg, which holds an executable path and a type number.
            /// </summary>
            private ExtType100Cfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsExtType100 _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (ExtType100Cfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsExtType100)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class raidLsaThreadTest : myThreadTest
        {

            /// <summary>
            /// RAID test with RaidLsaCfg.
            /// </summary>
            private RaidLsaCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsRaidLsa _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {


                _pCfg = (RaidLsaCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsRaidLsa)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class modemThreadTest : myThreadTest
        {

            /// <summary>
            /// Modem test with ModemCfg.
            /// </summary>
            private ModemCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsModem _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (ModemCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsModem)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class kbThreadTest : myThreadTest
        {

            /// <summary>
            /// Keyboard test with KBCfg.
            /// </summary>
            private KBCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsKB _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (KBCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsKB)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class ieeeThreadTest : myThreadTest
        {

            /// <summary>
            /// IEEE test with IeeeCfg.
            /// </summary>
            private IeeeCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsIeee _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (IeeeCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsIeee)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class ethnetThreadTest : myThreadTest
        {
            /// <summary>
            /// Takes the list-based EthnetCfgGen, unlike ethnetThreadTest2.
            /// </summary>
            private EthnetCfgGen _pCfg;

            unsafe private void* _hwnd;
            private myControlsEthnet _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (EthnetCfgGen)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsEthnet)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class ethnetThreadTest2 : myThreadTest
        {
            /// <summary>
            /// Per-adapter variant taking one NetCfg and myControlsEthnet2.
            /// </summary>
            private NetCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsEthnet2 _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                // An EthnetCfgGen passed here throws, because the two network configs are
                // unrelated types.
                _pCfg = (NetCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsEthnet2)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class usbThreadTest : myThreadTest
        {

            /// <summary>
            /// USB test with UsbCfg.
            /// </summary>
            private UsbCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsUsb _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (UsbCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsUsb)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class bluethThreadTest : myThreadTest
        {
            /// <summary>
            /// Bluetooth test with BluethCfg.
            /// </summary>
            private BluethCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsBlueth _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (BluethCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsBlueth)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class wifiThreadTest : myThreadTest
        {

            /// <summary>
            /// Wi-Fi test with WiFiCfg.
            /// </summary>
            private WiFiCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsWiFi _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (WiFiCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsWiFi)pControl;
                _isTestStopped = isTestStopped;
            }
        }

        public partial class webcamThreadTest : myThreadTest
        {
            /// <summary>
            /// Webcam test, last in the same pattern, with WebCamCfg.
            /// </summary>
            private WebCamCfg _pCfg;

            unsafe private void* _hwnd;
            private myControlsWebCam _pControl;

            public override void RunTest()
            {
                Thread thr = new Thread(new ThreadStart(RunWork));
                th = thr;

                thr.Start();
            }

            public override void RunTestSync()
            {
                RunWork();
            }

            public override unsafe void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped)
            {
                _pCfg = (WebCamCfg)pCfg;
                _hwnd = hwnd;
                _pControl = (myControlsWebCam)pControl;
                _isTestStopped = isTestStopped;
            }
        }



        #endregion

        #region Delegates

        /// <summary>
        /// Private delegate signature taking four ints: a base index, an offset, a result and an
        /// index. It differs from ListUpdateOnTestFinished only by the extra iIndx.
        /// </summary>
        private delegate void DataGridUpdateOnTestFinished(int iBaseIndx, int iOffset, int iRes, int iIndx);
        private delegate void ListUpdateOnTestFinished(int iBaseIndx, int iOffset, int iRes);
        /// <summary>
        /// Parameterless signature, one of the four delegate types declared here.
        /// </summary>
        private delegate void OnAllThisControlTestsFinished();
        /// <summary>
        /// Takes one string. A null string is not rejected by the signature itself.
        /// </summary>
        private delegate void SetLabelText(string str);
        #endregion
    }
}
