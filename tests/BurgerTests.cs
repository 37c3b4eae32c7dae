/*
 * Drives the Burger scene through step strings given to Game.Play and checks the "sound: ..."
 * entries in the text it returns, along with scene objects and static fields. Make puts
 * icon_banh_mi_4 on collider_burger, drops each filling on banh_duoi and ends with icon_banh_mi_4
 * again. Serve takes the recipes row named by RD_Thinks_Bager._rd, appends any extras, makes the
 * burger and drags Banh_Hien_Thi to the mouth from Game.Mouth. Each test builds its own Game in a
 * using block, so it is disposed when the test ends.
 */
using UnityEngine;
using Xunit;

public class BurgerTests
{
    /// <summary>
    /// Serve uses _rd as the row index, so the row order decides which burger counts as wished.
    /// </summary>
    static readonly string[][] recipes =
    {
        new[] { "icon_xa_lach", "icon_dau", "icon_ca_chua", "icon_hanh", "icon_thit_bo" },
        new[] { "icon_xa_lach", "icon_dau", "icon_ca_chua", "icon_hanh", "icon_thit_heo", "icon_lo_ca_chua" },
        new[] { "icon_xa_lach", "icon_dau", "icon_ca_chua", "icon_hanh", "icon_thit_bo", "icon_lo_ca_tim" },
        new[] { "icon_xa_lach", "icon_dau", "icon_ca_chua", "icon_hanh", "icon_thit_heo", "icon_lo_dau_tay" },
    };

    static void Make(Game game, string[] fillings)
    {
        game.Play("drag icon_banh_mi_4 collider_burger", "wait 2");
        foreach (string filling in fillings)
            game.Play("drag " + filling + " banh_duoi", filling.StartsWith("icon_lo_") ? "wait 3.5" : "wait 0");
        game.Play("wait 2", "drag icon_banh_mi_4 banh_duoi");
    }

    static string Serve(Game game, params string[] extra)
    {
        string[] recipe = recipes[GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>()._rd];
        // Recipe first, extras after: row 0 with one extra gives 5 + 1 = 6 fillings.
        string[] fillings = new string[recipe.Length + extra.Length];
        recipe.CopyTo(fillings, 0);
        extra.CopyTo(fillings, recipe.Length);
        Make(game, fillings);
        return game.Play("drag Banh_Hien_Thi " + Game.Mouth(), "wait 0.2");
    }

    [Fact]
    public void A_right_burger_is_eaten_and_its_heart_collected()
    {
        using (Game game = new Game("Burger"))
        {
            game.Play("wait 1");
            string served = Serve(game);
            Assert.Contains("sound: suong_B", served);
            Assert.Contains("sound: an_burger", served);
            Assert.Contains("sound: ting_ting", game.Play("click animi_heart"));
            Assert.Equal(1, an_banh._score);
            game.Play("wait 5");
            Assert.Equal(2, GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>().num.Count);
            Assert.NotNull(Game.Mouth());
        }
    }

    [Fact]
    public void A_second_drop_right_after_a_right_burger_still_brings_the_next_customer()
    {
        using (Game game = new Game("Burger"))
        {
            game.Play("wait 1");
            RD_Thinks_Bager think = GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>();
            Make(game, recipes[think._rd]);
            string mouth = Game.Mouth();
            // Both drops go in one Play call before any wait, and after 5.5 s num must still reach
            // 2, as after a single drop.
            game.Play("drag Banh_Hien_Thi " + mouth, "drag Banh_Hien_Thi " + mouth, "wait 5.5");
            Assert.Equal(2, think.num.Count);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void Each_recipe_is_accepted_and_one_filling_too_many_refused(int wish)
    {
        using (Game game = new Game("Burger"))
        {
            game.Play("wait 1");
            GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>()._rd = wish;
            // The extra is the meat the row lacks: rows 1 and 3 hold icon_thit_heo, so they get
            // icon_thit_bo, and rows 0 and 2 get icon_thit_heo.
            Assert.Contains("sound: sai_mon_an", Serve(game, wish == 1 || wish == 3 ? "icon_thit_bo" : "icon_thit_heo"));
            Assert.NotNull(GameObject.Find("mieng_buon"));
            game.Play("wait 4");
            Assert.NotNull(GameObject.Find("mieng_vui"));
            game.Play("drag Banh_Hien_Thi thung_rac");
            Assert.Contains("sound: suong_B", Serve(game));
        }
    }

    [Fact]
    public void The_trash_clears_the_burger_and_frees_the_counter_and_tools()
    {
        using (Game game = new Game("Burger"))
        {
            game.Play("wait 1");
            Make(game, recipes[0]);
            // A used tool's collider stays off until the trash, after which it and collider_burger
            // must be on again.
            Assert.False(GameObject.Find("icon_dau").GetComponent<Collider2D>().enabled);
            Assert.Contains("sound: vut", game.Play("drag Banh_Hien_Thi thung_rac"));
            Assert.False(eat_burger.xa_lach_1 || eat_burger.dau || eat_burger.thit_bo || eat_burger.banh_tren);
            Assert.Null(GameObject.Find("banh_duoi"));
            Assert.Null(GameObject.Find("xa_lach_1"));
            Assert.True(GameObject.Find("icon_dau").GetComponent<Collider2D>().enabled);
            Assert.True(GameObject.Find("collider_burger").GetComponent<Collider2D>().enabled);
        }
    }

    [Fact]
    public void A_customer_missed_at_40_s_is_sent_away_at_60_s()
    {
        using (Game game = new Game("Burger"))
        {
            game.Play("wait 1", "wait 35.7");
            string first = Game.Mouth();
            // Waits so far total 36.7 s; Banh_Hien_Thi then goes to the mouth with nothing made
            // and is refused, and after the 5 s wait (41.7 s in all) the same mouth is still
            // there.
            Assert.Contains("sound: sai_mon_an", game.Play("drag Banh_Hien_Thi " + first, "wait 5"));
            Assert.Equal(first, Game.Mouth());
            // No bo_di through 60.7 s of total waiting, then bo_di within the next 0.5 s, along
            // with a different mouth.
            Assert.DoesNotContain("bo_di", game.Play("wait 19"));
            Assert.Contains("sound: bo_di", game.Play("wait 0.5"));
            Assert.NotEqual(first, Game.Mouth());
        }
    }
}
