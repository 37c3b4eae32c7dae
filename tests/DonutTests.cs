/*
 * Tests the Donut level by scripted steps given to Game.Play, and one test calls Engine's pointer
 * methods directly. Each recipes row starts with the base donut. Make drags the base's _1 piece
 * onto collider_banh_ran, then drags every further item, recipe then extras, onto the base's _h
 * object with 4 s after each. Serve uses the row named by RD_Think._rd. Checks read the sounds in
 * Play's returned text, RD_Think.num, an_banh's static fields and the scene's objects.
 */
using UnityEngine;
using Xunit;

public class DonutTests
{
    static readonly string[][] recipes =
    {
        new[] { "banh_trang", "icon_lo_socola", "icon_lo_cham_bi" },
        new[] { "banh_trang", "icon_lo_bo", "icon_lo_cham_bi" },
        new[] { "banh_trang", "icon_lo_bo", "icon_lo_sao" },
        new[] { "banh_den", "icon_lo_socola", "icon_lo_tuong" },
    };

    /// <summary>Opens Donut from the menu and waits for the first wish.</summary>
    static Game Open()
    {
        Game game = new Game();
        game.Play("click play", "click level_1", "wait 1");
        return game;
    }

    static void Make(Game game, string[] recipe, params string[] extra)
    {
        game.Play("drag " + recipe[0] + "_1 collider_banh_ran");
        // Example: row 0 with extra icon_lo_sao gives i = 1 icon_lo_socola, i = 2 icon_lo_cham_bi,
        // i = 3 extra[3 - 3] icon_lo_sao, each dropped on banh_trang_h.
        for (int i = 1; i < recipe.Length + extra.Length; i++)
            game.Play("drag " + (i < recipe.Length ? recipe[i] : extra[i - recipe.Length]) + " " + recipe[0] + "_h", "wait 4");
    }

    static string Serve(Game game, params string[] extra)
    {
        Make(game, recipes[GameObject.Find("Thinks").GetComponent<RD_Think>()._rd], extra);
        return game.Play("drag Banh_Hien_Thi " + Game.Mouth(), "wait 0.2");
    }

    [Fact]
    public void A_right_donut_is_eaten_and_its_heart_collected()
    {
        using (Game game = Open())
        {
            RD_Think think = GameObject.Find("Thinks").GetComponent<RD_Think>();
            string served = Serve(game);
            Assert.Contains("sound: suong_A", served);
            Assert.Contains("sound: an_banh_kem", served);
            Assert.NotNull(GameObject.Find("animi_heart"));
            Assert.Contains("sound: ting_ting", game.Play("click animi_heart"));
            Assert.Equal(1, an_banh._score);
            game.Play("wait 5");
            Assert.Equal(2, think.num.Count);
            Assert.NotNull(Game.Mouth());
        }
    }

    [Fact]
    public void A_second_drop_right_after_a_right_donut_still_brings_the_next_customer()
    {
        using (Game game = Open())
        {
            RD_Think think = GameObject.Find("Thinks").GetComponent<RD_Think>();
            Make(game, recipes[think._rd]);
            string mouth = Game.Mouth();
            // Two drops of the same dish in one Play call must still leave num at 2 after 5.5 s.
            game.Play("drag Banh_Hien_Thi " + mouth, "drag Banh_Hien_Thi " + mouth, "wait 5.5");
            Assert.Equal(2, think.num.Count);
        }
    }

    [Fact]
    public void Sprinkles_on_the_dark_donut_leave_it_open_to_the_next_topping()
    {
        using (Game game = Open())
        {
            // The dark donut gets sprinkles, which no banh_den row holds, and then chocolate; the
            // chocolate drop must still set an_banh.lo_socola.
            game.Play("drag banh_den_1 collider_banh_ran", "drag icon_lo_cham_bi banh_den_h", "wait 4");
            game.Play("drag icon_lo_socola banh_den_h");
            Assert.True(an_banh.lo_socola);
        }
    }

    [Fact]
    public void After_four_right_donuts_the_next_button_leads_back_with_the_hearts()
    {
        using (Game game = Open())
        {
            for (int i = 0; i < 4; i++)
            {
                Serve(game);
                game.Play("click animi_heart", "wait 5");
            }
            // After four served customers and hearts no mouth is left, and the next button leads
            // to Slect_Level with a score of 4.
            Assert.Null(Game.Mouth());
            Assert.Contains("scene: Slect_Level", game.Play("click button_next_1"));
            Assert.Equal(4, an_banh._score);
        }
    }

