using System.Collections.Generic;
using UnityEngine;
using static Build;

/// <summary>
/// The three kitchens' builders. They share one shape: the background with its sounds and the
/// next button, the wishes, the customers, the counter, the dish, the tools, the trash, the heart
/// to collect and the heart counter.
/// </summary>
public static class Kitchens
{
    static readonly string[] customers = { "meo", "cho", "tho", "gau" };

    public static void Register()
    {
        Engine.AddScene("Donut", Donut);
        Engine.AddScene("Burger", Burger);
        Engine.AddScene("Cream", Cream);
    }

    static void Donut()
    {
        Shell<an_banh>("donut", "suong_A", "an_banh_kem", "button_next_1");
        RD_Think think = Make("Thinks", null, -3, 3.5f).AddComponent<RD_Think>();
        think.Think = Wishes(think.gameObject,
            "banh_trang+icon_lo_socola+icon_lo_cham_bi", "banh_trang+icon_lo_bo+icon_lo_cham_bi",
            "banh_trang+icon_lo_bo+icon_lo_sao", "banh_den+icon_lo_socola+icon_lo_tuong");

        GameObject dish = Dish<an_banh>();
        Make("banh_trang_h", dish).Sprite("white_donut", 5).Collider().Off().AddComponent<vc_banh_trang>();
        Make("banh_den_h", dish).Sprite("dark_donut", 5).Collider().Off().AddComponent<vc_banh_den>();
        Layers(dish, null, "vet_socola", "vet_socola_a", "vet_socola_2", "vet_socola_b", "cham_bi", "vet_lap_lanh",
            "vet_sua", "vet_sua_", "vet_sao", "sao_nam", "vet_tuong", "vet_tuong_");

        GameObject tools = Make("Dung_Cu").Tagged("Delete");
        Tool("icon_lo_socola", tools, -3.57f, -1.21f, 50);
        Tool("icon_lo_cham_bi", tools, 5.49f, -1.48f, 50);
        Tool("icon_lo_bo", tools, -2.58f, -1.21f, 50);
        Tool("icon_lo_sao", tools, 5.27f, -0.48f, 49);
        Tool("icon_lo_tuong", tools, 3.73f, -2.27f, 50);
        think.Food = Named("icon_lo_socola", "icon_lo_cham_bi", "icon_lo_bo", "icon_lo_sao", "icon_lo_tuong");

        GameObject white = Make("Banh_Trang").Tagged("Delete");
        Tool("banh_trang_1", white, -1.41f, -2.858f, 8);
        Tool("banh_trang_2", white, 0.01f, -2.86f, 8);
        Tool("banh_trang_3", white, 1.47f, -2.86f, 8);
        GameObject dark = Make("Banh_Den").Tagged("Delete");
        Tool("banh_den_1", dark, -1.428f, -3.79f, 8);
        Tool("banh_den_2", dark, -0.01f, -3.79f, 8);
        Tool("banh_den_3", dark, 1.488f, -3.79f, 8);
        think.Cake_1 = Named("banh_trang_1", "banh_trang_2", "banh_trang_3");
        think.Cake_2 = Named("banh_den_1", "banh_den_2", "banh_den_3");

        all_collider counter = Make("collider_banh_ran", null, 0, -1).Collider().AddComponent<all_collider>();
        counter.icon = Named("banh_trang_h", "banh_den_h", "animi_heart", "button_next_1", "vet_socola", "vet_socola_a",
            "vet_socola_2", "vet_socola_b", "cham_bi", "vet_lap_lanh", "vet_sua", "vet_sua_", "vet_sao", "sao_nam",
            "vet_tuong", "vet_tuong_").ToArray();
        counter.collider = Named("collider_banh_ran", "Banh_Hien_Thi", "banh_trang_h", "banh_den_h", "icon_lo_socola",
            "icon_lo_cham_bi", "icon_lo_bo", "icon_lo_sao", "icon_lo_tuong").ToArray();
    }

