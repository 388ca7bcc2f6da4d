using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Placement scripts that no scene of the example holds, on the few objects they need.
public class PlacementTests
{
    [Fact]
    public void KeyboardPlacementPreviewsCyclesAndPlacesShapes()
    {
        var host = new Host();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var shapes = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Each shape places a final shape of its own height, i + 1.
            var final = new GameObject("Final" + i) { layer = 8 };
            final.transform.localScale = new Vector3(1, i + 1);
            final.AddComponent<BoxCollider2D>();
            Engine.Prefab(final);
            shapes[i] = new GameObject("Shape" + i);
            var make = shapes[i].AddComponent<MakeNewShape>();
            Scenes.Serialize(make, "finalShape", final);
            Scenes.Serialize(make, "allShapesLayer", (LayerMask)(1 << 8));
            Engine.Prefab(shapes[i]);
        }
        var placer = new GameObject("Placer").AddComponent<ShapePlacement>();
        Scenes.Serialize(placer, "shapeArray", shapes);
        placer.scoreText = new GameObject("Score").AddComponent<Text>();
        placer.heightText = new GameObject("Height").AddComponent<Text>();
        string Preview() => string.Join(",", Engine.scene.Select(g => g.name).Where(name => name.StartsWith("Shape")));

        host.Events("mouse 2.4 0.6", "key e");
        Assert.Equal("Shape0(Clone)", Preview());
        Assert.Equal(new Vector3(2, 1), host.Find("Shape0(Clone)").transform.position);
        // The wheel cycles both ways and wraps at both ends.
        foreach (var (scroll, shape) in new[] { (1, "Shape1"), (-1, "Shape0"), (-1, "Shape2"), (1, "Shape0") })
        {
            host.Events("scroll " + scroll);
            Assert.Equal(shape + "(Clone)", Preview());
        }

        // The height total adds the height of the shape selected at each click.
        host.Events("down 0", "scroll 1", "down 0");
        Assert.Equal("Score: 20", placer.scoreText.text);
        Assert.Equal("Height: 3", placer.heightText.text);

        // The final shape is placed on release, but not over a shape already there.
        host.Events("up 0", "up 0");
        Assert.Single(Engine.scene, g => g.name == "Final1(Clone)");
        host.Events("down 1");
        Assert.Equal("", Preview());

        // The external button opens and closes the preview as E and right click do.
        host.Events("click Placer PlaceShapes", "down 0");
        Assert.Equal(("Shape0(Clone)", "Height: 4"), (Preview(), placer.heightText.text));
        host.Events("click Placer PlaceShapes", "key e");
        Assert.Equal("Shape0(Clone)", Preview());
    }

    [Fact]
    public void BlockStrengthShowsTheHeightItsRayHitsAndLogsJointImpacts()
    {
        new Host();
        var measure = new GameObject("HeightMeasure") { tag = "HeightMeasure" }.AddComponent<Text>();
        var below = new GameObject("Below");
        below.transform.localScale = new Vector3(4, 2);
        below.AddComponent<BoxCollider2D>();
        var block = new GameObject("Block");
        block.transform.position = new Vector3(0.5f, 3);
        block.AddComponent<BlockStrength>();
        Engine.Step();
        Assert.Equal("1", measure.text);
        Assert.Equal(2f, block.GetComponent<BlockStrength>().height);

        var joint = new GameObject("Joint") { tag = "Joint" };
        string log = Play.Log(() => block.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = joint, relativeVelocity = new Vector2(3.6f, 0) }));
        Assert.Equal("4", log.Trim());
        Assert.Equal("", Play.Log(() => block.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = below, relativeVelocity = new Vector2(3.6f, 0) })));
    }
}
