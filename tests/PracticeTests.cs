/*
 * Checks two practice scripts, BoundsTest and PracticeLinq, after a single frame.
 */
using UnityEngine;
using Xunit;

public class PracticeTests
{
    [Fact]
    public void BoundsTestGrowsTheBoxToHoldTheSecond()
    {
        new Host();
        var test = new GameObject("Bounds").AddComponent<BoundsTest>();
        Engine.Step();
        Assert.Equal(new Vector3(4, 3, 4), test.bounder.size);
        Assert.Equal(new Vector3(0, 0, 0), test.bounder.center);
    }

    [Fact]
    public void PracticeLinqLogsTheSampleScoresHighestFirst()
    {
        new Host();
        new GameObject("Practice").AddComponent<PracticeLinq>();
        string log = Play.Log(Engine.Step);
        // Empty entries are dropped, so the newline after the last logged score adds no item.
        Assert.Equal(new[] { "25", "20", "19", "18", "15" }, log.Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
    }
}
