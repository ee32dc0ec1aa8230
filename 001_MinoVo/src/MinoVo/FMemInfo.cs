/*
 * A small form with one label, no close box and no taskbar entry that starts the BackgroundWorker
 * passed to its constructor as soon as it loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MinoVo
{
	public class FMemInfo : System.Windows.Forms.Form
	{
        private System.ComponentModel.BackgroundWorker pbgwMemInfo;
        private Label label1;
     

		public FMemInfo(BackgroundWorker bgwMemInfo)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				pbgwMemInfo = bgwMemInfo;
			}
			catch
			{
				this.Dispose(true);	
				throw;
			}
		}
        
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMemInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FMemInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FMemInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private void FMemInfo_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so the
            // worker must be idle each time the form loads.
            pbgwMemInfo.RunWorkerAsync();
        }	
	}
}
