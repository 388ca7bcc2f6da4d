/*
 * Plays TowerScene with the host's text commands (drag, key, mouse, frames, collide, enter, set,
 * click) and reads the results from named objects, their components and PlayerPrefs. Each test
 * loads a new scene. Several checks wait a set number of frames: the camera and the score read the
 * tower two frames after a drop, and the name entry opens 299 frames after a ball hit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Jobs of TowerScene, played through the example's host.
public class TowerTests
{
    [Fact]
    public void DraggingFromThePaletteSpawnsTheCurrentBlockAtTheSnappedPoint()
    {
        var host = Play.Scene("TowerScene");
        // Both names are read before the drag because the drag moves the palette on: the current
        // block is spawned and the upcoming sprite takes its place.
        string current = host.Get<Image>("Palette").sprite.name, upcoming = host.Get<Image>("NextBlock").sprite.name;
        host.Events("drag Palette 2.6 -0.4");
        var block = Engine.scene.Last();
        // The spawned prefab's name ends with the same character as the palette sprite's name.
        Assert.Equal("Block" + current.Last() + "(Clone)", block.name);
        // The drop at 2.6, -0.4 lands the block at 3, 0, with no rotation for an unturned block.
        Assert.Equal((new Vector3(3, 0), Quaternion.identity), (block.transform.position, block.transform.rotation));
        Assert.Equal(upcoming, host.Get<Image>("Palette").sprite.name);
        Assert.Equal("Block Count: 1", host.Text("BlockCount"));

        // R turns the next block a quarter turn about z before the drag spawns it.
        host.Events("key r", "drag Palette 0 2");
        Assert.Equal(Quaternion.Euler(0, 0, 90), Engine.scene.Last().transform.rotation);
        // A plain click spawns nothing.
        int count = Engine.scene.Count;
        // A press and release with no drag in between spawns nothing, so the count stays at 2.
        host.Events("down 0", "up 0");
        Assert.Equal(count, Engine.scene.Count);
        Assert.Equal("Block Count: 2", host.Text("BlockCount"));
    }

    [Fact]
    public void TheBlockMenuTogglesAndItsIconDragsATurnedImage()
    {
        var host = Play.Scene("TowerScene");
        host.Events("click BlockMenuButton ToggleActive");
        Assert.True(host.Find("BlockMenu").activeSelf);

        // R is pressed first so that the dragged icon shows the turn.
        host.Events("key r");
        var pointer = new PointerEventData { position = new Vector2(1, 2) };
        // OnBeginDrag creates an object named icon at the pointer, with the block icon's sprite
        // and the 90 degree turn.
        host.Find("BlockIcon").SendMessage("OnBeginDrag", pointer);
        var icon = host.Find("icon");
        Assert.Equal(host.Get<Image>("BlockIcon").sprite, icon.GetComponent<Image>().sprite);
        Assert.Equal((new Vector3(1, 2), Quaternion.Euler(0, 0, 90)), (icon.transform.position, icon.transform.rotation));
        // OnEndDrag takes the icon out of the scene.
        host.Find("BlockIcon").SendMessage("OnEndDrag", pointer);
        Assert.DoesNotContain(icon, Engine.scene);

        host.Events("click BlockMenuButton ToggleActive");
        Assert.False(host.Find("BlockMenu").activeSelf);
    }

    [Fact]
    public void TheCameraWidensAbove8AndAgainAbove14()
    {
        var host = Play.Scene("TowerScene");
        var camera = host.Get<Camera>("Main Camera");
        var wind = host.Find("WindZone").transform;
        var impact = host.Find("ImpactZone").transform;
        var ball = host.Find("WreckingBall").transform;
        // The camera reads the top block's height two frames after it lands.
        host.Events("drag Palette 0 8", "frames 2");
        // A top at height 8 leaves the size at 5.
        Assert.Equal(5f, camera.orthographicSize);
        host.Events("drag Palette 0 14", "frames 2");
        // A top at 14 brings the first wider layout: size 10 and fixed scales and positions for
        // the wind zone, the impact zone and the wrecking ball.
        Assert.Equal((10f, new Vector3(3, 3), new Vector3(-10.3f, 8.51f), new Vector3(87, 104), new Vector3(10.4f, 9.03f), new Vector3(0.152418f, 2.6f)),
            (camera.orthographicSize, wind.localScale, wind.position, impact.localScale, impact.position, ball.position));
        // The ball is moved once, and is dragged freely after.
        host.Events("mouse 0.15 2.6", "down 0", "mouse 3 4", "up 0", "frames 2");
        // Two frames on, the ball is still where it was dropped, so the first layout did not put
        // it back.
        Assert.Equal(new Vector3(3, 4), ball.position);
        // Above 14 the second layout overrides the first.
        host.Events("drag Palette 0 15", "frames 2");
        // At 15 every value changes again, and the ball moves too even though it had been dragged.
        Assert.Equal((15f, new Vector3(4, 4), new Vector3(-15.4f, 10), new Vector3(144, 200), new Vector3(15.4f, 10), new Vector3(0.152418f, 7.2f)),
            (camera.orthographicSize, wind.localScale, wind.position, impact.localScale, impact.position, ball.position));
    }

    [Fact]
    public void TheWreckingBallIsDraggedOnItsChainAndOpensTheNameEntryAfterAHit()
    {
        var host = Play.Scene("TowerScene");
        var ball = host.Find("WreckingBall");
        var body = ball.GetComponent<Rigidbody2D>();
        // A release with no press on the ball leaves its body alone.
        body.isKinematic = true;
        ball.SendMessage("OnMouseUp");
        Assert.True(body.isKinematic);
        body.isKinematic = false;

        // After the press, the ball follows the mouse to 2, 4 and its body stays kinematic while
        // held.
        host.Events("mouse 5 3", "down 0", "mouse 2 4");
        Assert.Equal((new Vector3(2, 4), true), (ball.transform.position, body.isKinematic));
        host.Events("up 0", "mouse 1 1");
        // Once released, the body is dynamic again and moving the mouse to 1, 1 no longer moves
        // the ball.
        Assert.Equal((new Vector3(2, 4), false), (ball.transform.position, body.isKinematic));
        var chain = host.Get<LineRenderer>("ChainAnchor");
        // The chain's two line points are the anchor's position and the ball's.
        Assert.Equal((host.Find("ChainAnchor").transform.position, ball.transform.position), (chain.GetPosition(0), chain.GetPosition(1)));

        host.Events("collide WreckingBall Ground 7.5", "frames 298");
        // 298 frames after a hit of force 7.5 the speed reads 0 and the force is shown, but the
        // panel stays closed until the next frame.
        Assert.Equal(("Speed: 0", "Force: 7.5"), (host.Text("SpeedText"), host.Text("ForceText")));
        Assert.False(host.Find("NamePanel").activeSelf);
        host.Events("frames 1");
        Assert.True(host.Find("NamePanel").activeSelf);
    }

    [Fact]
    public void ScoringCountsBlocksTakesFallenBlocksOffAndStoresTheFinalScore()
    {
        var host = Play.Scene("TowerScene");
        // Blocks with tops at 1 to 4, the first three named A, B and C so that the fall zones and
        // the ball can target them.
        host.Events("drag Palette 0 1", "name A", "drag Palette 0 2", "name B", "drag Palette 0 3", "name C", "drag Palette 0 4", "frames 2");
        Assert.Equal("Block Count: 4", host.Text("BlockCount"));
        // Score = height (the top block's 4) x blocks.
        Assert.Equal(16f, PlayerPrefs.GetFloat("high_score"));

        // placed sums the y scales of every block and fallen sums those of A, B and C, so the
        // height left should be their difference.
        float placed = Engine.scene.Where(g => g.tag == "Block").Sum(g => g.transform.localScale.y);
        float fallen = new[] { "A", "B", "C" }.Sum(name => host.Find(name).transform.localScale.y);
        // Each fall zone takes a block off the count, leaving only the unnamed fourth.
        host.Events("enter FallZone1 A", "enter FallZone1 B", "enter FallZone2 C");
        Assert.Equal("Block Count: 1", host.Text("BlockCount"));
        // The comparison allows 4 decimal places, because the two float sums may differ in the
        // last bits.
        Assert.Equal(placed - fallen, float.Parse(host.Text("HeightText").Substring("Height: ".Length)), 4);

        host.Events("collide WreckingBall A 3", "frames 178");
        // Nothing is stored yet 178 frames after the hit on A.
        Assert.Equal(0, PlayerPrefs.GetInt("store_score"));
        host.Events("frames 1");
        // It is 4, not the 16 saved before the falls.
        Assert.Equal(4, PlayerPrefs.GetInt("store_score"));
    }

    [Fact]
    public void WindShowsItsForceAndDirectionAndTheSelectorsChangeThem()
    {
        var host = Play.Scene("TowerScene");
        var wind = host.Get<AreaEffector2D>("WindZone");
        var sprite = host.Get<SpriteRenderer>("WindZone");
        Assert.Equal("Wind: " + wind.forceMagnitude, host.Text("WindText"));
        // Each part of the wind text depends on the effector: the force shows as a number, and an
        // angle of 0 shows as East, any other as West.
        Assert.Equal(wind.forceAngle == 0 ? "East" : "West", host.Text("DirectionText"));

        // Options 0, 1 and 2 set 1, 5 and 10; any other leaves the force.
        foreach (var (option, force) in new[] { (1, 5f), (0, 1f), (2, 10f), (3, 10f) })
        {
            host.Events("set WindSpeedDropdown " + option);
            // Set picks the dropdown option by its index.
            Assert.Equal(force, wind.forceMagnitude);
        }
        // The text follows the last force set, 10.
        Assert.Equal("Wind: 10", host.Text("WindText"));

        // The direction chosen lasts past its frame, whichever the random start was.
        foreach (var (option, angle, flip, shown) in new[] { (1, 180f, true, "West"), (0, 0f, false, "East"), (2, 0f, false, "East") })
        {
            host.Events("set WindDirectionDropdown " + option, "frames 2");
            // West is a 180 degree force with the sprite flipped, and option 2 after East still
            // gives East.
            Assert.Equal((angle, flip, shown), (wind.forceAngle, sprite.flipX, host.Text("DirectionText")));
        }

        foreach (var (button, selector) in new[] { ("WindSpeedButton", "WindSpeedSelector"), ("WindDirectionButton", "WindDirectionSelector") })
        {
            // Each button's ToggleActive opens its selector on the first click and hides it on the
            // second.
            host.Events("click " + button + " ToggleActive");
            Assert.True(host.Find(selector).activeSelf);
            host.Events("click " + button + " ToggleActive");
            Assert.False(host.Find(selector).activeSelf);
        }
    }
}
