/*
 * Builds one row panel per hardware test inside a shared main panel and drives that test's run and
 * its status rows. The base class myControlsL holds the shared state and UI; the WiFi and CPU
 * subclasses add the thread test object, the window handle, the sub-test check, the list and grid
 * rows, and progress handling in WndProc. A subclass constructor runs first, then Init, then
 * FillDataGird, which sets the grid row index that Run and the grid helpers use. Run hands the
 * control's handle and the shared stop flag to the test; window messages reaching that handle
 * become ProgressStep calls, and onTestFinished and onAllTestsDone report back to the form through
 * Invoke.
 */
#pragma warning disable 1591

using System;
using System.IO;

namespace MinoVo {
	public partial class Form1 : System.Windows.Forms.Form {
		public partial class myControlsL : System.Windows.Forms.UserControl
		{
			/// <summary>
			/// Container that receives this row's panel; set once in Init.
			/// </summary>
			protected System.Windows.Forms.Panel _pMainPanel;
			public System.Windows.Forms.Panel _pPanel;
			public System.Windows.Forms.PictureBox _picProgress;
			public System.Windows.Forms.PictureBox _picIcon;
			public System.Windows.Forms.Label _lblHardName;
			public System.Windows.Forms.Label _lblHardType;
			public System.Windows.Forms.CheckBox _chBox;
			public System.Windows.Forms.Button _btnConfig;
			public System.Windows.Forms.Button _btnInfo;
			public System.Windows.Forms.ImageList _imgLstIcon;
			public System.Drawing.Image _pIconImage;
			public System.Windows.Forms.ToolTip _toolTip1;
			public System.Windows.Forms.ToolTip _toolTip2;
			public Form1 _pForm;
			/// <summary>
			/// Type code from the caller, returned by GetControlType and passed on to ConfigShow
			/// and InfoShow.
			/// </summary>
			public int _itype;
			public int _iDevIndex;
			public BaseCfg _pCfg;
			public string _iniSectName;
			public Form1.myThreadTest _pTreadTest;
			public System.Windows.Forms.ListView _pListView;
			public System.Windows.Forms.DataGridView _pdgvStatus;
			protected int _baseLVindx;
			/// <summary>
			/// Row of this device in the status grid; -1 until FillDataGird adds one. Only
			/// HideSolutionLnk checks for -1, and the other grid writers index it directly.
			/// </summary>
			public int _baseDGindx;
			/// <summary>
			/// While true, right-clicks and the config and info buttons are ignored and checkbox
			/// clicks are undone; read and written through LockButtn.
			/// </summary>
			public bool _btestRunning;
			/// <summary>
			/// Percent already passed to the form through ProgressStep, so each message adds only
			/// the difference; reset to 0 in InitTest.
			/// </summary>
			protected byte ucPersentDone;
			protected byte ucPersentCur;
			/// <summary>
			/// This control's own window handle, taken in the subclass constructors and handed to
			/// the test in InitTest.
			/// </summary>
			protected unsafe HWND__* _hwChild;
			private System.Windows.Forms.ContextMenuStrip _pPanelMenu;

			/// <summary>
			/// When false the panel is greyed out, and SelectTest and TestSelected will not check
			/// the box.
			/// </summary>
			private bool _bTestPossible;
			public int _inumPass;
			public int _inumFail;
			public string _strIniSection;
			/// <summary>
			/// Refreshed by IsAnySubtestsSelected overrides; the base version is empty, so without
			/// an override it keeps the constructor's true.
			/// </summary>
			protected bool _bAnySubTestSelected;
			/// <summary>
			/// Pass count for a run; the CPU panel multiplies it by its selected sub-test count to
			/// size the progress.
			/// </summary>
			public int iNumToRun;
			public int iNumDone;
			protected int _iRuntype;
			public int _iControlIndx;
			public string strHPcode;
			/// <summary>
			/// Once set, TestPossible = true no longer re-enables the config button.
			/// </summary>
			private bool bLockConfigBtnForEver;
			/// <summary>
			/// Gates ShowSolutionLnk.
			/// </summary>
			private bool _bSolutionAvail;


			public int GetControlType() {
				return _itype;
			}

			/// <summary>
			/// Sets defaults that Init does not touch; on failure the partly built control is
			/// disposed and the exception rethrown.
			/// </summary>
			public myControlsL() {
				try{
					bLockConfigBtnForEver = false;
					_bTestPossible = true;
					_bAnySubTestSelected = true;
					_strIniSection = "";
					_baseDGindx = -1;
				} catch {
					Dispose(true);
					throw;
				}
			}

