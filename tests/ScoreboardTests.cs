/*
 * Sets each Rankingg kill and death tally by reflection, runs one Arena step, then checks each
 * row's texts for colour, kills, deaths and points.
 */
using System.Collections.Generic;
using System.Linq;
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
        // Each tuple pairs a shown colour with the names of its kill and death fields, in
        // scoreboard row order.
        var rows = new (string colour, string kills, string deaths)[]
        {
            ("RED", "killRed", "DeadRed"),
            ("GREEN", "killGren", "DeadGren"),
            ("WHITe", "killWhite", "DeadWhite"),
            ("BLACK", "killBlak", "DeadBlak"),
            ("ORANGE", "killOra", "DeadOra"),
            ("BLUE", "killBlu", "DeadBlu"),
            ("YELLOW", "killYelo", "DeadYelo"),
            ("PURPLE", "killTim", "DeadTim"),
            ("INDIGO", "killXanh", "DeadXanh"),
            ("DARK RED", "killDo", "DeadDo"),
        };
        List<GameObject> shown = Arena.Scoreboard();
        for (int i = 0; i < rows.Length; i++)
        {
            // Row i gets i kills and 3 deaths; the null target works because these fields are
            // static.
            typeof(Rankingg).GetField(rows[i].kills).SetValue(null, i);
            typeof(Rankingg).GetField(rows[i].deaths).SetValue(null, 3);
        }

        SceneManager.Step(Arena.Step);

        // Expected points are 10*i - 15, so row 0 expects " -15" and row 4 " 25".
        for (int i = 0; i < rows.Length; i++)
            Assert.Equal(new[] { " " + rows[i].colour, " " + i, " 3", " " + (10 * i - 15) },
                shown[i].transform.GetComponentsInChildren<Text>().Select(text => text.text));
    }
}