    static void Burger()
    {
        Shell<eat_burger>("burger", "suong_B", "an_burger", "button_next_2");
        RD_Thinks_Bager think = Make("Thinks", null, -3, 3.5f).AddComponent<RD_Thinks_Bager>();
        think.Think = Wishes(think.gameObject, "icon_xa_lach+icon_dau+icon_ca_chua+icon_hanh+icon_thit_bo",
            "icon_xa_lach+icon_dau+icon_ca_chua+icon_hanh+icon_thit_heo+icon_lo_ca_chua",
            "icon_xa_lach+icon_dau+icon_ca_chua+icon_hanh+icon_thit_bo+icon_lo_ca_tim",
            "icon_xa_lach+icon_dau+icon_ca_chua+icon_hanh+icon_thit_heo+icon_lo_dau_tay");

        GameObject dish = Dish<eat_burger>();
        Make("banh_duoi", dish).Sprite("bottom_bun", 5).Collider().Off().AddComponent<vc_banh_burger>();
        Make("bong", dish).Sprite("shadow", 4).Off();
        Layers(dish, "tang", "xa_lach_1", "dau", "ca_chua", "hanh", "thit_bo", "thit_heo", "banh_tren",
            "tuong_dau_tay", "tuong_ca_tim", "tuong_ca_chua", "vet_dau_tay", "vet_ca_tim", "vet_ca_chua");

        GameObject tools = Make("Dung_Cu").Tagged("Delete");
        Tool("icon_xa_lach", tools, 2.91f, -2.668f, 8);
        Tool("icon_dau", tools, -2.75f, -3.72f, 8);
        Tool("icon_ca_chua", tools, 0.12f, -2.84f, 8);
        Tool("icon_hanh", tools, 2.99f, -3.77f, 8);
        Tool("icon_thit_bo", tools, 0.25f, -3.72f, 8);
        Tool("icon_thit_heo", tools, -2.7f, -2.89f, 8);
        Tool("icon_banh_mi_4", tools, -4.78f, -0.62f, 6);
        Tool("icon_lo_dau_tay", tools, 5.11f, -0.09f, 5);
        Tool("icon_lo_ca_tim", tools, 4.34f, -1.17f, 6);
        Tool("icon_lo_ca_chua", tools, 3.31f, -0.01f, 5);
        think.Food = Named("icon_xa_lach", "icon_dau", "icon_ca_chua", "icon_hanh", "icon_thit_bo", "icon_thit_heo",
            "icon_banh_mi_4", "icon_lo_dau_tay", "icon_lo_ca_tim", "icon_lo_ca_chua");

        collider_burger counter = Make("collider_burger", null, 0, -1).Collider().AddComponent<collider_burger>();
        counter.icon = Named("banh_duoi", "bong", "animi_heart", "button_next_2", "xa_lach_1", "dau", "ca_chua", "hanh",
            "thit_bo", "thit_heo", "banh_tren", "tuong_dau_tay", "tuong_ca_tim", "tuong_ca_chua", "vet_dau_tay",
            "vet_ca_tim", "vet_ca_chua").ToArray();
        counter.collider = Named("collider_burger", "Banh_Hien_Thi", "banh_duoi", "icon_xa_lach", "icon_dau",
            "icon_ca_chua", "icon_hanh", "icon_thit_bo", "icon_thit_heo", "icon_banh_mi_4", "icon_lo_dau_tay",
            "icon_lo_ca_tim", "icon_lo_ca_chua").ToArray();
    }

    static void Cream()
    {
        Shell<eat_cream>("cream", "suong_C", "an_kem", "button_next_3");
        RD_thinks_cream think = Make("Thinks", null, -3, 3.5f).AddComponent<RD_thinks_cream>();
        think.Think = Wishes(think.gameObject, "icon_lo_cream_xanh+dau_tay+trai_tim", "icon_lo_socola+icon_lo_cream_vang+anh_dao",
            "icon_lo_socola+icon_lo_cream_hong+dau_tay", "icon_lo_cream_xanh+dau_tay+anh_dao+trai_tim");

        // Built before the tools: the cup's layers dau_tay, trai_tim and anh_dao share their names
        // with the fruit pieces, and the counter's icons are the layers.
        GameObject dish = Dish<eat_cream>();
        Make("ly_cream", dish).Sprite("cup", 5).Collider().AddComponent<vc_cream>();
        Layers(dish, null, "cream_xanh", "cream_vang", "cream_socola", "cream_hong", "dau_tay", "trai_tim", "anh_dao");

        GameObject tools = Make("Dung_Cu").Tagged("Delete");
        think.Food = new List<GameObject>
        {
            Tool("icon_lo_cream_xanh", tools, 4.84f, 0.02f, 50),
            Tool("icon_lo_cream_vang", tools, 4.02f, 0.03f, 50),
            Tool("icon_lo_socola", tools, 2.71f, -0.12f, 50),
            Tool("icon_lo_cream_hong", tools, 5.61f, 0.02f, 50),
            Tool("dau_tay", Make("icon_dau_tay", tools, -3, -3).Sprite("strawberry_bowl"), 0.936f, 0.19f, 41),
            Tool("trai_tim", Make("icon_dia_tim", tools, -1, -3).Sprite("heart_plate"), -0.715f, 0.319f, 41),
            Tool("anh_dao", Make("icon_anh_dao", tools, 1, -3).Sprite("cherry_bowl"), 0.535f, 0.251f, 41),
        };

        collider_cream counter = Make("collidre_cream").AddComponent<collider_cream>();
        counter.icon = Named("cream_xanh", "cream_vang", "cream_socola", "cream_hong", "dau_tay", "trai_tim", "anh_dao",
            "ly_cream", "animi_heart", "button_next_3").ToArray();
        counter.collider = Named("Banh_Hien_Thi", "ly_cream", "icon_lo_cream_xanh", "icon_lo_cream_vang", "icon_lo_socola",
            "icon_lo_cream_hong").ToArray();
    }

