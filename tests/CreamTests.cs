/*
 * Follows the burger tests' pattern for the Cream scene. Make drops each topping on ly_cream,
 * waiting 3.5 s after names starting with icon_lo_ and 1 s after the others. Serve makes the
 * recipes row named by RD_thinks_cream._rd and drags Banh_Hien_Thi to Game.Mouth. Checks also go
 * through Game.Clickable on the cup and tools.
 */
using UnityEngine;
using Xunit;

public class CreamTests
{
    /// <summary>
    /// Serve uses _rd as the row index, so the row order decides which cup counts as wished.
    /// </summary>
    static readonly string[][] recipes =
    {
        new[] { "icon_lo_cream_xanh", "dau_tay", "trai_tim" },
        new[] { "icon_lo_socola", "icon_lo_cream_vang", "anh_dao" },
        new[] { "icon_lo_socola", "icon_lo_cream_hong", "dau_tay" },
        new[] { "icon_lo_cream_xanh", "dau_tay", "anh_dao", "trai_tim" },
    };

    static void Make(Game game, string[] toppings)
    {
        foreach (string topping in toppings)
            game.Play("drag " + topping + " ly_cream", topping.StartsWith("icon_lo_") ? "wait 3.5" : "wait 1");
    }

    static string Serve(Game game)
    {
        Make(game, recipes[GameObject.Find("Thinks").GetComponent<RD_thinks_cream>()._rd]);
        return game.Play("drag Banh_Hien_Thi " + Game.Mouth(), "wait 0.2");
    }

    [Fact]
    public void A_right_cup_is_eaten_and_its_heart_collected()
    {
        using (Game game = new Game("Cream"))
        {
            game.Play("wait 1");
            string served = Serve(game);
            Assert.Contains("sound: suong_C", served);
            Assert.Contains("sound: an_kem", served);
            // A right cup removes ly_cream; after the 6 s wait it must be clickable again.
            Assert.Null(GameObject.Find("ly_cream"));
            Assert.Contains("sound: ting_ting", game.Play("click animi_heart"));
            Assert.Equal(1, an_banh._score);
            game.Play("wait 6");
            Assert.Equal(2, GameObject.Find("Thinks").GetComponent<RD_thinks_cream>().num.Count);
            Assert.NotNull(Game.Mouth());
            Assert.True(Game.Clickable("ly_cream"));
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void Each_recipe_is_accepted_and_a_cup_with_every_topping_refused(int wish)
    {
        using (Game game = new Game("Cream"))
        {
            game.Play("wait 1");
            GameObject.Find("Thinks").GetComponent<RD_thinks_cream>()._rd = wish;
            // Every pour and piece in one cup is seven drops with 4 × 3.5 + 3 × 1 = 17 s of waits.
            // It matches none of the rows and must be refused for each wish.
            Make(game, new[] { "icon_lo_cream_xanh", "icon_lo_cream_vang", "icon_lo_socola", "icon_lo_cream_hong", "dau_tay", "trai_tim", "anh_dao" });
            Assert.Contains("sound: sai_mon_an", game.Play("drag Banh_Hien_Thi " + Game.Mouth(), "wait 0.2"));
            Assert.NotNull(GameObject.Find("mieng_buon"));
            game.Play("wait 5");
            Assert.NotNull(GameObject.Find("mieng_vui"));
            // The 1 s wait after the trash lets ly_cream come back, as the trash test checks,
            // before Serve drops toppings on it.
            game.Play("drag Banh_Hien_Thi thung_rac", "wait 1");
            Assert.Contains("sound: suong_C", Serve(game));
        }
    }

    [Fact]
    public void The_trash_empties_the_cup_and_brings_it_back_a_second_later()
    {
        using (Game game = new Game("Cream"))
        {
            game.Play("wait 1");
            Make(game, recipes[2]);
            // A pour used in the cup stays unclickable until the trash and the 1 s that follows.
            Assert.False(Game.Clickable("icon_lo_socola"));
            Assert.Contains("sound: vut", game.Play("drag Banh_Hien_Thi thung_rac"));
            Assert.False(eat_cream.cream_socola || eat_cream.cream_hong || eat_cream.dau_tay);
            Assert.Null(GameObject.Find("ly_cream"));
            Assert.Null(GameObject.Find("cream_socola"));
            game.Play("wait 1");
            Assert.True(Game.Clickable("ly_cream"));
            Assert.True(Game.Clickable("Banh_Hien_Thi"));
            Assert.True(Game.Clickable("icon_lo_socola"));
        }
    }
}
