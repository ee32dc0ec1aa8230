/*
 * Nested in Form1, these panel classes each tie one device kind's config object to a row in the
 * form's list view and a row in its data grid, and to a test-runner object created in the
 * constructor. FillListView and FillDataGird add those rows and keep their indexes. The checkbox
 * update methods later reuse those indexes to rewrite the two result columns as "0" or "Skipped".
 * While a test runs, most panels override WndProc to turn their own window message into a
 * percentage and pass only the gain to Form1.ProgressStep. onTestFinished counts each result, may
 * open an HTML page on failure, and marshals the grid update to the UI thread. myThreadTest and
 * battThreadTest supply the runner side: a loop of passes governed by shared stop, sleep and
 * time-over flags, run either on a new thread or on the caller's thread.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Diagnostics;

namespace MinoVo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region my classes defenitions 
        unsafe public partial class myControlsLpt : myControlsL
        {
            /// <summary>
            /// Copies the checkbox states into the LPT config through Module1. The cast needs _pCfg
            /// to really hold an LptCfg; otherwise it throws InvalidCastException.
            /// </summary>
            override public void SetCfg(CheckBox[] pCb)
            {
                Module1.SetLptCfg((LptCfg)_pCfg, pCb);
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            /// <summary>
            /// Adds this device's list-view row and records its index in _baseLVindx, which
            /// UpdateListViewOnCheckBoxClicked depends on, so this must run before any checkbox
            /// update. Sub-items 1 and 2 start at "0" when RunTests is 1, and at "Skipped" for
            /// every other value, including 0.
            /// </summary>
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                // The saved index stays correct only while no earlier row is removed or inserted
                // in the list view.
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                // The tooltip shows the label's full text on hover.
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                // Rows.Add returns the new row's index, which is kept for later updates. Cell 1 is
                // left empty here, and cells 2 and 3 get the same pair of values the list view
                // gets.
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail++;
                    string newFileName;
                    string origFileName = "lpt.html";
                    // The page path is html\lpt.html under the current working directory, so it is
                    // found only when the process runs from the folder holding html. A missing
                    // file is skipped without any message.
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        // Process.Start gets the page path itself. The returned Process is neither
                        // kept nor waited on, so the test flow continues at once.
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                // Control.Invoke runs the delegate on the thread that owns the form's handle and
                // blocks until it returns, so this method can be called from a worker thread. It
                // must not be called while the UI thread waits on the calling thread.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------
        }//public class myControlsLpt : myControlsL

        /// <summary>
        /// Battery panel. Its progress spans several sub-tests, so it counts them and scales each
        /// sub-test's percentage into that sub-test's share of the whole bar.
        /// </summary>
        unsafe public class myControlsBatt : myControlsL
        {
            /// <summary>
            /// Number of sub-tests for this run, taken from the config when a run starts. Zero
            /// turns progress reporting off in WndProc.
            /// </summary>
            private int _iTestsToDo;
            /// <summary>
            /// Sub-tests finished in the current run. Message 1164 raises it, and RunTest and
            /// RunTestSync reset it to 0.
            /// </summary>
            private int _iTestsDone;

            /// <summary>
            /// Turns message 1144 into a whole-run percentage and message 1164 into one more
            /// finished sub-test. Neither message goes on to the base class; all others do.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {
                int msg = m.Msg;
                switch (msg)
                {
                    case 1144:
                        {
                            // The high 16 bits of WParam carry the current sub-test's percentage,
                            // and the shift drops the low word.
                            UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32() >>unchecked(16));
                            
                            // Skips progress when no sub-test is counted, so the division below
                            // never has a zero divisor and never yields infinity.
                            if (_iTestsToDo > 0)
                            {
                                // utemp is first cut to its low byte, then scaled into its share,
                                // and whole shares are added for sub-tests already done. With 2 to
                                // do, 1 done and 60 reported: 60/2 + 1/2*100 = 30 + 50 = 80. The
                                // byte cast drops any fraction.
                                Byte ucTestSteps= unchecked((Byte)((Byte)utemp / (float)_iTestsToDo + (float)_iTestsDone/(float)_iTestsToDo*100));
                                ucPersentCur = ucTestSteps;
                                // Only forward movement reaches the form. With 30 already shown
                                // and 80 now, ProgressStep(50) is called and ucPersentDone becomes
                                // 80. A lower value updates ucPersentCur alone.
                                if (ucTestSteps > ucPersentDone)
                                {
                            	    _pForm.ProgressStep(ucTestSteps - ucPersentDone);
                                    ucPersentDone       = ucPersentCur;
                                }
                            }
                        }
                        break;
                    // Marks one sub-test finished, so the next percentages start from a base one
                    // share higher.
                    case 1164:
                        {
                            _iTestsDone++;
                        }
                        break;


                    // Every other message keeps the base control's handling.
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }

            /// <summary>
            /// Resets both counters before the base class starts the test, so each run starts at 0
            /// done out of isInteract + isSmart.
            /// </summary>
            protected override void RunTest()
            {
                _iTestsToDo = ((BattCfg)_pCfg).isInteract + ((BattCfg)_pCfg).isSmart;
                _iTestsDone = 0;
                base.RunTest();
            }
            /// <summary>
            /// Same reset for the synchronous path, which otherwise would carry counts over from an
            /// earlier run.
            /// </summary>
            protected override void RunTestSync()
            {
                _iTestsToDo = ((BattCfg)_pCfg).isInteract + ((BattCfg)_pCfg).isSmart;
                _iTestsDone = 0;
                base.RunTestSync();
            }
            /// <summary>
            /// Counts isInteract and isSmart as one each when nonzero. The count is only compared
            /// with zero, so _bAnySubTestSelected is true if either flag is set.
            /// </summary>
            override public void IsAnySubtestsSelected()
            {
                int iNumSubTests = 0;
                BattCfg cfg = (BattCfg)_pCfg;

                if (cfg.isInteract != 0) iNumSubTests = 1;
                if (cfg.isSmart != 0) iNumSubTests++;

                _bAnySubTestSelected = iNumSubTests == 0 ? false : true;
            }

            /// <summary>
            /// Creates the battery runner, then reads Handle, which creates the native window if it
            /// does not exist yet, so _hwChild holds a live handle before any test. If either step
            /// throws, finally disposes the half-built control, and the exception still propagates.
            /// </summary>
            public myControlsBatt()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new battThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }

            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Fills the BattCfg from the checkboxes through Module1. The same cast rule as the
                // LPT panel applies.
                Module1.SetBattCfg((BattCfg)_pCfg, pCb);
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail++;
                    string newFileName;
                    // For this device the failure page is html\battery.html under the working
                    // directory.
                    string origFileName = "battery.html";
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                // Blocks until the form has updated the grid row for this result.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsBatt : myControlsL

        unsafe public class myControlsUsb : myControlsL
        {

            /// <summary>
            /// Message 1094 carries a percentage for the whole USB test in the high word of WParam,
            /// and only its low byte is kept. The bar advances by the gain alone: with 40 shown and
            /// 55 reported, ProgressStep(15) is called.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {
                
                if (m.Msg != 1094)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32() >>unchecked(16));
                    ucPersentCur = unchecked((Byte)utemp);
                    if (ucPersentCur > ucPersentDone)
                    {
                        _pForm.ProgressStep(ucPersentCur - ucPersentDone);
                        ucPersentDone = ucPersentCur;
                    }
                }

            }


            /// <summary>
            /// Module1.isAnyUsbSubTestsSelected decides for this UsbCfg, and its answer is stored
            /// as is.
            /// </summary>
            override public void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = Module1.isAnyUsbSubTestsSelected((UsbCfg)_pCfg);
            }

            /// <summary>
            /// Creates the USB runner and forces the window handle. On any exception, the finally
            /// block disposes the control before the exception leaves the constructor.
            /// </summary>
            public myControlsUsb()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new usbThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }



            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Fills the UsbCfg from the checkboxes through Module1.
                Module1.SetUsbCfg((UsbCfg)_pCfg, pCb);
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail++;
                    string newFileName;
                    string origFileName = "usb.html";
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsUsb : myControlsL

        unsafe public class myControlsIeee : myControlsL
        {
            /// <summary>
            /// Only isGeneric decides, and any nonzero value counts as selected.
            /// </summary>
            override public void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = ((IeeeCfg)_pCfg).isGeneric == 0 ? false : true;
            }

            /// <summary>
            /// Handles message 1104 as the USB panel handles its own: high word, low byte kept,
            /// forward gain only.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {

                if (m.Msg != 1104)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32() >>unchecked(16));
                    ucPersentCur = unchecked((Byte)utemp);
                    if (ucPersentCur > ucPersentDone)
                    {
                        _pForm.ProgressStep(ucPersentCur - ucPersentDone);
                        ucPersentDone = ucPersentCur;
                    }
                }

            }

            /// <summary>
            /// Creates the IEEE runner and forces the window handle, disposing the control if
            /// either step throws.
            /// </summary>
            public myControlsIeee()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new ieeeThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }



            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Only pCb[0] is read, so the array must hold at least one box. Checked maps to 1
                // and unchecked to 0, which matches the nonzero test in IsAnySubtestsSelected.
                IeeeCfg cfg = (IeeeCfg)_pCfg;
                cfg.isGeneric = pCb[0].Checked == true ? 1 : 0;
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail++;
                    string newFileName;
                    // Failure page for this device is html\ieee.html under the working directory.
                    string origFileName = "ieee.html";
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsIeee : myControlsL

        unsafe public class myControlsRaidLsa : myControlsL
        {
            /// <summary>
            /// Public list, created empty in the constructor before the control is marked as
            /// initialised.
            /// </summary>
            public ArrayList pArrPDrep;

            /// <summary>
            /// Only isGeneric decides, and any nonzero value counts as selected.
            /// </summary>
            override public void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = ((RaidLsaCfg)_pCfg).isGeneric == 0 ? false : true;
            }

            /// <summary>
            /// Handles message 1144 with the same high-word, low-byte, forward-only rule as the USB
            /// panel.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {

                if (m.Msg != 1144)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32() >>unchecked(16));
                    ucPersentCur = unchecked((Byte)utemp);
                    if (ucPersentCur > ucPersentDone)
                    {
                        _pForm.ProgressStep(ucPersentCur - ucPersentDone);
                        ucPersentDone = ucPersentCur;
                    }
                }

            }

            /// <summary>
            /// Creates the RAID runner and the empty pArrPDrep list, forcing the window handle in
            /// between. If any step throws, the control is disposed.
            /// </summary>
            public myControlsRaidLsa()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new raidLsaThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    pArrPDrep = new ArrayList();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }



            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Only pCb[0] is read; checked maps to 1 and unchecked to 0.
                RaidLsaCfg cfg = (RaidLsaCfg)_pCfg;
                cfg.isGeneric = pCb[0].Checked == true ? 1 : 0;
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                // This panel only counts the result. Unlike the other panels here, it opens no
                // HTML page on failure.
                if (iRes != 0)
                    _inumFail++;
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                // Blocks until the form has updated the grid row for this result.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsRaidLsa : myControlsL

        unsafe public class myControlsBlueth : myControlsL
        {
            /// <summary>
            /// Handles message 1114 with the same high-word, low-byte, forward-only rule as the USB
            /// panel.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {

                if (m.Msg != 1114)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32() >>unchecked(16));
                    ucPersentCur = unchecked((Byte)utemp);
                    if (ucPersentCur > ucPersentDone)
                    {
                        _pForm.ProgressStep(ucPersentCur - ucPersentDone);
                        ucPersentDone = ucPersentCur;
                    }
                }
            }

             /// <summary>
             /// Only isGeneric decides, and any nonzero value counts as selected.
             /// </summary>
             override public void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = ((BluethCfg)_pCfg).isGeneric == 0 ? false : true;
            }

            /// <summary>
            /// Creates the Bluetooth runner and forces the window handle, disposing the control if
            /// either step throws.
            /// </summary>
            public myControlsBlueth()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new bluethThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }



            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Only pCb[0] is read; checked maps to 1 and unchecked to 0.
                BluethCfg cfg = (BluethCfg)_pCfg;
                cfg.isGeneric = pCb[0].Checked == true ? 1 : 0;
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    string newFileName;
                    // Failure page for this device is html\bluetooth.html under the working
                    // directory.
                    string origFileName = "bluetooth.html";
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }

                    _inumFail++;
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsBlueth : myControlsL

        unsafe public class myControlsWebCam : myControlsL
        {
            /// <summary>
            /// Unlike the other panels, the percentage is the low byte of the whole WParam, not of
            /// its high word. A WParam of 50 gives 50, while 300 gives 44 after the byte cast.
            /// </summary>
            protected override unsafe void WndProc(ref Message m)
            {

                if (m.Msg != 1124)
                {
                    base.WndProc(ref m);
                }
                else
                {
                    UInt32 utemp = unchecked((UInt32)m.WParam.ToInt32());
                    ucPersentCur = unchecked((Byte)utemp);
                    if (ucPersentCur > ucPersentDone)
                    {
                        _pForm.ProgressStep(ucPersentCur - ucPersentDone);
                        ucPersentDone = ucPersentCur;
                    }
                }
            }


            /// <summary>
            /// Only isGeneric decides, and any nonzero value counts as selected.
            /// </summary>
            override public void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = ((WebCamCfg)_pCfg).isGeneric == 0 ? false : true;
            }

            /// <summary>
            /// Creates the webcam runner and forces the window handle, disposing the control if
            /// either step throws.
            /// </summary>
            public myControlsWebCam()
                : base()
            {
                bool bInit = false;
                try
                {
                    _pTreadTest = new webcamThreadTest();
                    _hwChild = (HWND__*)this.Handle.ToPointer();
                    bInit = true;
                }
                finally
                {
                    if (!bInit) Dispose(true);
                }

            }



            //-----------------------------------------------------------------------------
            override public void SetCfg(CheckBox[] pCb)
            {
                // Only pCb[0] is read; checked maps to 1 and unchecked to 0.
                WebCamCfg cfg = (WebCamCfg)_pCfg;
                cfg.isGeneric = pCb[0].Checked == true ? 1 : 0;
            }
            //-----------------------------------------------------------------------------
            override public void InitSpec()
            {
            }
            //-----------------------------------------------------------------------------
            override public void FillListView()
            {
                ListViewItem lvi;

                lvi = _pListView.Items.Add(_lblHardType.Text);
                _baseLVindx = lvi.Index;

                if (_pCfg.RunTests == 1)
                {
                    lvi.SubItems.Add("0");
                    lvi.SubItems.Add("0");
                }
                else
                {
                    lvi.SubItems.Add("Skipped");
                    lvi.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void FillDataGird()
            {
                _baseDGindx = _pdgvStatus.Rows.Add();
                _pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
            //-----------------------------------------------------------------------------
            override public void UpdateListViewOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "0";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "0";
                }
                else
                {
                    _pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
                    _pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            override public void UpdateDataGridOnCheckBoxClicked()
            {
                if (_pCfg.RunTests == 1)
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "0";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "0";
                }
                else
                {
                    _pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
                    _pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
                }
            }
            //-----------------------------------------------------------------------------
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail++;
                    string newFileName;
                    // Failure page for this device is html\webcam.html under the working
                    // directory.
                    string origFileName = "webcam.html";
                    newFileName = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "html");
                    newFileName = System.IO.Path.Combine(newFileName, origFileName);
                    if (System.IO.File.Exists(newFileName))
                    {
                        System.Diagnostics.Process process = System.Diagnostics.Process.Start(newFileName);
                    }
                }
                else
                    _inumPass++;
                iNumDone++;

                object[] parms = { _baseDGindx, indxOffset, iRes, _iControlIndx };
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, parms);
            }
            //-----------------------------------------------------------------------------

        }//public class myControlsWebCam : myControlsL



        /// <summary>
        /// Base for the device test runners. It holds the stop-flag pointer and the worker thread
        /// and offers RunPasses as the shared loop; its virtual members do nothing here.
        /// </summary>
        unsafe public class myThreadTest
        {
            /// <summary>
            /// Points at a stop flag stored outside this object. RunPasses dereferences it on every
            /// check, so it must be assigned before RunPasses is called.
            /// </summary>
            protected bool* _isTestStopped;
            /// <summary>
            /// The worker thread that RunTest started. RunTestSync leaves it as it was.
            /// </summary>
            public Thread th;
            /// <summary>
            /// The test windows (video and keys) and the tests' questions (the battery's charger steps,
            /// the sound's) open one at a time: Mono drops the Close of a window while another modal
            /// window is open over it, so a video window under one of them would stay open for ever.
            /// </summary>
            protected static readonly object TestWindow = new object();
            public myThreadTest() { }
            public virtual void RunTest() { }
            public virtual void RunTestSync() { }
            /// <summary>
            /// Does nothing in the base class, so a runner that relies on RunPasses must set
            /// _isTestStopped some other way.
            /// </summary>
            public virtual void Init(void* hwnd, BaseCfg pCfg, myControlsL pControl, bool* isTestStopped) { }

            /// <summary>
            /// Runs one pass of the device's sub-tests as many times as the control is to run them,
            /// until Stop, the time-over or a failure with stop-on-fail set ends the run, then
            /// tells the control it is done. A pass waits while Sleep holds the run.
            /// </summary>
            protected void RunPasses(myControlsL pControl, ThreadStart pass)
            {
                // All three conditions are checked before each pass, so Stop or time-over ends the
                // run between passes, never in the middle of one. With iNumToRun 3 and Stop set
                // during the second pass, exactly two passes run.
                for (int i = 0; i < pControl.iNumToRun && !*_isTestStopped && !Module1.fTimeOver; i++)
                {
                    // Polls every 200 ms while the sleep lock holds. Stop breaks this wait, but
                    // the time-over flag does not.
                    while (Module1.fSleepLock && !*_isTestStopped)
                    {
                        Module1.Sleep(200);
                    }
                    pass();
                    // _inumFail counts over the whole run, so after the first failed pass every
                    // later check raises the flag again. This only sets Module1.cancelTests; the
                    // loop condition above does not read it.
                    if (Form1.Config.iStopOnFail != 0 && pControl._inumFail != 0)
                    {
                        Module1.cancelTests = true;
                    }
                }
                // Reached on every way out of the loop, including when no pass ran because
                // iNumToRun was 0 or the run was already stopped.
                pControl.onAllTestsDone();
            }
        }

        unsafe public partial class battThreadTest : myThreadTest
        {
            /// <summary>
            /// Battery config this runner tests with.
            /// </summary>
            private BattCfg _pCfg;
            /// <summary>
            /// Battery panel this runner reports to.
            /// </summary>
            private myControlsBatt _pControl;
            /// <summary>
            /// Native handle of the window this runner works with.
            /// </summary>
            private HWND__* _hwnd;

            /// <summary>
            /// Starts RunWork on a new thread and returns at once, without waiting for the test.
            /// </summary>
            public override void RunTest()
            {
                Thread thr;

                // th is assigned before Start, so other code can reach the thread as soon as it
                // runs.
                th = thr = new Thread(new ThreadStart(RunWork));
                thr.Start();
            }

            public override void RunTestSync()
            {
                // Runs the same work on the caller's thread and blocks until it ends; no new
                // Thread is created.
                RunWork();
            }
        }

        #endregion
    }
}
