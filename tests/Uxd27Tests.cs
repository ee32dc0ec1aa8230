/*
 * Shows uxd27.Form1, checks its title and label, and clicks Close. Closing a form shown without
 * ShowDialog disposes it, which IsDisposed confirms.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class Uxd27Tests
{
    [Fact]
    public void CloseButtonClosesTheWindow()
    {
        var form = new uxd27.Form1();
        form.Show();
        Assert.Equal("uxd27.exe", form.Text);
        Assert.Contains(form.Controls.OfType<Label>(), l => l.Text == "I am uxd27.exe");
        form.Controls.OfType<Button>().Single(b => b.Text == "Close").PerformClick();
        Assert.True(form.IsDisposed);
    }
}
