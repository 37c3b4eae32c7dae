/*
 * Builds a scene in code with four hidden thought bubbles and three tool objects whose colliders
 * start disabled, boots it through Game, and checks RD_Think over time and across direct calls.
 * Each call shows exactly one bubble and records its index in num without repeats. Once all four
 * indices are used, another call changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Build;

public class EngineTests
{
    [Fact]
    public void RD_Think_shows_one_new_bubble_each_call_and_unlocks_its_tools()
    {
        // Stays null until Game boots the scene, when the lambda assigns the component it creates.
        RD_Think think = null;
        Engine.AddScene("wishes", () =>
        {
            think = Make("Thinks").AddComponent<RD_Think>();
            // The bubbles start inactive, so counting active ones shows how many RD_Think turned
            // on.
            for (int i = 0; i < 4; i++)
                think.Think.Add(Make("think_" + i).Off());
            // Colliders start disabled so the later asserts prove RD_Think enabled them.
            think.Food.Add(Make("icon_lo_socola").Collider(false));
            think.Cake_1.Add(Make("banh_trang_1").Collider(false));
            think.Cake_2.Add(Make("banh_den_1").Collider(false));
        });
        using (Game game = new Game("wishes"))
        {
            // The first bubble appears between 0.9 and 1.0 seconds after start.
            game.Play("wait 0.9");
            Assert.Empty(think.num);
            game.Play("wait 0.1");
            Assert.Single(think.Think.FindAll(t => t.activeSelf));
            Assert.True(think.Think[think._rd].activeSelf);
            Assert.True(GameObject.Find("icon_lo_socola").GetComponent<Collider2D>().enabled);
            Assert.True(GameObject.Find("banh_trang_1").GetComponent<Collider2D>().enabled);
            Assert.True(GameObject.Find("banh_den_1").GetComponent<Collider2D>().enabled);

            for (int i = 0; i < 3; i++)
                think.RanDom_Think();
            // Sorted because the order is random: the timed call plus three direct calls must
            // cover 0 to 3 once each.
            Assert.Equal(new List<int> { 0, 1, 2, 3 }, Sorted(think.num));
            int last = think._rd;
            think.RanDom_Think();
            Assert.Equal(4, think.num.Count);
            Assert.Equal(last, think._rd);
            Assert.Single(think.Think.FindAll(t => t.activeSelf));
        }
    }

    static List<int> Sorted(List<int> numbers)
    {
        List<int> sorted = new List<int>(numbers);
        sorted.Sort();
        return sorted;
    }
}
