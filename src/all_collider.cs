/*
 * Acts as a drop target. When an object named banh_trang_1..3 or banh_den_1..3 enters its trigger,
 * it hides that object, shows and enables the matching "_h" entry, and disables the collider named
 * collider_banh_ran. It also sets the static flag on an_banh, and two seconds later puts all three
 * objects of that group back at fixed positions. The four public helpers find entries in the icon
 * or collider arrays by exact GameObject name and switch their active state or their Collider2D.
 * an_banh calls them on the instance found on collider_banh_ran, so both arrays must hold objects
 * whose names match the strings passed in.
 */
using UnityEngine;

public class all_collider : MonoBehaviour
{
	/// <summary>
	/// Searched by exact name in icon_controler and icon_controler_false; a name with no match
	/// changes nothing, and every entry sharing that name is toggled.
	/// </summary>
	public GameObject[] icon;// nhận icon tạo ránh
	public GameObject[] collider;

	private Collider2D other;

    public static int i_count = 7;

	// Use this for initialization
	void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

	}
    void OnTriggerEnter2D(Collider2D other)
    {
        // Disabling collider_banh_ran blocks a second drop, and the static flag is what an_banh
        // later checks against the order.
        if(other.name == "banh_trang_1" || other.name == "banh_trang_2" || other.name == "banh_trang_3")
        {
            other.gameObject.SetActive(false);
            icon_controler("banh_trang_h");
            collider_controler("banh_trang_h");
            collider_controler_false("collider_banh_ran");
            an_banh.banh_trang = true;
            
            // Invoke finds BANH_TRANG by its name string, so renaming that method stops the
            // restore without any compile error.
            Invoke("BANH_TRANG",2);
        }
        if (other.name == "banh_den_1" || other.name == "banh_den_2" || other.name == "banh_den_3")
        {
            other.gameObject.SetActive(false);
            icon_controler("banh_den_h");
            collider_controler("banh_den_h");
            collider_controler_false("collider_banh_ran");
            an_banh.banh_den = true;

            Invoke("BANH_DEN",2);
        }

    }
    public void icon_controler(string a)
    {
        foreach (GameObject te in icon)
        {
            if (te.name == a)
            {
                te.gameObject.SetActive(true);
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
                // Every entry in collider must carry a Collider2D, otherwise GetComponent returns
                // null and this line throws.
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
                te.gameObject.GetComponent<Collider2D>().enabled =false;
            }
        }
    }
    void BANH_TRANG()
    {
        // Restores all three banh_trang objects, including ones never dropped, as children of
        // Banh_Trang with sortingOrder 8 and fixed local positions; Find returns null if
        // Banh_Trang is missing or inactive.
        GameObject i = GameObject.Find("Banh_Trang").transform.FindChild("banh_trang_1").gameObject;
        i.SetActive(true);
        i.GetComponent<SpriteRenderer>().sortingOrder = 8;
        i.transform.localPosition = new Vector2(-1.41f, -2.858f);
        GameObject a = GameObject.Find("Banh_Trang").transform.FindChild("banh_trang_2").gameObject;
        a.SetActive(true);
        a.GetComponent<SpriteRenderer>().sortingOrder = 8;
        a.transform.localPosition = new Vector2(0.01f, -2.86f);
        GameObject o = GameObject.Find("Banh_Trang").transform.FindChild("banh_trang_3").gameObject;
        o.SetActive(true);
        o.GetComponent<SpriteRenderer>().sortingOrder = 8;
        o.transform.localPosition = new Vector2(1.47f, -2.86f);
    }
    void BANH_DEN()
    {
        // Same restore for the three banh_den children of Banh_Den, placed one row lower at y
        // -3.79.
        GameObject i = GameObject.Find("Banh_Den").transform.FindChild("banh_den_1").gameObject;
        i.SetActive(true);
        i.GetComponent<SpriteRenderer>().sortingOrder = 8;
        i.transform.localPosition = new Vector2(-1.428f, -3.79f);
        GameObject a = GameObject.Find("Banh_Den").transform.FindChild("banh_den_2").gameObject;
        a.SetActive(true);
        a.GetComponent<SpriteRenderer>().sortingOrder = 8;
        a.transform.localPosition = new Vector2(-0.01f, -3.79f);
        GameObject o = GameObject.Find("Banh_Den").transform.FindChild("banh_den_3").gameObject;
        o.SetActive(true);
        o.GetComponent<SpriteRenderer>().sortingOrder = 8;
        o.transform.localPosition = new Vector2(1.488f, -3.79f);
    }
}
