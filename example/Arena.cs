using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the host's part, building the arena in the stand-in's scene, running it and printing the scoreboard.
/// </summary>
public class Arena {

    /// <summary>
    /// Seconds of simulated time per SceneManager.Step call made by Run.
    /// </summary>
    public const float Step = 0.02f;
    /// <summary>
    /// At a Step of 0.02 this is about 600 steps.
    /// </summary>
    public const float Seconds = 12;
    /// <summary>
    /// The fighters' las and mascan masks are 1 &lt;&lt; 8, so their queries see only boxes on this
    /// layer.
    /// </summary>
    public const int GroundLayer = 8;
    public const float Spacing = 4;

    /// <summary>
    /// Each colour's name on the command line, fighter, sight triggers and bullet prefab.
    /// </summary>
    public static readonly (string colour, Type fighter, Type sight1, Type sight3, string bullet)[] Colours = {
        ("red", typeof(redAII), typeof(redSight1), typeof(redSight3), "RedEnemyDan"),
        ("green", typeof(green11), typeof(greenSigh1), typeof(greenSight3), "GreenEnemyDan"),
        ("white", typeof(whitte), typeof(whiteSight1), typeof(whitesight3), "whitEnemyDan"),
        ("black", typeof(blakc), typeof(blakSight1), typeof(blakSight3), "BlakEnemyDan"),
        ("orange", typeof(Orangee), typeof(OrangSight1), typeof(OrangSight3), "OraEnemyDan"),
        ("blue", typeof(Bluee), typeof(BluSight1), typeof(BluSight3), "BlueEnemyDan"),
        ("yellow", typeof(Yeloww), typeof(YelSight1), typeof(YelSight3), "YelowEnemyDan"),
        ("purple", typeof(TimAI), typeof(timSight1), typeof(timsight3), "TimEnemyDan"),
        ("darkred", typeof(DO), typeof(DoSight1), typeof(DoSight3), "DoEnemyDan"),
    };

    /// <summary>
    /// Main prints one line per entry, in this order, whatever colours fought; there is one more
    /// entry than Colours has.
    /// </summary>
    public static readonly Type[] Rows = {
        typeof(RedScore), typeof(GrenScore), typeof(whiteScore), typeof(blakScore), typeof(OranScore),
        typeof(bluScore), typeof(YeScore), typeof(timScore), typeof(XaScore), typeof(DOScore),
    };

    public static int Main(string[] args) {
        string[] known = Colours.Select(colour => colour.colour).ToArray();
        // Except is a set difference, so an unknown name given twice is listed once.
        string[] unknown = args.Except(known).ToArray();
        if (unknown.Length > 0) {
            Console.WriteLine("unknown colour: " + string.Join(" ", unknown) + "; known: " + string.Join(" ", known));
            return 1;
        }
        // A fixed seed makes Random.Range draws repeat from run to run.
        UnityEngine.Random.InitState(1);
        Build(args.Length > 0 ? args : known);
        // The rows are made before Run so that their scripts get Start and Update during the
        // fight.
        List<GameObject> rows = Scoreboard();
        Run(Seconds);
        foreach (GameObject row in rows)
            Console.WriteLine(string.Concat(row.transform.GetComponentsInChildren<Text>().Select(text => text.text.PadRight(10))));
        return 0;
    }

