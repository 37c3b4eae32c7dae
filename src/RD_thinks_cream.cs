/*
 * Cream-scene version of the wish picker. One second after start, RanDom_Think shows one random,
 * not-yet-shown bubble from Think, hides the others and, for bubbles 0 to 3, unlocks seven named
 * ingredients. num records the shown indices, so nothing repeats and calls stop once all are used.
 */
using System.Collections.Generic;
using UnityEngine;

public class RD_thinks_cream : MonoBehaviour {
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
            // Tries again until the index is absent from num; the Count check above ensures such
            // an index exists.
            do
            {
                _rd = Random.Range(0, Think.Count);
            }
            while (num.Contains(_rd));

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
                Enable_Collider_Nguyenlieu("icon_lo_cream_hong");
                Enable_Collider_Nguyenlieu("icon_lo_socola");
                Enable_Collider_Nguyenlieu("icon_lo_cream_vang");
                Enable_Collider_Nguyenlieu("icon_lo_cream_xanh");
                Enable_Collider_Nguyenlieu("dau_tay");
                Enable_Collider_Nguyenlieu("trai_tim");
                Enable_Collider_Nguyenlieu("anh_dao");
            }
        }
    }

    public void Close_Think()
    {

        for (int i = 0; i < Think.Count; i++)
        {
            Think[i].SetActive(false);
        }
    }

    /// <summary>
    /// Enables every Food entry named exactly nl; each entry must carry a Collider2D.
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
    /// Locks every Food item again, undoing the enabling calls above.
    /// </summary>
    public void Off_Collider_Nguyenlieu()
    {
        foreach (GameObject c in Food)
        {
            c.gameObject.GetComponent<Collider2D>().enabled = false;
        }
    }
}
