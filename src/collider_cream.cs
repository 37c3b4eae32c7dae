/*
 * Name-based toggles for cream objects: the icon helpers switch active state and the collider
 * helpers switch Collider2D on array entries whose name matches exactly. Start caches the
 * RD_thinks_cream component found on Thinks.
 */
using UnityEngine;

public class collider_cream : MonoBehaviour
{
    public RD_thinks_cream a;

    public GameObject[] icon;
    public GameObject[] collider;
	// Use this for initialization
	void Start ()
    {
        a = GameObject.Find("Thinks").GetComponent<RD_thinks_cream>();
    }
	
	// Update is called once per frame
	void Update ()
    {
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
                // Each entry in collider needs a Collider2D, or this line throws.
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
}
