namespace MinoVo
{
	internal partial class myControlVT : System.Windows.Forms.UserControl
	{
		// The drawing thread of one video test panel; written with the job that runs it.
		private void ThreadProc() { }
	}
}
