using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MinoVo;
using Xunit;

public class PagesTests : IDisposable
{
    private readonly string settingsDir = Path.Combine(Path.GetTempPath(), "minovo-pages-" + Guid.NewGuid().ToString("N"));

    public PagesTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settingsDir);
    }

    public void Dispose()
    {
        if (Directory.Exists(settingsDir))
            Directory.Delete(settingsDir, true);
    }

    private static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    private static Form1 Start()
    {
        Form1 form = new Form1();
        bool shown = false;
        form.Shown += delegate { shown = true; };
        form.Show();
        for (int i = 0; i < 500 && !shown; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(shown);
        return form;
    }

    private static T Panel<T>(Form1 form)
    {
        return Get<System.Collections.ArrayList>(form, "arrControls").OfType<T>().First();
    }

    [Fact]
    public void AnAppliedProcessorChoiceIsKeptAfterARestart()
    {
        Form1 form = Start();
        Panel<Form1.myControlsCPU>(form)._btnConfig.PerformClick();
        Assert.Equal("tabPageMain2", Get<TabControl>(form, "tabControlMain").SelectedTab.Name);
        Get<CheckBox>(form, "ch2Proc").Checked = false;
        Get<Button>(form, "btnApplyProcCong").PerformClick();
        Assert.Equal(0, Get<TabControl>(form, "tabControlMain").SelectedIndex);
        form.Close();

        form = Start();
        Panel<Form1.myControlsCPU>(form)._btnConfig.PerformClick();
        Assert.False(Get<CheckBox>(form, "ch2Proc").Checked);
        Assert.True(Get<CheckBox>(form, "ch1Proc").Checked);
        form.Close();
    }

    [Fact]
    public void SelectNoneTurnsThePanelOffAndApplyShowsSkipped()
    {
        Form1 form = Start();
        Form1.myControlsHDD disk = Panel<Form1.myControlsHDD>(form);
        disk._btnConfig.PerformClick();
        Get<Button>(form, "btnSelNoneHDD").PerformClick();
        Get<Button>(form, "btnApplyHddCong").PerformClick();
        Assert.False(disk._chBox.Checked);
        Assert.Equal("Skipped", Get<DataGridView>(form, "dgvStatus").Rows[disk._baseDGindx].Cells[2].Value);
        form.Close();
    }

    [Fact]
    public void InfoOnTheMemoryPanelShowsThisMachinesMemory()
    {
        Form1 form = Start();
        Form1.myControlsMEM memory = Panel<Form1.myControlsMEM>(form);
        memory._btnInfo.PerformClick();
        Assert.Equal("tabPageMain15", Get<TabControl>(form, "tabControlMain").SelectedTab.Name);
        Assert.Equal(memory._lblHardName.Text, Get<Label>(form, "lblTotPhysMem").Text);
        Assert.Equal("Module size", Get<ListView>(form, "listViewMemInf1").Items[1].Text);
        form.Close();
    }
}
