/*
 * Builds the small fixed dialogs of the main form in code: every form here calls PlainDialog.Fill
 * from its constructor, which sizes the form and adds one label with the text and one button. That
 * button is both the accept and the cancel button. The about boxes build their text from version
 * and licence strings, and the troubleshooting forms use fixed lists of steps. WaitF is the only
 * one with state: a one-second timer counts iSecondsLeft down and closes the form at zero, while
 * its Cancel button also clears the automatic-start flag of the shared GeneralCfg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static MinoVo.Helpers.ProcessesMonitor;

namespace MinoVo
{
	// Dialogs the main form opens: each is a text and one button that closes it.
	internal static class PlainDialog
	{
		/// <summary>
		/// Fills the form with the text and a button below it; returns the label and the button.
		/// </summary>
		internal static Button Fill(Form form, string strTitle, string strText, string strButton, out Label label)
		{
			form.Text = strTitle;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = form.MinimizeBox = false;
			form.StartPosition = FormStartPosition.CenterParent;
			// The client area is 420 by 260. The label spans 12 to 408 across and 12 to 212 down,
			// and the 86-wide button ends at 408 across and 248 down, so both keep a 12-pixel
			// margin at the right and bottom.
			form.ClientSize = new Size(420, 260);
			label = new Label { Text = strText, Location = new Point(12, 12), Size = new Size(396, 200) };
			Button button = new Button { Text = strButton, Location = new Point(322, 222), Size = new Size(86, 26), DialogResult = DialogResult.OK };
			form.Controls.Add(label);
			form.Controls.Add(button);
			// Because the button is both AcceptButton and CancelButton, Enter and Escape both
			// press it, and its DialogResult of OK ends a modal form.
			form.AcceptButton = form.CancelButton = button;
			return button;
		}

		/// <summary>
		/// For callers that never change the label after it is filled.
		/// </summary>
		internal static void Fill(Form form, string strTitle, string strText, string strButton)
		{
			Label label;
			Fill(form, strTitle, strText, strButton, out label);
		}
	}

	/// <summary>
	/// About box.
	/// </summary>
	public class aboutF : System.Windows.Forms.Form
	{
		private qtvVersionInfo _pVerInfo;

		public aboutF(qtvVersionInfo pVerInfo)
		{
			_pVerInfo = pVerInfo;
			// The text is built once here, so later changes to pVerInfo's strings do not reach the
			// label.
			PlainDialog.Fill(this, "About", "MinoVo\n\nVersion " + pVerInfo.strProductVer + "\nLicensed to: "
				+ pVerInfo.strLicensedTo, "OK");
		}
	}

	/// <summary>
	/// About box of the vendor editions.
	/// </summary>
	public class aboutF2 : System.Windows.Forms.Form
	{
		private string _strProductVer;
		private string _strLicensedTo;

		public aboutF2(string strProductVer, string strLicensedTo)
		{
			_strProductVer = strProductVer;
			_strLicensedTo = strLicensedTo;
			PlainDialog.Fill(this, "About", "MinoVo\n\nVersion " + strProductVer + "\nLicensed to: " + strLicensedTo, "OK");
		}
	}

	/// <summary>
	/// Count-down before an automatic start; it may clear gCfg.bAutoStart.
	/// </summary>
	public class WaitF : System.Windows.Forms.Form
	{
		private GeneralCfg _gCfg;
		private Label _label;
		/// <summary>
		/// The timer fires once a second and each tick takes one off iSecondsLeft, so starting from
		/// 10 the form closes on the tenth tick, about ten seconds after it is shown.
		/// </summary>
		private Timer _timer = new Timer { Interval = 1000 };
		internal int iSecondsLeft = 10;

		/// <summary>
		/// Counts down the seconds left before the run starts by itself; Cancel clears
		/// gCfg.bAutoStart, so it does not this time (the setting is kept for the next start).
		/// </summary>
		public WaitF(GeneralCfg gCfg)
		{
			_gCfg = gCfg;
			// Fill hands its label back through out so ShowLeft can rewrite the count; the empty
			// text is replaced by the ShowLeft call at the end of the constructor.
			Button cancel = PlainDialog.Fill(this, "Automatic start", "", "Cancel", out _label);
			// Changing the button's result after Fill makes Cancel, and Escape through
			// CancelButton, end the dialog with Cancel instead of OK.
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Click += delegate { _gCfg.bAutoStart = false; Close(); };
			_timer.Tick += delegate { iSecondsLeft--; ShowLeft(); };
			// Starting the timer on Shown keeps the count from running before the form is visible,
			// and FormClosed disposes the timer so it stops with the form.
			Shown += delegate { _timer.Start(); };
			FormClosed += delegate { _timer.Dispose(); };
			ShowLeft();
		}

		private void ShowLeft()
		{
			_label.Text = "The tests start by themselves in " + iSecondsLeft + " seconds.";
			// The test uses less-or-equal, so a count set to zero or below after construction
			// still closes the form at the next tick instead of running negative.
			if (iSecondsLeft <= 0)
			{
				Close();
			}
		}
	}

	/// <summary>
	/// Troubleshooting help for a failed memory test.
	/// </summary>
	public class f_tbMem : System.Windows.Forms.Form
	{
		public f_tbMem() { PlainDialog.Fill(this, "Memory troubleshooting", "1. Run the memory test again to see whether the failure repeats.\n2. Switch the computer off, then reseat the memory modules firmly in their slots.\n3. Test one module at a time to find the faulty one.\n4. Check that the modules match the type and speed the board supports.\n5. Replace the module that fails.", "Close"); }
	}

	public class f_tbStor : System.Windows.Forms.Form
	{
		public f_tbStor() { PlainDialog.Fill(this, "Storage troubleshooting", "1. Back up the data on the drive now.\n2. Check the drive's data and power cables.\n3. Read the drive's SMART status for reallocated or pending sectors.\n4. Run the file system check of the operating system.\n5. Replace the drive if the failures repeat.", "Close"); }
	}

	public class f_tbDvd : System.Windows.Forms.Form
	{
		public f_tbDvd() { PlainDialog.Fill(this, "Optical drive troubleshooting", "1. Try another disc, clean and without scratches.\n2. Clean the drive's lens with a cleaning disc.\n3. Check the drive's data and power cables.\n4. Update the drive's firmware.\n5. Replace the drive if the failures repeat.", "Close"); }
	}

	public class f_tbMb : System.Windows.Forms.Form
	{
		public f_tbMb() { PlainDialog.Fill(this, "Motherboard troubleshooting", "1. Load the BIOS defaults.\n2. Check the board's power connectors.\n3. Replace the board's clock battery.\n4. Remove added cards and test again.\n5. Update the BIOS.", "Close"); }
	}

	public class f_tbVideo : System.Windows.Forms.Form
	{
		public f_tbVideo() { PlainDialog.Fill(this, "Video troubleshooting", "1. Check the display cable at both ends.\n2. Install the display adapter's current driver.\n3. Reseat the display adapter and check its power connector.\n4. Check the adapter's fan and cooling.\n5. Try another display or adapter.", "Close"); }
	}

	public class f_tbAudio : System.Windows.Forms.Form
	{
		public f_tbAudio() { PlainDialog.Fill(this, "Audio troubleshooting", "1. Check that the speakers or headphones are plugged into the right jack and switched on.\n2. Check that the volume is up and not muted.\n3. Install the sound device's current driver.\n4. Check that the sound device is enabled in the BIOS.", "Close"); }
	}

	public class f_tbNet : System.Windows.Forms.Form
	{
		public f_tbNet() { PlainDialog.Fill(this, "Network troubleshooting", "1. Check the network cable and the link light.\n2. Check the address settings (DHCP, gateway).\n3. Try another cable or switch port.\n4. Install the adapter's current driver.\n5. Check that the test's destination is reachable.", "Close"); }
	}
}