    /// <summary>Background, sounds, next button, customers, trash, heart and heart counter.</summary>
    static void Shell<T>(string kitchen, string serve, string eat, string next) where T : MonoBehaviour, new()
    {
        GameObject bg = Make("BG").Sprite(kitchen + "_kitchen", -10);
        foreach (string sound in new[] { "vut", "ting_ting", "sai_mon_an", "bo_di", serve, eat })
            Make(sound, bg).Sound();
        GameObject frame = Make("khung_heart", bg, -8, 3).Sprite("heart_frame");
        Make("sao", frame).Sprite("sparkle").Off();
        Make(next, bg, 7, -3.5f).Sprite("next").Collider().Off().AddComponent<T>();

        GameObject people = Make("Nhan_Vat", null, -5.5f, 0.5f);
        RD_nhan_vat line = people.AddComponent<RD_nhan_vat>();
        foreach (string name in customers)
        {
            GameObject customer = Make(name, people).Sprite(name).Off();
            Make("mieng_" + name + "_1", customer, 0.3f, -0.8f).Sprite("mouth").Collider();
            Make("mieng_vui", customer, 0.3f, -0.8f).Sprite("happy_mouth").Tagged("mieng_vui");
            Make("mieng_buon", customer, 0.3f, -0.8f).Sprite("sad_mouth").Tagged("mieng_buon").Off();
            Make("animi_mieng", customer, 0.3f, -0.8f).Sprite("eating_mouth").Tagged("animi_mieng").Off();
            line.Think.Add(customer);
        }

        Make("thung_rac", null, 7.5f, -1).Sprite("trash").Collider();
        Make("animi_heart", null, -3.5f, 2.5f).Sprite("heart").Collider().Off().AddComponent<T>();
        Scenes.HeartCounter();
    }

    /// <summary>The wish bubbles, each with a sprite naming what the customer wants.</summary>
    static List<GameObject> Wishes(GameObject thinks, params string[] wishes)
    {
        List<GameObject> bubbles = new List<GameObject>();
        for (int i = 0; i < wishes.Length; i++)
            bubbles.Add(Make("think_" + (i + 1), thinks).Sprite("wish_" + wishes[i]).Off());
        return bubbles;
    }

    static GameObject Dish<T>() where T : MonoBehaviour, new()
    {
        GameObject dish = Make("Banh_Hien_Thi").Sprite("plate", 4).Collider();
        dish.AddComponent<T>();
        dish.AddComponent<contromouse_md>();
        return dish;
    }

    static void Layers(GameObject dish, string tag, params string[] names)
    {
        int order = 10;
        foreach (string name in names)
        {
            GameObject layer = Make(name, dish).Sprite(name, order++).Off();
            if (tag != null)
                layer.tag = tag;
        }
    }

    static GameObject Tool(string name, GameObject parent, float x, float y, int order)
    {
        GameObject tool = Make(name, parent, x, y).Sprite(name, order).Collider(false);
        tool.AddComponent<controllmouse>();
        return tool;
    }

    /// <summary>The scene's objects by name, active or not, the first found in build order.</summary>
    static List<GameObject> Named(params string[] names)
    {
        List<GameObject> found = new List<GameObject>();
        foreach (string name in names)
            foreach (GameObject root in Engine.Roots())
            {
                Transform match = Search(root.transform, name);
                if (match != null)
                {
                    found.Add(match.gameObject);
                    break;
                }
            }
        return found;
    }

    static Transform Search(Transform t, string name)
    {
        if (t.name == name)
            return t;
        foreach (Transform child in t)
        {
            Transform match = Search(child, name);
            if (match != null)
                return match;
        }
        return null;
    }
}
