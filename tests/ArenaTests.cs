/*
 * Checks Main's output and, through arenas that Arena.Build makes, the fighter and sight scripts
 * of every colour. Each test starts from an empty scene, seed 1 and zeroed static fields. It
 * builds fighters, adds plain boxes with chosen tags where a script should see something, and
 * steps the scene. It then reads results from static fields by reflection: the Rankingg tallies,
 * each fighter type's Mau and SoDeath, and each sight type's ban flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The start, and the fighter and sight jobs run through the arena that it builds.
/// </summary>
public class ArenaTests
{
    /// <summary>
    /// One case per entry of Arena.Colours, nine in all.
    /// </summary>
    public static IEnumerable<object[]> Colours => Arena.Colours.Select(colour => new object[] { colour.colour });

    /// <summary>
    /// xUnit makes a new instance for every test, so this reset runs before each one.
    /// </summary>
    public ArenaTests()
    {
        // The scene is static; without clearing, objects and coroutines from an earlier test would
        // keep stepping and touching.
        SceneManager.Clear();
        UnityEngine.Random.InitState(1);
        // Setting a value-type field to null through reflection gives it its default, so tallies
        // and health start at zero and flags at false.
        foreach (FieldInfo field in typeof(Rankingg).Assembly.GetTypes()
            .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            field.SetValue(null, null);
    }

    [Fact]
    public void StartPrintsTheFirstKillAndRefusesUnknownColours()
    {
        var output = new StringWriter();
        Console.SetOut(output);

        // Pink is unknown, so this call returns before building anything and the next call's scene
        // holds only red and green.
        Assert.Equal(1, Arena.Main(new[] { "purple", "pink" }));
        Assert.Equal(0, Arena.Main(new[] { "red", "green" }));

        // lines[0] is the refusal; lines[1] and lines[2] are the first two score rows.
        string[] lines = output.ToString().Split('\n');
        Assert.EndsWith("known: red green white black orange blue yellow purple darkred", lines[0]);
        // The texts are padded with spaces, so splitting on spaces recovers all four.
        Assert.Equal(new[] { "RED", "1", "0", "10" }, lines[1].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        Assert.Equal(new[] { "GREEN", "0", "1", "-5" }, lines[2].Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    [Theory]
    [MemberData(nameof(Colours))]
    public void FighterShootsAtItsMuzzleEveryWaitshotOnlyWhileAFighterIsInSight(string colour)
    {
        // Index 1 is the other fighter, whose body sits in this colour's sight boxes.
        GameObject target = Fight(colour)[1];
        target.tag = "Untagged";
        Arena.Run(2.5f);
        Assert.Empty(Shots(colour));

        // With a waitshot of 1 for fighter 0, the test expects two shots in this 2.5 seconds.
        target.tag = "ene";
        Arena.Run(2.5f);
        Assert.Equal(2, Shots(colour).Count);
        // The target's x is where Build put cekDan.
        Assert.All(Shots(colour), shot => Assert.Equal(target.transform.position.x, shot.transform.position.x));
    }

    [Theory]
    [InlineData("red", "DeadRed")]
    [InlineData("green", "DeadGren")]
    [InlineData("white", "DeadWhite")]
    [InlineData("black", "DeadBlak")]
    [InlineData("orange", "DeadOra")]
    [InlineData("blue", "DeadBlu")]
    [InlineData("yellow", "DeadYelo")]
    [InlineData("purple", "DeadTim")]
    [InlineData("darkred", "DeadDo")]
    public void FiveHitsKillTheFighterAndCreditTheShooter(string colour, string deaths)
    {
        var kind = Kind(colour);
        // Alone, the fighter's sight sits at x 0.5 over its own body, so the first step should
        // raise sight1's ban.
        GameObject body = Arena.Build(new[] { colour })[0];
        SceneManager.Step(Arena.Step);
        Assert.True(Flag(kind.sight1, "ban"));

        // Green shoots at red and red at every other colour.
        var shooter = colour == "red" ? (bullet: "GreenEnemyDan", kills: "killGren") : (bullet: "RedEnemyDan", kills: "killRed");
        // Five overlapping clones enter together and are all reported in one step.
        for (int i = 0; i < 5; i++)
            Box(shooter.bullet + "(Clone)", "bulletEne", body.transform.position);
        SceneManager.Step(Arena.Step);

        // Its children, the sights included, go inactive with it.
        Assert.False(body.activeSelf);
        Assert.Contains(SceneManager.Objects, spawn => spawn.name == "spawn(Clone)" && spawn.transform.position.x == body.transform.position.x);
        Assert.Equal(1, Tally(shooter.kills));
        Assert.Equal(1, Tally(deaths));
        // A sum of 2 over every Rankingg field means only the shooter's kill and this colour's
        // death moved.
        Assert.Equal(2, typeof(Rankingg).GetFields().Sum(field => (int)field.GetValue(null)));
        Assert.Equal(5f, kind.fighter.GetField("Mau").GetValue(null));
        Assert.Equal(0, kind.fighter.GetField("SoDeath").GetValue(null));
        Assert.False(Flag(kind.sight1, "ban"));
    }

    [Theory]
    [InlineData("red", false)]
    [InlineData("green", false)]
    [InlineData("white", true)]
    [InlineData("black", true)]
    [InlineData("orange", true)]
    [InlineData("blue", true)]
    [InlineData("yellow", true)]
    [InlineData("purple", true)]
    [InlineData("darkred", true)]
    public void PlayerBulletsCreditThePlayerHealRestoresAndFireDrains(string colour, bool burns)
    {
        // Static fields of the fighter type, read afresh on each call.
        Type fighter = Kind(colour).fighter;
        float Health() => (float)fighter.GetField("Mau").GetValue(null);
        int Killer() => (int)fighter.GetField("SoDeath").GetValue(null);
        GameObject body = Arena.Build(new[] { colour })[0];
        Vector3 at = body.transform.position;
        // Two boxes entering in one step are expected to take one health each.
        Box("bullet", "bullet", at);
        Box("bullet", "bullet", at);
        SceneManager.Step(Arena.Step);
        Assert.Equal(3f, Health());
        Assert.Equal(100, Killer());

        // The heal box stays put, so later steps report it to the body with OnTriggerStay2D.
        Box("heal", "hea", at);
        SceneManager.Step(Arena.Step);
        Assert.Equal(5f, Health());

        // Fire is expected to do nothing on the step it enters and take one health on the next, a
        // stay step, except for red and green.
        GameObject fire = Box("fire", "firee", at);
        SceneManager.Step(Arena.Step);
        Assert.Equal(5f, Health());
        SceneManager.Step(Arena.Step);
        Assert.Equal(burns ? 4f : 5f, Health());
        // The inactive fire box drops out of the overlap test, so the body gets OnTriggerExit2D
        // for it on the next step.
        fire.SetActive(false);
        Box("enemy fire", "fireeEne", at);
        SceneManager.Step(Arena.Step);
        SceneManager.Step(Arena.Step);
        Assert.Equal(burns ? 3f : 5f, Health());
        Assert.Equal(burns ? 1 : 100, Killer());

        // One bullet per remaining health point: three for colours that burn, five for red and
        // green.
        for (float left = Health(); left > 0; left--)
            Box("bullet", "bullet", at);
        SceneManager.Step(Arena.Step);
        Assert.False(body.activeSelf);
        Assert.Equal(1, Tally("killYou"));
    }

    [Theory]
    [MemberData(nameof(Colours))]
    public void Sight1HoldsItsFlagWhileAFighterIsInView(string colour)
    {
        Type sight = Kind(colour).sight1;
        GameObject target = Fight(colour)[1];
        Vector3 inView = target.transform.position, away = new Vector3(100, 0);
        // In a two-fighter arena, the first step should raise ban with the other body in view.
        SceneManager.Step(Arena.Step);
        Assert.True(Flag(sight, "ban"));
        // A hundred units away the overlap ends, so the next step sends OnTriggerExit2D.
        target.transform.position = away;
        SceneManager.Step(Arena.Step);
        Assert.False(Flag(sight, "ban"));

        // A bullet-tagged body in view should not raise the flag, even over a stay step.
        target.tag = "bullet";
        target.transform.position = inView;
        SceneManager.Step(Arena.Step);
        SceneManager.Step(Arena.Step);
        Assert.False(Flag(sight, "ban"));

        // A "pla" body raises it, and the flag is expected to stay up after that body leaves.
        target.tag = "pla";
        SceneManager.Step(Arena.Step);
        Assert.True(Flag(sight, "ban"));
        target.tag = "bullet";
        target.transform.position = away;
        SceneManager.Step(Arena.Step);
        Assert.True(Flag(sight, "ban"));

        // Back in view as a bullet, the flag should hold through 1.8 more seconds and drop within
        // the next 0.3.
        target.transform.position = inView;
        Arena.Run(1.8f);
        Assert.True(Flag(sight, "ban"));
        Arena.Run(0.3f);
        Assert.False(Flag(sight, "ban"));
    }

    [Theory]
    [MemberData(nameof(Colours))]
    public void Sight3TellsTheSideAFighterCameFrom(string colour)
    {
        Type sight = Kind(colour).sight3;
        List<GameObject> fighters = Fight(colour);
        // Fighter 0's sight3 sits at x 3.5 in this two-fighter arena.
        float centre = Child(fighters[0], "sight3").position.x;
        (bool, bool) Sides(float x)
        {
            // Each call moves the other body and steps once: 0.5 off centre overlaps the 1-unit
            // sight box, while 10 off does not.
            fighters[1].transform.position = new Vector3(x, 0);
            SceneManager.Step(Arena.Step);
            return (Flag(sight, "ban"), Flag(sight, "ban1"));
        }

        // ban is expected for a body on the left side and ban1 for one on the right.
        Assert.Equal((false, true), Sides(centre + 0.5f));
        Assert.Equal((false, false), Sides(centre + 10));
        Assert.Equal((true, false), Sides(centre - 0.5f));
        Assert.Equal((false, false), Sides(centre - 10));
    }

    [Theory]
    [MemberData(nameof(Colours))]
    public void FighterFacesWhatItSawJumpsAtAWallAndTurnsAtItsBound(string colour)
    {
        List<GameObject> fighters = Fight(colour);
        GameObject body = fighters[0];
        dynamic fighter = body.GetComponent<MonoBehaviour>();
        // Half a unit left of sight3, the other body should neither start a jump nor change speed.
        fighters[1].transform.position = new Vector3(Child(body, "sight3").position.x - 0.5f, 0);
        SceneManager.Step(Arena.Step);
        Assert.Equal(0f, body.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(2f, (float)fighter.speed);

        Transform start = Child(body, "staTrc"), end = Child(body, "cann");
        // At the midpoint of staTrc and cann the wall lies on the segment between them, and its
        // ground layer lets a Linecast under the las mask hit it.
        Box("wall", "Untagged", new Vector3((start.position.x + end.position.x) / 2, start.position.y)).layer = Arena.GroundLayer;
        // Moves spa0 half a unit behind the body.
        Child(body, "spa0").position = new Vector3(body.transform.position.x - 0.5f, 0);
        SceneManager.Step(Arena.Step);
        // jumpHight is 5, and speed is expected to flip and keep its sign on the next step.
        Assert.Equal(5f, body.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(-2f, (float)fighter.speed);
        SceneManager.Step(Arena.Step);
        Assert.Equal(-2f, (float)fighter.speed);

        // localScale.x is expected to turn to -1 between 0.4 and 0.5 seconds later.
        Arena.Run(0.4f);
        Assert.Equal(1f, body.transform.localScale.x);
        Arena.Run(0.1f);
        Assert.Equal(-1f, body.transform.localScale.x);

        // With both spa points ahead of the body, speed should return to 2 within two steps.
        Child(body, "spa0").position = new Vector3(body.transform.position.x + 1, 0);
        Child(body, "spa1").position = new Vector3(body.transform.position.x + 0.5f, 0);
        SceneManager.Step(Arena.Step);
        SceneManager.Step(Arena.Step);
        Assert.Equal(2f, (float)fighter.speed);
    }

    /// <summary>
    /// An unknown name makes First throw.
    /// </summary>
    static (string colour, Type fighter, Type sight1, Type sight3, string bullet) Kind(string colour) =>
        Arena.Colours.First(kind => kind.colour == colour);

    /// <summary>
    /// The arena of this colour and one other, each in the other's sight.
    /// </summary>
    static List<GameObject> Fight(string colour) => Arena.Build(new[] { colour, colour == "red" ? "green" : "red" });

    /// <summary>
    /// The prefab itself lacks the "(Clone)" suffix, so only shots are counted.
    /// </summary>
    static List<GameObject> Shots(string colour) =>
        SceneManager.Objects.Where(shot => shot.name == Kind(colour).bullet + "(Clone)").ToList();

    /// <summary>
    /// Searches the body's own transform and all descendants; First throws when no point has that
    /// name.
    /// </summary>
    static Transform Child(GameObject body, string name) =>
        body.transform.GetComponentsInChildren<Transform>().First(child => child.name == name);

    /// <summary>
    /// A 1 by 1 box on layer 0, which ground-layer masks ignore unless the caller sets layer.
    /// </summary>
    static GameObject Box(string name, string tag, Vector3 position)
    {
        var box = new GameObject(name) { tag = tag };
        box.transform.position = position;
        box.AddComponent<BoxCollider2D>();
        return box;
    }

    /// <summary>
    /// Reads a static bool field of a sight type.
    /// </summary>
    static bool Flag(Type sight, string name) => (bool)sight.GetField(name).GetValue(null);

    /// <summary>
    /// Reads a Rankingg tally by field name.
    /// </summary>
    static int Tally(string name) => (int)typeof(Rankingg).GetField(name).GetValue(null);
}
