/*
 * Checks the pages that panel buttons open on Form1: a processor choice that is applied and kept
 * across a restart, select-none on the disk page, and the memory information page. Each test sets
 * its own XDG_CONFIG_HOME folder, so a second Start inside one test reads what the first one
 * saved. Dispose deletes the folder only when a start created it.
 */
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

    /// <summary>
    /// First throws when the list holds no panel of type T; when several match, the first in list
    /// order is used.
    /// </summary>
    private static T Panel<T>(Form1 form)
    {
        return MinoVoTests.Get<System.Collections.ArrayList>(form, "arrControls").OfType<T>().First();
    }

    [Fact]
    public void AnAppliedProcessorChoiceIsKeptAfterARestart()
    {
        Form1 form = MinoVoTests.Start();
        Panel<Form1.myControlsCPU>(form)._btnConfig.PerformClick();
        Assert.Equal("tabPageMain2", MinoVoTests.Get<TabControl>(form, "tabControlMain").SelectedTab.Name);
        // Unchecking ch2Proc and applying is expected to return to tab 0. The second start must
        // then read the choice back from the settings folder, with ch1Proc still checked.
        MinoVoTests.Get<CheckBox>(form, "ch2Proc").Checked = false;
        MinoVoTests.Get<Button>(form, "btnApplyProcCong").PerformClick();
        Assert.Equal(0, MinoVoTests.Get<TabControl>(form, "tabControlMain").SelectedIndex);
        form.Close();

        form = MinoVoTests.Start();
        Panel<Form1.myControlsCPU>(form)._btnConfig.PerformClick();
        Assert.False(MinoVoTests.Get<CheckBox>(form, "ch2Proc").Checked);
        Assert.True(MinoVoTests.Get<CheckBox>(form, "ch1Proc").Checked);
        form.Close();
    }

    [Fact]
    public void SelectNoneTurnsThePanelOffAndApplyShowsSkipped()
    {
        Form1 form = MinoVoTests.Start();
        Form1.myControlsHDD disk = Panel<Form1.myControlsHDD>(form);
        disk._btnConfig.PerformClick();
        MinoVoTests.Get<Button>(form, "btnSelNoneHDD").PerformClick();
        MinoVoTests.Get<Button>(form, "btnApplyHddCong").PerformClick();
        // Select-none plus Apply is expected to uncheck the panel itself and to write Skipped in
        // column 2 of the status row at _baseDGindx.
        Assert.False(disk._chBox.Checked);
        Assert.Equal("Skipped", MinoVoTests.Get<DataGridView>(form, "dgvStatus").Rows[disk._baseDGindx].Cells[2].Value);
        form.Close();
    }

    [Fact]
    public void InfoOnTheMemoryPanelShowsThisMachinesMemory()
    {
        Form1 form = MinoVoTests.Start();
        Form1.myControlsMEM memory = Panel<Form1.myControlsMEM>(form);
        memory._btnInfo.PerformClick();
        Assert.Equal("tabPageMain15", MinoVoTests.Get<TabControl>(form, "tabControlMain").SelectedTab.Name);
        Assert.Equal(memory._lblHardName.Text, MinoVoTests.Get<Label>(form, "lblTotPhysMem").Text);
        Assert.Equal("Module size", MinoVoTests.Get<ListView>(form, "listViewMemInf1").Items[1].Text);
        form.Close();
    }

    [Fact]
    public void TheMemoryInfoShowsTheCasLatenciesOfTheModulesSpd()
    {
        // The changed byte 18 is in place while the form starts and while the Info page fills. It
        // is set to 0x06 once the page is built, so the assertions read what was shown.
        SpdEeprom.Bytes[18] = 0x14;
        Form1 form = MinoVoTests.Start();
        Panel<Form1.myControlsMEM>(form)._btnInfo.PerformClick();
        SpdEeprom.Bytes[18] = 0x06;
        // Takes the second column of each row whose text starts with CAS Latency, in list order,
        // so the expected array is checked position by position.
        string[] cas = MinoVoTests.Get<ListView>(form, "listViewMemInf1").Items.Cast<ListViewItem>()
            .Where(item => item.Text.StartsWith("CAS Latency")).Select(item => item.SubItems[1].Text).ToArray();
        Assert.Equal(new[] { "False", "False", "True", "False", "True", "False", "False" }, cas);
        form.Close();
    }
}
