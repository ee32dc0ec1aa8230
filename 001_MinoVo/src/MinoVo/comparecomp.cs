#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Data.SqlClient;
using System.ServiceProcess;
using System.Management;
using System.IO.Ports;

#endregion

namespace MinoVo
{
    /// <summary>
    /// Defines the fields and behaviors of a 'comparecomp' form.
    /// </summary>

    public class comparecomp : System.Windows.Forms.Form
    {
        #region Declarations

      private IContainer components;
        #endregion

        #region 'comparecomp' constructors and destructor

        /// <summary>
        /// Initializes a new instance of the 'comparecomp' class.
        /// </summary>
        public comparecomp()
            : base()
        {
            // Stays false if InitializeComponent throws, so the finally block frees the partly
            // built form before the exception leaves the constructor.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Components are managed objects, so they are disposed only on an explicit Dispose,
            // never on the finalizer path.
            if (disposing)
            {
                try
                {
                    // Nothing in this class assigns components, so it can be null here.
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    // Runs even if disposing the components throws, so the form itself is still
                    // released.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion
        private void InitializeComponent()
        {
            base.SuspendLayout();
            System.Drawing.SizeF sizeF = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleDimensions = sizeF;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            System.Drawing.Size size = new System.Drawing.Size(292, 273);
            base.ClientSize = size;
            base.Name = "comparecomp";
            this.Text = "comparecomp";
            base.Load += new System.EventHandler(this.comparecomp_Load);
            base.ResumeLayout(false);
        }

        private void comparecomp_Load(object sender, EventArgs e)
        {

        }
    }
}
