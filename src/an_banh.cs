/*
 * Checks a served combination against the current order and runs the round that follows. Static
 * flags hold the items added so far, and all_collider sets banh_trang and banh_den. When this
 * object enters a trigger named mieng_meo_1, mieng_cho_1, mieng_tho_1 or mieng_gau_1, the flags
 * are compared with the combination required by Thinkss._rd. A match plays a sound, shows
 * animi_heart and runs CHEN, and a mismatch runs sai_banh; either way every flag is cleared. CHEN
 * schedules an and sai_banh schedules KHONG_AN, and while Thinkss.num.Count < Thinkss.Think.Count
 * both move on, else they close the round and show button_next_1. The same script also handles
 * clicks on objects named button_next_1 and animi_heart.
 */
using UnityEngine;

public class an_banh : MonoBehaviour
{
    // check lvl
    public RD_Think Thinkss;
    /// <summary>
    /// Thinkss and think are looked up in Start except on button_next_1, where they keep whatever
    /// the Inspector holds.
    /// </summary>
    public RD_nhan_vat think;
    //thong bao
    public all_collider collider_banh_ran;
    //trang kem
    public static bool banh_trang;
    /// <summary>
    /// Static, so all instances and all_collider share one value; Unity does not reset static
    /// fields when a scene loads.
    /// </summary>
    public static bool banh_den;

    public static bool lo_socola;
    public static bool lo_cham_bi;
    public static bool lo_bo;
    public static bool lo_sao;
    public static bool lo_tuong;
    //tong diem
    public static int _score = 0;
    //biến kiểm tra hành động
    bool runing;
    bool runing2;//up xuốn mouse
    /// <summary>
    /// Set in CHEN and cleared at the end of an; while it is true, OnTriggerEnter2D ignores every
    /// trigger, so drops during the 5-second eating delay do nothing.
    /// </summary>
    bool runing3;

    private Collider2D other;

	void Start ()
    {
        if (this.name != "button_next_1")
        {
            Thinkss = GameObject.Find("Thinks").GetComponent<RD_Think>();
            think = GameObject.Find("Nhan_Vat").GetComponent<RD_nhan_vat>();
        }
            
        // Looked up on every instance, button_next_1 included, because OnMouseDown and OnMouseUp
        // use it on all of them.
        collider_banh_ran = GameObject.Find("collider_banh_ran").GetComponent<all_collider>();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (runing3 == false)
        {
            // Freezes dragging on any trigger, even one that matches no branch below;
            // contromouse_md clears this again on the next press or release, and that component
            // must be on this object.
            GetComponent<contromouse_md>().cannotMove = true;
            if (other.name == "mieng_meo_1" || other.name == "mieng_cho_1" || other.name == "mieng_tho_1" || other.name == "mieng_gau_1")
            {

                // Example: _rd 0 accepts only lo_socola, lo_cham_bi and banh_trang set with the
                // other four clear; adding banh_den gives sai_banh. An _rd outside 0..3 matches no
                // branch, so nothing is scheduled, yet the flags are still cleared below.
                if (Thinkss._rd == 0)
                {
                    if (lo_socola == true && lo_cham_bi == true && banh_trang == true && lo_bo == false && lo_sao == false && lo_tuong == false && banh_den == false)
                    {
                        GameObject suong = GameObject.Find("BG").transform.FindChild("suong_A").gameObject;
                        suong.GetComponent<AudioSource>().Play();
                        collider_banh_ran.icon_controler("animi_heart");
                        // The 0.2 s delay lets the sound and heart start before CHEN hides the
                        // displayed item.
                        Invoke("CHEN", 0.2f);
                    }
                    else
                    {
                        Invoke("sai_banh", 0.1f);
                    }
                }

                if (Thinkss._rd == 1)
                {
                    if (lo_bo == true && lo_cham_bi == true && banh_trang == true && lo_socola == false && lo_sao == false && lo_tuong == false && banh_den == false)
                    {
                        GameObject suong = GameObject.Find("BG").transform.FindChild("suong_A").gameObject;
                        suong.GetComponent<AudioSource>().Play();
                        collider_banh_ran.icon_controler("animi_heart");
                        Invoke("CHEN", 0.2f);
                    }
                    else
                    {
                        Invoke("sai_banh", 0.1f);
                    }
                }


                if (Thinkss._rd == 2)
                {
                    if (lo_bo == true && lo_sao == true && banh_trang == true && lo_tuong == false && lo_socola == false && lo_cham_bi == false && banh_den == false)
                    {
                        GameObject suong = GameObject.Find("BG").transform.FindChild("suong_A").gameObject;
                        suong.GetComponent<AudioSource>().Play();
                        collider_banh_ran.icon_controler("animi_heart");
                        Invoke("CHEN", 0.2f);
                    }
                    else
                    {
                        Invoke("sai_banh", 0.1f);
                    }
                }

                if (Thinkss._rd == 3)
                {
                    if (lo_socola == true && lo_tuong == true && banh_den == true && lo_bo == false && lo_cham_bi == false && lo_sao == false && banh_trang == false)
                    {
                        GameObject suong = GameObject.Find("BG").transform.FindChild("suong_A").gameObject;
                        suong.GetComponent<AudioSource>().Play();
                        collider_banh_ran.icon_controler("animi_heart");
                        Invoke("CHEN", 0.2f);
                    }
                    else
                    {
                        Invoke("sai_banh", 0.11f);
                    }
                }

                // Cleared right after the check, so each serve uses up the combination and a new
                // one must be built from scratch.
                lo_socola = false;
                lo_cham_bi = false;
                lo_bo = false;
                lo_sao = false;
                lo_tuong = false;

                banh_trang = false;
                banh_den = false;
            }

            // thung_rac throws the current combination away without any check.
            if (other.name == "thung_rac")
            {
                lo_socola = false;
                lo_cham_bi = false;
                lo_bo = false;
                lo_sao = false;
                lo_tuong = false;
                banh_trang = false;
                banh_den = false;

                GameObject vut = GameObject.Find("BG").transform.FindChild("vut").gameObject;
                vut.GetComponent<AudioSource>().Play();

                GameObject a = GameObject.Find("Banh_Hien_Thi");
                foreach (Transform q in a.transform)
                {
                    q.gameObject.SetActive(false);
                }
                a.transform.localPosition = new Vector3(0, 0, 0);
                // Re-enables every drop collider so a fresh combination can be built; each name
                // must exist in the collider array of collider_banh_ran.
                collider_banh_ran.collider_controler("icon_lo_sao");
                collider_banh_ran.collider_controler("icon_lo_cham_bi");
                collider_banh_ran.collider_controler("icon_lo_tuong");
                collider_banh_ran.collider_controler("icon_lo_bo");
                collider_banh_ran.collider_controler("icon_lo_socola");
                collider_banh_ran.collider_controler("collider_banh_ran");
                collider_banh_ran.collider_controler("banh_trang_h");
                collider_banh_ran.collider_controler("banh_den_h");

                lo_socola = false;
                lo_cham_bi = false;
                lo_bo = false;
                lo_sao = false;
                lo_tuong = false;
                banh_trang = false;
                banh_den = false;
            }
        }
    }

