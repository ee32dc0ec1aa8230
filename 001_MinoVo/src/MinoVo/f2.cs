/*
 * Shows an image centred on a borderless, topmost form, kept off the taskbar, that covers the
 * primary screen and closes itself after a delay. The constructors only store the delay in
 * milliseconds and the image. The form's Load handler sizes the form and starts the timer, and the
 * timer's first tick closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Contr2; 
namespace MinoVo
{
	//===============================================================
	#region Class f2

	public class f2 : System.Windows.Forms.Form
	{
		int _interval;
		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private Image _pImage;
		
		//=============
		public f2(double dw, Image pImage)
		{
			try
			{
				InitializeComponent();
				// Seconds become milliseconds and the fraction is dropped: 1.5 gives 1500, and
				// 0.0004 gives 0, which makes f2_Load close the form at once.
				_interval = (int)(dw*1000);
				_pImage = pImage;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		//=============
		public f2()
		{
			try
			{
				InitializeComponent();
				_interval = 1500;
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		//=============
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}

		//=============
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();

			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(292, 273);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 0;
			
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			// 
			// f2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "f2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "f2";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.f2_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		//=============
		private void timer1_Tick(object sender, EventArgs e)
		{
			Close();
		}

		//=============
		private void f2_Load(object sender, System.EventArgs e)
		{
			// A zero delay skips the sizing and the timer and closes the form from Load; the image
			// is still assigned afterwards.
			if (_interval != 0)
			{
				Bounds = Screen.PrimaryScreen.Bounds;
				timer1.Interval = _interval;
				timer1.Start();
			}
			else
				Close();
			pictureBox1.Image = _pImage;
		}

	}
	#endregion
}