			/// <summary>
			/// Must run once after construction. It builds the row panel and its children, adds the
			/// panel to pMainPanel, and sets the checkbox from pCfg.RunTests before the handlers
			/// are attached. pCfg must be non-null and imgLstIcon must hold at least one image for
			/// index 0; ProgressColor needs four.
			/// </summary>
			public void Init(Form1 pForm, System.Windows.Forms.Panel pMainPanel, System.Drawing.Point point,
						System.Drawing.Image pIconImage, 
			   	        System.Windows.Forms.ImageList imgLstIcon, 
						System.Drawing.Image pBtnCfgImage,
						System.Drawing.Image pBtnInfImage,
						System.Windows.Forms.ToolTip toolTip1,
						System.Windows.Forms.ToolTip toolTip2,
						int itype,
						int iDevIndex,
						BaseCfg pCfg,
						string iniSectName,
						System.Windows.Forms.ListView pListView,
						System.Windows.Forms.DataGridView dgvStatus,
						System.Windows.Forms.ContextMenuStrip pPanelMenu,
						int iControlIndx,
						bool bSolutionAvail
			) {

				_bSolutionAvail = bSolutionAvail;
				_iControlIndx = iControlIndx;

				_inumPass = 0;
				_inumFail = 0;
				_pMainPanel = pMainPanel;
				_imgLstIcon = imgLstIcon;
				_toolTip1 = toolTip1;
				_toolTip2 = toolTip2;
				_pIconImage = pIconImage;
				_pForm = pForm;
				_pCfg  = pCfg;
				_itype = itype;
				_iDevIndex = iDevIndex;

				// panel
				//
				_pPanel = new System.Windows.Forms.Panel();
				// Paired with ResumeLayout at the end, so adding the children does not relayout
				// the panel each time.
				_pPanel.SuspendLayout();

				// Both fields get the same name; _strIniSection is the one passed to ConfigShow
				// and InfoShow.
				_iniSectName = _strIniSection = iniSectName;
				_pListView = pListView;
				_pdgvStatus = dgvStatus;
				_btestRunning = false;
				_pPanelMenu = pPanelMenu;

				// Placed before it is added, so its window is made at its final size.
				_pPanel.Location = point;
				_pPanel.Size = new System.Drawing.Size(403, 82);
				_pMainPanel.Controls.Add(_pPanel);
				_pPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				_pPanel.BackColor = System.Drawing.Color.LightSteelBlue;
				_pPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(_Panel_MouseUp);

				// picProgress
				// 
				_picProgress = new System.Windows.Forms.PictureBox();

				_picProgress.BackColor = System.Drawing.Color.Transparent;
				// Image 0 is the starting state; ProgressColor later switches among images 0 to 3.
				_picProgress.Image = imgLstIcon.Images[0];
				_picProgress.Location = new System.Drawing.Point(4, 7);
				_picProgress.Name = "_picProgress";
				_picProgress.Size = new System.Drawing.Size(26, 68);
				_picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
				_picProgress.TabIndex = 0;
				_picProgress.TabStop = false;
				
				// picIcon
				// 
				_picIcon = new System.Windows.Forms.PictureBox();

				_picIcon.BackColor = System.Drawing.Color.Transparent;
				_picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				_picIcon.Image = _pIconImage;
				_picIcon.Location = new System.Drawing.Point(36, 7);
				_picIcon.Name = "picIcon";
				_picIcon.Size = new System.Drawing.Size(90, 68);
				_picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
				_picIcon.TabIndex = 1;
				_picIcon.TabStop = false;

				// lblHardName
				//
				_lblHardName = new System.Windows.Forms.Label();
				_lblHardName.AutoSize = true;
				_lblHardName.Location = new System.Drawing.Point(135, 62);
				_lblHardName.Name = "_lblHardName";
				_lblHardName.Size = new System.Drawing.Size(13, 13);
				// Caps the auto-sized width: 135 + 210 = 345 ends before the info button at x 347.
				// The full text is put in a tooltip when the rows are filled.
				_lblHardName.MaximumSize = new System.Drawing.Size(210, 20);
				_lblHardName.TabIndex = 5;
				_lblHardName.Text = "L";
				_lblHardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, 
					System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 
					((byte)(204)));
				_lblHardName.ForeColor = System.Drawing.Color.Blue;

