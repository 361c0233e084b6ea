using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The ten scoreboard rows read the tallies of Rankingg.
/// </summary>
public class ScoreboardTests
{
    [Fact]
    public void EachRowShowsItsColourKillsDeathsAndPoints()
    {
        SceneManager.Clear();
        var rows = new (Type script, string colour, string kills, string deaths)[]
        {
            (typeof(RedScore), "RED", "killRed", "DeadRed"),
            (typeof(GrenScore), "GREEN", "killGren", "DeadGren"),
            (typeof(whiteScore), "WHITe", "killWhite", "DeadWhite"),
            (typeof(blakScore), "BLACK", "killBlak", "DeadBlak"),
            (typeof(OranScore), "ORANGE", "killOra", "DeadOra"),
            (typeof(bluScore), "BLUE", "killBlu", "DeadBlu"),
            (typeof(YeScore), "YELLOW", "killYelo", "DeadYelo"),
            (typeof(timScore), "PURPLE", "killTim", "DeadTim"),
            (typeof(XaScore), "INDIGO", "killXanh", "DeadXanh"),
            (typeof(DOScore), "DARK RED", "killDo", "DeadDo"),
        };
        var shown = rows.Select(row => Row(row.script)).ToList();
        for (int i = 0; i < rows.Length; i++)
        {
            typeof(Rankingg).GetField(rows[i].kills).SetValue(null, i);
            typeof(Rankingg).GetField(rows[i].deaths).SetValue(null, 3);
        }

        SceneManager.Step(0.02f);

        for (int i = 0; i < rows.Length; i++)
            Assert.Equal(new[] { " " + rows[i].colour, " " + i, " 3", " " + (10 * i - 15) },
                shown[i].transform.GetComponentsInChildren<Text>().Select(text => text.text));
    }

    static GameObject Row(Type script)
    {
        var row = new GameObject(script.Name);
        row.AddComponent(script);
        for (int i = 0; i < 4; i++)
            new GameObject("text").AddComponent<Text>().transform.parent = row.transform;
        return row;
    }
}
