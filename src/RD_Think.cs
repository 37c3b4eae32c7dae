/*
 * Shows one customer's wish bubble at a time, picked at random without repeats, and makes the
 * matching ingredients clickable. RanDom_Think runs one second after start and again whenever
 * other code calls it. num remembers every index already shown, so once it holds all of Think's
 * indices, further calls do nothing. Close_Think hides the bubbles, and Off_Collider_Nguyenlieu
 * locks every Food item again.
 */
using System.Collections.Generic;
using UnityEngine;

public class RD_Think : MonoBehaviour {
    public List<GameObject> Think = new List<GameObject>();
    public List<GameObject> Food = new List<GameObject>();
    public List<GameObject> Cake_1 = new List<GameObject>();
    public List<GameObject> Cake_2 = new List<GameObject>();

    int count_rd;
    public int _rd;
    /// <summary>
    /// Holds the indices already shown; nothing here removes them, so each bubble appears at most
    /// once per scene.
    /// </summary>
    public List<int> num = new List<int>();

	void Start () {
        Invoke("RanDom_Think", 1);
	}

    // Update is called once per frame
    void Update() {



    }


    public void RanDom_Think()
    {
            if (num.Count < Think.Count )
            {
                // Draws again until it finds an index not in num; the Count check above guarantees
                // that one exists.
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

                // Only bubbles 0 to 3 unlock ingredients; for a higher index the bubble shows but
                // no collider changes.
                if (_rd == 0 || _rd == 1 || _rd == 2 || _rd == 3)
                {
                    Enable_Collider_Nguyenlieu("icon_lo_socola");
                    Enable_Collider_Nguyenlieu("icon_lo_cham_bi");
                    Enable_Collider_Nguyenlieu("icon_lo_bo");
                    Enable_Collider_Nguyenlieu("icon_lo_sao");
                    Enable_Collider_Nguyenlieu("icon_lo_tuong");
                }

                if (_rd == 0 || _rd == 1 || _rd == 2 || _rd == 3 )
                {
                    foreach (GameObject c in Cake_1)
                    {
                        c.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                    foreach (GameObject d in Cake_2)
                    {
                        d.gameObject.GetComponent<Collider2D>().enabled = true;
                    }
                }
            }
    }

    public void Close_Think()
    {

        for (int i = 0; i < Think.Count; i++)
        {
            if (Think[i].activeSelf)
            {
                Think[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Matches Food entries by exact GameObject name and enables every match; each Food entry must
    /// carry a Collider2D.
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

    public void Off_Collider_Nguyenlieu()
    {
        foreach (GameObject c in Food)
        {
            c.gameObject.GetComponent<Collider2D>().enabled = false;
        }
    }
}
