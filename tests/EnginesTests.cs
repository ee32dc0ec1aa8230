/*
 * Tests the memory and processor engines without the window. Each test builds a known-good result
 * and confirms zero failures. It then corrupts that result by one bit or by one and expects
 * exactly one failure.
 */
using System;
using System.Reflection;
using MinoVo;
using Xunit;

public class EnginesTests
{
    [Fact]
    public void MemoryPatternVerifierFailsOnOneFlippedBit()
    {
        uint[] buf = new uint[1 << 12];
        Form1.memThreadTest.Pattern f = i => 0x55555555u ^ (uint)i;
        // With f as the third argument the walk writes the pattern over the whole buffer; with f
        // second it checks the buffer and returns the number of mismatches.
        Form1.memThreadTest.Walk(buf, null, f, 2, 0, buf.Length);
        Assert.Equal(0, Form1.memThreadTest.Walk(buf, f, null, 2, 0, buf.Length));
        buf[1234] ^= 1u << 17;
        Assert.Equal(1, Form1.memThreadTest.Walk(buf, f, null, 2, 0, buf.Length));
    }

    [Fact]
    public void ProcessorCheckFailsWhenItsKnownResultIsWrong()
    {
        // Sub-test 6, general arithmetic, with the closed form the engine compares it with.
        Func<ulong>[,] checks = (Func<ulong>[,])typeof(Form1.cpuThreadTest).GetField("Checks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        ulong known = checks[6, 1]();
        Assert.Equal(0, Form1.cpuThreadTest.Check(6, known));
        Assert.Equal(1, Form1.cpuThreadTest.Check(6, known + 1));
    }
}
