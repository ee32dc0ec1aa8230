/*
 * Completes form setup by adding top-level controls and hooking lifecycle events, then resuming
 * panel layouts and ending control initialization, with the form's own layout last.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MinoVo
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void InitializeComponentPart6()
		{
			// form controls
			this.Controls.Add(this.pictTCright);
			this.Controls.Add(this.pictTCbot);
			this.Controls.Add(this.pictTCleft);
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.picBgBlue);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.TopMost = true;
			this.Load += new EventHandler(this.Form1_Load);
			this.Shown += new EventHandler(this.Form1_Shown);
			this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);

			((ISupportInitialize)this.picBgBlue).EndInit();
			this.panel1.ResumeLayout(false);
			this.panExpire.ResumeLayout(false);
			this.panExpire.PerformLayout();
			this.panMyControl.ResumeLayout(false);
			this.panMyControl.PerformLayout();
			((ISupportInitialize)this.picIcon).EndInit();
			((ISupportInitialize)this.picProgress).EndInit();
			this.panLabel.ResumeLayout(false);
			this.panLabel.PerformLayout();
			((ISupportInitialize)this.pictureBox11).EndInit();
			((ISupportInitialize)this.pictureBox4).EndInit();
			((ISupportInitialize)this.pictureBox15).EndInit();
			this.tabControlMain.ResumeLayout(false);

			// status page
			this.tabPageMain1.ResumeLayout(false);
			this.panRight.ResumeLayout(false);
			this.panRight.PerformLayout();
			((ISupportInitialize)this.picRightTitle).EndInit();
			((ISupportInitialize)this.dgvStatus).EndInit();
			((ISupportInitialize)this.picRightBot).EndInit();

			// processor configuration
			this.tabPageMain2.ResumeLayout(false);
			this.panProcCfg.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panProcProp.ResumeLayout(false);
			this.panProcProp.PerformLayout();

			// memory configuration
			this.tabPageMain3.ResumeLayout(false);
			this.panMemCfg.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panDiskProp.ResumeLayout(false);
			this.panDiskProp.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();

			// disk configuration
			this.tabPageMain4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel21.ResumeLayout(false);
			this.panel21.PerformLayout();
			((ISupportInitialize)this.numHDDpersent).EndInit();
			((ISupportInitialize)this.numHDDexact).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();

			// optical drive configuration
			this.tabPageMain5.ResumeLayout(false);
			this.panDvdCfg.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			((ISupportInitialize)this.numericUpDownDvd).EndInit();

			// removable drive configuration
			this.tabPageMain6.ResumeLayout(false);
			this.panRemCfg.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((ISupportInitialize)this.numUpDownRem).EndInit();

			// motherboard configuration
			this.tabPageMain7.ResumeLayout(false);
			this.panMBCfg.ResumeLayout(false);
			this.panel15.ResumeLayout(false);
			this.panel15.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();

			// display configuration
			this.tabPageMain8.ResumeLayout(false);
			this.panDispCfg.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panel16.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel98.ResumeLayout(false);
			this.panel98.PerformLayout();
			this.panel71.ResumeLayout(false);
			this.panel71.PerformLayout();
			this.panel99.ResumeLayout(false);
			this.panel99.PerformLayout();
			((ISupportInitialize)this.numUpDownDisplLong).EndInit();
			((ISupportInitialize)this.pictureBox23).EndInit();
			((ISupportInitialize)this.pictureBox22).EndInit();
			((ISupportInitialize)this.pictureBox20).EndInit();
			((ISupportInitialize)this.pictureBox19).EndInit();
			((ISupportInitialize)this.pictureBox18).EndInit();
			((ISupportInitialize)this.pictureBox17).EndInit();
			((ISupportInitialize)this.pictureBox16).EndInit();
			this.panel97.ResumeLayout(false);
			this.panel97.PerformLayout();
			this.panel92.ResumeLayout(false);
			this.panel92.PerformLayout();
			this.panel67.ResumeLayout(false);
			this.panel67.PerformLayout();
			this.panel96.ResumeLayout(false);
			this.panel96.PerformLayout();
			((ISupportInitialize)this.pictureBox8).EndInit();
			((ISupportInitialize)this.pictureBox9).EndInit();
			((ISupportInitialize)this.pictureBox7).EndInit();
			((ISupportInitialize)this.pictureBox6).EndInit();
			((ISupportInitialize)this.pictureBox5).EndInit();
			((ISupportInitialize)this.numUpDownDisplShort).EndInit();

			// sound configuration
			this.tabPageMain9.ResumeLayout(false);
			this.panel22.ResumeLayout(false);
			this.panel25.ResumeLayout(false);
			this.panel25.PerformLayout();
			this.panel26.ResumeLayout(false);
			this.panel72.ResumeLayout(false);
			this.panel72.PerformLayout();
			((ISupportInitialize)this.pictureBox10).EndInit();
			this.panel70.ResumeLayout(false);
			this.panel70.PerformLayout();
			((ISupportInitialize)this.numUpDownSound).EndInit();
			this.panel69.ResumeLayout(false);
			this.panel69.PerformLayout();
			this.panel68.ResumeLayout(false);
			this.panel68.PerformLayout();

			this.tabPageMain10.ResumeLayout(false);
			this.panel27.ResumeLayout(false);
			this.panel30.ResumeLayout(false);
			this.panel30.PerformLayout();
			this.panel41.ResumeLayout(false);
			this.panel65.ResumeLayout(false);
			this.panel65.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();

			// processor information
			this.tabPageMain11.ResumeLayout(false);
			this.panProcInfo.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			this.tabControlProc.ResumeLayout(false);
			this.tabPage20.ResumeLayout(false);
			this.tabPage17.ResumeLayout(false);
			this.tabPage18.ResumeLayout(false);
			this.tabPage19.ResumeLayout(false);

			this.tabPageMain12.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panel18.PerformLayout();

			// disk information
			this.tabPageMain13.ResumeLayout(false);
			this.panel19.ResumeLayout(false);
			this.tabControlHdd.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel20.ResumeLayout(false);
			this.panel20.PerformLayout();

			this.tabPageMain14.ResumeLayout(false);
			this.panel35.ResumeLayout(false);
			this.panel36.ResumeLayout(false);
			this.panel36.PerformLayout();

			// memory information
			this.tabPageMain15.ResumeLayout(false);
			this.panel32.ResumeLayout(false);
			this.tabControlMemInfo.ResumeLayout(false);
			this.tabMemInfoPage1.ResumeLayout(false);
			this.tabMemInfoPage2.ResumeLayout(false);
			this.tabMemInfoPage3.ResumeLayout(false);
			this.tabMemInfoPage4.ResumeLayout(false);
			this.panel31.ResumeLayout(false);
			this.panel31.PerformLayout();

			// sound information
			this.tabPageMain16.ResumeLayout(false);
			this.panel29.ResumeLayout(false);
			this.tabSoundInfo.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel28.ResumeLayout(false);
			this.panel28.PerformLayout();

			this.tabPageMain17.ResumeLayout(false);
			this.panel37.ResumeLayout(false);
			this.panel38.ResumeLayout(false);
			this.panel38.PerformLayout();

			this.tabPageMain18.ResumeLayout(false);
			this.panel33.ResumeLayout(false);
			this.panel34.ResumeLayout(false);
			this.panel34.PerformLayout();

			this.tabPageMain19.ResumeLayout(false);
			this.panel39.ResumeLayout(false);
			this.panel40.ResumeLayout(false);
			this.panel40.PerformLayout();

			this.tabPageMain20.ResumeLayout(false);
			this.panel42.ResumeLayout(false);
			this.panel43.ResumeLayout(false);
			this.panel43.PerformLayout();
			this.panel44.ResumeLayout(false);
			this.panel44.PerformLayout();

			// fail page
			this.tabPageMain21.ResumeLayout(false);
			this.panFail.ResumeLayout(false);
			this.panFail.PerformLayout();
			this.panel23.ResumeLayout(false);
			this.panel23.PerformLayout();
			((ISupportInitialize)this.pictureBox2).EndInit();

			// pass page
			this.tabPageMain22.ResumeLayout(false);
			this.panPass.ResumeLayout(false);
			this.panPass.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel24.ResumeLayout(false);
			this.panel66.ResumeLayout(false);
			this.panel66.PerformLayout();

			this.tabPageMain23.ResumeLayout(false);
			this.panel45.ResumeLayout(false);
			this.panel46.ResumeLayout(false);
			this.panel46.PerformLayout();
			this.panel47.ResumeLayout(false);
			this.panel47.PerformLayout();

			this.tabPageMain24.ResumeLayout(false);
			this.panel48.ResumeLayout(false);
			this.panel50.ResumeLayout(false);
			this.panel50.PerformLayout();
			this.panel49.ResumeLayout(false);
			this.panel49.PerformLayout();

			this.tabPageMain25.ResumeLayout(false);
			this.panel51.ResumeLayout(false);
			this.panel53.ResumeLayout(false);
			this.panel53.PerformLayout();
			this.panel52.ResumeLayout(false);
			this.panel52.PerformLayout();

			this.tabPageMain26.ResumeLayout(false);
			this.panel54.ResumeLayout(false);
			this.panel56.ResumeLayout(false);
			this.panel56.PerformLayout();
			this.panel55.ResumeLayout(false);
			this.panel55.PerformLayout();

			this.tabPageMain27.ResumeLayout(false);
			this.panel57.ResumeLayout(false);
			this.panel58.ResumeLayout(false);
			this.panel58.PerformLayout();

			this.tabPageMain28.ResumeLayout(false);
			this.panel59.ResumeLayout(false);
			this.panel60.ResumeLayout(false);
			this.panel60.PerformLayout();

			this.tabPageMain29.ResumeLayout(false);
			this.panel61.ResumeLayout(false);
			this.panel62.ResumeLayout(false);
			this.panel62.PerformLayout();

			this.tabPageMain31.ResumeLayout(false);
			this.panel73.ResumeLayout(false);
			this.panel73.PerformLayout();
			this.panel74.ResumeLayout(false);
			this.panel93.ResumeLayout(false);
			this.panel93.PerformLayout();
			((ISupportInitialize)this.pictureBox21).EndInit();
			this.panel76.ResumeLayout(false);
			this.panel76.PerformLayout();
			((ISupportInitialize)this.pictureBox13).EndInit();
			this.panel77.ResumeLayout(false);
			this.panel77.PerformLayout();
			((ISupportInitialize)this.pictureBox14).EndInit();
			this.panel75.ResumeLayout(false);
			this.panel75.PerformLayout();
			((ISupportInitialize)this.pictureBox12).EndInit();

			this.tabPageMain30.ResumeLayout(false);
			this.panel63.ResumeLayout(false);
			this.panel64.ResumeLayout(false);
			this.panel64.PerformLayout();

			this.tabPageMain32.ResumeLayout(false);
			this.panel80.ResumeLayout(false);
			this.panel80.PerformLayout();
			this.panel82.ResumeLayout(false);
			this.panel82.PerformLayout();

			this.tabPageMain33.ResumeLayout(false);
			this.panel79.ResumeLayout(false);
			this.panel79.PerformLayout();
			this.panel78.ResumeLayout(false);
			this.panel78.PerformLayout();

			this.tabPageMain34.ResumeLayout(false);
			this.panel81.ResumeLayout(false);
			this.panel81.PerformLayout();
			this.panel84.ResumeLayout(false);
			this.panel84.PerformLayout();
			this.panel83.ResumeLayout(false);
			this.panel83.PerformLayout();

			// wireless configuration
			this.tabPageMain35.ResumeLayout(false);
			this.panel85.ResumeLayout(false);
			this.panel100.ResumeLayout(false);
			this.panel100.PerformLayout();
			this.panel95.ResumeLayout(false);
			this.panel95.PerformLayout();
			((ISupportInitialize)this.nuWiFiPwrSignal).EndInit();
			this.panel94.ResumeLayout(false);
			this.panel94.PerformLayout();
			this.panel87.ResumeLayout(false);
			this.panel87.PerformLayout();

			this.tabPageMain36.ResumeLayout(false);
			this.panel86.ResumeLayout(false);
			this.panel88.ResumeLayout(false);
			this.panel88.PerformLayout();

			this.tabPageMain37.ResumeLayout(false);
			this.panel89.ResumeLayout(false);
			this.panel90.ResumeLayout(false);
			this.panel90.PerformLayout();
			this.panel91.ResumeLayout(false);
			this.panel91.PerformLayout();

			this.tabPageMain38.ResumeLayout(false);
			this.panel101.ResumeLayout(false);
			this.panel101.PerformLayout();
			this.panel102.ResumeLayout(false);
			this.panel103.ResumeLayout(false);
			this.panel103.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();

			this.tabPageMain39.ResumeLayout(false);
			this.panel104.ResumeLayout(false);
			this.panel105.ResumeLayout(false);
			this.panel105.PerformLayout();

			// RAID information
			this.tabPageMain40.ResumeLayout(false);
			this.panel106.ResumeLayout(false);
			this.tabControlRaid.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.panel107.ResumeLayout(false);
			this.panel107.PerformLayout();

			this.tabPageMain41.ResumeLayout(false);
			this.panel108.ResumeLayout(false);
			this.panel109.ResumeLayout(false);
			this.panel109.PerformLayout();
			this.panel110.ResumeLayout(false);

			// frame and top bar
			((ISupportInitialize)this.pictTCtop).EndInit();
			((ISupportInitialize)this.pictTCbot).EndInit();
			((ISupportInitialize)this.pictTCright).EndInit();
			this.panTop.ResumeLayout(false);
			this.panTop.PerformLayout();
			((ISupportInitialize)this.pictureBox24).EndInit();
			((ISupportInitialize)this.picUX).EndInit();
			this.cntMenuGen.ResumeLayout(false);
			((ISupportInitialize)this.pictTCleft).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