    /// <summary>
    /// The ground and the fighters in a ring: each one's sight boxes and muzzle sit on the next one's body.
    /// </summary>
    public static List<GameObject> Build(IList<string> colours) {
        var ground = new GameObject("ground") { layer = GroundLayer };
        // For two colours the ground is centred at x 4 with width 18, spanning x -5 to 13, its top
        // at y -0.5.
        ground.transform.position = new Vector3(colours.Count * Spacing / 2, -1);
        ground.AddComponent<BoxCollider2D>().size = new Vector2(colours.Count * Spacing + 10, 1);
        var fighters = new List<GameObject>();
        for (int i = 0; i < colours.Count; i++) {
            var colour = Colours.First(known => known.colour == colours[i]);
            // next wraps to 0 for the last fighter: with three colours, fighter 2 has x 8 and next
            // 0.
            float x = i * Spacing, next = (i + 1) % colours.Count * Spacing;
            // Half a unit from the next fighter toward this one: with three colours fighter 0 sees
            // at 3.5 and fighter 2 at 0.5. With one colour next equals x, so the sight sits at 0.5
            // over the fighter's own body.
            float sight = next > x ? next - 0.5f : next + 0.5f;
            var body = new GameObject(colour.fighter.Name) { tag = "ene" };
            body.transform.position = new Vector3(x, 0);
            body.AddComponent<BoxCollider2D>();
            body.AddComponent<Rigidbody2D>();
            body.AddComponent<Animator>();
            // The sight scripts share the point's object with its box, so trigger messages for
            // that box reach them.
            Point(body, "sight1", sight, 0).gameObject.AddComponent(colour.sight1).gameObject.AddComponent<BoxCollider2D>();
            Point(body, "sight3", sight, 0).gameObject.AddComponent(colour.sight3).gameObject.AddComponent<BoxCollider2D>();
            var bullet = new GameObject(colour.bullet) { tag = "bulletEne" };
            // Parked at y -100 so its box touches nothing built here; the prefabs of different
            // fighters are Spacing apart on x.
            bullet.transform.position = new Vector3(x, -100);
            bullet.AddComponent<BoxCollider2D>();

            // dynamic lets one loop fill nine fighter types; a member missing on a type fails at
            // run time.
            dynamic fighter = body.AddComponent(colour.fighter);
            fighter.speed = 2f;
            fighter.jumpHight = 5f;
            fighter.Gr = 0.2f;
            // 1, 1.5, 2 seconds and so on by fighter index.
            fighter.waitshot = 1 + 0.5f * i;
            fighter.cekk = Point(body, "cekk", x, -0.5f);
            fighter.staTrc = Point(body, "staTrc", x + 0.6f, 0.3f);
            fighter.cann = Point(body, "cann", x + 1.2f, 0.3f);
            fighter.staS = Point(body, "staS", x - 0.6f, 0.3f);
            fighter.cannS = Point(body, "cannS", x - 1.2f, 0.3f);
            // On the next fighter's position; the tests expect this fighter's shots at that x.
            fighter.cekDan = Point(body, "cekDan", next, 0);
            fighter.spa = new[] { Point(body, "spa0", x + 1, 0), Point(body, "spa1", x - 1, 0) };
            fighter.las = (LayerMask)(1 << GroundLayer);
            fighter.mascan = (LayerMask)(1 << GroundLayer);
            fighter.bulett = bullet;
            fighter.spaw = new GameObject("spawn");
            fighters.Add(body);
        }
        return fighters;
    }

    /// <summary>
    /// The ten score rows, each with its script and four child Texts.
    /// </summary>
    public static List<GameObject> Scoreboard() {
        var rows = new List<GameObject>();
        foreach (Type script in Rows) {
            var row = new GameObject(script.Name);
            row.AddComponent(script);
            for (int i = 0; i < 4; i++)
                new GameObject("text").AddComponent<Text>().transform.parent = row.transform;
            rows.Add(row);
        }
        return rows;
    }

    public static void Run(float seconds) {
        for (float time = 0; time < seconds; time += Step)
            SceneManager.Step(Step);
    }

    /// <summary>
    /// Positions are world values here, since parenting moves nothing. The parent link makes the
    /// point inactive with its body and lets the child look-ups and Clone reach it.
    /// </summary>
    static Transform Point(GameObject body, string name, float x, float y) {
        var point = new GameObject(name);
        point.transform.position = new Vector3(x, y);
        point.transform.parent = body.transform;
        return point.transform;
    }
}
