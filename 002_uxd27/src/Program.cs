/*
 * Runs Form1 as the main window on a single-threaded apartment thread until that window closes.
 */
namespace uxd27 {
  using System.Windows.Forms;
  static class Program {
    [System.STAThread]
    static void Main() {
      Application.Run(new Form1());
    }
  }
}
