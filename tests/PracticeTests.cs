using UnityEngine;
using Xunit;

public class PracticeTests
{
    [Fact]
    public void BoundsTestGrowsTheBoxToHoldTheSecond()
    {
        Engine.Clear();
        var test = new GameObject("Bounds").AddComponent<BoundsTest>();
        Engine.Step();
        Assert.Equal(new Vector3(4, 3, 4), test.bounder.size);
        Assert.Equal(new Vector3(0, 0, 0), test.bounder.center);
    }
}
