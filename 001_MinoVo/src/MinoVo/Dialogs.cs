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
