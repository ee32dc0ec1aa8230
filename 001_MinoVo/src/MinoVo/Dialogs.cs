using System;
using System.Windows.Forms;
using static MinoVo.Helpers.ProcessesMonitor;

namespace MinoVo
{
	// Dialogs the main form opens. Their contents come with the jobs that open them.

	/// <summary>
	/// About box.
	/// </summary>
	public class aboutF : System.Windows.Forms.Form
	{
		private qtvVersionInfo _pVerInfo;

		public aboutF(qtvVersionInfo pVerInfo)
		{
			_pVerInfo = pVerInfo;
			Text = "About";
		}
	}

	/// <summary>
	/// About box of the vendor editions.
	/// </summary>
	public class aboutF2 : System.Windows.Forms.Form
	{
		private string _strProductVer;
		private string _strLicensedTo;

		public aboutF2(string strProductVer, string strLicensedTo)
		{
			_strProductVer = strProductVer;
			_strLicensedTo = strLicensedTo;
			Text = "About";
		}
	}

	/// <summary>
	/// Count-down before an automatic start; it may clear gCfg.bAutoStart.
	/// </summary>
	public class WaitF : System.Windows.Forms.Form
	{
		private GeneralCfg _gCfg;

		public WaitF(GeneralCfg gCfg)
		{
			_gCfg = gCfg;
			Text = "Automatic start";
		}
	}

	/// <summary>
	/// Compares this computer's configuration with a saved one, through the Module1 functions it
	/// is handed.
	/// </summary>
	public class cmpcomp : System.Windows.Forms.Form
	{
		private GeneralCfg _gCfg;
		private Func<string, string> _getNameByVol;
		private Func<string, string> _getDeviceInfo;
		private Func<int, string> _getMBInfo;
		private Action<string> _init;
		private Action _init2;
		private Action<string, string, string> _writeString;
		private Func<string, string, string, string> _readString;
		private Func<string, string, bool, bool> _readBool;
		private Action<string, string, bool> _writeBool;
		private Func<string, string, int, int> _readInteger;
		private Action<string, string, int> _writeInteger;
		private Func<string, string, float, float> _readFloat;
		private Action<string, string, float> _writeFloat;
		private Func<int, string> _getTestInfo;
		private Func<int, string> _getCpuInfo;
		private Func<int> _getCpuSpeed;
		private Func<string> _getCpuName;
		private Func<int, string> _getVideoInfo;

		public cmpcomp(GeneralCfg gCfg)
		{
			_gCfg = gCfg;
			Text = "Compare configuration";
		}

		public void InitF1(Func<string, string> getNameByVol) { _getNameByVol = getNameByVol; }

		public void InitF2(Func<string, string> getDeviceInfo) { _getDeviceInfo = getDeviceInfo; }

		public void InitF3(Func<int, string> getMBInfo) { _getMBInfo = getMBInfo; }

		public void InitF4(Action<string> init, Action init2, Action<string, string, string> writeString,
			Func<string, string, string, string> readString, Func<string, string, bool, bool> readBool,
			Action<string, string, bool> writeBool, Func<string, string, int, int> readInteger,
			Action<string, string, int> writeInteger, Func<string, string, float, float> readFloat,
			Action<string, string, float> writeFloat, Func<int, string> getTestInfo)
		{
			_init = init;
			_init2 = init2;
			_writeString = writeString;
			_readString = readString;
			_readBool = readBool;
			_writeBool = writeBool;
			_readInteger = readInteger;
			_writeInteger = writeInteger;
			_readFloat = readFloat;
			_writeFloat = writeFloat;
			_getTestInfo = getTestInfo;
		}

		public void InitF5(Func<int, string> getCpuInfo, Func<int> getCpuSpeed, Func<string> getCpuName)
		{
			_getCpuInfo = getCpuInfo;
			_getCpuSpeed = getCpuSpeed;
			_getCpuName = getCpuName;
		}

		public void InitF6(Func<int, string> getVideoInfo) { _getVideoInfo = getVideoInfo; }
	}

	/// <summary>
	/// Troubleshooting help for a failed memory test.
	/// </summary>
	public class f_tbMem : System.Windows.Forms.Form
	{
		public f_tbMem() { Text = "Memory troubleshooting"; }
	}

	public class f_tbStor : System.Windows.Forms.Form
	{
		public f_tbStor() { Text = "Storage troubleshooting"; }
	}

	public class f_tbDvd : System.Windows.Forms.Form
	{
		public f_tbDvd() { Text = "Optical drive troubleshooting"; }
	}

	public class f_tbMb : System.Windows.Forms.Form
	{
		public f_tbMb() { Text = "Motherboard troubleshooting"; }
	}

	public class f_tbVideo : System.Windows.Forms.Form
	{
		public f_tbVideo() { Text = "Video troubleshooting"; }
	}

	public class f_tbAudio : System.Windows.Forms.Form
	{
		public f_tbAudio() { Text = "Audio troubleshooting"; }
	}

	public class f_tbNet : System.Windows.Forms.Form
	{
		public f_tbNet() { Text = "Network troubleshooting"; }
	}
}