				_lblHardType = new System.Windows.Forms.Label();
				_lblHardType.AutoSize = true;
				_lblHardType.Location = new System.Drawing.Point(135, 7);
				_lblHardType.Name = "_lblHardType";
				_lblHardType.Size = new System.Drawing.Size(13, 13);
				_lblHardType.TabIndex = 4;
				_lblHardType.Text = "L";
				_lblHardType.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, 
					System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 
					((byte)(204)));
				

				// chBox
				//
				_chBox = new System.Windows.Forms.CheckBox();
				_chBox.AutoSize = true;
				_chBox.Location = new System.Drawing.Point(375, 14);
				_chBox.Name = "chBox";
				_chBox.Size = new System.Drawing.Size(15, 14);
				_chBox.TabIndex = 2;
				_chBox.UseVisualStyleBackColor = true;
				_toolTip1.SetToolTip(_chBox, "Check this CheckBox to Enable this hardware test");

				//btn
				//
				_btnConfig = new System.Windows.Forms.Button();
				_btnConfig.Location = new System.Drawing.Point(372, 57);
				_btnConfig.Name = "btnConfig";
				_btnConfig.Size = new System.Drawing.Size(19, 19);
				_btnConfig.TabIndex = 3;
				_btnConfig.UseVisualStyleBackColor = true;
				_btnConfig.BackColor = System.Drawing.Color.LightGoldenrodYellow;
				_btnConfig.Image = pBtnCfgImage;
				_btnConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
				_btnConfig.Click += new System.EventHandler(_btnConfig_Click);
				_toolTip1.SetToolTip(_btnConfig, "Click this button for advanced test configuration");

				_btnInfo = new System.Windows.Forms.Button();
				_btnInfo.Location = new System.Drawing.Point(347, 57);
				_btnInfo.Name = "btnInfo";
				_btnInfo.Size = new System.Drawing.Size(19, 19);
				// Both buttons share TabIndex 3.
				_btnInfo.TabIndex = 3;
				_btnInfo.UseVisualStyleBackColor = true;
				_btnInfo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
				_btnInfo.Image = pBtnInfImage;
				_btnInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
				_btnInfo.Click += new System.EventHandler(_btnInfo_Click);
				_toolTip1.SetToolTip(_btnInfo, "Click this button to view hardware information");


				_pPanel.Controls.Add(_picProgress);

				_pPanel.Controls.Add(_picIcon);
				_pPanel.Controls.Add(_lblHardName);
				_pPanel.Controls.Add(_lblHardType);
				_pPanel.Controls.Add(_chBox);
				_pPanel.Controls.Add(_btnConfig);
				_pPanel.Controls.Add(_btnInfo);


				// Checked is set before the CheckedChanged and Click handlers are attached, so
				// this initial state runs no handler. Only RunTests == 1 counts as checked.
				if ( _pCfg.RunTests == 1 ) {
					_chBox.Checked = true; 
				} else {
					_chBox.Checked = false;
				}
				// CheckedChanged, which every change of a two-state box raises; Mono raises
				// CheckStateChanged only for clicks.
				_chBox.CheckedChanged += new System.EventHandler(_chBox_CheckStateChanged);
				// Click runs after the toggle; while a test runs, _chBox_Click flips it back.
				_chBox.Click += new System.EventHandler(_chBox_Click);

				InitSpec();
				_pPanel.ResumeLayout();
			}

