/*
 * Nested panel classes derived from myControlsL, one per hardware kind: sound, two network
 * variants, COM ports, the ext100 type, keyboard, modem and parallel port. Each constructor
 * creates the matching thread-test object and records the panel's native window handle in
 * _hwChild. FillListView and FillDataGird each add one row per panel and remember its index, and
 * the checkbox-update methods later rewrite those rows with "0" or "Skipped" depending on
 * RunTests. While a test runs, WndProc turns custom window messages into a percentage and passes
 * only the increase since the last report to the form's ProgressStep. When a test ends,
 * onTestFinished updates the pass and fail counters, opens an HTML page on failure, and hands the
 * result to the form through Invoke.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Timers;
using System.IO;
namespace MinoVo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public partial class myControlsSound : myControlsL
		{
			/// <summary>
			/// Rewrites both result columns of the row that _baseLVindx points to, so FillListView
			/// must have run first. Re-enabling a test resets both columns to "0" and disabling it
			/// shows "Skipped".
			/// </summary>
			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			/// <summary>
			/// Same reset as the list view version, but on data grid cells 2 and 3 of the row
			/// stored in _baseDGindx. Cells 0 and 1 are left unchanged.
			/// </summary>
			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			/// <summary>
			/// A nonzero iRes counts as a failure and zero counts as a pass. Either way iNumDone
			/// grows by one before the form is told about the result.
			/// </summary>
			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					// The failure page is looked up under an "html" folder below the process's
					// current directory, not the executable's folder, so the result depends on the
					// working directory at the time.
					string strFileName = "audio.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						// Process.Start is given a document path, so the shell opens it with
						// whatever program is associated with .html. If the file is missing,
						// nothing is opened and the result is still reported.
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				// The order of the elements must match the parameter list of the delegate in
				// pDadaGirdUpdateFin: base grid row, row offset, result code, then this panel's
				// control index.
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				// Control.Invoke runs the delegate on the form's UI thread and blocks the caller
				// until it returns. This lets the grid be updated safely when onTestFinished is
				// called from a worker thread.
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		public partial class myControlsEthnet : myControlsL
		{
			/// <summary>
			/// Number of network cards the per-card progress is averaged over. It is the divisor in
			/// the percent formula below.
			/// </summary>
			private int numNetCards;

			/// <summary>
			/// Cards whose progress has reached 100 so far. Each one adds a full 100 to the running
			/// sum.
			/// </summary>
			private int cardsDone;

			/// <summary>
			/// Handles two custom messages: 1064 reports progress for the current card and 1065
			/// signals that all the work is complete. Every other message goes to the base handler.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				byte done = 0;
				switch (m.Msg)
				{
				case 1064:
				{
					// The card's own percentage sits in the high 16 bits of WParam. The cast to
					// byte keeps only the low 8 bits of that value.
					byte part = (byte)(m.WParam.ToInt32() >> 16);
					// A value of exactly 100 marks the current card as finished. It is folded into
					// cardsDone and part is reset to 0, so the finished card is counted once and
					// not twice.
					if (part == 100)
					{
						cardsDone = cardsDone + 1;
						part = 0;
					}
					// Overall percent averages per-card progress over all cards, rounded half up.
					// Example: 3 cards, 1 done, current at 50 gives (100+50)/3 + 0.5 = 50.5,
					// stored as 50. RunTest counts the cards.
					byte percent = (byte)((double)(float)(cardsDone * 100 + part) / (double)(float)numNetCards + 0.5);
					ucPersentCur = percent;
					done = ucPersentDone;
					// The bar only ever moves forward. ProgressStep gets the difference from the
					// last reported value, for example 50 after 30 steps by 20, and a lower or
					// equal reading is ignored.
					if (percent > done)
					{
						_pForm.ProgressStep(percent - done);
						ucPersentDone = ucPersentCur;
					}
					break;
				}
				// Completion message: whatever has not yet been reported is stepped at once. For
				// example, if ucPersentDone is 80, ProgressStep(20) runs and the panel total lands
				// on exactly 100.
				case 1065:
					ucPersentCur = 100;
					done = ucPersentDone;
					if (ucPersentCur > done)
					{
						_pForm.ProgressStep(ucPersentCur - done);
						ucPersentDone = ucPersentCur;
					}
					ucPersentCur = 100;
					break;
				default:
					base.WndProc(ref m);
					break;
				}
			}

			public override void IsAnySubtestsSelected()
			{
				// Whether any network subtest is enabled is decided by Module1 from the panel's
				// configuration, which must be an EthnetCfgGen or the cast throws.
				_bAnySubTestSelected = Module1.isAnyEthnetSubTestsSelected((EthnetCfgGen)_pCfg);
			}

			/// <summary>
			/// Builds the panel around an ethnetThreadTest. If any step throws, the finally block
			/// disposes the partly built control and the exception still propagates.
			/// </summary>
			public myControlsEthnet()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new ethnetThreadTest();
					// Reading Handle creates the control's window if it does not exist yet. That
					// window is where the progress messages handled in WndProc arrive, and its
					// handle is kept in _hwChild as an HWND__ pointer.
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					// bInit becomes true only after the last step, so Dispose(true) runs only when
					// construction failed partway.
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			/// <summary>
			/// Does nothing for this panel. Its settings are written through SetCfg2, which also
			/// takes the transfer-size combo box, the network path text box and an index.
			/// </summary>
			public override void SetCfg(CheckBox[] pCb)
			{
			}

			/// <summary>
			/// Delegates to Module1, which fills the EthnetCfgGen from the check boxes, combo box,
			/// text box and index.
			/// </summary>
			public virtual void SetCfg2(CheckBox[] pCb, ComboBox cmbTransSize, TextBox txtBxNetPath, int indx)
			{
				Module1.SetEthnetCfgGen((EthnetCfgGen)_pCfg, pCb, cmbTransSize, txtBxNetPath, indx);
			}

			public override void InitSpec()
			{
			}

			/// <summary>
			/// Adds one list view item labelled with the hardware type and records its index in
			/// _baseLVindx for later updates. Both subitems show "0" when RunTests is 1 and
			/// "Skipped" for any other value.
			/// </summary>
			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				if (_pCfg.RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				// Rows.Add returns the new row's index, which is kept in _baseDGindx so the
				// checkbox handlers and onTestFinished address the same row. Cell 1 is not set
				// here.
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					// On failure this panel opens network.html, the same page as the second
					// network panel.
					string strFileName = "network.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		public partial class myControlsEthnet2 : myControlsL
		{
			/// <summary>
			/// Same role as in the first network panel: the divisor for averaging per-card
			/// progress.
			/// </summary>
			private int numNetCards;

			private int cardsDone;

			/// <summary>
			/// Same message handling as the first network panel, including the half-up rounding.
			/// The difference is that it reaches the configuration through NetCfg in the methods
			/// below.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				byte done = 0;
				switch (m.Msg)
				{
				case 1064:
				{
					byte part = (byte)(m.WParam.ToInt32() >> 16);
					if (part == 100)
					{
						cardsDone = cardsDone + 1;
						part = 0;
					}
					byte percent = (byte)((double)(float)(cardsDone * 100 + part) / (double)(float)numNetCards + 0.5);
					ucPersentCur = percent;
					done = ucPersentDone;
					if (percent > done)
					{
						_pForm.ProgressStep(percent - done);
						ucPersentDone = ucPersentCur;
					}
					break;
				}
				case 1065:
					ucPersentCur = 100;
					done = ucPersentDone;
					if (ucPersentCur > done)
					{
						_pForm.ProgressStep(ucPersentCur - done);
						ucPersentDone = ucPersentCur;
					}
					ucPersentCur = 100;
					break;
				default:
					base.WndProc(ref m);
					break;
				}
			}

			public override void IsAnySubtestsSelected()
			{
				// Uses the NetCfg variant of the Module1 check, so _pCfg must be a NetCfg here.
				_bAnySubTestSelected = Module1.isAnyEthnetSubTestsSelected2((NetCfg)_pCfg);
			}

			/// <summary>
			/// Same construction pattern as the other panels, but with an ethnetThreadTest2 as the
			/// test object.
			/// </summary>
			public myControlsEthnet2()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new ethnetThreadTest2();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			/// <summary>
			/// Only shows a message box and changes no configuration. SetCfg2 is the path that
			/// actually writes settings for this panel.
			/// </summary>
			public override void SetCfg(CheckBox[] pCb)
			{
				MessageBox.Show("We don't use this :-)");
			}

			/// <summary>
			/// Unlike the first network panel's SetCfg2, this takes no index. The NetCfg is filled
			/// from the check boxes, combo box and text box.
			/// </summary>
			public virtual void SetCfg2(CheckBox[] pCb, ComboBox cmbTransSize, TextBox txtBxNetPath)
			{
				Module1.SetEthnetCfg2((NetCfg)_pCfg, pCb, cmbTransSize, txtBxNetPath);
			}

			public override void InitSpec()
			{
			}

			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				if (_pCfg.RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					string strFileName = "network.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		/// <summary>
		/// COM panel: progress is averaged over every configured port, and it resets its port
		/// counters each time a run starts.
		/// </summary>
		public class myControlsCom : myControlsL
		{
			/// <summary>
			/// Taken from the count of arrlComCfg at the start of each run, before the base run
			/// begins.
			/// </summary>
			private int numComPorts;

			/// <summary>
			/// Ports whose progress has reached 100 during the current run. It is reset to 0
			/// whenever RunTest or RunTestSync starts.
			/// </summary>
			private int portsDone;

			/// <summary>
			/// COM progress uses messages 1074 for per-port progress and 1079 for completion. Any
			/// other message is passed on to the base handler.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				byte done = 0;
				switch (m.Msg)
				{
				case 1074:
				{
					byte part = (byte)(m.WParam.ToInt32() >> 16);
					// A port reporting 100 is counted once in portsDone and its partial value is
					// cleared.
					if (part == 100)
					{
						portsDone = portsDone + 1;
						part = 0;
					}
					// Same averaging as the network panel: 2 ports, 1 done, current at 40 gives
					// (100+40)/2 + 0.5 = 70.5, stored as 70. RunTest counts the ports.
					byte percent = (byte)((double)(float)(portsDone * 100 + part) / (double)(float)numComPorts + 0.5);
					ucPersentCur = percent;
					done = ucPersentDone;
					if (percent > done)
					{
						_pForm.ProgressStep(percent - done);
						ucPersentDone = ucPersentCur;
					}
					break;
				}
				// Completion message: the remaining gap up to 100 is stepped in one go, the same
				// as the network panels' completion handling.
				case 1079:
					ucPersentCur = 100;
					done = ucPersentDone;
					if (ucPersentCur > done)
					{
						_pForm.ProgressStep(ucPersentCur - done);
						ucPersentDone = ucPersentCur;
					}
					ucPersentCur = 100;
					break;
				default:
					base.WndProc(ref m);
					break;
				}
			}

			/// <summary>
			/// The count and the counter are set before base.RunTest so that averaging starts
			/// clean. Without the reset, a second run would start from the previous run's
			/// portsDone.
			/// </summary>
			protected override void RunTest()
			{
				numComPorts = ((ComCfgGen)_pCfg).arrlComCfg.Count;
				portsDone = 0;
				base.RunTest();
			}

			/// <summary>
			/// Same preparation for the synchronous run path.
			/// </summary>
			protected override void RunTestSync()
			{
				numComPorts = ((ComCfgGen)_pCfg).arrlComCfg.Count;
				portsDone = 0;
				base.RunTestSync();
			}

			/// <summary>
			/// ORs the selection state over every port configuration. With an empty list the result
			/// stays false.
			/// </summary>
			public override void IsAnySubtestsSelected()
			{
				_bAnySubTestSelected = false;
				ComCfgGen comCfgGen = (ComCfgGen)_pCfg;
				for (int i = 0; i < comCfgGen.arrlComCfg.Count; i++)
				{
					ComCfg comCfg = (ComCfg)comCfgGen.arrlComCfg[i];
					// The Module1 call comes first in the OR, so it is evaluated for every port
					// even after an earlier port has already returned true.
					_bAnySubTestSelected = (Module1.isAnyComSubTestsSelected(comCfg) || _bAnySubTestSelected);
				}
			}

			public myControlsCom()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new comThreadTest();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			/// <summary>
			/// Only the first port configuration receives the check box states, so arrlComCfg must
			/// contain at least one entry.
			/// </summary>
			public override void SetCfg(CheckBox[] pCb)
			{
				ComCfgGen comCfgGen = (ComCfgGen)_pCfg;
				ComCfg pCfg = (ComCfg)comCfgGen.arrlComCfg[0];
				Module1.SetComCfg(pCfg, pCb);
			}

			public override void InitSpec()
			{
			}

			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				if (_pCfg.RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					string strFileName = "com.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		/// <summary>
		/// Panel for the ext100 type. It has no progress message handling and no SetCfg override of
		/// its own.
		/// </summary>
		public class myControlsExtType100 : myControlsL
		{
			public override void IsAnySubtestsSelected()
			{
				// Always reports a selected subtest, so this panel is never treated as having
				// nothing to run.
				_bAnySubTestSelected = true;
			}

			public myControlsExtType100()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new ext100ThreadTest();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			public override void InitSpec()
			{
			}

			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				if (_pCfg.RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					// On failure this panel opens com.html, the same page as the COM panel.
					string strFileName = "com.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		/// <summary>
		/// Keyboard panel, configured from radio buttons rather than check boxes.
		/// </summary>
		public class myControlsKB : myControlsL
		{
			public override void IsAnySubtestsSelected()
			{
				// Selection is decided by Module1 from the KBCfg, so _pCfg must be of that type.
				_bAnySubTestSelected = Module1.isAnyKBSubTestsSelected((KBCfg)_pCfg);
			}

			public myControlsKB()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new kbThreadTest();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			/// <summary>
			/// Overrides the RadioButton overload of SetCfg. The KBCfg is filled by Module1 from
			/// the radio button states.
			/// </summary>
			public override void SetCfg(RadioButton[] pRb)
			{
				Module1.SetKBCfg((KBCfg)_pCfg, pRb);
			}

			public override void InitSpec()
			{
			}

			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				if (_pCfg.RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					string strFileName = "keyboard.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		/// <summary>
		/// Modem panel: the selection state comes from a single isGeneric flag, and progress
		/// arrives as a done/total pair.
		/// </summary>
		public class myControlsModem : myControlsL
		{
			public override void IsAnySubtestsSelected()
			{
				// Any nonzero isGeneric means the test is selected. SetCfg only ever stores 1 or 0
				// in it.
				_bAnySubTestSelected = ((ModemCfg)_pCfg).isGeneric != 0;
			}

			/// <summary>
			/// Handles only message 2021. Unlike the port panels, there is no separate completion
			/// message here.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				switch (m.Msg)
				{
				case 2021:
				{
					// LParam carries the amount done and WParam the total. Both are read as 32-bit
					// integers before the division.
					float fDone = (float)m.LParam.ToInt32();
					float fTotal = (float)m.WParam.ToInt32();
					// The percentage is truncated, not rounded. For example, 3 done out of 8 gives
					// 37.5, which is stored as 37.
					byte percent = (byte)((double)fDone / (double)fTotal * 100.0);
					ucPersentCur = percent;
					byte done = ucPersentDone;
					if (percent > done)
					{
						_pForm.ProgressStep(percent - done);
						ucPersentDone = ucPersentCur;
					}
					break;
				}
				default:
					base.WndProc(ref m);
					break;
				}
			}

			public myControlsModem()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new modemThreadTest();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}

			/// <summary>
			/// Reads only the first check box: checked sets isGeneric to 1 and unchecked sets it to
			/// 0.
			/// </summary>
			public override void SetCfg(CheckBox[] pCb)
			{
				ModemCfg modemCfg = (ModemCfg)_pCfg;
				if (pCb[0].Checked)
				{
					modemCfg.isGeneric = 1;
				}
				else
				{
					modemCfg.isGeneric = 0;
				}
			}

			/// <summary>
			/// Unlike the other panels, the tooltip is also set during InitSpec, not only when the
			/// list view or grid is filled.
			/// </summary>
			public override void InitSpec()
			{
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillListView()
			{
				ListViewItem temp0 = new ListViewItem(_lblHardType.Text);
				_pListView.Items.Add(temp0);
				_baseLVindx = temp0.Index;
				// Casts to ModemCfg before reading RunTests, whereas the checkbox handlers below
				// read it through the base configuration.
				if (((ModemCfg)_pCfg).RunTests == 1)
				{
					temp0.SubItems.Add(Convert.ToString(0));
					temp0.SubItems.Add(Convert.ToString(0));
				}
				else
				{
					temp0.SubItems.Add("Skipped");
					temp0.SubItems.Add("Skipped");
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void FillDataGird()
			{
				_baseDGindx = _pdgvStatus.Rows.Add();
				_pdgvStatus.Rows[_baseDGindx].Cells[0].Value = _lblHardType.Text;
				if (((ModemCfg)_pCfg).RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
				_toolTip2.SetToolTip(_lblHardName, _lblHardName.Text);
			}

			public override void UpdateListViewOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = Convert.ToString(0);
					_pListView.Items[_baseLVindx].SubItems[2].Text = Convert.ToString(0);
				}
				else
				{
					_pListView.Items[_baseLVindx].SubItems[1].Text = "Skipped";
					_pListView.Items[_baseLVindx].SubItems[2].Text = "Skipped";
				}
			}

			public override void UpdateDataGridOnCheckBoxClicked()
			{
				if (_pCfg.RunTests == 1)
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = Convert.ToString(0);
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = Convert.ToString(0);
				}
				else
				{
					_pdgvStatus.Rows[_baseDGindx].Cells[2].Value = "Skipped";
					_pdgvStatus.Rows[_baseDGindx].Cells[3].Value = "Skipped";
				}
			}

			public void onTestFinished(int indxOffset, int iRes)
			{
				if (iRes != 0)
				{
					_inumFail = _inumFail + 1;
					string strFileName = "modem.html";
					string path = Directory.GetCurrentDirectory();
					path = Path.Combine(path, "html");
					path = Path.Combine(path, strFileName);
					if (File.Exists(path))
					{
						Process.Start(path);
					}
				}
				else
				{
					_inumPass = _inumPass + 1;
				}
				iNumDone++;
				object[] args = new object[4]
				{
					_baseDGindx,
					indxOffset,
					iRes,
					_iControlIndx
				};
				_pForm.Invoke(_pForm.pDadaGirdUpdateFin, args);
			}
		}

		public partial class myControlsLpt : myControlsL
		{
			/// <summary>
			/// Parallel port progress arrives as message 1084 and is used as is, without any
			/// averaging. Any other message goes to the base handler.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				if (m.Msg != 1084)
				{
					base.WndProc(ref m);
					return;
				}
				// The high 16 bits of WParam, cut down to a byte, are taken directly as the
				// panel's percentage. Only a rise above ucPersentDone is forwarded.
				byte percent = (byte)(m.WParam.ToInt32() >> 16);
				ucPersentCur = percent;
				byte done = ucPersentDone;
				if (percent > done)
				{
					_pForm.ProgressStep(percent - done);
					ucPersentDone = ucPersentCur;
				}
			}

			/// <summary>
			/// Counts the two flags that are set to exactly 1. The panel counts as selected when at
			/// least one of isExchange or isGeneric equals 1, and other nonzero values do not
			/// count.
			/// </summary>
			public override void IsAnySubtestsSelected()
			{
				LptCfg lptCfg = (LptCfg)_pCfg;
				int iNumSubTests = 0;
				if (lptCfg.isExchange == 1)
				{
					iNumSubTests = 1;
				}
				if (lptCfg.isGeneric == 1)
				{
					iNumSubTests++;
				}
				_bAnySubTestSelected = (iNumSubTests != 0);
			}

			/// <summary>
			/// Same construction pattern as the other panels, with an lptThreadTest as the test
			/// object.
			/// </summary>
			public myControlsLpt()
			{
				bool bInit = false;
				try
				{
					_pTreadTest = new lptThreadTest();
					IntPtr handle = base.Handle;
					unsafe
					{
						_hwChild = (HWND__ *)(void *)handle;
					}
					bInit = true;
				}
				finally
				{
					if (!bInit)
					{
						Dispose(true);
					}
				}
			}
		}
	}
}
