/*
 * Burger-scene version of the wish picker. RanDom_Think, first run one second after start, shows
 * one not-yet-used bubble from Think and hides the rest. For bubbles 0 to 3 it also unlocks ten
 * named ingredients. num keeps every shown index, so no bubble repeats, and once all are used the
 * call does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class RD_Thinks_Bager : MonoBehaviour {
    public List<GameObject> Think = new List<GameObject>();
    public List<GameObject> Food = new List<GameObject>();

    int count_rd;
    public int _rd;
    public List<int> num = new List<int>();

    void Start()
    {
        Invoke("RanDom_Think", 1);
    }

    // Update is called once per frame
    void Update()
    {



    }


    public void RanDom_Think()
    {
        if (num.Count < Think.Count)
        {
            do
            {
                _rd = Random.Range(0, Think.Count);
            }
            while (num.Contains(_rd));

            // Recorded before the display loop so that later calls cannot pick this index again.
            num.Add(_rd);

            for (int i = 0; i < Think.Count; i++)
            {
                if (i == _rd)
                {
                    Think[i].SetActive(true);
                }
                else
                {
                    Think[i].SetActive(false);
                }
            }

            if (_rd == 0 || _rd == 1 || _rd == 2 || _rd == 3)
            {
                Enable_Collider_Nguyenlieu("icon_xa_lach");
                Enable_Collider_Nguyenlieu("icon_dau");
                Enable_Collider_Nguyenlieu("icon_ca_chua");
                Enable_Collider_Nguyenlieu("icon_hanh");
                Enable_Collider_Nguyenlieu("icon_thit_bo");
                Enable_Collider_Nguyenlieu("icon_thit_heo");
                Enable_Collider_Nguyenlieu("icon_lo_ca_tim");
                Enable_Collider_Nguyenlieu("icon_lo_dau_tay");
                Enable_Collider_Nguyenlieu("icon_lo_ca_chua");
                Enable_Collider_Nguyenlieu("icon_banh_mi_4");
            }
        }
    }

    /// <summary>
    /// Hides every bubble, whatever its current state.
    /// </summary>
    public void Close_Think()
    {

        for (int i = 0; i < Think.Count; i++)
        {
            Think[i].SetActive(false);
        }
    }

    /// <summary>
    /// Enables every Food entry whose name equals nl exactly; a name with no match changes nothing.
    /// </summary>
    public void Enable_Collider_Nguyenlieu(string nl)
    {
        foreach (GameObject c in Food)
        {
            if (c.name == nl)
            {
                c.gameObject.GetComponent<Collider2D>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Locks all Food items again; each one must carry a Collider2D.
    /// </summary>
    public void Off_Collider_Nguyenlieu()
    {
        foreach (GameObject c in Food)
        {
            c.gameObject.GetComponent<Collider2D>().enabled = false;
        }
    }
}
