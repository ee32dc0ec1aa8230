/*
 * Runs the user's checked tests on a background worker and reports progress and results on this
 * form. RunAllTestsOnceMore resets the counters and progress bars, counts the checked controls
 * into the static run totals, locks every control's button, stores the window handle and then
 * starts backgroundWorker2. Per-test handlers copy each control's pass and fail counts into the
 * status list. When the run type is nonzero and the done count reaches the run total,
 * onAllTestsFinished is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MinoVo
{
  public partial class Form1 : System.Windows.Forms.Form
  {
    public static uint iTestsToRunG;
    public static uint iTestsDoneG;
    readonly drawLab labRenderer;
    uint uiNumStepsDone;
    uint uiNumStepsToDo;
    uint uiNumTests;
    private System.ComponentModel.BackgroundWorker backgroundWorker2;
    private System.Windows.Forms.ColumnHeader Value;
    private Framework.Controls.XpProgressBar xpProgressBar1;
    public static GeneralCfg Config;
    private System.Windows.Forms.ProgressBar progressBar1;
    private System.ComponentModel.IContainer components = null;
    System.Collections.ArrayList arrControls;


    /// <summary>
    /// Draws only while labRenderer.IsOk is true. The main text uses its own format at X,Y, and a
    /// fixed second string is drawn with the second font at SecondX,SecondY.
    /// </summary>
    void DrawDrLab(Graphics g)
    {
      if (labRenderer.IsOk == true)
      {
        g.CompositingQuality = CompositingQuality.HighQuality;
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        g.SmoothingMode = SmoothingMode.HighQuality;
        g.DrawString(labRenderer.str, labRenderer.myFont, labRenderer.Brush, labRenderer.X, labRenderer.Y,
          labRenderer.strFormat);
        g.DrawString("QTW", labRenderer.myFont2, labRenderer.Brush, labRenderer.SecondX, labRenderer.SecondY);
      }
    }

    /// <summary>
    /// Row iLvIdx takes the pass count in column 1 and the fail count in column 2 from control
    /// iControlIdx, so both indexes must be in range.
    /// </summary>
    protected void onTestFinLvUpdateMethod(int iLvIdx, int iControlIdx, int iEndResult)
    {
      Form1.myControlsL pControl = (Form1.myControlsL)arrControls[iControlIdx];
      lstViewStatus.Items[iLvIdx].SubItems[1].Text = pControl._inumPass.ToString();
      lstViewStatus.Items[iLvIdx].SubItems[2].Text = pControl._inumFail.ToString();
    }

    private unsafe void RunAllTestsOnceMore()
    {
	    iTestsToRunG = 0;
      iTestsDoneG = 0;
	    uiNumTests = 0;
      progressBar1.Value = 0;
      xpProgressBar1.Position = 0;

      // Every control gets its progress color reset and its button locked, but only checked ones
      // are counted.
      for (int i = 0; i < arrControls.Count; i++)
      {
        if (((Form1.myControlsL)arrControls[i])._chBox.Checked)
        {
          uiNumTests++;
          iTestsToRunG++;
        }
        ((Form1.myControlsL)arrControls[i]).ProgressColor = 0;
        ((Form1.myControlsL)arrControls[i]).LockButtn = true;
      };

      uiNumStepsDone = 0;
      // Each test is worth 100 steps, so three checked tests give 300.
      uiNumStepsToDo = uiNumTests * 100;

      // Reading Handle creates the window handle if it does not exist yet. It is stored in
      // Module1.hwMainForm before RunWorkerAsync, so it is set when the worker starts.
      Module1.hwMainForm = (HWND__*)this.Handle.ToPointer();
      backgroundWorker2.RunWorkerAsync();
    }

    private void onAllControlsTestFinMethod()
    {
      // With run type 0 this method triggers nothing, even after every test is done.
      if (Config.iRunType != 0)
      {
        if (iTestsDoneG == iTestsToRunG)
        {
          onAllTestsFinished();
        }
      }
    }

    public void SetTestResultReportType()
    {
      // Default is 4. Velocity, Fenvevik, Evritra and EU give 5, and Know gives 6.
      Config.iRepType = 4;
      if (Config.vendor == Vendors.Velocity)
      {
        Config.iRepType = 5;
      }
      if (Config.vendor == Vendors.Fenvevik)
      {
        Config.iRepType = 5;
      }
      if (Config.vendor == Vendors.Evritra)
      {
        Config.iRepType = 5;
      }
      if (Config.vendor == Vendors.EU)
      {
        Config.iRepType = 5;
      }
      if (Config.vendor == Vendors.Know)
      {
        Config.iRepType = 6;
      }
    }

    private void DisposeComponents()
    {
      // The container is disposed only when it exists.
      if (components != null)
      {
        components.Dispose();
      }
    }
  }
}
