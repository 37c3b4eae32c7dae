/*
 * When icon_banh_mi_4 enters the trigger, it is hidden, banh_duoi and bong are shown, and
 * collider_burger is disabled. Two seconds later ngu_nguoi restores icon_banh_mi_4 at a fixed
 * position and asks RD_Thinks_Bager to enable icon_xa_lach_1. The helpers find array entries by
 * exact name, and icon_controler also stacks entries tagged "tang".
 */
using UnityEngine;

public class collider_burger : MonoBehaviour {

    public RD_Thinks_Bager a;

    public GameObject[] icon;// nhận icon tạo ránh
    public GameObject[] collider;

    private Collider2D other;

    public static int i_count = 7;

    // Use this for initialization
    void Start()
    {
        a = GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>();
        // Reset on each Start because the static value would otherwise keep climbing across scene
        // loads.
        i_count = 7;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "icon_banh_mi_4")
        {
            other.gameObject.SetActive(false);

            icon_controler("banh_duoi");
            icon_controler("bong");
            collider_controler_false("collider_burger");
            // Invoke finds ngu_nguoi by its name string.
            Invoke("ngu_nguoi", 2);
        }

    }
    public void icon_controler(string a)
    {
        foreach (GameObject te in icon)
        {
            if (te.name == a)
            {
                te.gameObject.SetActive(true);
                // Each shown "tang" entry raises i_count by one and uses it as sortingOrder: the
                // first gets 8, the next 9, so later layers draw on top.
                if (te.tag == "tang")
                {
                    i_count += 1;
                    te.GetComponent<SpriteRenderer>().sortingOrder = i_count;
                }
            }

        }
    }
    public void icon_controler_false(string a)
    {
        foreach (GameObject te in icon)
        {
            if (te.name == a)
            {
                te.gameObject.SetActive(false);
            }
        }
    }
    public void collider_controler(string a)
    {
        foreach (GameObject te in collider)
        {
            if (te.name == a)
            {
                te.gameObject.GetComponent<Collider2D>().enabled = true;
            }
        }
    }
    public void collider_controler_false(string a)
    {
        foreach (GameObject te in collider)
        {
            if (te.name == a)
            {
                te.gameObject.GetComponent<Collider2D>().enabled = false;
            }
        }
    }
    public void ngu_nguoi()
    {
        GameObject b = GameObject.Find("Dung_Cu").transform.FindChild("icon_banh_mi_4").gameObject;
        b.SetActive(true);
        b.GetComponent<Collider2D>().enabled = true;
        b.GetComponent<SpriteRenderer>().sortingOrder = 6;
        b.transform.localPosition = new Vector3(-4.78f, -0.62f, 0);

        a.Enable_Collider_Nguyenlieu("icon_xa_lach_1");
    }
}