    void OnMouseDown()
    {
        if(this.name == "button_next_1")
        {
            // Loads the scene named Slect_Level, which must be listed in the build settings.
            Application.LoadLevel ("Slect_Level");
            gameObject.SetActive(false);
        }
        else
        {
            // The _h colliders stay off while the button is held and come back in OnMouseUp.
            collider_banh_ran.collider_controler_false("banh_trang_h");
            collider_banh_ran.collider_controler_false("banh_den_h");
            if (this.name == "animi_heart")
            {
                GameObject ting = GameObject.Find("BG").transform.FindChild("ting_ting").gameObject;
                ting.GetComponent<AudioSource>().Play();

                GameObject a = GameObject.Find("BG").transform.FindChild("khung_heart").transform.FindChild("sao").gameObject;
                a.SetActive(true);

                collider_banh_ran.icon_controler_false("animi_heart");
                // Example: at 8 a click gives 9, and a click at 9 stays at 9.
                _score++;
                if (_score >= 9)
                {
                    _score = 9;
                }
                // Both methods hide the sao object after one second.
                Invoke("MONEY", 1);
                Invoke("TAT_SAO", 1);
            }
        }
        
    }
    /// <summary>
    /// Runs on every instance, resetting Banh_Hien_Thi to its local origin after any release.
    /// </summary>
    void OnMouseUp()
    {
        collider_banh_ran.collider_controler("banh_trang_h");
        collider_banh_ran.collider_controler("banh_den_h");
        GameObject a = GameObject.Find("Banh_Hien_Thi");
        a.transform.localPosition = new Vector3(0, 0, 0);
        runing2 = false;
    }
    /// <summary>
    /// Wrong serve: plays the sound, shows children tagged mieng_buon and hides those tagged
    /// mieng_vui under each active child of Nhan_Vat, re-enables Banh_Hien_Thi and disables
    /// collider_banh_ran.
    /// </summary>
    void sai_banh()
    {
        GameObject sai = GameObject.Find("BG").transform.FindChild("sai_mon_an").gameObject;
        sai.GetComponent<AudioSource>().Play();

        GameObject _banh = GameObject.Find("Banh_Hien_Thi");
        _banh.transform.localPosition = new Vector3(0, 0, 0);

        GameObject Thinks_nhan_vat = GameObject.Find("Nhan_Vat");

        foreach (Transform thinks in Thinks_nhan_vat.transform)
        {
            if (thinks.gameObject.activeSelf == true)
            {
                foreach (Transform j in thinks.transform)
                {
                    if (j.gameObject.tag == "mieng_buon")
                    {
                        j.gameObject.SetActive(true);
                    }
                }
                foreach (Transform j in thinks.transform)
                {
                    if (j.gameObject.tag == "mieng_vui")
                    {
                        j.gameObject.SetActive(false);
                    }
                }
            }
        }

        collider_banh_ran.collider_controler("Banh_Hien_Thi");
        collider_banh_ran.collider_controler_false("collider_banh_ran");

        // Only the first wrong serve starts the 5-second timer; later wrong serves before it fires
        // replay the sound and faces without adding another timer.
        if (runing == false)
        {
            Invoke("KHONG_AN", 5);
            runing = true;
        }
    }

