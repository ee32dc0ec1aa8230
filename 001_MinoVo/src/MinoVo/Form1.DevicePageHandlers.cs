/*
 * Keeps the device pages of the main form consistent. Each device group has an array of check
 * boxes and a pair of Select All and Select None buttons. A counting routine enables or disables
 * those buttons from how many boxes are checked, and the button handlers set every box, or every
 * usable box, which raises the boxes' change events and reruns the count. Each page's Cancel
 * handler drops the selected test panel and returns to the first tab with Start enabled. The rest
 * ties timers and background workers to shared flags in Module1, opens per-test dialogs from the
 * status grid, writes and opens the Windows events report, and waits for running tests before
 * closing on a license failure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Security.Principal;
using System.Management;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Diagnostics;
using System.Drawing.Imaging;
using Microsoft.Samples;
using System.Timers;


namespace MinoVo
{
    public partial class Form1 : Form
    {
        #region ADD_STATIC_READ_ONLY
        /// <summary>
        /// These are static readonly, so every Form1 shares one instance of each and the reference
        /// can't be replaced after type initialization, though the objects themselves may still
        /// change.
        /// </summary>
        public static readonly sVidTestsFuncs vtf = new sVidTestsFuncs();
        public static readonly sVidTestsParam vtp = new sVidTestsParam();
        #endregion
        /// <summary>
        /// This starts as default(DateTime), which is DateTime.MinValue, until some code assigns
        /// it. Being static, it is shared across all forms.
        /// </summary>
        private static DateTime dtExp = default(DateTime);
        #region CREATE_FORM_METHODS
        #region MultiSelectLogic
        /// <summary>
        /// Sets the DVD Select All and Select None buttons from a count of checked boxes. With four
        /// boxes: 0 checked disables Select None and enables Select All, 4 checked does the
        /// reverse, and 2 checked enables both. The three ifs are not exclusive. With an empty
        /// array, 0 equals Length, so the first and second blocks both run and the second wins,
        /// leaving Select All disabled and Select None enabled.
        /// </summary>
        private void ProcessBtnForDVD()
        {
            CheckBox[] curCbs = _pCbDVD;
            // Each box's Checked is compared against this value. In WinForms Checked also reads
            // true for the Indeterminate state, so indeterminate boxes count as selected.
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneDVD.Enabled = false;
                btnSelAllDVD.Enabled = true;
            }
            // This test runs even after the none-selected block, so its result overrides that
            // block whenever both conditions hold.
            if (nSelected == _pCbDVD.Length)
            { //all selected
                btnSelAllDVD.Enabled = false;
                btnSelNoneDVD.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbDVD.Length)
            {  //some selected
                btnSelNoneDVD.Enabled = true;
                btnSelAllDVD.Enabled = true;
            }
        }//end ProcessBtnForDVD()

        /// <summary>
        /// Recounts on every state change of a DVD box, so the buttons follow the current
        /// selection.
        /// </summary>
        private void ch1DVD_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForDVD();
        }

        /// <summary>
        /// Setting Checked raises the box's CheckedChanged and CheckStateChanged events only when
        /// the value actually changes. Boxes that are already clear fire nothing.
        /// </summary>
        private void btnSelNoneSOUND_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbSound;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }//end btnSelNoneSOUND_Click()

        /// <summary>
        /// Only boxes that are both visible and enabled get checked. Hidden or disabled sound
        /// options keep their current state.
        /// </summary>
        private void btnSelAllSOUND_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbSound;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (_pCbSound[j].Visible && _pCbSound[j].Enabled)
                {
                    _pCbSound[j].Checked = true;
                }
            }
        }//end btnSelAllSOUND_Click()

        private void ch1Sound_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForSOUND();
        }

        /// <summary>
        /// Counts only the first Length - 2 boxes, so the last two sound boxes never affect the
        /// button state. The array must hold at least five boxes because indexes 3 and 4 are used
        /// below. With exactly five boxes, indexes 0 to 2 are counted: all three checked disables
        /// Select All, and none checked disables Select None.
        /// </summary>
        private void ProcessBtnForSOUND()
        {
            CheckBox[] curCbs = _pCbSound;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length - 2; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneSOUND.Enabled = false;
                btnSelAllSOUND.Enabled = true;
            }
            if (nSelected == (_pCbSound.Length - 2))
            { //all selected
                btnSelAllSOUND.Enabled = false;
                btnSelNoneSOUND.Enabled = true;
            }
            // Uses the same Length - 2 bound as the loop, so the three cases cover every count the
            // loop can produce.
            if (nSelected != 0 && nSelected != (_pCbSound.Length - 2))
            {  //some selected
                btnSelNoneSOUND.Enabled = true;
                btnSelAllSOUND.Enabled = true;
            }
            // Box 3 is usable only while box 0 is checked, and box 4 only while box 1 is checked.
            // Disabling a box leaves its Checked value as it was.
            if (_pCbSound[0].Checked == fOkToCheck)
            {
                _pCbSound[3].Enabled = true;
            }
            else
            {
                _pCbSound[3].Enabled = false;
            }
            if (_pCbSound[1].Checked == fOkToCheck)
            {
                _pCbSound[4].Enabled = true;
            }
            else
            {
                _pCbSound[4].Enabled = false;
            }
        }//end ProcessBtnForSOUND()

        private void ch1Com_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForCOM();
        }

        /// <summary>
        /// Applies the same count rule as ProcessBtnForDVD to the COM boxes and their buttons.
        /// </summary>
        private void ProcessBtnForCOM()
        {
            CheckBox[] curCbs = _pCbCom;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneCOM.Enabled = false;
                btnSelAllCOM.Enabled = true;
            }
            if (nSelected == _pCbCom.Length)
            { //all selected
                btnSelAllCOM.Enabled = false;
                btnSelNoneCOM.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbCom.Length)
            {  //some selected
                btnSelNoneCOM.Enabled = true;
                btnSelAllCOM.Enabled = true;
            }
        }//end ProcessBtnForCOM()

        private void btnSelNoneCOM_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbCom;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }//end btnSelNoneCOM_Click()

        /// <summary>
        /// Checks every COM box, including disabled or hidden ones, unlike the sound and USB
        /// handlers, which skip unusable boxes.
        /// </summary>
        private void btnSelAllCOM_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbCom;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }//end btnSelAllCOM_Click()

        private void ch1Lpt_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForLPT();
        }

        /// <summary>
        /// Applies the same count rule to the LPT page. An empty array ends with Select All
        /// disabled, as on the DVD page.
        /// </summary>
        private void ProcessBtnForLPT()
        {
            CheckBox[] curCbs = _pCbLpt;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneLPT.Enabled = false;
                btnSelAllLPT.Enabled = true;
            }
            if (nSelected == _pCbLpt.Length)
            { //all selected
                btnSelAllLPT.Enabled = false;
                btnSelNoneLPT.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbLpt.Length)
            {  //some selected
                btnSelNoneLPT.Enabled = true;
                btnSelAllLPT.Enabled = true;
            }
        }//end ProcessBtnForLPT()

        private void btnSelNoneLPT_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbLpt;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }//end btnSelNoneLPT_Click()

        private void btnSelAllLPT_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbLpt;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }//end btnSelAllLPT_Click()

        private void ch1Ieee_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForIEEE();
        }

        private void btnSelNoneIEEE_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbIeee;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }

        private void btnSelAllIEEE_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbIeee;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }

        /// <summary>
        /// Applies the same count rule to the IEEE boxes. This runs from ch1Ieee_CheckStateChanged
        /// on each state change.
        /// </summary>
        private void ProcessBtnForIEEE()
        {
            CheckBox[] curCbs = _pCbIeee;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneIEEE.Enabled = false;
                btnSelAllIEEE.Enabled = true;
            }
            if (nSelected == _pCbIeee.Length)
            { //all selected
                btnSelAllIEEE.Enabled = false;
                btnSelNoneIEEE.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbIeee.Length)
            {  //some selected
                btnSelNoneIEEE.Enabled = true;
                btnSelAllIEEE.Enabled = true;
            }
        }

        private void ch1Blue_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForBLUE();
        }

        /// <summary>
        /// Applies the same count rule to the BLUE page's boxes and buttons.
        /// </summary>
        private void ProcessBtnForBLUE()
        {
            CheckBox[] curCbs = _pCbBlue;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneBLUE.Enabled = false;
                btnSelAllBLUE.Enabled = true;
            }
            if (nSelected == _pCbBlue.Length)
            { //all selected
                btnSelAllBLUE.Enabled = false;
                btnSelNoneBLUE.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbBlue.Length)
            {  //some selected
                btnSelNoneBLUE.Enabled = true;
                btnSelAllBLUE.Enabled = true;
            }
        }//end ProcessBtnForBLUE()

        private void btnSelNoneBLUE_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbBlue;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }//end btnSelNoneBLUE_Click()

        private void btnSelAllBLUE_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbBlue;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }//end btnSelAllBLUE_Click()

        private void ch1Usb_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForUSB();
        }

        /// <summary>
        /// Applies the same count rule to the USB boxes, always comparing against the full array
        /// length.
        /// </summary>
        private void ProcessBtnForUSB()
        {
            CheckBox[] curCbs = _pCbUsb;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneUSB.Enabled = false;
                btnSelAllUSB.Enabled = true;
            }
            if (nSelected == _pCbUsb.Length)
            { //all selected
                btnSelAllUSB.Enabled = false;
                btnSelNoneUSB.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbUsb.Length)
            {  //some selected
                btnSelNoneUSB.Enabled = true;
                btnSelAllUSB.Enabled = true;
            }
        }//end ProcessBtnForUSB()

        private void btnSelNoneUSB_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbUsb;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }//end btnSelNoneUSB_Click()

        /// <summary>
        /// Only enabled USB boxes get checked. Because ProcessBtnForUSB compares against the full
        /// length, disabled boxes keep the count short. For example, with five boxes and one
        /// disabled, this checks four, 4 is not 5, and both buttons stay enabled.
        /// </summary>
        private void btnSelAllUSB_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbUsb;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Enabled == true)
                {
                    _pCbUsb[j].Checked = true;
                }
            }
        }//end btnSelAllUSB_Click()

        private void ch1Net_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForNET();
        }

        /// <summary>
        /// After every box is set, the count is rerun explicitly. This keeps the buttons right even
        /// when no box changed value and so no change event fired.
        /// </summary>
        private void btnSelAllNET_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbNet;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
            ProcessBtnForNET();
        }

        private void btnSelNoneNET_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbNet;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
            // Rerunning the count here matters when every box was already clear, because then no
            // CheckStateChanged event reaches ProcessBtnForNET.
            ProcessBtnForNET();
        }

        private void ProcessBtnForNET()
        {
            CheckBox[] curCbs = _pCbNet;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneNET.Enabled = false;
                btnSelAllNET.Enabled = true;
            }
            if (nSelected == _pCbNet.Length)
            { //all selected
                btnSelAllNET.Enabled = false;
                btnSelNoneNET.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbNet.Length)
            {  //some selected
                btnSelNoneNET.Enabled = true;
                btnSelAllNET.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the same count rule to the second network page. It is called from the NET2
        /// Select All and Select None handlers and from the NET2 box handler.
        /// </summary>
        private void ProcessBtnForNET2()
        {
            CheckBox[] curCbs = _pCbNet2;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneNET2.Enabled = false;
                btnSelAllNET2.Enabled = true;
            }
            if (nSelected == _pCbNet2.Length)
            { //all selected
                btnSelAllNET2.Enabled = false;
                btnSelNoneNET2.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbNet2.Length)
            {  //some selected
                btnSelNoneNET2.Enabled = true;
                btnSelAllNET2.Enabled = true;
            }
        }
        #endregion

        //user controller
        private void btnResume_Click(object EventSender, EventArgs EventArguments)
        {
            // Both run types do the same thing here: they release the sleep lock and stop the
            // sleep timer, so no further OnSleepTimedEvent ticks arrive until the timer is enabled
            // again.
            if (gCfg.iRunType == 0) //regular mode
            {
                Module1.fSleepLock = false;
                gSleepTimer.Enabled = false;
            }
            else //kiosk mode
            {
                Module1.fSleepLock = false;
                gSleepTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Switches the sleep timer between two phases and flips Module1.fDisablePressed on each
        /// tick, so the phases take turns. The factor 1000 turns seconds into the milliseconds
        /// Timer.Interval uses. With iTimeCycle 60 and iTimeByPress 10, a tick with the flag set
        /// locks for 10 s, the next tick unlocks for 50 s, and one full cycle lasts 60 s.
        /// </summary>
        private void OnSleepTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (Module1.fDisablePressed)
            {
                gSleepTimer.Interval = (double)(gCfg.iTimeByPress * 1000);
                Module1.fSleepLock = true;
            }
            else
            {
                // iTimeCycle must be greater than iTimeByPress, because Timer.Interval throws
                // ArgumentException for zero or negative values.
                gSleepTimer.Interval = (double)(((gCfg.iTimeCycle - gCfg.iTimeByPress) * 1000));
                Module1.fSleepLock = false;
            }
            // The flag is flipped after the interval is chosen, so its value at the top of the
            // next tick selects the opposite phase.
            Module1.fDisablePressed = !Module1.fDisablePressed;
        }

        /// <summary>
        /// Disabling the timer first makes this a one-shot event. No UI is touched here; the two
        /// flags are left for other code to act on.
        /// </summary>
        private void OnTimeOverEvent(Object source, ElapsedEventArgs e)
        {
            gTimeOver.Enabled = false;
            Module1.fShowTimeOverForm = true;
            Module1.fTimeOver = true;
        }

        /// <summary>
        /// Writes the same text to the custom label and to the progress bar. Refresh repaints each
        /// control at once rather than waiting for the message loop, so the text shows even while
        /// the UI thread is busy.
        /// </summary>
        private void onSetLabelTextMethod(string str)
        {
            myLabel1.Text2 = str;
            myLabel1.Refresh();

            xpProgressBar1.Text = str;
            xpProgressBar1.Refresh();
        }

        private void btnSelVF_Click(object EventSender, EventArgs EventArguments)
        {
            // The working directory is saved before the dialog because a file dialog can change
            // the process's current directory while browsing. It is restored only after an OK
            // result.
            string myDir = Directory.GetCurrentDirectory();
            openDialogVideoF.InitialDirectory = myDir;
            if (openDialogVideoF.ShowDialog() == DialogResult.OK)
            {
                txtBxVideoF.Text = openDialogVideoF.FileName;
                // The ch6Mon option becomes usable only once a video file has been chosen.
                ch6Mon.Enabled = true;
                Directory.SetCurrentDirectory(myDir);
            }
        }

        private void ch6Mon_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            ProcessBtnForMON();
        }

        /// <summary>
        /// Stores the chosen file both in the text box and in the config of the current control.
        /// pCurControl must be a DVD control here: any other type makes the cast throw
        /// InvalidCastException, and a null pCurControl throws NullReferenceException at the _pCfg
        /// access.
        /// </summary>
        private void btnSelCDfile_Click(object EventSender, EventArgs EventArguments)
        {
            if (ofdCD.ShowDialog() == DialogResult.OK)
            {
                txtBoxCDburnPath.Text = ofdCD.FileName;
                ((DvdCfg)((Form1.myControlsDVD)pCurControl)._pCfg).strPath = ofdCD.FileName;
                // The DVD box at index 3 is enabled only after a path has been chosen for it.
                _pCbDVD[3].Enabled = true;

            }
        }//end btnSelCDfile_Click()

        #region ButtonsLogic
        /// <summary>
        /// Every page's Cancel handler follows this pattern: restore the selected panel's border,
        /// clear the selection, return to the first tab and allow a new run to start. pCurControl
        /// must be set, because its panel is used before the field is cleared.
        /// </summary>
        private void btnCancelDVDHP_Click(object EventSender, EventArgs EventArguments)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }//end btnCancelDVDHP_Click()

        private void btnCancelModem_Click(object EventSender, EventArgs EventArguments)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void btnSellNoneModem_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbModem;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }

        private void btnSelAllModem_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbModem;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }

        /// <summary>
        /// Unlike the count-based pages, a single checked modem box is enough to disable Select All
        /// and enable Select None, and the buttons are reversed only when no box is checked. With
        /// three boxes and one checked, Select All can't be pressed even though two boxes are still
        /// clear.
        /// </summary>
        private void chModem1_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbModem;
            bool fOkToCheck = true;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    btnSelAllModem.Enabled = false;
                    btnSelNoneModem.Enabled = true;
                    return;
                }
            }
            btnSelAllModem.Enabled = true;
            btnSelNoneModem.Enabled = false;
            return;
        }

        private void btnSelAllWebCam_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbWebCam;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = true;
            }
        }

        private void btnSelNoneWebCam_Click(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbWebCam;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }

        private void btnCancelWebCam_Click(object EventSender, EventArgs EventArguments)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Uses the same any-checked rule as the modem page and returns at the first checked box
        /// found.
        /// </summary>
        private void ch1Web_CheckStateChanged(object EventSender, EventArgs EventArguments)
        {
            CheckBox[] curCbs = _pCbWebCam;
            bool fOkToCheck = true;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    btnSelAllWebCam.Enabled = false;
                    btnSelNoneWebCam.Enabled = true;
                    return;
                }
            }
            btnSelAllWebCam.Enabled = true;
            btnSelNoneWebCam.Enabled = false;

            return;
        }

        private void pictureBox15_Click(object EventSender, EventArgs EventArguments)
        {
        }//end pictureBox15_Click()

        /// <summary>
        /// Turns the power off for every close reason. The event's Cancel flag is never set, so
        /// this handler doesn't block closing.
        /// </summary>
        private void Form1_FormClosing(object EventSender, FormClosingEventArgs EventArguments)
        {
            TurnOffUxdPower();
        }

        private void btnSelAllKB_Click(object EventSender, EventArgs EventArguments)
        {
        }

        private void btnSelNoneKB_Click(object EventSender, EventArgs EventArguments)
        {
        }

        private void btnCancelKB_Click(object EventSender, EventArgs EventArguments)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void ch1KB_CheckedChanged(object EventSender, EventArgs EventArguments)
        {
        }

        /// <summary>
        /// Stopping the timer first makes this tick fire once. The exit itself is left to code that
        /// reads Module1.fTimeToExit.
        /// </summary>
        private void timerStop_Tick(object sender, EventArgs e)
        {
            timerStop.Stop();
            Module1.fTimeToExit = true;
        }

        /// <summary>
        /// DrawDrLab runs only when Module1.fSecondRun is true; otherwise nothing extra is drawn on
        /// the panel.
        /// </summary>
        private void panLabel_Paint(object sender, PaintEventArgs e)
        {
            bool fRunning = true;
            #region CHEKX_RUNNING_PROC
            if (Module1.fSecondRun == fRunning)
            {
                DrawDrLab(e.Graphics);
            }
            #endregion
        }

        #endregion
        /// <summary>
        /// Starts the wait on a background thread so the UI stays responsive while tests finish.
        /// RunWorkerAsync throws InvalidOperationException if this worker is already busy.
        /// </summary>
        private void CloseBecoseOfLic()
        {
            backgroundWorker4.RunWorkerAsync();
        }

        private void backgroundWorker4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Polls every 250 ms until the finished-test count equals the count to run. If the two
            // never become equal, the loop never ends and the form is not closed.
            while (iTestsDoneG != iTestsToRunG)
            {
                Module1.Sleep(250);
            }//wait until all running tests are done
            return;
        }

        /// <summary>
        /// Runs after DoWork returns. When the worker was started from the UI thread, this event is
        /// raised on that thread, so the message box and Close run there.
        /// </summary>
        private void backgroundWorker4_RunWorkerCompleted(object sender,
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show("License media not found. Application will be closed.");
            this.Close();
        }

        /// <summary>
        /// Clicking this link behaves exactly like clicking the top panel.
        /// </summary>
        private void linkLabel4_Click(object sender, EventArgs e)
        {
            panTop_Click(sender, e);
        }

        /// <summary>
        /// Runs on a worker thread. It writes the event list view as a report file in the writable
        /// folder, opens that file in Notepad, then asks the events window to close. Process.Start
        /// returns as soon as Notepad is launched, so the close message follows at once rather than
        /// after Notepad exits.
        /// </summary>
        private unsafe void bgwEvInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> lstHeaders = new List<string>();
            // These four headers are passed to DoWinEventsReport together with lvWinEvents.
            lstHeaders.Add("ID"); lstHeaders.Add("Message"); lstHeaders.Add("Date"); lstHeaders.Add("Type");
            string fName = Path.Combine(gCfg.strWriteablePath, "WinEventsRep.txt");
            Module1.DoWinEventsReport(fName, lvWinEvents, lstHeaders);

            ProcessStartInfo myProc = new ProcessStartInfo("notepad.exe");
            myProc.WindowStyle = ProcessWindowStyle.Normal;
            myProc.Arguments = fName;
            Process.Start(myProc);

            Module1.PostMessageW(Module1.hEventForm, 16u, 0u, 0); //WM_CLOSE
        }
        #region BUTTONS
        private void btnCancelWiFi_Click(object sender, EventArgs e)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void btnSelNoneWiFi_Click(object sender, EventArgs e)
        {
            CheckBox[] curCbs = _pCbWiFi;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
        }

        /// <summary>
        /// Only enabled boxes get checked, so disabled WiFi options keep their current state.
        /// </summary>
        private void btnSelAllWiFi_Click(object sender, EventArgs e)
        {
            CheckBox[] curCbs = _pCbWiFi;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Enabled == true)
                    _pCbWiFi[j].Checked = true;
            }
        }

        /// <summary>
        /// Applies the same count rule as the DVD page. Unlike ProcessBtnForMon, it gives disabled
        /// boxes no special treatment.
        /// </summary>
        private void ProcessBtnForWiFi()
        {
            CheckBox[] curCbs = _pCbWiFi;
            bool fOkToCheck = true;
            int nSelected = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                {
                    nSelected += 1;
                }
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneWiFi.Enabled = false;
                btnSelAllWiFi.Enabled = true;
            }
            if (nSelected == _pCbWiFi.Length)
            { //all selected
                btnSelAllWiFi.Enabled = false;
                btnSelNoneWiFi.Enabled = true;
            }
            if (nSelected != 0 && nSelected != _pCbWiFi.Length)
            {  //some selected
                btnSelNoneWiFi.Enabled = true;
                btnSelAllWiFi.Enabled = true;
            }
        }//end ProcessBtnForWiFi()

        private void ch1WiFi_CheckStateChanged(object sender, EventArgs e)
        {
            ProcessBtnForWiFi();
        }

        private void ch1Mem_CheckStateChanged_1(object sender, EventArgs e)
        {
            ProcessBtnForMem();
        }

        private void btnCancelBatt_Click(object sender, EventArgs e)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Counts disabled boxes toward the all-selected case, so boxes the user can't tick don't
        /// keep Select All enabled. With four boxes, one disabled and the other three checked, 3 +
        /// 1 = 4 equals Length, so Select All is disabled and Select None is enabled.
        /// </summary>
        private void ProcessBtnForMon()
        {
            CheckBox[] curCbs = _pCbMon;
            bool fOkToCheck = true;
            int nSelected = 0, nDisabled = 0;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Checked == fOkToCheck)
                    nSelected += 1;
                if (_pCbMon[j].Enabled == false)
                    nDisabled += 1;
            }
            if (nSelected == 0)
            {  //none selected
                btnSelNoneMON.Enabled = false;
                btnSelAllMON.Enabled = true;
            }
            if ((nSelected + nDisabled) == _pCbMon.Length)
            { //all selected
                btnSelAllMON.Enabled = false;
                btnSelNoneMON.Enabled = true;
            }
            if (nSelected != 0 && (nSelected + nDisabled) != _pCbMon.Length)
            {  //some selected
                btnSelNoneMON.Enabled = true;
                btnSelAllMON.Enabled = true;
            }
        }//end ProcessBtnForMon()

        private void ch1Mon_CheckedChanged(object sender, EventArgs e)
        {
            ProcessBtnForMon();
        }
        #endregion
        #region ADD STATUS DGV CLIKCED CELL

        /// <summary>
        /// Opens a detail dialog for the test shown in the clicked status row, except for the one
        /// vendor value the outer test excludes. The grid must have at least one row, because its
        /// first cell is selected before the search.
        /// </summary>
        private void dgvStatus_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gCfg.vendor != Vendors.Mivolix)
            {
                dgvStatus.Rows[0].Cells[0].Selected = true;
                for (int j = 0; j < arrControls.Count; j++)
                {
                    if (((myControlsL)arrControls[j])._baseDGindx == e.RowIndex)
                    {
                        switch (((myControlsL)arrControls[j])._itype)
                        {
                            case enTypeTest.enMEM:
                                {
                                    // Each dialog is modal, so ShowDialog blocks until it closes.
                                    // Dispose is then needed because a form shown with ShowDialog
                                    // is hidden, not disposed, when closed.
                                    f_tbMem tbMem = new f_tbMem();
                                    tbMem.ShowDialog();
                                    tbMem.Dispose();
                                }
                                break;
                            case enTypeTest.enSTOR:
                                {
                                    f_tbStor tbStor = new f_tbStor();
                                    tbStor.ShowDialog();
                                    tbStor.Dispose();
                                }
                                break;
                            case enTypeTest.enDVD:
                                {
                                    f_tbDvd tbDvd = new f_tbDvd();
                                    tbDvd.ShowDialog();
                                    tbDvd.Dispose();
                                }
                                break;
                            // Monitor tests open no dialog, but the matching control still ends
                            // the search.
                            case enTypeTest.enMON:
                                {
                                }
                                break;
                            case enTypeTest.enMB:
                                {
                                    f_tbMb tbMb = new f_tbMb();
                                    tbMb.ShowDialog();
                                    tbMb.Dispose();
                                }
                                break;
                            case enTypeTest.enVIDEO:
                                {
                                    f_tbVideo tbVideo = new f_tbVideo();
                                    tbVideo.ShowDialog();
                                    tbVideo.Dispose();
                                }
                                break;
                            case enTypeTest.enSOUND:
                                {
                                    f_tbAudio tbAudio = new f_tbAudio();
                                    tbAudio.ShowDialog();
                                    tbAudio.Dispose();
                                }
                                break;
                            case enTypeTest.enNET:
                                {
                                    f_tbNet tbNet = new f_tbNet();
                                    tbNet.ShowDialog();
                                    tbNet.Dispose();
                                }
                                break;
                            default:
                                break;
                        }//end switch
                        // This break leaves the loop at the first control whose _baseDGindx
                        // matches the clicked row, so at most one dialog opens per click.
                        break;
                    }//end if
                }//end For
            }
        }
        #endregion
        #region EXTRA
        private void btnForTests_Click(object sender, EventArgs e)
        {
        }

        private void btnLAbout_Click(object sender, EventArgs e)
        {
            // The about dialog receives the product version and the licensee name, and it is
            // disposed after its modal run.
            aboutF2 abtF2 = new aboutF2(qtvVerInfo.strProductVer, strLicensedTo);
            abtF2.ShowDialog();
            abtF2.Dispose();
        }
        #endregion
        #region WiFi NET2 RAID
        /// <summary>
        /// An empty chosen path is rejected with a message and leaves the text box unchanged. A
        /// cancelled dialog changes nothing.
        /// </summary>
        private void btnBrowseNetWiFi_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowser1.ShowDialog())
            {
                if (folderBrowser1.DirectoryPath.Length > 0)
                {
                    txtBxNetPathWiFi.Text = folderBrowser1.DirectoryPath;
                }
                else
                {
                    MessageBox.Show("Invalid Network File Transfer Location");
                }
            }
        }

        private void btnConcelEthNet2_Click(object sender, EventArgs e)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void btnSelNoneNET2_Click(object sender, EventArgs e)
        {
            CheckBox[] curCbs = _pCbNet2;
            for (int j = 0; j < curCbs.Length; j++)
            {
                curCbs[j].Checked = false;
            }
            ProcessBtnForNET2();
        }

        /// <summary>
        /// Only enabled NET2 boxes get checked, then the count is rerun explicitly, as on the NET
        /// page.
        /// </summary>
        private void btnSelAllNET2_Click(object sender, EventArgs e)
        {
            CheckBox[] curCbs = _pCbNet2;
            for (int j = 0; j < curCbs.Length; j++)
            {
                if (curCbs[j].Enabled == true)
                    _pCbNet2[j].Checked = true;
            }
            ProcessBtnForNET2();
        }

        private void ch1Net2_CheckStateChanged(object sender, EventArgs e)
        {
            ProcessBtnForNET2();
        }

        private void btnConcelRaid_Click(object sender, EventArgs e)
        {
            pCurControl._pPanel.BorderStyle = BorderStyle.FixedSingle;
            pCurControl = null;
            tabControlMain.SelectedIndex = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Works like the WiFi browse handler but fills the second network path box.
        /// </summary>
        private void btnNetBrowse2_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == folderBrowser1.ShowDialog())
            {
                if (folderBrowser1.DirectoryPath.Length > 0)
                {
                    txtBxNetPath2.Text = folderBrowser1.DirectoryPath;
                }
                else
                {
                    MessageBox.Show("Invalid Network File Transfer Location");
                }
            }
        }
        #endregion
        #endregion CREATE_FORM_METHODS

        #region DISPOSE_FORM_METHODS
        /// <summary>
        /// With disposing true, the three steps are chained through finally blocks, so the base
        /// form and rbCH are still disposed even if an earlier step throws. With disposing false,
        /// only the base is called, since managed members must not be touched during finalization.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        this.rbCH.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion DISPOSE_FORM_METHODS

    } //end of class Form1 : System.Windows.Forms.Form	
} //end of root namespace
