/*
 * Builds either scene by creating game objects in the current engine scene, adding components and
 * assigning the fields that link them, so the scripts find their references ready when Engine.Step
 * first wakes them. Build is the one entry point: it resets the shared dropdown callback table,
 * then runs Tower or Leaderboard. Objects meant as prefabs are built like any other and then taken
 * out of the scene with Engine.Prefab, so only their Instantiate copies take part in frames.
 * Private serialized fields are set by reflection through Serialize, and the web flag picks which
 * score scripts are attached.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds the game's two scenes in code, as the engine's scene files and inspector would: the
// objects, their components and the fields that wire them together. No game logic lives here.
public static class Scenes
{
    // Chooses WebSendScore and WebShowScore in place of SendScore and ShowScore.
    public static bool web;

    public static void Build(string sceneName)
    {
        // Cleared before either scene is built, so callbacks for the dropdowns of the scene being
        // replaced do not stay in the table.
        onValueChanged.Clear();
        // Any name other than these two throws ArgumentException before any object is created.
        if (sceneName == "TowerScene")
            Tower();
        else if (sceneName == "LeaderboardScene")
            Leaderboard();
        else
            throw new ArgumentException("no scene named " + sceneName);
    }

    static void Tower()
    {
        var canvas = Make("Canvas");
        // Adding Canvas swaps the object's Transform for a RectTransform; ui keeps the Canvas
        // component for CameraZoom's gameUI field.
        var ui = canvas.AddComponent<Canvas>();
        var heightMeasure = Label("HeightMeasure", canvas, "0");
        // The tag lets GameObject.FindWithTag("HeightMeasure") reach this label while it is
        // active.
        heightMeasure.gameObject.tag = "HeightMeasure";
        var blockCount = Label("BlockCount", canvas);
        var heightText = Label("HeightText", canvas);
        var speedText = Label("SpeedText", canvas);
        var forceText = Label("ForceText", canvas);
        var windText = Label("WindText", canvas);
        var directionText = Label("DirectionText", canvas);

        // Five block prefabs scaled as ShapePlacementV2's size table, with blank sprites.
        var scales = new[] { new Vector3(2.5f, 1), new Vector3(0.4f, 1), new Vector3(1, 1), new Vector3(1, 1.5f), new Vector3(1.5f, 0.25f) };
        var blocks = new GameObject[5];
        var sprites = new Sprite[5];
        for (int i = 0; i < 5; i++)
        {
            var block = Make("Block" + i);
            block.tag = "Block";
            block.transform.localScale = scales[i];
            block.AddComponent<BoxCollider2D>();
            block.AddComponent<Rigidbody2D>();
            block.AddComponent<BlockStrength>();
            // Engine.Prefab takes the block out of the scene, so its scripts never run in frames
            // and the array holds templates; each Instantiate copy gets its own Awake and Start.
            blocks[i] = Engine.Prefab(block);
            sprites[i] = new Sprite { name = "Sprite" + i };
        }
        var palette = Make("Palette", canvas);
        palette.AddComponent<Image>();
        var placer = palette.AddComponent<ShapePlacementV2>();
        placer.newShape = blocks;
        placer.spriteRange = sprites;
        // NextBlock is a separate Image under the canvas, not the Palette's own Image.
        placer.pointlessImage = Make("NextBlock", canvas).AddComponent<Image>();

        var blockMenu = Make("BlockMenu", canvas);
        blockMenu.AddComponent<Image>();
        var icon = Make("BlockIcon", blockMenu);
        icon.AddComponent<Image>().sprite = sprites[0];
        icon.AddComponent<DragImage>();
        Make("BlockMenuButton", canvas).AddComponent<PlacementMenu>().blockMenu = blockMenu;

        var ground = Make("Ground");
        ground.transform.position = new Vector3(0, -0.5f);
        ground.transform.localScale = new Vector3(20, 1);
        ground.AddComponent<BoxCollider2D>();

        var windZone = Make("WindZone");
        windZone.AddComponent<AreaEffector2D>();
        windZone.AddComponent<SpriteRenderer>();
        var measure = windZone.AddComponent<WindSpeedMeasure>();
        measure.windText = windText;
        measure.directionText = directionText;
        var speedSelector = Make("WindSpeedSelector", canvas);
        var changer = Make("WindSpeedButton", canvas).AddComponent<WindChanger>();
        changer.windZone = windZone;
        changer.selector = speedSelector;
        // Choice registers ChangeWindSpeed in onValueChanged under the new dropdown, in place of
        // the inspector's change event.
        changer.dropdown = Choice("WindSpeedDropdown", speedSelector, changer.ChangeWindSpeed);
        var directionSelector = Make("WindDirectionSelector", canvas);
        var direction = Make("WindDirectionButton", canvas).AddComponent<WindDirectionSet>();
        direction.windZone = windZone;
        direction.directionSelector = directionSelector;
        direction.dropdown = Choice("WindDirectionDropdown", directionSelector, direction.ChangeDirection);

        var impactZone = Make("ImpactZone");
        impactZone.AddComponent<SpriteRenderer>();

        var ball = Make("WreckingBall");
        ball.transform.position = new Vector3(5, 3);
        ball.AddComponent<BoxCollider2D>();
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<BallMovement>();
        var collide = ball.AddComponent<CollideBall>();
        collide.speedText = speedText;
        collide.impactText = forceText;
        var anchor = Make("ChainAnchor");
        anchor.transform.position = new Vector3(0, 9);
        var chain = anchor.AddComponent<ChainLines>();
        chain.object1 = anchor;
        chain.object2 = ball;

        var namePanel = Make("NamePanel", canvas);
        var nameInput = Make("NameInput", namePanel).AddComponent<InputField>();
        // With web set, WebSendScore goes on the panel instead of SendScore; both get the same
        // InputField.
        if (web)
            namePanel.AddComponent<WebSendScore>().nameInput = nameInput;
        else
            namePanel.AddComponent<SendScore>().nameInput = nameInput;
        // While deactivated, the panel's score script is neither woken nor updated by Engine.Step;
        // CollideBall holds the panel object itself, not the input field.
        namePanel.SetActive(false);
        collide.nameInput = namePanel;

        var manager = Make("ScoreManager");
        var zones = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Zones are named FallZone1 to FallZone3, and each FallenShapes points back at the
            // manager object.
            zones[i] = Make("FallZone" + (i + 1));
            zones[i].AddComponent<FallenShapes>().placeManager = manager;
        }
        var score = manager.AddComponent<ScoreManager>();
        score.scoreText = blockCount;
        score.measureHeight = heightMeasure;
        score.wreckingBall = ball;
        score.holdImage = palette;
        // fallScript gets a new array with every element null: three slots here and two for
        // DeductionHandler. Both scripts share the same three zone objects.
        Serialize(score, "fallScript", new FallenShapes[3]);
        Serialize(score, "collisionZones", zones);
        var calculate = manager.AddComponent<HighScoreCalculate>();
        calculate.scoreObject = manager;
        calculate.ball = ball;
        var deduction = manager.AddComponent<DeductionHandler>();
        deduction.scoreText = blockCount;
        deduction.heightText = heightText;
        deduction.scoreManager = manager;
        Serialize(deduction, "fallScript", new FallenShapes[2]);
        Serialize(deduction, "collisionZones", zones);

        var camera = Make("Main Camera");
        // The MainCamera tag lets Camera.main find this camera, as long as it stays active.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        var zoom = camera.AddComponent<CameraZoom>();
        zoom.heightText = heightMeasure;
        zoom.gameUI = ui;
        zoom.windZone = windZone;
        zoom.impactZone = impactZone;
        zoom.wreckingBall = ball;
    }

    static void Leaderboard()
    {
        var canvas = Make("Canvas");
        canvas.AddComponent<Canvas>();
        var row = Make("ScoreRow");
        row.AddComponent<Image>();
        var hold = row.AddComponent<HighScoreHold>();
        hold.positionText = Label("Name", row);
        hold.scoreText = Label("Score", row);
        hold.gradeText = Label("Grade", row);
        // Prefab also removes the Name, Score and Grade labels, since Remove walks the children;
        // Instantiate points the copied HighScoreHold's text fields at the copy's own labels.
        Engine.Prefab(row);
        var list = Make("ScoreList", canvas);
        if (web)
        {
            var show = list.AddComponent<WebShowScore>();
            show.scorePrefab = row;
            show.scoreParent = list.transform;
        }
        else
        {
            var show = list.AddComponent<ShowScore>();
            show.scorePrefab = row;
            show.scoreParent = list.transform;
        }
        var backup = Make("Backup", canvas).AddComponent<HighScoreBackup>();
        backup.scoreText = Label("LastScore", canvas);
        backup.gradeText = Label("LastGrade", canvas);
        backup.playerText = Label("LastPlayer", canvas);
        Make("PlayAgain", canvas).AddComponent<NextScene>();
        Make("Quit", canvas).AddComponent<QuitGame>();
    }

    // What a dropdown calls when its value changes, as its inspector event would.
    public static readonly Dictionary<Dropdown, Action> onValueChanged = new Dictionary<Dropdown, Action>();

    static Dropdown Choice(string name, GameObject parent, Action changed)
    {
        var dropdown = Make(name, parent).AddComponent<Dropdown>();
        // Assigned by indexer, so a dropdown registered twice keeps only the last action.
        onValueChanged[dropdown] = changed;
        return dropdown;
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        // A null parent leaves the object at the root of the scene.
        gameObject.transform.SetParent(parent?.transform);
        return gameObject;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    // Sets a private [SerializeField] field, as the engine's serializer does.
    public static void Serialize(object script, string field, object value)
    {
        // GetField finds only private instance fields declared on the script's own type. An
        // unknown name returns null, and SetValue then throws NullReferenceException.
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}
