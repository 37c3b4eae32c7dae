using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The scene builders: each makes the objects that the scene's scripts look up or bind, with the
/// public fields that Unity's inspector would set.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("main1", Main1);
        Engine.AddScene("Slect_Level", Slect_Level);
        Kitchens.Register();
    }

    static void Main1()
    {
        Make("background").Sprite("menu_background");

        GameObject play = Make("play", null, 0, -1).Sprite("play").Collider();
        play.AddComponent<star>();
        GameObject music = Prefab("Music").Tagged("Music").Sound();
        play.AddComponent<music>().Music = music;

        GameObject sound = Make("btn_music").Sprite("music_on").Collider();
        sound.AddComponent<btnSound>().musicoff = new Sprite("musicoff");
        marginTopRight corner = sound.AddComponent<marginTopRight>();
        corner.marginTop = 0.8f;
        corner.marginRight = 0.8f;

        Make("btn_like", null, -4, -3).Sprite("like").Collider().AddComponent<rate_game>();
        Make("btn_rate", null, -1.5f, -3).Sprite("rate").Collider().AddComponent<rate_game>();
        Make("more", null, 1.5f, -3).Sprite("more_games").Collider().AddComponent<more>();
        Make("_gm", null, 4, -3).Sprite("ads").Collider().AddComponent<GoogleAdmob>();

        GameObject www = Make("www", null, 0, 2).Sprite("ads_panel");
        Make("close", www, 2.5f, 1).Sprite("close").Collider().AddComponent<close_ads>();
    }

    static void Slect_Level()
    {
        Make("background").Sprite("level_background");
        Make("level_1", null, -4, 0).Sprite("donut_kitchen").Collider().AddComponent<star>();
        Make("level_2", null, 0, 0).Sprite("burger_kitchen").Collider(false).AddComponent<star>();
        Make("level_3", null, 4, 0).Sprite("cream_kitchen").Collider(false).AddComponent<star>();

        GameObject khoa = Make("KHOA");
        Make("khoa_1", khoa, 0, 0).Sprite("lock_3_hearts").Collider().AddComponent<open_key>();
        Make("khoa_2", khoa, 4, 0).Sprite("lock_5_hearts").Collider().AddComponent<open_key_2>();
        Make("ngu_nguoi", khoa).Sprite("dark_overlay").Off();

        GameObject offer = Panel(khoa, "SetActive", "unlock_burger_for_3_hearts");
        Make("yes_1", offer, -1, -1).Sprite("yes").Collider().AddComponent<open_key>();
        Make("no_1", offer, 1, -1).Sprite("no").Collider().AddComponent<open_key>();
        GameObject offer2 = Panel(khoa, "SetActive_2", "unlock_cream_for_5_hearts");
        Make("yes_2", offer2, -1, -1).Sprite("yes").Collider().AddComponent<open_key_2>();
        Make("no_2", offer2, 1, -1).Sprite("no").Collider().AddComponent<open_key_2>();
        GameObject fail = Panel(khoa, "False", "not_enough_hearts");
        Make("close_1", fail, 0, -1).Sprite("close").Collider().AddComponent<open_key>();
        GameObject done = Panel(khoa, "Compelete", "unlocked");
        Make("done", done, 0, -1).Sprite("ok").Collider().AddComponent<open_key>();

        HeartCounter();
    }

    static GameObject Panel(GameObject khoa, string name, string sprite)
    {
        return Make(name, khoa).Sprite(sprite).Tagged("Close").Off();
    }

    static GameObject Prefab(string name)
    {
        return Engine.Prefab(Make(name));
    }

    /// <summary>The hearts shown as one digit at the top-left corner, and the score's text.</summary>
    public static void HeartCounter()
    {
        GameObject counter = Make("heart_counter").Sprite("heart");
        Score_2 score = counter.AddComponent<Score_2>();
        score.listSprite = new Sprite[10];
        for (int i = 0; i < 10; i++)
            score.listSprite[i] = new Sprite("digit_" + i);
        score.num1 = Make("num1", counter, 0.6f, 0).Sprite("digit_0");
        marginTopLeft corner = counter.AddComponent<marginTopLeft>();
        corner.marginTop = 0.8f;
        corner.marginLeft = 0.8f;

        GameObject text = Make("score");
        text.AddComponent<Text>();
        text.AddComponent<Score>();
    }
}
