/*
 * A modal settings dialog that copies values from a GeneralCfg and a qtvVersionInfo into its
 * controls when it loads, and writes the user's choices back when OK is pressed. The constructor
 * clamps the run count and run time, and builds the controls. cnfgform_Load then fills the
 * controls while bLock keeps the loop-mode handlers quiet. btnOK_Click validates the log path and
 * maps the radio groups back to their integer codes. The loop-mode handlers and btnOpen_Click also
 * write into _gCfg before OK is pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static MinoVo.Helpers.ProcessesMonitor;

namespace MinoVo
{
	public class cnfgform : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copied from gVerCfg.strLicensedTo; cnfgform_Load searches it case-insensitively to
		/// decide whether the report, technician and logging controls are disabled.
		/// </summary>
		private string _strLicFor;
		private GeneralCfg _gCfg;
		private qtvVersionInfo _gVerCfg;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.OpenFileDialog odialgLog;
		private System.Windows.Forms.Panel panLogFile;
		private System.Windows.Forms.RadioButton rbNoLog;
		private System.Windows.Forms.RadioButton rbAllEvents;
		private System.Windows.Forms.RadioButton rbOnlyErrors;
		private System.Windows.Forms.RadioButton rbOnlyResults;
		private System.Windows.Forms.Panel panMethod;
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.RadioButton rbTbT;
		private System.Windows.Forms.Panel panInterval;
		private System.Windows.Forms.NumericUpDown numMinutes;
		private System.Windows.Forms.NumericUpDown numTimes;
		private System.Windows.Forms.Panel panErr;
		private System.Windows.Forms.RadioButton rbCont;
		private System.Windows.Forms.RadioButton rbStop;
		private System.Windows.Forms.RadioButton rbBeepAndCont;
		private System.Windows.Forms.Panel panReport;
		private System.Windows.Forms.TextBox txtBoxRep;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtBxTechnician;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnOpenRepPath;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.RadioButton rbMinutes;
		private System.Windows.Forms.RadioButton rbTimes;
		private System.Windows.Forms.RadioButton rbContLoop;
		/// <summary>
		/// True from construction until partway through cnfgform_Load, so setting the loop radios
		/// there does not run the CheckedChanged handlers' writes into _gCfg.
		/// </summary>
		private bool bLock;
		private System.Windows.Forms.NumericUpDown numPerc;
		private System.Windows.Forms.NumericUpDown numCycle;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chUseSleep;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panPwr;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.RadioButton rbPwrEn;
		private System.Windows.Forms.RadioButton rbPwrDis;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.TextBox tboxPath;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public cnfgform(GeneralCfg gCfg, qtvVersionInfo gVerCfg)
		{
			_gCfg= gCfg;
			bool mCanBeDisposed = false;
			try
			{
				bLock = true;
				// Required for Windows Form Designer support
				_gVerCfg = gVerCfg;
				// The ranges match numMinutes (1–720) and numTimes (1–500), so assigning these
				// values to the NumericUpDown controls in cnfgform_Load cannot throw
				// ArgumentOutOfRangeException.
				if (_gCfg.iTimeToRun < 1 || _gCfg.iTimeToRun > 720)
				{
					_gCfg.iTimeToRun = 5;
				}
				if (_gCfg.iNumToRun < 1 || _gCfg.iNumToRun > 500)
				{
					_gCfg.iNumToRun = 1;
				}
				InitializeComponent();
				_strLicFor = gVerCfg.strLicensedTo;
				mCanBeDisposed = true;
			}
			finally
			{
				// Reached only if InitializeComponent or an earlier step threw, so the half-built
				// form is disposed before the exception propagates.
				if (!mCanBeDisposed)
				{
					base.Dispose(true);
				}
			}
			return;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if( components != null )
				components.Dispose();
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cnfgform));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.odialgLog = new System.Windows.Forms.OpenFileDialog();
			this.panLogFile = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.btnOpen = new System.Windows.Forms.Button();
			this.tboxPath = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.rbNoLog = new System.Windows.Forms.RadioButton();
			this.rbAllEvents = new System.Windows.Forms.RadioButton();
			this.rbOnlyErrors = new System.Windows.Forms.RadioButton();
			this.rbOnlyResults = new System.Windows.Forms.RadioButton();
			this.panMethod = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.rbAll = new System.Windows.Forms.RadioButton();
			this.rbTbT = new System.Windows.Forms.RadioButton();
			this.panInterval = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.chUseSleep = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.numPerc = new System.Windows.Forms.NumericUpDown();
			this.numCycle = new System.Windows.Forms.NumericUpDown();
			this.rbMinutes = new System.Windows.Forms.RadioButton();
			this.rbTimes = new System.Windows.Forms.RadioButton();
			this.rbContLoop = new System.Windows.Forms.RadioButton();
			this.numMinutes = new System.Windows.Forms.NumericUpDown();
			this.numTimes = new System.Windows.Forms.NumericUpDown();
			this.panErr = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.rbStop = new System.Windows.Forms.RadioButton();
			this.rbBeepAndCont = new System.Windows.Forms.RadioButton();
			this.rbCont = new System.Windows.Forms.RadioButton();
			this.panReport = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBxTechnician = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnOpenRepPath = new System.Windows.Forms.Button();
			this.txtBoxRep = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.panPwr = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.rbPwrEn = new System.Windows.Forms.RadioButton();
			this.rbPwrDis = new System.Windows.Forms.RadioButton();
			this.panLogFile.SuspendLayout();
			this.panMethod.SuspendLayout();
			this.panInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPerc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCycle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimes)).BeginInit();
			this.panErr.SuspendLayout();
			this.panReport.SuspendLayout();
			this.panPwr.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// odialgLog
			// 
			this.odialgLog.CheckFileExists = false;
			resources.ApplyResources(this.odialgLog, "odialgLog");
			// 
			// panLogFile
			// 
			this.panLogFile.AccessibleDescription = null;
			this.panLogFile.AccessibleName = null;
			resources.ApplyResources(this.panLogFile, "panLogFile");
			this.panLogFile.BackColor = global::System.Drawing.Color.Transparent;
			this.panLogFile.BackgroundImage = null;
			this.panLogFile.Controls.Add(this.label7);
			this.panLogFile.Controls.Add(this.btnOpen);
			this.panLogFile.Controls.Add(this.tboxPath);
			this.panLogFile.Controls.Add(this.label6);
			this.panLogFile.Controls.Add(this.rbNoLog);
			this.panLogFile.Controls.Add(this.rbAllEvents);
			this.panLogFile.Controls.Add(this.rbOnlyErrors);
			this.panLogFile.Controls.Add(this.rbOnlyResults);
			this.panLogFile.Font = null;
			this.panLogFile.Name = "panLogFile";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = global::System.Drawing.Color.Transparent;
			this.label7.ForeColor = global::System.Drawing.Color.Blue;
			this.label7.Name = "label7";
			// 
			// btnOpen
			// 
			this.btnOpen.AccessibleDescription = null;
			this.btnOpen.AccessibleName = null;
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnOpen.BackgroundImage = null;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// tboxPath
			// 
			this.tboxPath.AccessibleDescription = null;
			this.tboxPath.AccessibleName = null;
			resources.ApplyResources(this.tboxPath, "tboxPath");
			this.tboxPath.BackColor = global::System.Drawing.Color.White;
			this.tboxPath.BackgroundImage = null;
			this.tboxPath.Font = null;
			this.tboxPath.Name = "tboxPath";
			this.tboxPath.ReadOnly = true;
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = global::System.Drawing.Color.Transparent;
			this.label6.ForeColor = global::System.Drawing.Color.Blue;
			this.label6.Name = "label6";
			// 
			// rbNoLog
			// 
			this.rbNoLog.AccessibleDescription = null;
			this.rbNoLog.AccessibleName = null;
			resources.ApplyResources(this.rbNoLog, "rbNoLog");
			this.rbNoLog.BackgroundImage = null;
			this.rbNoLog.ForeColor = global::System.Drawing.Color.Blue;
			this.rbNoLog.Name = "rbNoLog";
			this.rbNoLog.TabStop = true;
			this.rbNoLog.UseVisualStyleBackColor = true;
			// 
			// rbAllEvents
			// 
			this.rbAllEvents.AccessibleDescription = null;
			this.rbAllEvents.AccessibleName = null;
			resources.ApplyResources(this.rbAllEvents, "rbAllEvents");
			this.rbAllEvents.BackgroundImage = null;
			this.rbAllEvents.ForeColor = global::System.Drawing.Color.Blue;
			this.rbAllEvents.Name = "rbAllEvents";
			this.rbAllEvents.TabStop = true;
			this.rbAllEvents.UseVisualStyleBackColor = true;
			// 
			// rbOnlyErrors
			// 
			this.rbOnlyErrors.AccessibleDescription = null;
			this.rbOnlyErrors.AccessibleName = null;
			resources.ApplyResources(this.rbOnlyErrors, "rbOnlyErrors");
			this.rbOnlyErrors.BackgroundImage = null;
			this.rbOnlyErrors.ForeColor = global::System.Drawing.Color.Blue;
			this.rbOnlyErrors.Name = "rbOnlyErrors";
			this.rbOnlyErrors.TabStop = true;
			this.rbOnlyErrors.UseVisualStyleBackColor = true;
			// 
			// rbOnlyResults
			// 
			this.rbOnlyResults.AccessibleDescription = null;
			this.rbOnlyResults.AccessibleName = null;
			resources.ApplyResources(this.rbOnlyResults, "rbOnlyResults");
			this.rbOnlyResults.BackgroundImage = null;
			this.rbOnlyResults.ForeColor = global::System.Drawing.Color.Blue;
			this.rbOnlyResults.Name = "rbOnlyResults";
			this.rbOnlyResults.TabStop = true;
			this.rbOnlyResults.UseVisualStyleBackColor = true;
			// 
			// panMethod
			// 
			this.panMethod.AccessibleDescription = null;
			this.panMethod.AccessibleName = null;
			resources.ApplyResources(this.panMethod, "panMethod");
			this.panMethod.BackColor = global::System.Drawing.Color.Transparent;
			this.panMethod.BackgroundImage = null;
			this.panMethod.Controls.Add(this.label2);
			this.panMethod.Controls.Add(this.rbAll);
			this.panMethod.Controls.Add(this.rbTbT);
			this.panMethod.Font = null;
			this.panMethod.Name = "panMethod";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = global::System.Drawing.Color.Transparent;
			this.label2.ForeColor = global::System.Drawing.Color.Blue;
			this.label2.Name = "label2";
			// 
			// rbAll
			// 
			this.rbAll.AccessibleDescription = null;
			this.rbAll.AccessibleName = null;
			resources.ApplyResources(this.rbAll, "rbAll");
			this.rbAll.BackgroundImage = null;
			this.rbAll.ForeColor = global::System.Drawing.Color.Blue;
			this.rbAll.Name = "rbAll";
			this.rbAll.TabStop = true;
			this.rbAll.UseVisualStyleBackColor = true;
			// 
			// rbTbT
			// 
			this.rbTbT.AccessibleDescription = null;
			this.rbTbT.AccessibleName = null;
			resources.ApplyResources(this.rbTbT, "rbTbT");
			this.rbTbT.BackgroundImage = null;
			this.rbTbT.ForeColor = global::System.Drawing.Color.Blue;
			this.rbTbT.Name = "rbTbT";
			this.rbTbT.TabStop = true;
			this.rbTbT.UseVisualStyleBackColor = true;
			// 
			// panInterval
			// 
			this.panInterval.AccessibleDescription = null;
			this.panInterval.AccessibleName = null;
			resources.ApplyResources(this.panInterval, "panInterval");
			this.panInterval.BackColor = global::System.Drawing.Color.Transparent;
			this.panInterval.BackgroundImage = null;
			this.panInterval.Controls.Add(this.label4);
			this.panInterval.Controls.Add(this.chUseSleep);
			this.panInterval.Controls.Add(this.label10);
			this.panInterval.Controls.Add(this.label9);
			this.panInterval.Controls.Add(this.numPerc);
			this.panInterval.Controls.Add(this.numCycle);
			this.panInterval.Controls.Add(this.rbMinutes);
			this.panInterval.Controls.Add(this.rbTimes);
			this.panInterval.Controls.Add(this.rbContLoop);
			this.panInterval.Controls.Add(this.numMinutes);
			this.panInterval.Controls.Add(this.numTimes);
			this.panInterval.Font = null;
			this.panInterval.Name = "panInterval";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = global::System.Drawing.Color.Transparent;
			this.label4.ForeColor = global::System.Drawing.Color.Blue;
			this.label4.Name = "label4";
			// 
			// chUseSleep
			// 
			this.chUseSleep.AccessibleDescription = null;
			this.chUseSleep.AccessibleName = null;
			resources.ApplyResources(this.chUseSleep, "chUseSleep");
			this.chUseSleep.BackgroundImage = null;
			this.chUseSleep.Font = null;
			this.chUseSleep.ForeColor = global::System.Drawing.Color.Blue;
			this.chUseSleep.Name = "chUseSleep";
			this.chUseSleep.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Font = null;
			this.label10.ForeColor = global::System.Drawing.Color.Blue;
			this.label10.Name = "label10";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.ForeColor = global::System.Drawing.Color.Blue;
			this.label9.Name = "label9";
			// 
			// numPerc
			// 
			this.numPerc.AccessibleDescription = null;
			this.numPerc.AccessibleName = null;
			resources.ApplyResources(this.numPerc, "numPerc");
			this.numPerc.Font = null;
			this.numPerc.ForeColor = global::System.Drawing.Color.Blue;
			this.numPerc.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.numPerc.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numPerc.Name = "numPerc";
			this.numPerc.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// numCycle
			// 
			this.numCycle.AccessibleDescription = null;
			this.numCycle.AccessibleName = null;
			resources.ApplyResources(this.numCycle, "numCycle");
			this.numCycle.Font = null;
			this.numCycle.ForeColor = global::System.Drawing.Color.Blue;
			this.numCycle.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numCycle.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numCycle.Name = "numCycle";
			this.numCycle.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// rbMinutes
			// 
			this.rbMinutes.AccessibleDescription = null;
			this.rbMinutes.AccessibleName = null;
			resources.ApplyResources(this.rbMinutes, "rbMinutes");
			this.rbMinutes.BackgroundImage = null;
			this.rbMinutes.ForeColor = global::System.Drawing.Color.Blue;
			this.rbMinutes.Name = "rbMinutes";
			this.rbMinutes.TabStop = true;
			this.rbMinutes.UseVisualStyleBackColor = true;
			this.rbMinutes.CheckedChanged += new System.EventHandler(this.rbMinutes_CheckedChanged);
			// 
			// rbTimes
			// 
			this.rbTimes.AccessibleDescription = null;
			this.rbTimes.AccessibleName = null;
			resources.ApplyResources(this.rbTimes, "rbTimes");
			this.rbTimes.BackgroundImage = null;
			this.rbTimes.ForeColor = global::System.Drawing.Color.Blue;
			this.rbTimes.Name = "rbTimes";
			this.rbTimes.TabStop = true;
			this.rbTimes.UseVisualStyleBackColor = true;
			this.rbTimes.CheckedChanged += new System.EventHandler(this.rbTimes_CheckedChanged);
			// 
			// rbContLoop
			// 
			this.rbContLoop.AccessibleDescription = null;
			this.rbContLoop.AccessibleName = null;
			resources.ApplyResources(this.rbContLoop, "rbContLoop");
			this.rbContLoop.BackgroundImage = null;
			this.rbContLoop.ForeColor = global::System.Drawing.Color.Blue;
			this.rbContLoop.Name = "rbContLoop";
			this.rbContLoop.TabStop = true;
			this.rbContLoop.UseVisualStyleBackColor = true;
			this.rbContLoop.CheckedChanged += new System.EventHandler(this.rbContLoop_CheckedChanged);
			// 
			// numMinutes
			// 
			this.numMinutes.AccessibleDescription = null;
			this.numMinutes.AccessibleName = null;
			resources.ApplyResources(this.numMinutes, "numMinutes");
			this.numMinutes.Font = null;
			this.numMinutes.ForeColor = global::System.Drawing.Color.Blue;
			this.numMinutes.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
			this.numMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numMinutes.Name = "numMinutes";
			this.numMinutes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numTimes
			// 
			this.numTimes.AccessibleDescription = null;
			this.numTimes.AccessibleName = null;
			resources.ApplyResources(this.numTimes, "numTimes");
			this.numTimes.Font = null;
			this.numTimes.ForeColor = global::System.Drawing.Color.Blue;
			this.numTimes.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numTimes.Name = "numTimes";
			this.numTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// panErr
			// 
			this.panErr.AccessibleDescription = null;
			this.panErr.AccessibleName = null;
			resources.ApplyResources(this.panErr, "panErr");
			this.panErr.BackColor = global::System.Drawing.Color.Transparent;
			this.panErr.BackgroundImage = null;
			this.panErr.Controls.Add(this.label5);
			this.panErr.Controls.Add(this.rbStop);
			this.panErr.Controls.Add(this.rbBeepAndCont);
			this.panErr.Controls.Add(this.rbCont);
			this.panErr.Font = null;
			this.panErr.Name = "panErr";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = global::System.Drawing.Color.Transparent;
			this.label5.ForeColor = global::System.Drawing.Color.Blue;
			this.label5.Name = "label5";
			// 
			// rbStop
			// 
			this.rbStop.AccessibleDescription = null;
			this.rbStop.AccessibleName = null;
			resources.ApplyResources(this.rbStop, "rbStop");
			this.rbStop.BackgroundImage = null;
			this.rbStop.ForeColor = global::System.Drawing.Color.Blue;
			this.rbStop.Name = "rbStop";
			this.rbStop.TabStop = true;
			this.rbStop.UseVisualStyleBackColor = true;
			// 
			// rbBeepAndCont
			// 
			this.rbBeepAndCont.AccessibleDescription = null;
			this.rbBeepAndCont.AccessibleName = null;
			resources.ApplyResources(this.rbBeepAndCont, "rbBeepAndCont");
			this.rbBeepAndCont.BackgroundImage = null;
			this.rbBeepAndCont.ForeColor = global::System.Drawing.Color.Blue;
			this.rbBeepAndCont.Name = "rbBeepAndCont";
			this.rbBeepAndCont.TabStop = true;
			this.rbBeepAndCont.UseVisualStyleBackColor = true;
			// 
			// rbCont
			// 
			this.rbCont.AccessibleDescription = null;
			this.rbCont.AccessibleName = null;
			resources.ApplyResources(this.rbCont, "rbCont");
			this.rbCont.BackgroundImage = null;
			this.rbCont.ForeColor = global::System.Drawing.Color.Blue;
			this.rbCont.Name = "rbCont";
			this.rbCont.TabStop = true;
			this.rbCont.UseVisualStyleBackColor = true;
			// 
			// panReport
			// 
			this.panReport.AccessibleDescription = null;
			this.panReport.AccessibleName = null;
			resources.ApplyResources(this.panReport, "panReport");
			this.panReport.BackColor = global::System.Drawing.Color.Transparent;
			this.panReport.BackgroundImage = null;
			this.panReport.Controls.Add(this.label3);
			this.panReport.Controls.Add(this.txtBxTechnician);
			this.panReport.Controls.Add(this.label8);
			this.panReport.Controls.Add(this.btnOpenRepPath);
			this.panReport.Controls.Add(this.txtBoxRep);
			this.panReport.Controls.Add(this.label1);
			this.panReport.Font = null;
			this.panReport.Name = "panReport";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = global::System.Drawing.Color.Transparent;
			this.label3.ForeColor = global::System.Drawing.Color.Blue;
			this.label3.Name = "label3";
			// 
			// txtBxTechnician
			// 
			this.txtBxTechnician.AccessibleDescription = null;
			this.txtBxTechnician.AccessibleName = null;
			resources.ApplyResources(this.txtBxTechnician, "txtBxTechnician");
			this.txtBxTechnician.BackColor = global::System.Drawing.Color.White;
			this.txtBxTechnician.BackgroundImage = null;
			this.txtBxTechnician.Font = null;
			this.txtBxTechnician.Name = "txtBxTechnician";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = global::System.Drawing.Color.Transparent;
			this.label8.ForeColor = global::System.Drawing.Color.Blue;
			this.label8.Name = "label8";
			// 
			// btnOpenRepPath
			// 
			this.btnOpenRepPath.AccessibleDescription = null;
			this.btnOpenRepPath.AccessibleName = null;
			resources.ApplyResources(this.btnOpenRepPath, "btnOpenRepPath");
			this.btnOpenRepPath.BackColor = global::System.Drawing.SystemColors.Control;
			this.btnOpenRepPath.BackgroundImage = null;
			this.btnOpenRepPath.Name = "btnOpenRepPath";
			this.btnOpenRepPath.UseVisualStyleBackColor = false;
			this.btnOpenRepPath.Click += new System.EventHandler(this.btnOpenRepPath_Click);
			// 
			// txtBoxRep
			// 
			this.txtBoxRep.AccessibleDescription = null;
			this.txtBoxRep.AccessibleName = null;
			resources.ApplyResources(this.txtBoxRep, "txtBoxRep");
			this.txtBoxRep.BackColor = global::System.Drawing.Color.White;
			this.txtBoxRep.BackgroundImage = null;
			this.txtBoxRep.Font = null;
			this.txtBoxRep.Name = "txtBoxRep";
			this.txtBoxRep.ReadOnly = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = global::System.Drawing.Color.Transparent;
			this.label1.ForeColor = global::System.Drawing.Color.Blue;
			this.label1.Name = "label1";
			// 
			// folderBrowserDialog1
			// 
			resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
			// 
			// panPwr
			// 
			this.panPwr.AccessibleDescription = null;
			this.panPwr.AccessibleName = null;
			resources.ApplyResources(this.panPwr, "panPwr");
			this.panPwr.BackColor = global::System.Drawing.Color.Transparent;
			this.panPwr.BackgroundImage = null;
			this.panPwr.Controls.Add(this.label11);
			this.panPwr.Controls.Add(this.rbPwrEn);
			this.panPwr.Controls.Add(this.rbPwrDis);
			this.panPwr.Font = null;
			this.panPwr.Name = "panPwr";
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = global::System.Drawing.Color.Transparent;
			this.label11.ForeColor = global::System.Drawing.Color.Blue;
			this.label11.Name = "label11";
			// 
			// rbPwrEn
			// 
			this.rbPwrEn.AccessibleDescription = null;
			this.rbPwrEn.AccessibleName = null;
			resources.ApplyResources(this.rbPwrEn, "rbPwrEn");
			this.rbPwrEn.BackgroundImage = null;
			this.rbPwrEn.Font = null;
			this.rbPwrEn.Name = "rbPwrEn";
			this.rbPwrEn.TabStop = true;
			this.rbPwrEn.UseVisualStyleBackColor = true;
			// 
			// rbPwrDis
			// 
			this.rbPwrDis.AccessibleDescription = null;
			this.rbPwrDis.AccessibleName = null;
			resources.ApplyResources(this.rbPwrDis, "rbPwrDis");
			this.rbPwrDis.BackgroundImage = null;
			this.rbPwrDis.Font = null;
			this.rbPwrDis.Name = "rbPwrDis";
			this.rbPwrDis.TabStop = true;
			this.rbPwrDis.UseVisualStyleBackColor = true;
			// 
			// cnfgform
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = global::System.Drawing.SystemColors.Control;
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panPwr);
			this.Controls.Add(this.panReport);
			this.Controls.Add(this.panErr);
			this.Controls.Add(this.panInterval);
			this.Controls.Add(this.panMethod);
			this.Controls.Add(this.panLogFile);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.Name = "cnfgform";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.cnfgform_Load);
			this.panLogFile.ResumeLayout(false);
			this.panLogFile.PerformLayout();
			this.panMethod.ResumeLayout(false);
			this.panMethod.PerformLayout();
			this.panInterval.ResumeLayout(false);
			this.panInterval.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPerc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCycle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTimes)).EndInit();
			this.panErr.ResumeLayout(false);
			this.panErr.PerformLayout();
			this.panReport.ResumeLayout(false);
			this.panReport.PerformLayout();
			this.panPwr.ResumeLayout(false);
			this.panPwr.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Event Handlers

		private void cnfgform_Load(object sender, System.EventArgs e)
		{
			//Set Final Layout
			Graphics graphics = this.CreateGraphics();
			float fDpiX = graphics.DpiX;
			graphics.Dispose();
			// At 120 DPI the whole form is shrunk to 80% and the font is reduced by 1.5 points.
			if(fDpiX == 120)
			{
				//Fonts.
				this.Scale(new SizeF(0.8f, 0.8f));
				this.Font = new Font(this.Font.FontFamily, this.Font.Size - 1.5F);
			}
			
			tboxPath.Text = _gCfg.strLogPath;
			// Codes 0–3 map to none, results, errors and all events, the reverse of btnOK_Click.
			// Any other code leaves no log radio checked.
			switch (_gCfg.iLogFilter)
			{
				case 0:
					rbNoLog.Checked = true;
					break;
				case 1:
					rbOnlyResults.Checked = true;
					break;
				case 2:
					rbOnlyErrors.Checked = true;
					break;
				case 3:
					rbAllEvents.Checked = true;
					break;
			}
			switch (_gCfg.iRunType)
			{
				case 0:
					rbTbT.Checked = true;
					break;
				case 1:
					rbAll.Checked = true;
					break;
			}
			//Had to change filter to make it work in Windows Server 2003
			this.odialgLog.Filter = "txt files (*.txt;*.log)|*.txt;*.log|All files (*.*)|*.*";
			this.odialgLog.FilterIndex = 1;
			// The three checks run in order, so if more than one flag is set the last one wins. If
			// none is set, no loop radio is checked and both counters stay enabled.
			if (_gCfg.iContLoop != 0)
			{
				rbContLoop.Checked = true;
				this.numTimes.Enabled = false;
				this.numMinutes.Enabled = false;
			}
			if (_gCfg.bTime)
			{
				rbMinutes.Checked = true;
				this.numTimes.Enabled = false;
				this.numMinutes.Enabled = true;
			}
			if (_gCfg.bNum)
			{
				rbTimes.Checked = true;
				this.numTimes.Enabled = true;
				this.numMinutes.Enabled = false;
			}
			this.numTimes.Value = _gCfg.iNumToRun;
			this.numMinutes.Value = _gCfg.iTimeToRun;
			if (_gCfg.iStopOnFail != 0)
			{
				rbStop.Checked = true;
				rbCont.Checked = false;
			}
			else
			{
				rbStop.Checked = false;
				rbCont.Checked = true;
			}

			txtBoxRep.Text = _gCfg.strReportPath;
			folderBrowserDialog1.SelectedPath = _gCfg.strReportPath;

			txtBxTechnician.Text = _gVerCfg.strTechnician;
			chUseSleep.Checked = _gCfg.bUseSleeping;
			// Stored seconds become whole minutes with Convert.ToInt32's round-half-to-even: 300 s
			// gives 5 and 150 s gives 2 (2.5 rounds down). Anything outside 1–60 falls back to 3.
			int iMin = Convert.ToInt32((Convert.ToDouble(_gCfg.iTimeCycle) / 60.0));
			if (iMin < 1 || iMin > 60)
			{
				iMin = 3;
			}
			numCycle.Value = iMin;
			// The share of the cycle is rounded to a percentage by adding 0.005 before truncating.
			// For example, 150 of 300 gives (0.5 + 0.005) × 100 = 50.5, which becomes 50. Values
			// outside numPerc's 20–90 range fall back to 50.
			int iPerc = (int)((Convert.ToDouble(_gCfg.iTimeByPress)/Convert.ToDouble(_gCfg.iTimeCycle) + 0.005) * 100.0);
			if (iPerc < 20 || iPerc > 90)
			{
				iPerc = 50;
			}
			numPerc.Value = iPerc;
			bLock = false;
			// -1 disables both power radios, and btnOK_Click then leaves iPwrModeEn unchanged. 0
			// and 1 select disabled or enabled.
			if (_gCfg.iPwrModeEn == -1)
			{
				rbPwrEn.Enabled = false;
				rbPwrDis.Enabled = false;
				rbPwrEn.Checked = false;
				rbPwrDis.Checked = false;
			}
			if (_gCfg.iPwrModeEn == 0)
			{
				rbPwrEn.Checked = false;
				rbPwrDis.Checked = true;
			}
			if (_gCfg.iPwrModeEn == 1)
			{
				rbPwrEn.Checked = true;
				rbPwrDis.Checked = false;
			}
			if (_strLicFor.ToUpper().IndexOf("EVRITRA") != -1)
			{
				this.txtBoxRep.Enabled = false;
				this.btnOpenRepPath.Enabled = false;
				this.txtBxTechnician.Enabled = false;
				this.tboxPath.Enabled = false;
				this.btnOpen.Enabled = false;
				this.rbOnlyResults.Enabled = false;
				this.rbOnlyErrors.Enabled = false;
				this.rbAllEvents.Enabled = false;
				this.rbNoLog.Enabled = false;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
			return;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool mTrue = true;
			int mMinuteInSeconds = 60;
			// A log file is required for every filter except "no log". Returning here keeps the
			// dialog open with nothing saved.
			if (!rbNoLog.Checked && tboxPath.Text.Length == 0)
			{
				MessageBox.Show("To enable logging You have to select log file", "Info", 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			else
			{
				//
				//Do Close
				//
				_gCfg.strLogPath = tboxPath.Text;
				if (rbNoLog.Checked == mTrue)
				{
					_gCfg.iLogFilter = 0;
				}
				if (rbOnlyResults.Checked == mTrue)
				{
					_gCfg.iLogFilter = 1;
				}
				if (rbOnlyErrors.Checked == mTrue)
				{
					_gCfg.iLogFilter = 2;
				}
				if (rbAllEvents.Checked == mTrue)
				{
					_gCfg.iLogFilter = 3;
				}
				// Everything after this still runs in the same handler, so the remaining fields
				// are written as well.
				DialogResult = DialogResult.OK;
				Close();
			}
			if (rbTbT.Checked == mTrue)
			{
				_gCfg.iRunType = 0;
			}
			if (rbAll.Checked == mTrue)
			{
				_gCfg.iRunType = 1;
			}
			if (rbContLoop.Checked == mTrue)
			{
				_gCfg.iContLoop = 1;
				_gCfg.bTime = false;
				_gCfg.bNum = false;
			}
			if (rbMinutes.Checked == mTrue)
			{
				_gCfg.iContLoop = 0;
				_gCfg.bTime = true;
				_gCfg.bNum = false;
			}
			if (rbTimes.Checked == mTrue)
			{
				_gCfg.iContLoop = 0;
				_gCfg.bTime = false;
				_gCfg.bNum = true;
			}
			_gCfg.iNumToRun = Convert.ToInt32(this.numTimes.Value);
			_gCfg.iTimeToRun = Convert.ToInt32(this.numMinutes.Value);

			// The technician name is saved into the version info object, not GeneralCfg.
			_gVerCfg.strTechnician = txtBxTechnician.Text;
			_gCfg.bUseSleeping = chUseSleep.Checked;
			// Minutes become seconds, and the percentage is turned into seconds rounded to nearest
			// with +0.5. For example, 1 minute at 33% gives 60 s and 19.8 + 0.5, which becomes 20
			// s.
			_gCfg.iTimeCycle = (int)this.numCycle.Value * mMinuteInSeconds;
			_gCfg.iTimeByPress = (int)(((Convert.ToDouble(this.numPerc.Value) * Convert.ToDouble(_gCfg.iTimeCycle))/100.0) + 0.5);
			if (rbPwrEn.Enabled == mTrue && rbPwrDis.Enabled == mTrue)
			{
				_gCfg.iPwrModeEn = rbPwrEn.Checked ? 1 : 0;
			}

			if (rbStop.Checked == mTrue)
			{
				_gCfg.iStopOnFail = 1;
			}
			else
			{
				_gCfg.iStopOnFail = 0;
			}
			return;
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if (this.odialgLog.ShowDialog() == DialogResult.OK)
			{
				this.tboxPath.Text = odialgLog.FileName;
			}
			else
			{
				return;
			}
			// Choosing a log file also stores the sleep and cycle settings at once. Here the
			// seconds are truncated instead of rounded, so 33% of 60 s gives 19.
			_gCfg.bUseSleeping = chUseSleep.Checked;
			int iMinuteInSeconds = 60;
			_gCfg.iTimeCycle = (int)this.numCycle.Value * iMinuteInSeconds;
			_gCfg.iTimeByPress = (int)((Convert.ToDouble(this.numPerc.Value) * Convert.ToDouble(_gCfg.iTimeCycle))/100.0);
			return;
		}
		private void btnOpenRepPath_Click(object sender, System.EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog () == DialogResult.OK)
			{
				txtBoxRep.Text = folderBrowserDialog1.SelectedPath;
				_gCfg.strReportPath = folderBrowserDialog1.SelectedPath;
				// One trailing backslash is removed from the stored path only, so "C:\" is saved
				// as "C:" while the text box still shows "C:\".
				if (_gCfg.strReportPath.LastIndexOf ('\\') == _gCfg.strReportPath.Length -1)
				{
					_gCfg.strReportPath = _gCfg.strReportPath.Substring (0, _gCfg.strReportPath.Length - 1);
				}
			}
			return;
		}

		private void rbContLoop_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLock)
			{
				// Acts only when this radio becomes checked, not when it is unchecked. It enables
				// the matching counter and writes the loop flags into _gCfg straight away. The two
				// handlers below follow the same pattern.
				if (rbContLoop.Checked)
				{
					this.numTimes.Enabled = false;
					this.numMinutes.Enabled = false;
					_gCfg.iContLoop = 1;
					_gCfg.bTime = false;
					_gCfg.bNum = false;
				}
			}
			return;
		}

		private void rbTimes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLock)
			{
				if (rbTimes.Checked)
				{
					this.numTimes.Enabled = true;
					this.numMinutes.Enabled = false;
					_gCfg.iContLoop = 0;
					_gCfg.bTime = false;
					_gCfg.bNum = true;
				}
			}
			return;
		}

		private void rbMinutes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!bLock)
			{
				if (rbMinutes.Checked)
				{
					this.numTimes.Enabled = false;
					this.numMinutes.Enabled = true;
					_gCfg.iContLoop = 0;
					_gCfg.bTime = true;
					_gCfg.bNum = false;
				}
			}
			return;
		}

		#endregion

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally block makes sure the base form is disposed even if disposing the
					// component container throws.
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion
	}
}
