/*
 * Drives the menu and level-select scenes through Game and checks what each command prints, such
 * as scene loads, sounds, page addresses and ad messages. It also checks object state, the static
 * an_banh._score and AudioListener.pause. The unlock test then starts a second Game with saved
 * PlayerPrefs to confirm the unlock persists.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Counts every loaded object tagged Music, so a duplicate music object carried across a scene
    /// load would show up as 2.
    /// </summary>
    static int MusicCount()
    {
        return Array.FindAll((GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject)), o => o.tag == "Music").Length;
    }

    [Fact]
    public void Play_keeps_one_music_and_opens_level_select()
    {
        using (Game game = new Game())
        {
            Assert.Equal(1, MusicCount());
            // Play returns only the text printed since the last call, so the scene line belongs to
            // this click.
            Assert.Contains("scene: Slect_Level", game.Play("click play"));
            Assert.Equal("Slect_Level", Application.loadedLevelName);
            Assert.Equal(1, MusicCount());
        }
    }

    [Fact]
    public void Sound_button_toggles_pause_and_its_sprite_and_silences_the_sounds()
    {
        using (Game game = new Game())
        {
            SpriteRenderer sprite = GameObject.Find("btn_music").GetComponent<SpriteRenderer>();
            game.Play("click btn_music");
            Assert.True(AudioListener.pause);
            Assert.Equal("musicoff", sprite.sprite.name);
            // Reaches the kitchen and drags the shown cake to the bin, which prints the vut sound
            // only while sound is not paused.
            string[] trash = { "click play", "click level_1", "wait 1", "drag Banh_Hien_Thi thung_rac" };
            Assert.DoesNotContain("sound: vut", game.Play(trash));
            // Reloading main1 checks that the pause and its sprite survive a scene change. The
            // renderer is looked up again because the scene was rebuilt.
            Application.LoadLevel("main1");
            game.Play("wait 0");
            sprite = GameObject.Find("btn_music").GetComponent<SpriteRenderer>();
            Assert.Equal("musicoff", sprite.sprite.name);
            game.Play("click btn_music");
            Assert.False(AudioListener.pause);
            Assert.Equal("music_on", sprite.sprite.name);
            Assert.Contains("sound: vut", game.Play(trash));
        }
    }

    [Fact]
    public void Like_and_rate_open_their_pages()
    {
        using (Game game = new Game())
        {
            Assert.Contains("url: https://www.facebook.com/jalvonix/", game.Play("click btn_like"));
            Assert.Contains("url: https://play.google.com/store/apps/details?id=com.jalvonix.PetFoodTrain", game.Play("click btn_rate"));
        }
    }

    [Fact]
    public void More_shrinks_grows_back_then_opens_its_page()
    {
        using (Game game = new Game())
        {
            Transform more = GameObject.Find("more").transform;
            // The button shrinks to 0.55 on click, is back to 1 by 0.2 s, and prints its address
            // only between 0.4 and 0.5 s.
            game.Play("click more");
            Assert.Equal(0.55f, more.localScale.x, 3);
            Assert.DoesNotContain("url:", game.Play("wait 0.2"));
            Assert.Equal(1f, more.localScale.x, 3);
            Assert.DoesNotContain("url:", game.Play("wait 0.2"));
            Assert.Contains("url: http://redirect.jalvonix.example/com.jalvonix.PetFoodTrain&device=UNITY_ANDROID", game.Play("wait 0.1"));
        }
    }

    [Fact]
    public void Ads_load_at_start_and_the_interstitial_shows_once_per_load()
    {
        using (Game game = new Game())
        {
            // A zero wait lets the scene start, which loads the banner and the interstitial.
            string start = game.Play("wait 0");
            Assert.Contains("HandleAdLoaded event received.", start);
            Assert.Contains("ad: banner 320x50 at Top", start);
            Assert.Contains("HandleInterstitialLoaded event received.", start);
            string click = game.Play("click _gm");
            // The interstitial shows before the next one loads, so its line comes earlier in the
            // output.
            Assert.True(click.IndexOf("ad: interstitial") < click.IndexOf("HandleInterstitialLoaded"));

            // Each Press is checked with a Play call that runs no commands. The first Press shows
            // the interstitial that loaded after the click. The second Press comes before any new
            // load message and only reports that no ad is ready.
            Engine.Press(GameObject.Find("_gm"));
            Assert.Contains("ad: interstitial", game.Play());
            Engine.Press(GameObject.Find("_gm"));
            Assert.Contains("Interstitial is not ready yet.", game.Play());
        }
    }

    [Fact]
    public void Close_button_hides_the_ads_panel()
    {
        using (Game game = new Game())
        {
            game.Play("click close");
            // GameObject.Find returns null both for inactive and for removed objects.
            Assert.Null(GameObject.Find("www"));
        }
    }

    [Fact]
    public void Level_1_opens_and_stops_the_music_while_locked_levels_take_no_click()
    {
        using (Game game = new Game())
        {
            game.Play("click play");
            Assert.Contains("level_2 can't take the click", game.Play("click level_2"));
            Assert.Contains("level_3 can't take the click", game.Play("click level_3"));
            Assert.Contains("scene: Donut", game.Play("click level_1"));
            // The kitchen scene keeps no music object from the menu.
            Assert.Equal(0, MusicCount());
        }
    }

    /// <summary>
    /// price is the number of hearts the lock costs.
    /// </summary>
    [Theory]
    [InlineData("khoa_1", 3)]
    [InlineData("khoa_2", 5)]
    public void Too_few_hearts_show_the_failure_panel_until_closed(string lockName, int price)
    {
        using (Game game = new Game("Slect_Level"))
        {
            // One heart short, for example 2 against a price of 3 for khoa_1.
            an_banh._score = price - 1;
            game.Play("click " + lockName);
            Assert.NotNull(GameObject.Find("False"));
            Assert.Null(GameObject.Find("SetActive"));
            Assert.Null(GameObject.Find("SetActive_2"));
            game.Play("click close_1");
            Assert.Null(GameObject.Find("False"));
            // Closing also removes ngu_nguoi and leaves the score untouched.
            Assert.Null(GameObject.Find("ngu_nguoi"));
            Assert.Equal(price - 1, an_banh._score);
        }
    }

    /// <summary>
    /// offer names the confirm panel, and n is the suffix of its yes and no buttons.
    /// </summary>
    [Theory]
    [InlineData("khoa_1", "SetActive", "1", 3, "level_2", "Burger")]
    [InlineData("khoa_2", "SetActive_2", "2", 5, "level_3", "Cream")]
    public void Enough_hearts_unlock_the_level_for_good(string lockName, string offer, string n, int price, string level, string kitchen)
    {
        using (Game game = new Game("Slect_Level"))
        {
            // Paying leaves one heart, for example 6 − 5 = 1 for khoa_2, which the later assert
            // checks.
            an_banh._score = price + 1;
            game.Play("click " + lockName);
            Assert.NotNull(GameObject.Find(offer));
            game.Play("click no_" + n);
            Assert.Null(GameObject.Find(offer));
            // Saying no neither charges nor unlocks.
            Assert.False(Game.Clickable(level));

            game.Play("click " + lockName, "click yes_" + n);
            Assert.NotNull(GameObject.Find("Compelete"));
            // The charge and unlock are seen only after 0.1 s.
            game.Play("wait 0.1");
            Assert.Equal(1, an_banh._score);
            Assert.True(Game.Clickable(level));
            Assert.Null(GameObject.Find(lockName));
            game.Play("click done");
            Assert.Null(GameObject.Find("Compelete"));
            Assert.Null(GameObject.Find("ngu_nguoi"));
        }
        // A fresh Game clears the statics but keeps PlayerPrefs, so the level can only be open if
        // the unlock was saved.
        using (Game game = new Game("Slect_Level", keepPrefs: true))
        {
            Assert.True(Game.Clickable(level));
            Assert.Contains("scene: " + kitchen, game.Play("click " + level));
        }
    }

    [Fact]
    public void Heart_counter_shows_the_hearts_as_a_digit()
    {
        using (Game game = new Game("Slect_Level"))
        {
            an_banh._score = 7;
            game.Play("wait 0");
            Assert.Equal("digit_7", GameObject.Find("num1").GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    [Fact]
    public void Sound_button_and_heart_counter_keep_to_the_top_corners()
    {
        using (Game game = new Game())
        {
            game.Play("click play", "wait 0");
            // Vector3.ToString rounds to one decimal. Here 16/9 × 5 − 0.8 ≈ 8.09 compares as 8.1,
            // so small float drift cannot fail the test.
            Assert.Equal(new Vector3(-16f / 9 * 5 + 0.8f, 4.2f, 0).ToString(), GameObject.Find("heart_counter").transform.position.ToString());
        }
        using (Game game = new Game())
        {
            game.Play("wait 0");
            Assert.Equal(new Vector3(16f / 9 * 5 - 0.8f, 4.2f, 0).ToString(), GameObject.Find("btn_music").transform.position.ToString());
        }
    }
}
