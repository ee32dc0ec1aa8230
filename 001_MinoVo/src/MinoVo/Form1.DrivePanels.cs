/*
 * Seven nested panel classes build on myControlsL. Each pairs the panel with its own thread-test
 * object and config type (MemCfg, DiskCfg, DvdCfg and so on), and adds one row to the shared
 * ListView and one to the status DataGridView, showing 0 or Skipped depending on RunTests. Fill
 * methods must run before the matching Update methods, because they store the row indexes those
 * updates use. During a run, five of the classes override WndProc to turn progress messages into a
 * percentage. Each passes only the rise since the last report to the form's ProgressStep, and
 * ucPersentDone holds the amount already sent. The classes that define onTestFinished count a pass
 * or fail, may open an html page on failure, and then hand the result to the form through Invoke.
 */
using System;
using System.IO;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Security.Cryptography;
using Contr2;

namespace MinoVo
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public partial class myControlsMEM : myControlsL
        {
            /// <summary>
            /// Counts how many of the 19 sub-test flags in the memory config are nonzero, so the
            /// result runs from 0 to 19; any nonzero value counts, not only 1. _pCfg must hold a
            /// MemCfg, or the cast throws InvalidCastException.
            /// </summary>
            private int HowMany()
            {
                MemCfg cfg = (MemCfg)_pCfg;
                int count = 0;
                if (cfg.isPageFileTestsEnabled != 0) count++;
                if (cfg.isStuckHigh != 0) count++;
                if (cfg.isStuckLow != 0) count++;
                if (cfg.isSequential != 0) count++;
                if (cfg.isWeave != 0) count++;
                if (cfg.isGallop != 0) count++;
                if (cfg.isMatrix != 0) count++;
                if (cfg.isMatrixRandom != 0) count++;
                if (cfg.isBounceX != 0) count++;
                if (cfg.isBounceRand != 0) count++;
                if (cfg.isBounceDat != 0) count++;
                if (cfg.isToggle1EhEnabled != 0) count++;
                if (cfg.isToggleE1hEnabled != 0) count++;
                if (cfg.isBounce1Enabled != 0) count++;
                if (cfg.isBounce2Enabled != 0) count++;
                if (cfg.isBounce3Enabled != 0) count++;
                if (cfg.isBounce4Enabled != 0) count++;
                if (cfg.isMarthWithoutEnabled != 0) count++;
                if (cfg.isMarthWithEnabled != 0) count++;
                return count;
            }

            /// <summary>
            /// A run's progress counts the selected sub-tests of every pass from the start.
            /// </summary>
            protected override void RunTest() { iTestsToDo = HowMany() * iNumToRun; iTestsDone = 0; base.RunTest(); }
            /// <summary>
            /// Does the same setup as RunTest, for the synchronous path. Both totals are set before
            /// the base call starts the run, because WndProc divides by iTestsToDo on each progress
            /// message. For example, 4 selected sub-tests with iNumToRun of 3 give iTestsToDo 12,
            /// and resetting iTestsDone to 0 keeps a second run from carrying over the first run's
            /// count.
            /// </summary>
            protected override void RunTestSync() { iTestsToDo = HowMany() * iNumToRun; iTestsDone = 0; base.RunTestSync(); }

            /// <summary>
            /// Stores the memory selection check in _bAnySubTestSelected; Module1 decides which
            /// config fields count as a selection.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = Module1.isAnyMemSubTestsSelected((MemCfg)_pCfg);
            }

            /// <summary>
            /// Turns memory progress messages into steps on the form's progress display; any
            /// message other than 1040, 1041 and 33767 goes to the base class unchanged.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                // Message 1040 is consumed here and never reaches the base class.
                if (m.Msg == 1040)
                {
                    return;
                }

                // Each 1041 marks one more sub-test as finished. Adding 0.005 before scaling
                // rounds to the nearest percent: with 2 of 19 done, 2 / 19 = 0.1053, plus 0.005
                // gives 0.1103, times 100 gives 11.03, stored as 11.
                if (m.Msg == 1041)
                {
                    iTestsDone = iTestsDone + 1;
                    byte percent = (byte)(((float)iTestsDone / (float)iTestsToDo + 0.005) * 100.0);
                    ucPersentCur = percent;
                    // Only the gain since the last report goes to the form, so the ProgressStep
                    // amounts add up to the highest percent seen. If the new value is not higher,
                    // nothing is sent and ucPersentDone keeps the old peak; for example, done 11
                    // and new 13 sends 2 and records 13.
                    byte done = ucPersentDone;
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                    // Unlike 1040 and 33767, a 1041 is also passed on to the base class after the
                    // count is updated.
                    base.WndProc(ref m);
                    return;
                }

                if (m.Msg == 33767)
                {
                    // The low byte of WParam, 0 to 255, is scaled to a percent of the subtest and
                    // rounded. For example, 128 / 2.55 + 0.5 = 50.7, which becomes 50.
                    byte part = (byte)((byte)m.WParam.ToInt32() / 2.55 + 0.5);
                    // Example: with 2 of 19 done and part 50, (200 + 50) / 19 + 0.5 = 13.66, which
                    // becomes 13.
                    byte percent = (byte)((float)(iTestsDone * 100 + part) / (float)iTestsToDo + 0.5);
                    // This estimate leaves iTestsDone unchanged, because only 1041 advances it, so
                    // repeated 33767 messages re-estimate the same running sub-test. If they
                    // already reached the percent the next 1041 computes, that 1041 sends nothing:
                    // part 100 with 2 of 19 done gives 16, and 3 of 19 done also gives 16.
                    ucPersentCur = percent;
                    byte done = ucPersentDone;
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                    return;
                }

                base.WndProc(ref m);
            }

            /// <summary>
            /// Pairs the panel with a memThreadTest worker and stores its native window handle.
            /// Reading Handle makes Windows Forms create the window if it does not exist yet, so a
            /// handle exists once the constructor returns; the unsafe context is needed for the
            /// pointer cast.
            /// </summary>
            public unsafe myControlsMEM()
            {
                _pTreadTest = new memThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// Copies check box and radio button states into the memory config; Module1.SetMemCfg
            /// holds the mapping from controls to config fields.
            /// </summary>
            public void SetCfg2(CheckBox[] pCb, RadioButton[] pRb)
            {
                Module1.SetMemCfg((MemCfg)_pCfg, pCb, pRb);
            }

            /// <summary>
            /// Shows the INI section name as the type label and clears the name label. When this
            /// runs before FillListView or FillDataGird, the tooltip they set on _lblHardName is
            /// empty text.
            /// </summary>
            public override void InitSpec()
            {
                _lblHardType.Text = _strIniSection;
                _lblHardName.Text = "";
            }

            /// <summary>
            /// Adds this panel's row to the shared list view and keeps its index in _baseLVindx for
            /// later updates. The two sub-items start as 0 and 0 only when RunTests is exactly 1;
            /// any other value, 0 or 2 alike, shows Skipped.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                // item.Index is read after Items.Add, because a ListViewItem that is not yet in a
                // list reports -1.
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Rows.Add() with no arguments returns the index of the new empty row, which is kept
            /// in _baseDGindx for the update and finish calls. Column 0 gets the type label and
            /// columns 2 and 3 the starting values; column 1 stays as the new row created it.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Rewrites the two result sub-items after the run choice changes. SubItems[0] is the
            /// item's own text, so indexes 1 and 2 are the two sub-items FillListView added;
            /// FillListView must have run first so that _baseLVindx names this panel's row.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Grid counterpart of the method above, writing the same values into columns 2 and 3
            /// of the row saved by FillDataGird; any counts shown earlier are overwritten.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            /// <summary>
            /// Records one finished test. Any nonzero iRes, negative included, counts as a failure
            /// and 0 as a pass, and iNumDone grows either way. The page path is built from the
            /// current working directory, not the program's folder, so nothing opens unless that
            /// directory holds html/ram.html, and a missing file raises no error.
            /// </summary>
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail = _inumFail + 1;
                    string page = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "html"), "ram.html");
                    if (File.Exists(page))
                    {
                        Process.Start(page);
                    }
                }
                else
                {
                    _inumPass = _inumPass + 1;
                }
                iNumDone = iNumDone + 1;
                // Control.Invoke runs the form's delegate on the thread that owns the form and
                // waits for it to return. The arguments are the grid row, indxOffset, the result
                // and this control's index.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public partial class myControlsHDD : myControlsL
        {
            public string _strSerial;
            private int iTmp;
            private int iTestsDone;
            private int iTestsToDo;

            /// <summary>
            /// Asks Module1 whether the disk config has any sub-test selected and stores the answer
            /// in _bAnySubTestSelected.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = Module1.isAnyDiskSubTestsSelected((DiskCfg)_pCfg);
            }

            /// <summary>
            /// Uses the same wiring as the memory panel, with an hddThreadTest as the worker.
            /// </summary>
            public unsafe myControlsHDD()
            {
                _pTreadTest = new hddThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// This override does not apply the check boxes, because the disk config also takes
            /// radio buttons and numeric values. A call through it only shows an error box and
            /// leaves _pCfg unchanged.
            /// </summary>
            public override void SetCfg(CheckBox[] pCb)
            {
                MessageBox.Show("Use myControlsHDD::SetCfg2 instead me!", "Error");
            }

            /// <summary>
            /// Applies check boxes, radio buttons and numeric up-down values to the disk config in
            /// one Module1 call.
            /// </summary>
            public void SetCfg2(CheckBox[] pCb, RadioButton[] pRb, NumericUpDown[] pNu)
            {
                Module1.SetDiskCfg((DiskCfg)_pCfg, pCb, pRb, pNu);
            }

            /// <summary>
            /// Intentionally empty: the disk panel leaves both labels as they are.
            /// </summary>
            public override void InitSpec()
            {
            }

            /// <summary>
            /// Uses the same row layout as the memory panel: the row index is saved as soon as the
            /// item is added, then the two result sub-items show 0 or Skipped.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Adds the disk panel's grid row. The tooltip gets the label text as it is at this
            /// moment and does not follow later changes to _lblHardName.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Switches the disk row's list cells between 0 and Skipped; this also resets any
            /// counts shown earlier back to 0.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Grid version of the same switch, on the row index saved by FillDataGird.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            /// <summary>
            /// Counts the disk result. On a nonzero iRes it opens html/hdd.html under the current
            /// directory when that file exists; Process.Start runs on the calling thread before the
            /// form is notified.
            /// </summary>
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail = _inumFail + 1;
                    string page = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "html"), "hdd.html");
                    if (File.Exists(page))
                    {
                        Process.Start(page);
                    }
                }
                else
                {
                    _inumPass = _inumPass + 1;
                }
                iNumDone = iNumDone + 1;
                // The form update comes last, so the pass, fail and done counters are already
                // current when the delegate runs.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public partial class myControlsREM : myControlsL
        {
            /// <summary>
            /// Progress for this panel arrives as message 1036, with the percent in the high 16
            /// bits of WParam, and the byte cast keeps only the low 8 bits of that word. For
            /// example, a WParam of 3276800 (50 × 65536) gives 50.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 1036)
                {
                    byte percent = (byte)((uint)m.WParam.ToInt32() >> 16);
                    ucPersentCur = percent;
                    byte done = ucPersentDone;
                    // As in the memory panel, only a rise is forwarded; a 1036 is handled entirely
                    // here and is not passed to the base class.
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// Left empty, so _bAnySubTestSelected keeps whatever value it already had for this
            /// panel.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
            }

            /// <summary>
            /// Pairs the panel with a remThreadTest worker and stores its window handle as a native
            /// pointer.
            /// </summary>
            public unsafe myControlsREM()
            {
                _pTreadTest = new remThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// Empty, so check boxes passed to this panel do not change its config.
            /// </summary>
            public override void SetCfg(CheckBox[] pCb)
            {
            }

            /// <summary>
            /// Each call adds another subscription, so running InitSpec twice makes one
            /// double-click run _Panel_DoubleClick twice.
            /// </summary>
            public override void InitSpec()
            {
                _pPanel.DoubleClick += new EventHandler(_Panel_DoubleClick);
            }

            /// <summary>
            /// Builds the removable panel's list row in the same layout, 0 and 0 for RunTests 1,
            /// otherwise Skipped; _baseLVindx records its position.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Builds the grid row for this panel and saves its index in _baseDGindx; column 1 is
            /// not written here.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Depends on FillListView having set _baseLVindx; switching RunTests back to 1 shows 0
            /// again rather than any earlier result.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Resets grid columns 2 and 3 of this panel's row to match the current RunTests value.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            /// <summary>
            /// Counts the removable-media result. A failure tries html/removable.html under the
            /// current directory, and iNumDone grows whatever the result.
            /// </summary>
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail = _inumFail + 1;
                    string page = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "html"), "removable.html");
                    if (File.Exists(page))
                    {
                        Process.Start(page);
                    }
                }
                else
                {
                    _inumPass = _inumPass + 1;
                }
                iNumDone = iNumDone + 1;
                // The form receives this panel's saved grid row, not a row lookup, so FillDataGird
                // must have run before any test finishes.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public partial class myControlsDVD : myControlsL
        {
            private int iTestsDone;
            private int iTestsToDo;

            /// <summary>
            /// The DVD check uses the IXVEVO variant of the selection test.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
                // The result of the Module1 check replaces any earlier value of
                // _bAnySubTestSelected.
                _bAnySubTestSelected = Module1.isAnyDvdSubTestsSelectedHP((DvdCfg)_pCfg);
            }

            /// <summary>
            /// Pairs the panel with a dvdThreadTest worker and stores its window handle as a native
            /// pointer.
            /// </summary>
            public unsafe myControlsDVD()
            {
                _pTreadTest = new dvdThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// This is a new virtual method with an extra TextBox, not an override of the base
            /// SetCfg. A call through a myControlsL reference with only check boxes does not reach
            /// it.
            /// </summary>
            public virtual void SetCfg(CheckBox[] pCb, TextBox tbx)
            {
                Module1.SetDvdCfg((DvdCfg)_pCfg, pCb, tbx);
            }

            /// <summary>
            /// A double-click sets TestPossible from Module1.bDriveTestPossible.
            /// </summary>
            private void _Panel_DoubleClick(object sender, EventArgs e)
            {
                // The flag is read at each double-click, so a later change to
                // Module1.bDriveTestPossible takes effect on the next double-click.
                TestPossible = Module1.bDriveTestPossible;
            }

            public override void InitSpec()
            {
                // The same handler is added on each InitSpec call; because it only copies one
                // flag, running it twice has the same result as running it once.
                _pPanel.DoubleClick += new EventHandler(_Panel_DoubleClick);
            }

            /// <summary>
            /// Adds the optical panel's list row with 0 or Skipped in both result columns and saves
            /// the row index for updates.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Grid row for this panel; the returned row index is what onTestFinished later passes
            /// to the form.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Rewrites list sub-items 1 and 2 of the saved row; the item text in sub-item 0 is
            /// left alone.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Rewrites grid columns 2 and 3 of the saved row to match the current RunTests value.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            public void onTestFinished(int indxOffset, int iRes)
            {
                // Here -1 is a third result: it counts as neither pass nor fail, yet iNumDone
                // still grows and the form still receives -1 as iRes.
                if (iRes != -1)
                {
                    if (iRes != 0)
                    {
                        _inumFail = _inumFail + 1;
                        // A DVD failure goes through Module1.ShowEpsonErrRep, not through the
                        // direct file check the other controls use.
                        Module1.ShowEpsonErrRep("dvd.html");
                    }
                    else
                    {
                        _inumPass = _inumPass + 1;
                    }
                }
                iNumDone = iNumDone + 1;
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public class myControlsMB : myControlsL
        {
            /// <summary>
            /// Stores the motherboard selection check from Module1 in _bAnySubTestSelected.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = Module1.isAnyMBSubTestsSelected((MBCfg)_pCfg);
            }

            /// <summary>
            /// Decodes progress from message 1039 with the same high-word rule as the removable
            /// panel; other messages go to the base class.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 1039)
                {
                    byte percent = (byte)((uint)m.WParam.ToInt32() >> 16);
                    ucPersentCur = percent;
                    byte done = ucPersentDone;
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// Pairs the panel with an mbThreadTest worker and stores its window handle as a native
            /// pointer.
            /// </summary>
            public unsafe myControlsMB()
            {
                _pTreadTest = new mbThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// Unlike the disk and memory panels, this config needs only check boxes, so the base
            /// signature is enough.
            /// </summary>
            public override void SetCfg(CheckBox[] pCb)
            {
                Module1.SetMBCfg((MBCfg)_pCfg, pCb);
            }

            /// <summary>
            /// Intentionally empty: the labels keep the values they were given elsewhere.
            /// </summary>
            public override void InitSpec()
            {
            }

            /// <summary>
            /// Adds the motherboard row to the list view and records its index; RunTests other than
            /// 1 shows Skipped.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Adds the motherboard grid row and fills columns 0, 2 and 3; the saved index ties
            /// later updates to this row.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Needs _baseLVindx from FillListView; each call overwrites both result cells with 0
            /// or Skipped.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Grid counterpart: overwrites columns 2 and 3 of the saved row.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            /// <summary>
            /// A nonzero iRes counts as a failure and tries html/motherboard.html under the current
            /// directory; 0 counts as a pass.
            /// </summary>
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail = _inumFail + 1;
                    string page = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "html"), "motherboard.html");
                    if (File.Exists(page))
                    {
                        Process.Start(page);
                    }
                }
                else
                {
                    _inumPass = _inumPass + 1;
                }
                iNumDone = iNumDone + 1;
                // The form is notified after the counters change, on the form's own thread through
                // Invoke.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public class myControlsDisp : myControlsL
        {
            public override void IsAnySubtestsSelected()
            {
                // Module1 returns an int here, so any nonzero value counts as a selection.
                _bAnySubTestSelected = Module1.isAnyDispSubTestsSelected((DispCfg)_pCfg) != 0;
            }

            protected override void WndProc(ref Message m)
            {
                // This uses the same message number 1039 as the motherboard panel; each panel has
                // its own window handle, so the two do not mix.
                if (m.Msg == 1039)
                {
                    byte percent = (byte)((uint)m.WParam.ToInt32() >> 16);
                    ucPersentCur = percent;
                    byte done = ucPersentDone;
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// Pairs the panel with a dispThreadTest worker and stores its window handle as a
            /// native pointer.
            /// </summary>
            public unsafe myControlsDisp()
            {
                _pTreadTest = new dispThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// Empty, so check boxes passed to the display panel do not change its config.
            /// </summary>
            public override void SetCfg(CheckBox[] pCb)
            {
            }

            /// <summary>
            /// Intentionally empty: no label setup for the display panel.
            /// </summary>
            public override void InitSpec()
            {
            }

            /// <summary>
            /// Adds the display row to the list view and records its index; the result cells start
            /// at 0 only when RunTests is 1.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Adds the display grid row; _baseDGindx must be set here before onTestFinished or the
            /// update methods use it.
            /// </summary>
            public override void FillDataGird()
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

            /// <summary>
            /// Rewrites the two list result cells of the display row to 0 or Skipped.
            /// </summary>
            public override void UpdateListViewOnCheckBoxClicked()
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

            /// <summary>
            /// Rewrites grid columns 2 and 3 of the display row to 0 or Skipped.
            /// </summary>
            public override void UpdateDataGridOnCheckBoxClicked()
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

            /// <summary>
            /// Counts the display result and on failure tries html/video.html under the current
            /// directory before the form is told.
            /// </summary>
            public void onTestFinished(int indxOffset, int iRes)
            {
                if (iRes != 0)
                {
                    _inumFail = _inumFail + 1;
                    string page = Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "html"), "video.html");
                    if (File.Exists(page))
                    {
                        Process.Start(page);
                    }
                }
                else
                {
                    _inumPass = _inumPass + 1;
                }
                iNumDone = iNumDone + 1;
                // The form's delegate receives the row, the offset, the result and _iControlIndx;
                // Invoke blocks until it returns.
                _pForm.Invoke(_pForm.pDadaGirdUpdateFin, new object[] { _baseDGindx, indxOffset, iRes, _iControlIndx });
            }
        }

        public partial class myControlsSound : myControlsL
        {
            protected override void WndProc(ref Message m)
            {
                // Progress arrives as message 1054 and is decoded from the high word of WParam
                // like the other panels; a 1054 is not passed to the base class.
                if (m.Msg == 1054)
                {
                    byte percent = (byte)((uint)m.WParam.ToInt32() >> 16);
                    ucPersentCur = percent;
                    byte done = ucPersentDone;
                    if (percent > done)
                    {
                        _pForm.ProgressStep(percent - done);
                        ucPersentDone = ucPersentCur;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }

            /// <summary>
            /// Stores the sound selection check from Module1 in _bAnySubTestSelected.
            /// </summary>
            public override void IsAnySubtestsSelected()
            {
                _bAnySubTestSelected = Module1.isAnySoundSubTestsSelected((SoundCfg)_pCfg);
            }

            /// <summary>
            /// Pairs the panel with a soundThreadTest worker and stores its window handle as a
            /// native pointer.
            /// </summary>
            public unsafe myControlsSound()
            {
                _pTreadTest = new soundThreadTest();
                _hwChild = (HWND__*)Handle.ToPointer();
            }

            /// <summary>
            /// Empty; SetCfg2 is the method that applies this panel's controls.
            /// </summary>
            public override void SetCfg(CheckBox[] pCb)
            {
            }

            /// <summary>
            /// Applies the check boxes and radio buttons to _pCfg, cast to SoundCfg, through
            /// Module1.SetSoundCfg.
            /// </summary>
            public void SetCfg2(SoundCfg cfg, CheckBox[] pCh, RadioButton[] pRb)
            {
                Module1.SetSoundCfg((SoundCfg)_pCfg, pCh, pRb);
            }

            /// <summary>
            /// Intentionally empty: the sound panel has no label setup here.
            /// </summary>
            public override void InitSpec()
            {
            }

            /// <summary>
            /// Adds the sound row to the list view and records its index; RunTests other than 1
            /// shows Skipped in both result cells.
            /// </summary>
            public override void FillListView()
            {
                ListViewItem item = new ListViewItem(_lblHardType.Text);
                _pListView.Items.Add(item);
                _baseLVindx = item.Index;
                if (_pCfg.RunTests == 1)
                {
                    item.SubItems.Add("0");
                    item.SubItems.Add("0");
                }
                else
                {
                    item.SubItems.Add("Skipped");
                    item.SubItems.Add("Skipped");
                }
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }

            /// <summary>
            /// Adds the sound grid row, fills columns 0, 2 and 3, and keeps the row index in
            /// _baseDGindx.
            /// </summary>
            public override void FillDataGird()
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
                // The tooltip is set on the name label from its current text, the same as in the
                // list view method.
                _toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
            }
        }
    }
}
