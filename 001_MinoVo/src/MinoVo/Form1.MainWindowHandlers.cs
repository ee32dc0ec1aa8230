/*
 * Event handlers for the main test window. They cover starting and stopping test runs, leaving the
 * per-device configuration tabs, keeping the Select All / Select None buttons in step with each
 * group of test check boxes, and the startup path from splash screen to optional auto-start. A
 * test run goes from backgroundWorker2, which waits until backgroundWorker1 is idle, into
 * backgroundWorker1_DoWork, which walks arrControls and runs each checked test. UI updates from
 * that worker go back to the UI thread through Invoke. Static flags in Module1 (cancelTests,
 * bSleepTimer, bAbortStartup, bIsUsbMediaFound, bAreDevInstalled) tie these handlers to each other
 * and to the test code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Principal;


using MinoVo;
using Microsoft.Win32;


namespace MinoVo {
	public partial class Form1 : System.Windows.Forms.Form {
		void panel3_Paint(object sender,PaintEventArgs g){}

		void panel2_MouseDown(object sender, MouseEventArgs g){}

		/// <summary>
		/// Vendors.Know and Vendors.Alririo get the aboutF2 dialog, which takes only the product
		/// version and strLicensedTo. Every other vendor gets aboutF with the whole qtvVerInfo.
		/// nRes is just a flag for the Know case.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs g)
		{
			int nRes;
			nRes = 0;
			if( this.gCfg.vendor == Vendors.Know )
				nRes = 1;

			if((    this.gCfg.vendor == Vendors.Alririo )
				||( nRes == 1 )){

				aboutF2 form= new aboutF2(this.qtvVerInfo.strProductVer,this.strLicensedTo);
				// ShowDialog does not dispose a modal form when it closes, so each branch disposes
				// its dialog explicitly afterwards.
				form.ShowDialog();
				form.Dispose();
			}else {
				if( this.gCfg.vendor == Vendors.Fenvevik )
				{
					// This overwrites strLicensedTo in the shared qtvVerInfo, not a copy, so the
					// new text stays in place after the dialog closes.
					this.qtvVerInfo.strLicensedTo = "QTW for Northwind Stores";
				}
				aboutF form= new aboutF(this.qtvVerInfo);
				form.ShowDialog();
				form.Dispose();
			}
		}

		/// <summary>
		/// Sets the shared stop flags and returns without waiting. Because cancelTests is set,
		/// later iterations of backgroundWorker1_DoWork report each remaining checked test to the
		/// grid instead of running it. Clearing bSleepTimer ends the 2-second wait loop there.
		/// </summary>
		unsafe void btnStop_Click(object sender, EventArgs g){

			Module1.cancelTests = true;
			vtp.iStopTests = 1;
			btnStop.Enabled = false;
			gSleepTimer.Enabled = false;
			Module1.bSleepTimer = false;
			Module1.iCurrTestDone = 1;
			Module1.iCurrTestNum = 1;
			if( Module1.hQtWizMainWin != null )
			{
				// Message 1059 is posted with zero parameters, and only when a window handle has
				// been stored in hQtWizMainWin.
				Module1.PostMessageW( Module1.hQtWizMainWin, 1059, 0, 0 );
			}
		}

		private void btnConfig_Click(object sender, EventArgs g){}

		/// <summary>
		/// Precondition: pCurControl must be set, because its panel is dereferenced first. The
		/// handler restores that panel's single border, drops the selection, returns to the first
		/// tab and re-enables Start. The other cancel and close buttons of the configuration tabs
		/// repeat these steps.
		/// </summary>
		private void btnCancelProcConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		
		}

		private void panProcProp_Paint(object sender, PaintEventArgs g){}

		private void btnApplyProcConfig_Click(object sender, EventArgs g){ }

		/// <summary>
		/// Runs on a worker thread, so grid updates are marshalled through Invoke with
		/// pDadaGirdUpdateFin. A skipped test is reported with the arguments (_baseDGindx, -1, 0,
		/// _iControlIndx). Unchecked controls are passed over in both loops. cancelTests is read
		/// once per control, so stopping part-way marks only the checked tests that come later.
		/// </summary>
		private void backgroundWorker1_DoWork( object sender, DoWorkEventArgs g ){
				
			iTestsRunningG= 0;
			if( this.gCfg.iRunType != 0 ){
				for( int i = 0; i < arrControls.Count; i++ ){
					if( Module1.cancelTests ){
						if( ((myControlsL)arrControls[i])._chBox.Checked ){
							this.Invoke( this.pDadaGirdUpdateFin,
								new object[]{
											((myControlsL)arrControls[i])._baseDGindx,
											-1,0,((myControlsL)arrControls[i])._iControlIndx 
												});
						}
					}else {
						if( ((myControlsL)arrControls[i])._chBox.Checked ){
							// With bNum set, each test repeats gCfg.iNumToRun times. Otherwise its
							// count is set to 100000. iNumDone is reset so every test counts from
							// zero.
							if( gCfg.bNum )	((myControlsL)arrControls[i]).iNumToRun = gCfg.iNumToRun;
							else ((myControlsL)arrControls[i]).iNumToRun = 100000;
							((myControlsL)arrControls[i]).iNumDone = 0;
							((myControlsL)arrControls[i]).Run(gCfg.iRunType);
						}
					}
				}
			
			} else {
				// Run type 0 runs each checked test once, one after another. This branch is what
				// backgroundWorker1_RunWorkerCompleted treats as the whole run.
				for( int i = 0; i < arrControls.Count; i++ ){
					if( Module1.cancelTests ){
						if( ((myControlsL)arrControls[i])._chBox.Checked ){
							this.Invoke( this.pDadaGirdUpdateFin,
								new object[]{
												((myControlsL)arrControls[i])._baseDGindx,
																		-1,0, ((myControlsL)arrControls[i])._iControlIndx
												});
						}
					}else{
						if( ((myControlsL)arrControls[i])._chBox.Checked ){
							// While bSleepTimer is set, the worker polls it every 2 seconds before
							// starting the next test. btnStop_Click clears it.
							if( Module1.bSleepTimer ){
								do{
									Module1.Sleep(2000);
								} while( Module1.bSleepTimer );
							}
							((myControlsL)arrControls[i]).iNumDone = 0;
							((myControlsL)arrControls[i]).iNumToRun = 1;
							((myControlsL)arrControls[i]).Run(gCfg.iRunType);
						}
					}
					
				}
			}
			
		}

		/// <summary>
		/// Run type 0 ends here, once the worker has run every test in turn; the others end when
		/// their last test thread is done (onAllControlsTestFinMethod). backgroundWorker2 starts this
		/// worker, so this runs on a pool thread.
		/// </summary>
		private void backgroundWorker1_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs g ){
			if( this.gCfg.iRunType == 0 ){
				// Invoke blocks this pool thread until onAllTestsFinished has run on the UI
				// thread.
				this.Invoke( new MethodInvoker( onAllTestsFinished ) );
			}
		}

		/// <summary>
		/// Same reset as btnCancelProcConf_Click, so pCurControl must be non-null here too.
		/// </summary>
		private void button2_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;
		}

		private void button5_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;	
		}

		private void button8_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;		
		}

		private void button11_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;
		}

		private void button1_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;
		}

		private void tabPage8_Leave(object sender, EventArgs g){}

		private void btnCancelRamConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;
			btnStop.Enabled = false;
		}

		private void btnCancelHddConf_Click(object sender, EventArgs g){
			// Besides the usual reset, clearing bAreDevInstalled makes lstVolumes_ItemChecked
			// ignore volume check changes until the flag is set again.
			Module1.bAreDevInstalled = false;
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnCancelDvdConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnCancelRemConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnCancelMBConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnCancelDislConf_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		/// <summary>
		/// The link label's own text is the target handed to OpenDocument.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs g){
			Module1.OpenDocument( this.linkLabel1.Text );
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException on a busy BackgroundWorker. The loop
		/// therefore polls every 50 ms until backgroundWorker1 is idle, and a new run cannot
		/// collide with the previous one.
		/// </summary>
		private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs g ){
			if( backgroundWorker1.IsBusy ){
				do{
						Module1.Sleep( 50 );
				} while( backgroundWorker1.IsBusy );
			}
			backgroundWorker1.RunWorkerAsync();
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs g){
			Module1.OpenDocument("www.vendor.example");
		}

		private void picUX_Click(object sender, EventArgs g){
			Module1.OpenDocument("www.vendor.example");
		}

		private void btnCloseFail_Click(object sender, EventArgs g){
			// The main tab is looked up by its Name key, tabPageMain1.
			this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageMain1"];
		}

		private void btnPassClose_Click(object sender, EventArgs g){
			this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageMain1"];
		}

		/// <summary>
		/// Opens the vendor page in Internet Explorer. When gCfg.bJp is true, the Japanese page is
		/// opened instead of the home page.
		/// </summary>
		private void panTop_Click(object sender, EventArgs g){
			bool bJapan = true;
			ProcessStartInfo startInfo = new ProcessStartInfo("IExplore.exe");
			if(  this.gCfg.bJp  == bJapan )
				startInfo.Arguments = "www.vendor.example/pci-kit-japan.html";
			else 
				startInfo.Arguments = "www.vendor.example";
			Process.Start(startInfo);
		}

		private void btnConcelEthNet_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnConcelCOM_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnConcelLPT_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnConcelUSB_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnConcelIEEE_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;

		}

		private void btnConcelBlue_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs g){
		Module1.OpenDocument("www.vendor.example");
		}

		private void btnCloseFail_Click_1(object sender, EventArgs g){
			this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageMain1"];

		}

		private void btnCloseFailTmp_Click(object sender, EventArgs g){
			this.tabControlMain.SelectedTab = this.tabControlMain.TabPages["tabPageMain1"];
		}

		private void btnConcelSound_Click(object sender, EventArgs g){
			pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
			pCurControl = null;
			tabControlMain.SelectedIndex = 0;
			btnStart.Enabled = true;btnStop.Enabled = false;
		}

		private void btnSelSoundFile_Click(object sender, EventArgs g){
			// The text box is only updated when the user confirms with OK. Cancelling keeps the
			// previous path.
			if( this.openSoundFileDlg.ShowDialog() == DialogResult.OK ){
				this.txtBxSoundPath.Text = this.openSoundFileDlg.FileName;
			}
			
		}

		private void cmbWaveOut_SelectedIndexChanged(object sender, EventArgs g){
			// The selected combo index picks the output device whose details Module1 fills into
			// the list view.
			Module1.FillSoundOutLV( this.lstvSoundOut, this.cmbWaveOut.SelectedIndex );
		}

		private void cmbWaveIn_SelectedIndexChanged(object sender, EventArgs g){
			Module1.FillSoundInLV( this.lstSoundIn, this.cmbWaveIn.SelectedIndex );
		}

		/// <summary>
		/// Every list, grid and counter is emptied before DeviceFunc runs. Otherwise the freshly
		/// scanned controls would be appended to stale ones, and g_iTotalTests would keep the old
		/// total.
		/// </summary>
		private void ReScan(){
			this.panel1.Controls.Clear();
			this.arrControls.Clear();
			this.dgvStatus.Rows.Clear();
			this.lstViewStatus.Items.Clear();
			Module1.g_iTotalTests = 0;
			this.tabControlMain.SelectedTab  = this.tabControlMain.TabPages["tabPageMain1"];
			DeviceFunc();
		}

		private void rescanDevicesToolStripMenuItem_Click(object sender, System.EventArgs g){
			ReScan();
		}

		/// <summary>
		/// Only controls with TestPossible set are selected. The others keep their state.
		/// </summary>
		private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs g){
			for( int i =0; i < this.arrControls.Count; i++ ){
				if( ((myControlsL)arrControls[i]).TestPossible == true ){
					((myControlsL)arrControls[i]).TestSelected = true;
				}
			}
		}

		private void selectNoneToolStripMenuItem_Click(object sender, System.EventArgs g){
			for( int i =0; i < this.arrControls.Count; i++ ){
					((myControlsL)arrControls[i]).DeSelectTest();
			}
		}

		/// <summary>
		/// Each control's test is flipped: selected ones are deselected and the rest go through
		/// SelectTest.
		/// </summary>
		private void inversSelectionToolStripMenuItem_Click(object sender, System.EventArgs g){
			for( int i =0; i < this.arrControls.Count; i++ ){
				if( ((myControlsL)arrControls[i]).TestSelected ){
					((myControlsL)arrControls[i]).DeSelectTest();
				}else {
					((myControlsL)arrControls[i]).SelectTest();
				}
			}
		}

		private void panTop_Paint(object sender, PaintEventArgs g){

		}

		private void picBgBlue_Click(object sender, EventArgs g){

		}

		private void panMyControl_Paint(object sender, PaintEventArgs g){

		}

		private void cmbNet_SelectedIndexChanged(object sender, EventArgs g){
			// The item text at SelectedIndex is passed on. The handler therefore expects a valid
			// selection, since an index of -1 would throw.
			Module1.GetNetInfo( this.cmbNet.Items[cmbNet.SelectedIndex].ToString(), this.listvNet );
		}

		private void btnReport_Click(object sender, EventArgs g){

		}

		private void btnQuickInvent_Click(object sender, EventArgs g){
			// Only iUxd27En equal to 1 takes the RunUxd27 path. Any other value runs DoSummary2.
			if( this.gCfg.iUxd27En == 1 ){
				this.RunUxd27();
			}else {
				this.DoSummary2();
			}
		}

		private void lstVolumes_ItemChecked(object sender, ItemCheckedEventArgs g){
			// Reacts only while bAreDevInstalled is set. Checked volumes from lstVolumes and
			// lstVolumes2 are counted together. For example, one in each list gives 2, so ch7Hdd
			// is enabled. A total of 1 or 0 disables ch7Hdd and also unchecks it.
			if( Module1.bAreDevInstalled ){
				int nVolChecked =  0;
				for( int i = 0; i < this.lstVolumes.Items.Count; i++ ){
					if( this.lstVolumes.Items[i].Checked == true )
						nVolChecked++;
				}
				for( int i = 0; i < this.lstVolumes2.Items.Count; i++ ){
					if( this.lstVolumes2.Items[i].Checked == true )
						nVolChecked++;
				}

				if( nVolChecked > 1 ){
					this.ch7Hdd.Enabled = true;
				}else{
					this.ch7Hdd.Enabled = false;
					this.ch7Hdd.Checked = false;
				}
				ProcessBtnForHDD();
			}
		}

		private void btnBrowseNet_Click(object sender, EventArgs g){
			if ( System.Windows.Forms.DialogResult.OK 
				== this.folderBrowser1.ShowDialog()){
				// A confirmed but empty folder path is rejected with a message, and the text box
				// keeps its old value.
				if ( this.folderBrowser1.DirectoryPath.Length > 0 ) {
					this.txtBxNetPath.Text =  this.folderBrowser1.DirectoryPath;

				} else{
					MessageBox.Show("Invalid Network File Transfer Location");
				}
			}
		}

		/// <summary>
		/// One-shot timer: it stops itself first so the start handler runs at most once per Start.
		/// The Mivolix vendor always auto-starts, whatever the configuration says.
		/// </summary>
		private void timerStart_Tick(object sender, System.EventArgs e){
			timerStart.Stop();
			if( this.gCfg.vendor == Vendors.Mivolix) {
				this.gCfg.bAutoStart = true;
			}
			if( this.gCfg.bAutoStart ){
				// The timer is passed on as sender, so btnStart_Click does not see a button click.
				btnStart_Click(sender,e);
			}
		}

		/// <summary>
		/// Startup step that runs before the form is shown. It sets up the licence label, checks
		/// for USB media, closes the splash screen and arms timerStart and timerOneSec. If
		/// bAbortStartup was already set, it only closes the splash.
		/// </summary>
		private void Form1_BeforeShown(){
			bool bAutoStart = true;

			if( Module1.bAbortStartup == false ){

				if( this.qtvVerInfo.strLicensedTo == null )
					this.qtvVerInfo.strLicensedTo = "";
			
				string strLicensedTo;
				// The first four characters are dropped when the string is longer than four. For
				// example, ABCDEFGH becomes EFGH, and ABCDE becomes E. Strings of four characters
				// or fewer are used whole.
				if( this.qtvVerInfo.strLicensedTo.Length > 4 ){
					strLicensedTo = this.qtvVerInfo.strLicensedTo.Substring(4);
				}
				else {
					strLicensedTo = this.qtvVerInfo.strLicensedTo;
				}
				// Only the label's vertical offset differs: 20 normally, 0 when bJp is set.
				if( !this.gCfg.bJp ) {
					Rectangle pos = new Rectangle(25,20,240,28);

					InitDrLab( strLicensedTo,this.panLabel ,pos);
				}else {
					Rectangle pos = new Rectangle(25,0,240,28);
					InitDrLab( strLicensedTo,this.panLabel ,pos );
				}
	
				this.txtBx2.Text = strLicensedTo;
				this.txtBx2.Font = new Font(txtBx2.Font.Name,14.0F,txtBx2.Font.Style,txtBx2.Font.Unit);
				this.txtBx2.Width = 160;
				this.ch4Sound.Visible  = false;
				this.ch5Sound.Visible  = false;
				this.pictureBox11.Visible = false;

				this.txtBx2.Visible = true;
				// A dwUSBflags value of 1, 2 or 3 requires USB media. When none was found, the
				// text boxes are hidden, the splash closes and a message is shown. Any other value
				// skips this check.
				switch( this.gCfg.dwUSBflags ){
					case 1:
					case 2:
					case 3:
						if( Module1.bIsUsbMediaFound == false ){
							this.txtBx2.Visible = false;
							this.txtBx2.Enabled = false;
							this.txtBx1.Visible = false;
							gCfg.pSplash.Close();
							MessageBox.Show("USB Media not found");
						}
					break;
				}

				// Close does not leave this method, so the checks below still run after it.
				if( Module1.bAbortStartup ){
					this.Close();
				}
				if( Module1.bIsUsbMediaFound == false ){
					this.Close();
				}else {
					// This loop blocks the current thread in 50 ms steps. It ends only when other
					// code clears bShowLicOnSplash.
					if( this.qtvVerInfo.bShowLicOnSplash ){
						do {
							System.Threading.Thread.Sleep(50);
						}while( this.qtvVerInfo.bShowLicOnSplash );
					}
					gCfg.pSplash.Close();
					if( this.gCfg.bReadConfFromINI == false ){
						CareAboutDisabledDevices();
					}
					// An INI configuration or the auto-start setting turns auto-start on. The WaitF dialog can turn it off
					// again, and only if it is still on afterwards does timerStart fire the test
					// run.
					if( this.gCfg.bReadConfFromINI || this.gCfg.bAutoStart ) {
						// bAutoStart is forced on before WaitF opens. The comparison with the
						// local value, which is always true, then asks whether the dialog switched
						// auto-start off.
						this.gCfg.bAutoStart = true; 
						WaitF form = new WaitF(this.gCfg);
						form.ShowDialog();
						if( this.gCfg.bAutoStart == bAutoStart ){
							this.timerStart.Start();
						}
					}
					// timerOneSec is started whether or not auto-start was armed.
					this.timerOneSec.Start();
				}
				// The text boxes shown earlier in this method are hidden again on the way out.
				this.txtBx2.Visible = false;
				txtBx2.Enabled = false;
				this.txtBx1.Visible = false;
			}else {
				gCfg.pSplash.Close();
			}
		}

		/// <summary>
		/// One-shot: the timer stops itself on its first tick. When bAutoCompare is set, the
		/// comparecomp dialog first receives the Module1 functions it calls back into, through
		/// InitF1 to InitF6, and only then is shown modally.
		/// </summary>
		unsafe void timerOneSec_Tick(object sender,EventArgs g){
					
			Form rForm=this;
	
			rForm.TopMost = false;

			this.timerOneSec.Stop();

			if( this.gCfg.bAutoCompare ){			
	
				comparecomp form = new comparecomp(this.gCfg);

				form.InitF1(Module1.GetNameByVol);
				form.InitF2(Module1.GetDeviceInfo);
				form.InitF3(Module1.GetMBInfo);
				form.InitF4
					(Module1.Init,Module1.Init2,Module1.WriteString,Module1.ReadString,
					 Module1.ReadBool,Module1.WriteBool,Module1.ReadInteger,Module1.WriteInteger,
					 Module1.ReadFloat,Module1.WriteFloat,Module1.GetTestInfo);
				form.InitF5(Module1.GetCpuInfo,Module1.GetCpuSpeed, Module1.GetCpuName );
				form.InitF6(Module1.GetVideoInfo);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Counts checked and disabled processor boxes. Select All is turned off once checked plus
		/// disabled covers every box. For example, 4 boxes with 1 disabled and 3 checked gives 4,
		/// so only Select None stays on. With 2 checked the sum is 3, so both buttons are on. With
		/// none checked, Select None is off.
		/// </summary>
		void ProcessBtnForCPU() {
			bool bChecked = true;
			int cntr = 0;
			int totCntr = 0;
			int disCntr = 0;

			for(int i =0;i<_pCbProc.Length;i++ ) {
				if( this._pCbProc[i].Checked == bChecked ){
					cntr++;
				}
				if( this._pCbProc[i].Enabled == false ) {
					disCntr++;
				}
			}
			if( cntr == 0){

				this.btnSelNoneCPU.Enabled = false;
				this.btnSelAllCPU.Enabled = true;
			}
			totCntr = cntr+disCntr;
			if( totCntr == this._pCbProc.Length ) {
				this.btnSelAllCPU.Enabled = false;
				this.btnSelNoneCPU.Enabled = true;
			}else if( ( cntr != 0 )&&(totCntr != this._pCbProc.Length) ){
				this.btnSelNoneCPU.Enabled = true;
				this.btnSelAllCPU.Enabled = true;
			}
		}

		private void tabPageMain2_Enter(object sender, EventArgs g){
			ProcessBtnForCPU();
		}

		/// <summary>
		/// Unchecks every box, including disabled ones, and then recomputes the button states.
		/// </summary>
		private void btnSelNoneCPU_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbProc.Length;i++ ) {
				_pCbProc[i].Checked = false;
			}
			ProcessBtnForCPU();
		}

		/// <summary>
		/// Only enabled boxes are checked, matching ProcessBtnForCPU, which counts disabled boxes
		/// as already done.
		/// </summary>
		private void btnSelAllCPU_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbProc.Length;i++ ) {
				if( this._pCbProc[i].Enabled == true ) {
					this._pCbProc[i].Checked = true;
				}
			}

			ProcessBtnForCPU();
		}

		private void panProcProp_Click(object sender, EventArgs g){
			ProcessBtnForCPU();
		}

		private void panProcProp_Paint_1(object sender, PaintEventArgs g){

		}

		private void ch1Proc_CheckStateChanged(object sender, EventArgs g){
			ProcessBtnForCPU();
		}

		/// <summary>
		/// Same rule as ProcessBtnForCPU, applied to the memory check boxes and their two buttons.
		/// </summary>
		private void ProcessBtnForMem() {
			bool bChecked = true;
			int cntr = 0;
			int totCntr = 0;
			int disCntr = 0;

			for(int i =0;i<_pCbMem.Length;i++ ) {
				if( this._pCbMem[i].Checked == bChecked ){
					cntr++;
				}
				if( this._pCbMem[i].Enabled == false ) {
					disCntr++;
				}
			}
			if( cntr == 0){

				this.btnSelNoneMEM.Enabled = false;
				this.btnSelAllMEM.Enabled = true;
			}
			totCntr = cntr+disCntr;
			if( totCntr == this._pCbMem.Length ) {
				this.btnSelAllMEM.Enabled = false;
				this.btnSelNoneMEM.Enabled = true;
			}else if( ( cntr != 0 )&&(totCntr != this._pCbMem.Length) ){
				this.btnSelNoneMEM.Enabled = true;
				this.btnSelAllMEM.Enabled = true;
			}
		}
		
		private void btnSelNoneMEM_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbMem.Length;i++ ) {
				_pCbMem[i].Checked = false;
			}
			ProcessBtnForMem();
		}


		private void btnSelAllMEM_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbMem.Length;i++ ) {
				if( this._pCbMem[i].Enabled == true ) {
					this._pCbMem[i].Checked = true;
				}
			}
			ProcessBtnForMem();
		}

		private void ch1Mem_CheckStateChanged(object sender, EventArgs g){
			ProcessBtnForMem();
		}


		private void pictureBox5_DoubleClick(object sender, EventArgs g){
			// Double-clicking the picture toggles the first monitor check box.
			this.ch1Mon.Checked = !this.ch1Mon.Checked;
		}

		private void btnSelSoundFile_Click_1(object sender, EventArgs g){
			if( this.openSoundFileDlg.ShowDialog() == DialogResult.OK ){
				this.txtBxSoundPath.Text = this.openSoundFileDlg.FileName;
			}
		}
		/// <summary>
		/// Clears the lstVolumes items and every HDD check box. lstVolumes2 is left as it is.
		/// </summary>
		private void btnSelNoneHDD_Click(object sender, EventArgs g){
			for(int i = 0; i < this.lstVolumes.Items.Count; i++ ){
				this.lstVolumes.Items[i].Checked = false;
			}
			for(int i =0;i<_pCbHdd.Length;i++ ) {
				_pCbHdd[i].Checked = false;
			}
		}

		void btnSelAllHDD_Click(object sender, EventArgs g) {

			// Checking the lstVolumes items raises ItemChecked, which can refresh the HDD buttons
			// through lstVolumes_ItemChecked.
			for(int i = 0; i < this.lstVolumes.Items.Count; i++ ){
				this.lstVolumes.Items[i].Checked = true;
				
			}

			for(int i =0;i<_pCbHdd.Length;i++ ) {
				if( this._pCbHdd[i].Enabled == true ) {
					this._pCbHdd[i].Checked = true;
				}
			}
		}

		/// <summary>
		/// Combines the HDD check boxes with lstVolumes only; lstVolumes2 is not counted. Select
		/// All goes off only when every box is checked or disabled and every volume is checked. The
		/// last branch covers volumes checked with no boxes checked. For example, 0 boxes and 2 of
		/// 3 volumes enables both buttons.
		/// </summary>
		void ProcessBtnForHDD() {
			bool bChecked = true;
			int cntr = 0;
			int lstCntr = 0;
			int totCntr = 0;
			int disCntr = 0;
			int lstTotCntr = 0;

			for(int i =0;i<_pCbHdd.Length;i++ ) {
				if( this._pCbHdd[i].Checked == bChecked ){
					cntr++;
				}
				if( this._pCbHdd[i].Enabled == false ) {
					disCntr++;
				}
			}

			for(int i = 0; i < lstVolumes.Items.Count; i++ ) {
				if( this.lstVolumes.Items[i].Checked  ){
					lstCntr++;
				}
			}

			if(( lstCntr == 0 )&&(cntr == 0)){
				this.btnSelNoneHDD.Enabled = false;
				this.btnSelAllHDD.Enabled = true;
				
			}

			totCntr = cntr+disCntr;
			lstTotCntr = lstCntr;
			if( (totCntr == this._pCbHdd.Length) && (lstTotCntr == this.lstVolumes.Items.Count) )	{
				this.btnSelAllHDD.Enabled = false;
				this.btnSelNoneHDD.Enabled = true;
			}else if( ( cntr != 0 )&&(totCntr != this._pCbHdd.Length) ){
				this.btnSelNoneHDD.Enabled = true;
				this.btnSelAllHDD.Enabled = true;
			}else if( ( lstCntr != 0 )||( cntr != 0 ) ){
				this.btnSelNoneHDD.Enabled = true;
				this.btnSelAllHDD.Enabled = true;
			}
	
		
		}

		private void ch1Hdd_CheckStateChanged(object sender, EventArgs g){
			ProcessBtnForHDD();
		}

		private void btnSelNoneMON_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbMon.Length;i++ ) {
				_pCbMon[i].Checked = false;
			}
		}

		private void btnSelAllMON_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbMon.Length;i++ ) {
				if( this._pCbMon[i].Enabled == true ) {
					this._pCbMon[i].Checked = true;
				}
			}
		}

		private void btnSelAllMB_Click(object sender, EventArgs g){
			// Unlike the other Select All handlers, this checks every motherboard box, enabled or
			// not.
			for(int i =0;i<_pCbMB.Length;i++ ) {
				_pCbMB[i].Checked = true;
			}
		}

		private void btnSelNoneMB_Click(object sender, EventArgs g){
			for(int i =0;i<_pCbMB.Length;i++ ) {
				_pCbMB[i].Checked = false;
			}
		}

		private void ch1MB_CheckStateChanged(object sender, EventArgs g){
			ProcessBtnForMB();
		}

		/// <summary>
		/// Disabled boxes are not counted here, so Select All turns off only when every motherboard
		/// box is checked. For example, 3 of 3 checked leaves only Select None on, and 1 of 3
		/// enables both.
		/// </summary>
		void ProcessBtnForMB() {
			bool bChecked = true;
			int cntr = 0;

			for(int i =0;i<_pCbMB.Length;i++ ) {
				if( this._pCbMB[i].Checked == bChecked ){
					cntr++;
				}
			}
			if( cntr == 0){
				this.btnSelNoneMB.Enabled = false;
				this.btnSelAllMB.Enabled = true;
			}
			if( cntr == this._pCbMB.Length ) {
				this.btnSelAllMB.Enabled = false;
				this.btnSelNoneMB.Enabled = true;
			}else if( ( cntr != 0 )&&(cntr != this._pCbMB.Length) ){
				this.btnSelNoneMB.Enabled = true;
				this.btnSelAllMB.Enabled = true;
			}
		}

		private void ch1Mon_CheckStateChanged(object sender, EventArgs g){
			ProcessBtnForMON();
		}

		/// <summary>
		/// Same counting as ProcessBtnForMB, applied to the monitor check boxes.
		/// </summary>
		void ProcessBtnForMON() {
			bool bChecked = true;
			int cntr = 0;

			for(int i =0;i<_pCbMon.Length;i++ ) {
				if( this._pCbMon[i].Checked == bChecked ){
					cntr++;
				}
			}
			if( cntr == 0){

				this.btnSelNoneMON.Enabled = false;
				this.btnSelAllMON.Enabled = true;
			}
			if( cntr == this._pCbMon.Length ) {
				this.btnSelAllMON.Enabled = false;
				this.btnSelNoneMON.Enabled = true;
			}else if( ( cntr != 0 )&&(cntr != this._pCbMon.Length) ){
				this.btnSelNoneMON.Enabled = true;
				this.btnSelAllMON.Enabled = true;
			}
		}

		private void btnSelAllDVD_Click(object sender, EventArgs g){
			// Only enabled DVD boxes are checked, as in the other Select All handlers.
			for(int i =0;i<_pCbDVD.Length;i++ ) {
				if( this._pCbDVD[i].Enabled == true ) {
					this._pCbDVD[i].Checked = true;
				}
			}
		}

		private void btnSelNoneDVD_Click(object sender, EventArgs g){
			for(int i =0; i<_pCbDVD.Length;i++ ) {
				_pCbDVD[i].Checked = false;
			}
		}
	}
}
