/*
 * Builds a fixed-size, always-on-top window holding one label and a Close button that closes the
 * form when clicked.
 */
namespace uxd27 {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  public class Form1 : Form {
    private Label label1;
    private Button button1;
    private Container components;
    public Form1() {
      try {
        InitializeComponent();
      }
      catch {
        // Releases the partly built form before rethrowing, since the caller never gets a
        // reference it could dispose.
        base.Dispose(true);
        throw ;
      }
    }
    private void DisposeComponents() {
      if (this.components != null) {
        this.components.Dispose();
      }
    }
    private void InitializeComponent() {
      this.label1 = new Label();
      this.button1 = new Button();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new Point(107, 74);
      this.label1.Margin = new Padding(6, 0, 6, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(161, 26);
      this.label1.TabIndex = 0;
      this.label1.Text = "I am uxd27.exe";
      this.button1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
      this.button1.Location = new Point(294, 165);
      this.button1.Name = "button1";
      this.button1.Size = new Size(75, 23);
      this.button1.TabIndex = 1;
      this.button1.Text = "Close";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.AutoScaleDimensions = new SizeF(12f, 25f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(382, 210);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.label1);
      this.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 204);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Margin = new Padding(6, 6, 6, 6);
      this.MaximizeBox = false;
      this.Name = "Form1";
      this.Text = "uxd27.exe";
      this.TopMost = true;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private void button1_Click(object sender, System.EventArgs e) {
      this.Close();
    }
    protected override void Dispose(bool disposing) {
      try {
        // Managed components are released only on explicit disposal, not on the finalizer path.
        if (disposing) {
          this.DisposeComponents();
        }
      }
      finally {
        // In finally so the base form is disposed even if DisposeComponents throws.
        base.Dispose(disposing);
      }
    }
  }
}
