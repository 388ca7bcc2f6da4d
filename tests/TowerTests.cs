using System.Linq;
using UnityEngine;
using Xunit;

// Jobs of TowerScene, played through the example's host.
public class TowerTests
{
    [Fact]
    public void ScoringCountsBlocksTakesFallenBlocksOffAndStoresTheFinalScore()
    {
        var host = Play.Scene("TowerScene");
        host.Events("drag Palette 0 1", "name A", "drag Palette 0 2", "name B", "drag Palette 0 3", "name C", "drag Palette 0 4", "frames 2");
        Assert.Equal("Block Count: 4", host.Text("BlockCount"));
        // Score = height (the top block's 4) x blocks.
        Assert.Equal(16f, PlayerPrefs.GetFloat("high_score"));

        float placed = Engine.scene.Where(g => g.tag == "Block").Sum(g => g.transform.localScale.y);
        float fallen = new[] { "A", "B", "C" }.Sum(name => host.Find(name).transform.localScale.y);
        host.Events("enter FallZone1 A", "enter FallZone1 B", "enter FallZone2 C");
        Assert.Equal("Block Count: 1", host.Text("BlockCount"));
        Assert.Equal(placed - fallen, float.Parse(host.Text("HeightText").Substring("Height: ".Length)), 4);

        host.Events("collide WreckingBall A 3", "frames 178");
        Assert.Equal(0, PlayerPrefs.GetInt("store_score"));
        host.Events("frames 1");
        Assert.Equal(4, PlayerPrefs.GetInt("store_score"));
    }

    [Fact]
    public void WindShowsItsForceAndDirectionAndTheSelectorsChangeThem()
    {
        var host = Play.Scene("TowerScene");
        var wind = host.Get<AreaEffector2D>("WindZone");
        var sprite = host.Get<SpriteRenderer>("WindZone");
        Assert.Equal("Wind: " + wind.forceMagnitude, host.Text("WindText"));
        Assert.Equal(wind.forceAngle == 0 ? "East" : "West", host.Text("DirectionText"));

        // Options 0, 1 and 2 set 1, 5 and 10; any other leaves the force.
        foreach (var (option, force) in new[] { (1, 5f), (0, 1f), (2, 10f), (3, 10f) })
        {
            host.Events("set WindSpeedDropdown " + option);
            Assert.Equal(force, wind.forceMagnitude);
        }
        Assert.Equal("Wind: 10", host.Text("WindText"));

        // The direction chosen lasts past its frame, whichever the random start was.
        foreach (var (option, angle, flip, shown) in new[] { (1, 180f, true, "West"), (0, 0f, false, "East"), (2, 0f, false, "East") })
        {
            host.Events("set WindDirectionDropdown " + option, "frames 2");
            Assert.Equal((angle, flip, shown), (wind.forceAngle, sprite.flipX, host.Text("DirectionText")));
        }

        foreach (var (button, selector) in new[] { ("WindSpeedButton", "WindSpeedSelector"), ("WindDirectionButton", "WindDirectionSelector") })
        {
            host.Events("click " + button + " ToggleActive");
            Assert.True(host.Find(selector).activeSelf);
            host.Events("click " + button + " ToggleActive");
            Assert.False(host.Find(selector).activeSelf);
        }
    }
}