		/// <summary>
		/// Opens the panel's context menu at the cursor, in panel coordinates, on a right button
		/// release when no test is running.
		/// </summary>
		private void _Panel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
					 if ( !_btestRunning && e.Button == System.Windows.Forms.MouseButtons.Right ) {
						 System.Drawing.Point point1 = new System.Drawing.Point(e.X, e.Y);
						 _pPanelMenu.Show(_pPanel, point1);
					 }
				 }


		/// <summary>
		/// Moves the selection highlight: the previous current control goes back to a flat border,
		/// this panel gets a 3D border and becomes pCurControl, then the form shows the config for
		/// this device. The casts to object make the comparison by reference.
		/// </summary>
		private void _btnConfig_Click(object sender, System.EventArgs e) {
					 if ( !_btestRunning ) {
						 Form1.myControlsL pPrevControl = _pForm.pCurControl;
						 if ( pPrevControl != null && (object)pPrevControl != (object)this ) {
							 _pForm.pCurControl._pPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						 }
						 _pPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
						 _pForm.pCurControl = this;

						 _pForm.ConfigShow(_itype, _pCfg, _strIniSection);
					 }
				 }

		/// <summary>
		/// Same selection steps as the config button, then the form shows the device information.
		/// </summary>
		private void _btnInfo_Click(object sender, System.EventArgs e) {
					 if ( !_btestRunning ) {
						 Form1.myControlsL pPrevControl = _pForm.pCurControl;
						 if ( pPrevControl != null && (object)pPrevControl != (object)this ) {
							 _pForm.pCurControl._pPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
						 }
						 _pPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
						 _pForm.pCurControl = this;

						 _pForm.InfoShow(_itype, _pCfg, _strIniSection);
					 }
				 }

		/// <summary>
		/// Undoes the toggle the click just made while a test runs. Setting Checked again raises
		/// CheckedChanged a second time.
		/// </summary>
		private void _chBox_Click(object sender, System.EventArgs e) {
					 if ( _btestRunning ) {
						 if ( _chBox.Checked ) {
							 _chBox.Checked = false; 
						 } else {
							 _chBox.Checked = true; 

						 }
					 }
				 }

		/// <summary>
		/// Unchecks regardless of state; RunTests is not changed here.
		/// </summary>
		public void DeSelectTest() {
					_chBox.Checked = false;
				}

		/// <summary>
		/// Checks only when the test is possible and some sub-test is selected; otherwise it leaves
		/// the box as it is.
		/// </summary>
		public void SelectTest() {
					if ( _bTestPossible && _bAnySubTestSelected  ) {
						_chBox.Checked = true;
					}
				}

		/// <summary>
		/// Values 0 to 3 show the image at that index; anything else, for example 7 or -1, falls
		/// back to image 0.
		/// </summary>
		public int ProgressColor {
					set {
						switch (value)
						{
						case 0:
							_picProgress.Image = _imgLstIcon.Images[0];
							break;
						case 1:
							_picProgress.Image = _imgLstIcon.Images[1];
							break;
						case 2:
							_picProgress.Image = _imgLstIcon.Images[2];
							break;
						case 3:
							_picProgress.Image = _imgLstIcon.Images[3];
							break;
						default:
							_picProgress.Image = _imgLstIcon.Images[0];
							break;
						}
					}
				}

		public void LockInfoBtn() {
					_btnInfo.Enabled = false;
				}
		/// <summary>
		/// Also sets the flag, so a later TestPossible = true will not re-enable this button.
		/// </summary>
		public void LockConfigTestBtnForEver() {
					bLockConfigBtnForEver = true;
					_btnConfig.Enabled = false;
				}

		/// <summary>
		/// Only stores the running flag; it enables or disables no control itself.
		/// </summary>
		public bool LockButtn {
					get {
						return _btestRunning;
					}
					set {
						_btestRunning = value;
					}
				}
		/// <summary>
		/// The setter first refreshes the sub-test flag through ProccessCfgChange. A true value
		/// sticks only when the test is possible and some sub-test is selected; otherwise RunTests
		/// becomes 0 and the box is disabled. false clears RunTests and the box but leaves Enabled
		/// alone. The getter treats any nonzero RunTests as true.
		/// </summary>
		public bool TestSelected {
					set {
						ProccessCfgChange();
						if ( value ) {
							if ( _bTestPossible && _bAnySubTestSelected ) {
								_pCfg.RunTests = 1;
								_chBox.Enabled = true;
								_chBox.Checked = true;
							} else {
								_pCfg.RunTests = 0;
								_chBox.Enabled = false;
								_chBox.Checked = false;
							}
						} else {
							_pCfg.RunTests = 0;
							_chBox.Checked = false;
						}
					}
					get {
						return (_pCfg.RunTests==0)?false:true;
					}
				}

		/// <summary>
		/// true restores the colour, re-syncs the box from RunTests and re-enables the buttons,
		/// except a config button locked for ever. false greys the panel and disables everything.
		/// RunTests itself is left unchanged either way.
		/// </summary>
		public bool TestPossible {
					set {
						_bTestPossible = value;
						if ( value ) {
							_pPanel.BackColor = System.Drawing.Color.LightSteelBlue;
							_chBox.Checked = (_pCfg.RunTests==0)?false:true;
							_chBox.Enabled = true;
							if ( !bLockConfigBtnForEver ) {
								_btnConfig.Enabled = true;
							}
							_btnInfo.Enabled = true;									
						} else {
							_pPanel.BackColor = System.Drawing.Color.Gainsboro;
							_chBox.Checked = false;
							_chBox.Enabled = false;
							_btnConfig.Enabled = false;
							_btnInfo.Enabled = false;
						}
					}
					get {
						return _bTestPossible;
					}
				}

		/// <summary>
		/// Writes the status grid, not the list view: columns 2 and 3 reset to "0". FillDataGird
		/// must have run first.
		/// </summary>
		public virtual void ZeroListView(){
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
				}
		/// <summary>
		/// Empty hooks in the base; the subclasses fill them in.
		/// </summary>
		public virtual void FillListView(){}
		public virtual void FillDataGird(){}
		public virtual void UpdateListViewOnCheckBoxClicked(){}
		public virtual void UpdateDataGridOnCheckBoxClicked(){}
		public virtual void InitSpec(){}
		/// <summary>
		/// Counts this device into the global running total and clears its solution cell. Then
		/// itype 0 runs synchronously and any other value runs on the test's thread.
		/// </summary>
		public void Run(int itype) {
						Form1.iTestsRunningG = Form1.iTestsRunningG + 1u;
						_pdgvStatus.Rows[_baseDGindx].Cells[1].Value = "";
						_iRuntype = itype;
						if (itype == 0) {
							RunTestSync();
						} else {
							RunTest();
						}
				}
		/// <summary>
		/// Both paths reset progress and initialise the test before starting it; _pTreadTest is
		/// created only in the subclass constructors.
		/// </summary>
		protected virtual void RunTest(){ InitTest(); _pTreadTest.RunTest(); }
		protected virtual void RunTestSync(){ InitTest(); _pTreadTest.RunTestSync(); }

		/// <summary>
		/// Hands the test its window, config, control and stop flag: Module1.cancelTests, which Stop
		/// sets. A static field does not move, so the test may keep its address.
		/// </summary>
		private unsafe void InitTest() {
					ucPersentDone = 0;
					ucPersentCur = 0;
					fixed (bool* pStop = &Module1.cancelTests) {
						_pTreadTest.Init(_hwChild, _pCfg, this, pStop);
					}
				}

		/// <summary>
		/// Called on the test's thread when the device has run all its passes: its progress stands at
		/// 100 unless Stop ended it; the form ends the run once every device has.
		/// </summary>
		public void onAllTestsDone() {
					// Invoke blocks the test thread until the UI thread has run this. Example:
					// with 62 percent already reported, ProgressStep(38) tops this device up to
					// 100; a cancelled run gets no top-up.
					_pForm.Invoke(new System.Windows.Forms.MethodInvoker(delegate {
						if (!Module1.cancelTests) {
							_pForm.ProgressStep(100 - ucPersentDone);
							ucPersentDone = 100;
						}
						Form1.iTestsDoneG = Form1.iTestsDoneG + 1u;
						_pForm.pAllControlsTestFin();
					}));
				}
		/// <summary>
		/// Needs the grid row from FillDataGird; it shows the text only when a solution was said to
		/// be available in Init.
		/// </summary>
		public void ShowSolutionLnk() {
					if (_bSolutionAvail) {
						_pdgvStatus.Rows[_baseDGindx].Cells[1].Value = "Solution";
					}
				}
		/// <summary>
		/// Safe to call before the grid row exists, because of the -1 check.
		/// </summary>
		public void HideSolutionLnk() {
					int iBaseDGindx = _baseDGindx;
					if (iBaseDGindx != -1) {
						_pdgvStatus.Rows[iBaseDGindx].Cells[1].Value = "";
					}
				}
		/// <summary>
		/// The base version only shows an error box; the CPU panel overrides it with the real
		/// mapping.
		/// </summary>
		public virtual void SetCfg(System.Windows.Forms.CheckBox[] pCb){
				System.Windows.Forms.MessageBox.Show("Virtual base method didn't overloaded", "Error");
				}

		public virtual void IsAnySubtestsSelected() {}

		/// <summary>
		/// Refreshes the sub-test flag and acts only while the test is possible. With no sub-test
		/// selected it clears RunTests and disables and unchecks the box; with some selected it
		/// re-enables the box but does not check it.
		/// </summary>
		public void ProccessCfgChange() {
						IsAnySubtestsSelected();

						if ( _bTestPossible ) {
							if ( _bAnySubTestSelected ) {
								_chBox.Enabled = true;
							} else {
								_pCfg.RunTests = 0;
								_chBox.Enabled = false;
								_chBox.Checked = false;
							}
						}
				}
	} // class myControlsL

	/// <summary>
	/// WiFi row: the test reports progress as a whole percent in a window message and its results
	/// through onTestFinished.
	/// </summary>
	public class myControlsWiFi : Form1.myControlsL
	{

		/// <summary>
		/// Message 1134 carries a percent in WParam; other messages go to the base. Only increases
		/// are reported: with 30 done and 45 received, ProgressStep(15) runs and done becomes 45. A
		/// lower or equal value changes nothing.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if ( m.Msg != 1134) {
				base.WndProc(ref m);
			} else {
				// The byte cast keeps only the low 8 bits of WParam.
				byte percent = (byte)(m.WParam.ToInt32());
				ucPersentCur = percent;
				byte done = ucPersentDone;
				if ( percent > done) {
					_pForm.ProgressStep(percent - done);
					ucPersentDone = ucPersentCur;
				}
			}
		}


		public override void IsAnySubtestsSelected() {
					_bAnySubTestSelected = Module1.isAnyWiFiSubTestsSelected((WiFiCfg)this._pCfg);
		}

	/// <summary>
	/// Reading Handle creates the control's window, so the handle exists before InitTest passes it
	/// to the test.
	/// </summary>
	public unsafe myControlsWiFi() {
				try {
					_pTreadTest = new Form1.wifiThreadTest();
					_hwChild = (HWND__*)this.Handle;
				} catch {
					Dispose(true);
					throw;
				}
			}

	public override void SetCfg(System.Windows.Forms.CheckBox[] pCb)
				{ // do not use me
				System.Windows.Forms.MessageBox.Show("Do not use me! public: virtual void SetCfg(cli::array< System::Windows::Forms::CheckBox^ >^ pCb) override");
				}
	/// <summary>
	/// Forwards the dialog's controls to Module1.SetWiFiCfg together with this control's own _pCfg.
	/// </summary>
	public void SetCfg2(WiFiCfg pCfg,
				 System.Windows.Forms.CheckBox[] pCh,
				 System.Windows.Forms.CheckBox chIgnore,
				 System.Windows.Forms.TextBox txtSSID,
				 System.Windows.Forms.NumericUpDown nuPercent,
				 System.Windows.Forms.ComboBox pCombo,
				 System.Windows.Forms.TextBox txtBxNetPathWiFi)
	{
				Module1.SetWiFiCfg((WiFiCfg)this._pCfg, pCh, chIgnore, txtSSID, nuPercent, pCombo, txtBxNetPathWiFi);
	}


	public override void InitSpec(){
			}

	/// <summary>
	/// Adds a list row named after the type label and records its index for the update methods.
	/// RunTests == 1 starts both counts at "0"; otherwise both read "Skipped". The tooltip shows
	/// the name label's full text.
	/// </summary>
	public override void FillListView(){
				System.Windows.Forms.ListViewItem pItem;

				pItem = new System.Windows.Forms.ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(pItem);
				_baseLVindx = pItem.Index;
				if (_pCfg.RunTests == 1) {
					pItem.SubItems.Add("0");
					pItem.SubItems.Add("0");
				} else {
					pItem.SubItems.Add("Skipped");
					pItem.SubItems.Add("Skipped");
				}

				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

	/// <summary>
	/// Adds a grid row and records its index. Column 0 is the type, columns 2 and 3 are counts or
	/// "Skipped", and column 1 is left for the solution text.
	/// </summary>
	public override void FillDataGird(){
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1) {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
				} else {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}

				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

	/// <summary>
	/// Re-syncs the recorded list row after the checkbox changes RunTests; FillListView must have
	/// run first.
	/// </summary>
	public override void UpdateListViewOnCheckBoxClicked(){
				if (_pCfg.RunTests == 1) {
					_pListView.Items[_baseLVindx].SubItems[1].Text = "0";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "0";
				} else {
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}

			}
	public override void UpdateDataGridOnCheckBoxClicked(){
				if (_pCfg.RunTests == 1) {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
				} else {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

	/// <summary>
	/// Counts one result: a nonzero iRes is a fail and opens html\wifi.html through the shell if it
	/// exists, while zero is a pass. The counters change on the calling thread; Invoke then blocks
	/// until the form's delegate has received the grid row, offset, result and control index.
	/// </summary>
	public void onTestFinished(int indxOffset, int iRes) {
		
			if ( iRes != 0 ) {
				_inumFail = _inumFail + 1;

				string strFilePath;
				string strFileName = "wifi.html";
				// Resolved against the current working directory, so the file is found only if
				// that directory holds the html folder.
				strFilePath = Path.Combine(Directory.GetCurrentDirectory(), "html");
				strFilePath = Path.Combine(strFilePath, strFileName);
				if ( File.Exists(strFilePath) ) {
					System.Diagnostics.Process.Start(strFilePath);
				}

			} else {
				_inumPass = _inumPass + 1;
			}
			iNumDone = iNumDone + 1;

			object[] _params;
			_params = new object[]{_baseDGindx, indxOffset, iRes, _iControlIndx};
			_pForm.Invoke(_pForm.pDadaGirdUpdateFin, _params);
		}

	}

	/// <summary>
	/// CPU row: progress comes from per-step messages weighted over all selected sub-tests and
	/// passes.
	/// </summary>
	public class myControlsCPU : Form1.myControlsL
	{
		/// <summary>
		/// Total sub-test runs for this run, and how many have finished so far, counted by message
		/// 2023.
		/// </summary>
		private int iTestsToDo;
		private int iTestsDone;

		/// <summary>
		/// Counts the configuration flags that equal exactly 1, out of 32; any other value does not
		/// count. Example: three flags at 1 and the rest 0 give 3.
		/// </summary>
		private int HowMany() {
			int n = 0;
			ProcCfg pCfg = (ProcCfg)this._pCfg;
			if ( pCfg.isIntelEnabled == 1) n = 1;
			if ( pCfg.isAMDEnabled == 1) n = n + 1;
			if ( pCfg.isMMXEnabled == 1) n = n + 1;
			if ( pCfg.isSSEEnabled == 1) n = n + 1;
			if ( pCfg.is3DNowEnabled == 1) n = n + 1;
			if ( pCfg.isGpMoveEnabled == 1) n = n + 1;
			if ( pCfg.isGpArithEnabled == 1) n = n + 1;
			if ( pCfg.isGpShiftEnabled == 1) n = n + 1;
			if ( pCfg.isGpLogicEnabled == 1) n = n + 1;
			if ( pCfg.isFpMoveEnabled == 1) n = n + 1;
			if ( pCfg.isFpArithEnabled == 1) n = n + 1;
			if ( pCfg.isFpTsdEnabled == 1) n = n + 1;
			if ( pCfg.isMmxMoveEnabled == 1) n = n + 1;
			if ( pCfg.isMmxArithEnabled == 1) n = n + 1;
			if ( pCfg.isMmxLogicEnabled == 1) n = n + 1;
			if ( pCfg.isMmxShiftEnabled == 1) n = n + 1;
			if ( pCfg.isSseMoveEnabled == 1) n = n + 1;
			if ( pCfg.isSseArithEnabled == 1) n = n + 1;
			if ( pCfg.isSseLogicEnabled == 1) n = n + 1;
			if ( pCfg.isSse2FpMoveEnabled == 1) n = n + 1;
			if ( pCfg.isSse2FpArithEnabled == 1) n = n + 1;
			if ( pCfg.isSse2FpLogicEnabled == 1) n = n + 1;
			if ( pCfg.isSse2IntMoveEnabled == 1) n = n + 1;
			if ( pCfg.isSse2IntArithEnabled == 1) n = n + 1;
			if ( pCfg.isSse2IntLogicEnabled == 1) n = n + 1;
			if ( pCfg.isSse2IntShiftEnabled == 1) n = n + 1;
			if ( pCfg.isSse3MoveEnabled == 1) n = n + 1;
			if ( pCfg.isSse3ArithEnabled == 1) n = n + 1;
			if ( pCfg.isSsse3ArithEnabled == 1) n = n + 1;
			if ( pCfg.isL1Enabled == 1) n = n + 1;
			if ( pCfg.isL2Enabled == 1) n = n + 1;
			if ( pCfg.isL3Enabled == 1) n = n + 1;
			return n;
		}

		/// <summary>
		/// A run's progress counts the selected sub-tests of every pass from the start.
		/// </summary>
		protected override void RunTest() { iTestsToDo = HowMany() * iNumToRun; iTestsDone = 0; base.RunTest(); }
		protected override void RunTestSync() { iTestsToDo = HowMany() * iNumToRun; iTestsDone = 0; base.RunTestSync(); }

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{	
			// Message 2023 only advances iTestsDone; the progress bar moves at the next 33767
			// message.
			switch (m.Msg) {
			case 2023: 
				    iTestsDone = iTestsDone + 1;
					break;
			case 33767: 
				{
					// The low byte of WParam is the step reached and the high byte is the step
					// count. Example: WParam 0x0A05 with iTestsToDo 4 gives 5/10 * (100/4) = 12.5.
					// With iTestsDone 1 the second term adds 1/4 * 100 = 25, so percent
					// becomes 37.
					ushort steps = (ushort)m.WParam.ToInt32();
					int ifin = iTestsDone;
					float toDo = iTestsToDo;
					byte percent = (byte)(uint)((double)(byte)steps / (double)(byte)(steps >> 8) * (100.0 / toDo) + 
							(float)((double)ifin / toDo * 100));
					// As in the WiFi panel, only an increase over what was already reported
					// reaches ProgressStep.
					ucPersentCur = percent;
					byte done = ucPersentDone;
					if ( percent > done) {
						_pForm.ProgressStep(percent - done);
						ucPersentDone = ucPersentCur;
					}
				}
					break;
			default:	
					base.WndProc(ref m);
					break;
			}

		}

		public override void IsAnySubtestsSelected() {
					_bAnySubTestSelected = Module1.isAnyProcSubTestsSelected((ProcCfg)this._pCfg);
		}

	/// <summary>
	/// Creates the CPU test object and forces the window handle into existence before any run.
	/// </summary>
	public unsafe myControlsCPU() {
				try {
					_pTreadTest = new Form1.cpuThreadTest();
					_hwChild = (HWND__*)this.Handle;
				} catch {
					Dispose(true);
					throw;
				}
			}

	public override void SetCfg(System.Windows.Forms.CheckBox[] pCb)
				{
				// Copies the checkbox states into this control's ProcCfg through
				// Module1.SetProcCfg.
				Module1.SetProcCfg((ProcCfg)this._pCfg, pCb);
				}


	/// <summary>
	/// Same row layout as the WiFi panel.
	/// </summary>
	public override void FillListView(){
				System.Windows.Forms.ListViewItem pItem;

				pItem = new System.Windows.Forms.ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(pItem);
				_baseLVindx = pItem.Index;
				if (_pCfg.RunTests == 1) {
					pItem.SubItems.Add("0");
					pItem.SubItems.Add("0");
				} else {
					pItem.SubItems.Add("Skipped");
					pItem.SubItems.Add("Skipped");
				}

				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

	public override void FillDataGird(){
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1) {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
				} else {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}

				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}


	/// <summary>
	/// Re-syncs the recorded list row after RunTests changes; it needs FillListView's index.
	/// </summary>
	public override void UpdateListViewOnCheckBoxClicked(){
				if (_pCfg.RunTests == 1) {
					_pListView.Items[_baseLVindx].SubItems[1].Text = "0";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "0";
				} else {
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}

			}
	public override void UpdateDataGridOnCheckBoxClicked(){
				if (_pCfg.RunTests == 1) {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
				} else {
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

	/// <summary>
	/// Same flow as the WiFi version, opening html\cpu.html on a failed result.
	/// </summary>
	public void onTestFinished(int indxOffset, int iRes) {
		
			if ( iRes != 0 ) {
				_inumFail = _inumFail + 1;

				string strFilePath;
				string strFileName = "cpu.html";
				strFilePath = Path.Combine(Directory.GetCurrentDirectory(), "html");
				strFilePath = Path.Combine(strFilePath, strFileName);
				if ( File.Exists(strFilePath) ) {
					System.Diagnostics.Process.Start(strFilePath);
				}

			} else {
				_inumPass = _inumPass + 1;
			}
			iNumDone = iNumDone + 1;

			object[] _params;
			_params = new object[]{_baseDGindx, indxOffset, iRes, _iControlIndx};
			_pForm.Invoke(_pForm.pDadaGirdUpdateFin, _params);
		}
	}

	public partial class myControlsMEM : Form1.myControlsL
	{
		/// <summary>
		/// Per-run counters private to this class, like those of myControlsCPU.
		/// </summary>
		private int iTestsToDo;
		private int iTestsDone;

	}
	}
}
#pragma warning restore 1591
