using System.Drawing;

namespace MinoVo
{
	/// <summary>
	/// What DrawDrLab paints on the licence panel: the licensee text and the product mark.
	/// </summary>
	internal class drawLab
	{
		public bool IsOk;
		public string str;
		public Font myFont;
		public Font myFont2;
		public Brush Brush;
		public float X;
		public float Y;
		public float SecondX;
		public float SecondY;
		public StringFormat strFormat;
	}

	/// <summary>
	/// Device types given to myControlsL.Init as itype; the value is also the device's icon index
	/// in imgLstIcon.
	/// </summary>
	internal static class enTypeTest
	{
		public const int enMEM = 0;
		public const int enCPU = 1;
		public const int enREM = 2;
		public const int enSTOR = 3;
		public const int enMB = 4;
		public const int enMON = 5;
		public const int enDVD = 6;
		public const int enVIDEO = 7;
		public const int enSOUND = 8;
		public const int enNET = 9;
		public const int enKB = 10;
		public const int enCOM = 11;
		public const int enLPT = 12;
		public const int enUSB = 13;
		public const int enIEEE = 14;
		public const int enBLUE = 15;
		public const int enBATT = 16;
		public const int enMODEM = 17;
		public const int enWEBCAM = 18;
		public const int enWIFI = 19;
		public const int enRAID = 20;
		public const int enEXT100 = 21;
	}

	/// <summary>
	/// The video tests to run, by their check box index on the display page, the times they are
	/// shown for, the video file, and the result of each test (0 pass) once the window closes.
	/// </summary>
	public class sVidTestsFuncs
	{
		public int[] iTests;
		public int[] iRes;
		public int iSecShort;
		public int iSecLong;
		public string strVideoF;
	}

	/// <summary>
	/// Shared between the form and the video test window: how long to run, progress so far and
	/// where to post progress.
	/// </summary>
	public unsafe class sVidTestsParam
	{
		public int iStopTests;
		public int iSecToRun;
		public int iNumTests;
		public int iProgress;
		public HWND__* hw;
	}

	/// <summary>
	/// The splash as the form controls it: hide it, drop it from the top, close it.
	/// </summary>
	public abstract class myTreadSplashL
	{
		public abstract void Hide();
		public abstract void SetNotTopMost();
		public abstract void Close();
	}
}