    [Fact]
    public void A_customer_left_waiting_leaves_and_the_next_button_follows_the_fourth()
    {
        using (Game game = Open())
        {
            string first = Game.Mouth();
            // Cumulative waits: bo_di first shows between 39.5 and 40.5 s, and the next button is
            // still hidden at 120.5 s but shown by 160.5 s.
            Assert.DoesNotContain("bo_di", game.Play("wait 39.5"));
            Assert.Contains("sound: bo_di", game.Play("wait 1"));
            Assert.NotEqual(first, Game.Mouth());
            game.Play("wait 80");
            // Game.Find takes a BG/ path here, which the stub's GameObject.Find would not resolve.
            Assert.False(Game.Find("BG/button_next_1").activeSelf);
            game.Play("wait 40");
            Assert.True(Game.Find("BG/button_next_1").activeSelf);
        }
    }

    [Fact]
    public void After_a_customer_leaves_the_wishes_left_are_served_and_the_next_button_shows()
    {
        using (Game game = Open())
        {
            // One customer leaves at 40.5 s; four right donuts are still accepted after that,
            // before the next button leads on.
            Assert.Contains("sound: bo_di", game.Play("wait 40.5"));
            for (int i = 0; i < 4; i++)
            {
                Assert.Contains("sound: suong_A", Serve(game));
                game.Play("click animi_heart", "wait 6");
            }
            Assert.Contains("scene: Slect_Level", game.Play("click button_next_1"));
            Assert.Equal(4, an_banh._score);
        }
    }

    [Fact]
    public void A_tool_follows_the_pointer_and_goes_back_but_the_dish_stops_once_it_touched()
    {
        using (Game game = Open())
        {
            GameObject tool = GameObject.Find("icon_lo_bo");
            Engine.Press(tool);
            Engine.Drag(new Vector3(2, 2, 0));
            // Vector3.ToString rounds to two decimals in invariant culture, so positions compare
            // as text such as (2, 2, 0).
            Assert.Equal("(2, 2, 0)", tool.transform.position.ToString());
            Engine.Release();
            // On release the tool lands at (-2.58, -1.21, 0), not where the pointer left it.
            Assert.Equal("(-2.58, -1.21, 0)", tool.transform.position.ToString());

            GameObject dish = GameObject.Find("Banh_Hien_Thi");
            Engine.Press(dish);
            Engine.Drag(new Vector3(1, 1, 0));
            Assert.Equal("(1, 1, 0)", dish.transform.position.ToString());
            // Once the dragged dish has been dropped on the tool, further drags leave it at (1, 1,
            // 0) until Release.
            Engine.Drop(tool);
            Engine.Drag(new Vector3(3, 3, 0));
            Assert.Equal("(1, 1, 0)", dish.transform.position.ToString());
            Engine.Release();
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void Each_recipe_is_accepted_and_one_topping_too_many_refused(int wish)
    {
        using (Game game = Open())
        {
            GameObject.Find("Thinks").GetComponent<RD_Think>()._rd = wish;
            // The extra is a topping the row lacks: row 2 already ends with icon_lo_sao, so it
            // gets icon_lo_cham_bi, and rows 0, 1 and 3 get icon_lo_sao.
            string extra = wish == 2 ? "icon_lo_cham_bi" : "icon_lo_sao";
            string wrong = Serve(game, extra);
            Assert.Contains("sound: sai_mon_an", wrong);
            Assert.NotNull(GameObject.Find("mieng_buon"));
            game.Play("wait 5");
            Assert.Null(GameObject.Find("mieng_buon"));
            Assert.NotNull(GameObject.Find("mieng_vui"));

            // Trashing the refused dish frees the counter, so the right recipe can be made again
            // and is accepted.
            game.Play("drag Banh_Hien_Thi thung_rac");
            Assert.Contains("sound: suong_A", Serve(game));
        }
    }

    [Fact]
    public void The_trash_clears_the_dish_and_frees_the_counter_and_tools()
    {
        using (Game game = Open())
        {
            Make(game, recipes[0]);
            Assert.False(GameObject.Find("icon_lo_socola").GetComponent<Collider2D>().enabled);
            Assert.Contains("sound: vut", game.Play("drag Banh_Hien_Thi thung_rac"));
            Assert.False(an_banh.banh_trang || an_banh.lo_socola || an_banh.lo_cham_bi);
            // Every layer under Banh_Hien_Thi must be inactive after the trash.
            foreach (Transform layer in GameObject.Find("Banh_Hien_Thi").transform)
                Assert.False(layer.gameObject.activeSelf);
            Assert.True(GameObject.Find("icon_lo_socola").GetComponent<Collider2D>().enabled);
            Assert.True(GameObject.Find("collider_banh_ran").GetComponent<Collider2D>().enabled);
        }
    }

    [Fact]
    public void Hearts_stop_at_nine()
    {
        using (Game game = Open())
        {
            // The static score is set straight to 9 before serving, so one heart click tests the
            // cap, and the score must stay 9.
            an_banh._score = 9;
            Serve(game);
            game.Play("click animi_heart");
            Assert.Equal(9, an_banh._score);
        }
    }
}
