namespace MinoVo.Helpers
{
	public class ProcessesMonitor
	{
		/// <summary>
		/// Product version and licence data shown by the splash, the about boxes and the settings
		/// dialog. The splash thread clears bShowLicOnSplash while the main form polls it.
		/// </summary>
		public class qtvVersionInfo
		{
			public string strProductVer;
			public string strLicensedTo;
			public string strTechnician;
			public volatile bool bShowLicOnSplash;
		}
	}
}
