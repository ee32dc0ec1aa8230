using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MinoVo
{
	public partial class FvidTest : System.Windows.Forms.Form
	{
		// The video test itself; written with the job that runs it.
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) { }
		private void mmTimer1sec_Tick(object sender, EventArgs e) { }
		private void FvidTest_Load(object sender, EventArgs e) { }
		private void FvidTest_FormClosed(object sender, FormClosedEventArgs e) { }
	}
}