    /// <summary>
    /// Correct serve: hides every child of Banh_Hien_Thi and starts the animi_mieng children of
    /// active characters. runing stops sai_banh from scheduling KHONG_AN before an runs.
    /// </summary>
    void CHEN()
    {
        runing3 = true;
        GameObject an = GameObject.Find("BG").transform.FindChild("an_banh_kem").gameObject;
        an.GetComponent<AudioSource>().Play();   

        GameObject a = GameObject.Find("Banh_Hien_Thi");

        foreach (Transform j in a.transform)
        {
            j.gameObject.SetActive(false);
        }
        a.transform.localPosition = new Vector3(0, 0, 0);

        GameObject Thinks_nhan_vat = GameObject.Find("Nhan_Vat");

        foreach (Transform thinks in Thinks_nhan_vat.transform)
        {
            if (thinks.gameObject.activeSelf == true)
            {
                foreach (Transform j in thinks.transform)
                {
                    if (j.gameObject.tag == "animi_mieng")
                    {
                        j.gameObject.SetActive(true);
                    }
                }
            }
        }

        runing = true;
        Invoke("an", 5);
    }

    

    /// <summary>
    /// Raises RD_nhan_vat.eat_clgt for 0.5 s through CLGT. Example: with 3 entries in Think and 2
    /// in num, a new order and character are drawn and the colliders come back; once the counts are
    /// equal the round closes instead.
    /// </summary>
    void an()
    {
        RD_nhan_vat.eat_clgt = true;
        Invoke("CLGT", 0.5f);
        if (Thinkss.num.Count < Thinkss.Think.Count ) 
        {
            runing = false;
            Thinkss.RanDom_Think();
            think.RanDom_NV();
            collider_banh_ran.collider_controler("collider_banh_ran");
            collider_banh_ran.collider_controler("banh_trang_h");
            collider_banh_ran.collider_controler("banh_den_h");
            collider_banh_ran.icon_controler_false("animi_heart");


            GameObject a = GameObject.Find("Banh_Hien_Thi");
            a.transform.localPosition = new Vector3(0, 0, 0);

        }
        else
        {
            Thinkss.Close_Think();
            think.Close_Nhan_Vat();
            collider_banh_ran.icon_controler("button_next_1");
            Off_NV_SN();
        }

        // Cleared only here, so triggers are accepted again after the eating delay whichever
        // branch ran.
        runing3 = false;
        Invoke("MONEY", 2);
    }
    /// <summary>
    /// After a wrong serve, puts back mieng_vui and hides mieng_buon, but draws no new order, so
    /// the same order remains.
    /// </summary>
    void KHONG_AN()
    {
        RD_nhan_vat.eat_clgt = true;
        Invoke("CLGT", 0.5f);
        if (Thinkss.num.Count < Thinkss.Think.Count)
        {
            runing = false;

            GameObject Thinks_nhan_vat = GameObject.Find("Nhan_Vat");

            foreach (Transform thinks in Thinks_nhan_vat.transform)
            {
                if (thinks.gameObject.activeSelf == true)
                {
                    foreach (Transform j in thinks.transform)
                    {
                        if (j.gameObject.tag == "mieng_buon")
                        {
                            j.gameObject.SetActive(false);
                        }
                    }
                    foreach (Transform j in thinks.transform)
                    {
                        if (j.gameObject.tag == "mieng_vui")
                        {
                            j.gameObject.SetActive(true);
                        }
                    }
                }
            }

            GameObject a = GameObject.Find("Banh_Hien_Thi");
            a.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            Thinkss.Close_Think();
            think.Close_Nhan_Vat();
            collider_banh_ran.icon_controler("button_next_1");
            Off_NV_SN();
        }
        
        Invoke("MONEY", 2);
    }

    void MONEY()
    {
        GameObject a = GameObject.Find("BG").transform.FindChild("khung_heart").transform.FindChild("sao").gameObject;
        a.SetActive(false);
    }
    void TAT_SAO()
    {
        GameObject a = GameObject.Find("BG").transform.FindChild("khung_heart").transform.FindChild("sao").gameObject;
        a.SetActive(false);
    }
    void CLGT()
    {
        RD_nhan_vat.eat_clgt = false;
    }
    /// <summary>
    /// FindObjectsOfType returns only active objects, so each active object tagged Delete is moved
    /// to local x -12.
    /// </summary>
    void Off_NV_SN()
    {
        foreach (GameObject o in FindObjectsOfType(typeof(GameObject)))
                    {
                        if(o.tag == "Delete")
                        {
                            o.transform.localPosition = new Vector2(-12, 0);
                        }
                    }
    }
    
}
