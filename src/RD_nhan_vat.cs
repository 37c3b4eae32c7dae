/*
 * Brings customers on one at a time and ends the level. RanDom_NV shows a random, not-yet-used
 * character from Think, restarts the timer and schedules a check 40 seconds later, plus a
 * 60-second one in the Burger scene. If eat_clgt is still false by then, the check brings in the
 * next customer with a leaving sound. Once four customers have been used, ADF later shows the
 * scene's next button.
 */
using System.Collections.Generic;
using UnityEngine;

public class RD_nhan_vat : MonoBehaviour {
    /// <summary>
    /// Static flag set back to false for each new customer; the timed checks act only while it is
    /// still false.
    /// </summary>
    public static bool eat_clgt;
    public List<GameObject> Think = new List<GameObject>();
    int count_rd;
    public List<int> num = new List<int>();
    /// <summary>
    /// Seconds since the current customer appeared; Update adds to it each frame and RanDom_NV
    /// resets it.
    /// </summary>
    float times;
    int _rd;



    void Start() {
        Invoke("RanDom_NV", 1);
    }

    // Update is called once per frame
    void Update() {
        times += Time.deltaTime;
    }


    public void RanDom_NV()
    {
        if (num.Count >= Think.Count)
            return;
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
        times = 0;
        eat_clgt = false;
        Invoke("ABC", 40f);
        if (Application.loadedLevelName == "Burger"){
            Invoke("ABC_1", 60);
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

    public void ABC() {
        if (eat_clgt == false) {
            // The elapsed-time check makes stale Invokes do nothing: if a new customer came 20
            // seconds after the one that scheduled this call, times reads about 20 here and
            // nothing happens.
            int _time = (int)times;
            if (_time >= 39) {
                if (num.Count < Think.Count) {
                    RanDom_NV();
                    GameObject son = GameObject.Find("BG").transform.FindChild("bo_di").gameObject;
                    son.GetComponent<AudioSource>().Play();
                }
                // Checked after RanDom_NV has added to num, so the fourth customer's appearance
                // schedules ADF 40 seconds later.
                if (num.Count >= 4) {
                    Invoke("ADF", 40f);
                }
            }
        }
    }

    public void ABC_1() {
        if (eat_clgt == false) {
            int _time = (int)times;
            if (_time >= 59) {
                if (num.Count < Think.Count) {
                    RanDom_NV();
                    GameObject son = GameObject.Find("BG").transform.FindChild("bo_di").gameObject;
                    son.GetComponent<AudioSource>().Play();
                }
                if (num.Count >= 4) {
                    Invoke("ADF", 60f);
                }
            }
        }
    }

    /// <summary>
    /// Picks the next button by scene name: Donut, Burger and Cream map to button_next_1, _2 and _3
    /// under BG; in any other scene nothing happens.
    /// </summary>
    public void ADF() {
        if (Application.loadedLevelName == "Donut") {
            GameObject next = GameObject.Find("BG").transform.FindChild("button_next_1").gameObject;
            next.SetActive(true);
            Off_NV_SN();
        }

        if (Application.loadedLevelName == "Burger") {
            GameObject next = GameObject.Find("BG").transform.FindChild("button_next_2").gameObject;
            next.SetActive(true);
            Off_NV_SN();
        }

        if (Application.loadedLevelName == "Cream") {
            GameObject next = GameObject.Find("BG").transform.FindChild("button_next_3").gameObject;
            next.SetActive(true);
            Off_NV_SN();
        }
    }

    public void Close_Nhan_Vat() {
        for (int i = 0; i < Think.Count; i++) {
            Think[i].gameObject.SetActive(false);
        }
    }

    void Off_NV_SN()
    {
        foreach (GameObject obj in FindObjectsOfType(typeof(GameObject)))
        {
            if (obj.tag == "Delete")
            {
                obj.transform.localPosition = new Vector2(-12, 0);
            }
        }
    }
}
