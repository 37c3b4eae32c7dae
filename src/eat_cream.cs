/*
 * Judges an ice cream cup dropped on a customer, following the same flow as the burger script. A
 * mouth trigger compares the seven static topping flags with the recipe chosen by Thinks._rd. It
 * then schedules either CHEN and then an, or sai_banh and then AN_SAI. Dropping on thung_rac
 * throws the cup away, and one second later QUAY_VE re-enables the topping and cup colliders
 * through cc_cream. The heart icon raises an_banh._score when clicked, button_next_3 returns to
 * level select, and runing3 blocks new judgements from CHEN until an finishes.
 */
using UnityEngine;

public class eat_cream : MonoBehaviour
{
	public RD_thinks_cream	Thinks;
	public RD_nhan_vat		think;
	public collider_cream	cc_cream;
	public static int _score;
	private bool runing3;
	/// <summary>
	/// Static and shared across instances. All seven flags are cleared after each judgement and on
	/// trashing.
	/// </summary>
	public static bool cream_xanh , cream_vang , cream_hong , cream_socola , dau_tay , trai_tim, anh_dao;
	private Collider2D other;

	void Start () 
	{
		// button_next_3 needs neither Thinks nor think, because its click only loads a scene.
		if (name != "button_next_3")
		{
			Thinks = GameObject.Find ("Thinks").GetComponent<RD_thinks_cream>();
			think = GameObject.Find ("Nhan_Vat").GetComponent<RD_nhan_vat>();
		}
		cc_cream = GameObject.Find("collidre_cream").GetComponent<collider_cream>();
	}

	void Update ()
	{
	}
	//#####################################################################################################
	
	void OnTriggerEnter2D(Collider2D other) 
	{
		// Skipped while eating is pending. Otherwise the cup is locked so it stops following the
		// mouse.
		if (runing3 == false)
		{
			GetComponent<contromouse_md> ().cannotMove = true;
			if (other.name == "mieng_meo_1" || other.name == "mieng_cho_1" || other.name == "mieng_tho_1" || other.name == "mieng_gau_1" )
			{
				// A cup carrying all seven toppings is rejected up front for any request from 0 to
				// 3. None of the recipes below asks for all seven.
				if ((Thinks._rd == 0 || Thinks._rd == 1 || Thinks._rd == 2 || Thinks._rd == 3) && cream_hong && cream_socola && cream_vang && cream_xanh && dau_tay && trai_tim && anh_dao)
				{	
					Invoke ("sai_banh", 0.1f);
				}
				// <<<<<<<<< An kem MEO >>>>>>>>>>>>>>>>>>>>
				else if (Thinks._rd == 0)
				{
					// Each recipe needs an exact set of flags with every other flag false. Example
					// for _rd 0: cream_xanh, dau_tay and trai_tim alone pass. The same three plus
					// anh_dao fail here, but that is exactly the _rd 3 recipe.
					if (cream_xanh && dau_tay && trai_tim && ! cream_hong && ! cream_socola && ! cream_vang && ! anh_dao)
					{	
						GameObject b = GameObject.Find("BG").transform.FindChild ("suong_C").gameObject;
						b.GetComponent<AudioSource> ().Play ();
						cc_cream.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						// Unlike the burger, the cup is not moved here, because sai_banh moves it
						// back itself.
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An kem Cho >>>>>>>>>>>>>>>>>>>>
				else if (Thinks._rd == 1)
				{
					if (cream_socola && cream_vang && anh_dao && ! cream_hong && ! cream_xanh && ! dau_tay && ! trai_tim)
					{
						GameObject g = GameObject.Find("BG").transform.FindChild ("suong_C").gameObject;
						g.GetComponent<AudioSource> ().Play ();
						cc_cream.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An kem Tho >>>>>>>>>>>>>>>>>>>>
				else if (Thinks._rd == 2)
				{
					if (cream_socola && cream_hong && dau_tay && ! cream_vang && ! cream_xanh && ! anh_dao && ! trai_tim)
					{
						GameObject h = GameObject.Find("BG").transform.FindChild ("suong_C").gameObject;
						h.GetComponent<AudioSource> ().Play ();
						cc_cream.icon_controler ("animi_heart");
						// Cleared early on this path; the shared reset below clears it again for
						// every outcome.
						dau_tay = false;
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An kem Gau >>>>>>>>>>>>>>>>>>>>
				else if (Thinks._rd == 3)
				{
					if (cream_xanh && dau_tay && anh_dao && trai_tim && ! cream_hong && ! cream_socola && ! cream_vang)
					{
						GameObject r = GameObject.Find("BG").transform.FindChild ("suong_C").gameObject;
						r.GetComponent<AudioSource> ().Play ();
						cc_cream.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						Invoke ("sai_banh", 0.1f);
					}
				}			
				// Runs after any judgement, including the all-toppings rejection and an
				// out-of-range _rd that matched no branch.
				cream_xanh = false;
				cream_hong = false;
				cream_socola = false;
				cream_vang = false;
				trai_tim = false;
				anh_dao = false;
				dau_tay = false;
			}
			
			if (other.name == "thung_rac")
			{
				// Trashing hides the placed toppings, disables the Banh_Hien_Thi collider and
				// clears the flags. QUAY_VE restores the colliders a second later.
				GameObject pot = GameObject.Find("BG").transform.FindChild ("vut").gameObject;
				pot.GetComponent<AudioSource> ().Play ();
				GameObject o = GameObject.Find("Banh_Hien_Thi");
				foreach (Transform ss in o.transform)
				{
					ss.gameObject.SetActive(false);
				}
				o.transform.localPosition = new Vector3 (0, 0, 0);
				cc_cream.collider_controler_false ("Banh_Hien_Thi");
				cream_xanh = false;
				cream_hong = false;
				cream_socola = false;
				cream_vang = false;
				trai_tim = false;
				anh_dao = false;
				dau_tay = false;
				Invoke ("QUAY_VE", 1);
			}
		}
	}
	//#########################################################################################################
	
	void OnMouseDown()
	{
		if (name == "button_next_3")
		{
			Application.LoadLevel("Slect_Level");
			gameObject.SetActive (false);
		}
		else
		{
			// Holding any object other than the next button disables the ly_cream collider, and
			// OnMouseUp re-enables it.
			cc_cream.collider_controler_false ("ly_cream");
			if (name == "animi_heart")
			{
				GameObject y = GameObject.Find("BG").transform.FindChild ("ting_ting").gameObject;
				y.GetComponent<AudioSource> ().Play ();
				
				GameObject z = GameObject.Find("BG").transform.FindChild ("khung_heart").transform.FindChild ("sao").gameObject;
				z.SetActive (true);
				
				cc_cream.icon_controler_false ("animi_heart");
				// Uses the same shared score as the burger script, also capped at 9.
				an_banh._score++;
				if (an_banh._score >= 9)
				{
					an_banh._score = 9;
				}
				// MONEY shows the sao star and TAT_SAO hides it, and both are scheduled one second
				// out.
				Invoke ("MONEY", 1);
				Invoke ("TAT_SAO", 1);
			}
		}
	}
	//#########################################################################################################
	void OnMouseUp ()
	{
		// Runs on every release and snaps the build display back to its origin.
		cc_cream.collider_controler ("ly_cream");
		
		GameObject obj = GameObject.Find("Banh_Hien_Thi");
		obj.transform.localPosition = new Vector3 (0, 0, 0);
	}
	//#########################################################################################################

	void sai_banh ()
	{
		GameObject z = GameObject.Find("BG").transform.FindChild ("sai_mon_an").gameObject;
		z.GetComponent<AudioSource> ().Play ();
		GameObject obj = GameObject.Find("Nhan_Vat");
		foreach (Transform temp in obj.transform)
		{
			if (temp.gameObject.activeSelf == true)
			{
				foreach (Transform temp1 in temp.transform)
				{
					if (temp1.gameObject.tag == "mieng_buon")
					{
						temp1.gameObject.SetActive (true);
					}
				}
				foreach (Transform temp1 in temp.transform)
				{
					if (temp1.gameObject.tag == "mieng_vui")
					{
						temp1.gameObject.SetActive (false);
					}
				}
			}
		}
		GameObject o = GameObject.Find("Banh_Hien_Thi");
		o.transform.localPosition = new Vector3 (0, 0, 0);
		// Unlike the burger version, AN_SAI is scheduled on every call, with no guard, five
		// seconds out.
		Invoke ("AN_SAI", 5);
	}
	//#########################################################################################################
	
	void CHEN ()
	{
		// Blocks further judgements until an clears this flag six seconds later.
		runing3 = true;
		GameObject x = GameObject.Find("BG").transform.FindChild ("an_kem").gameObject;
		x.GetComponent<AudioSource> ().Play ();
		GameObject obj = GameObject.Find("Nhan_Vat");
		foreach (Transform temp in obj.transform)
		{
			if (temp.gameObject.activeSelf == true)
			{
				foreach (Transform temp1 in temp.transform)
				{
					if (temp1.gameObject.tag == "animi_mieng")
					{
						temp1.gameObject.SetActive (true);
					}
				}
			}
		}
		GameObject d = GameObject.Find("Banh_Hien_Thi");
		d.transform.localPosition = new Vector3 (0, 0, 0);
		GameObject o = GameObject.Find("Banh_Hien_Thi");
		foreach (Transform temp2 in o.transform)
		{
			temp2.gameObject.SetActive (false);
		}
		// Eating lasts six seconds here, one second longer than for the burger.
		Invoke ("an", 6);
	}
	//#########################################################################################################
	void an ()
	{
		RD_nhan_vat.eat_clgt = true;
		// While rounds remain, a new request and a new character are rolled and the empty cup is
		// offered again. After the last round the scene closes to the next button and the tagged
		// objects are moved off.
		if (Thinks.num.Count < Thinks.Think.Count)
		{
			Thinks.RanDom_Think ();
			think.RanDom_NV ();
			cc_cream.icon_controler ("ly_cream");
			cc_cream.collider_controler ("ly_cream");
			cc_cream.icon_controler_false ("animi_heart");
			GameObject o = GameObject.Find("Banh_Hien_Thi");
			o.transform.localPosition = new Vector3 (0, 0, 0);
		}
		else 
		{
			Thinks.Close_Think ();
			think.Close_Nhan_Vat ();
			cc_cream.icon_controler ("button_next_3");
			Off_NV_SN ();
		}
		runing3 = false;
		Invoke ("CLGT", 0.5f);
	}
	//#########################################################################################################
	void AN_SAI ()
	{
		RD_nhan_vat.eat_clgt = true;
		Invoke ("CLGT", 0.5f);
		// Restores the happy face and hides the heart without rolling a new request, so the same
		// customer keeps waiting.
		if (Thinks.num.Count < Thinks.Think.Count)
		{
			GameObject y = GameObject.Find("Nhan_Vat");
			foreach (Transform temp in y.transform)
			{
				if (temp.gameObject.activeSelf == true)
				{
					foreach (Transform temp1 in temp.transform)
					{
						if (temp1.gameObject.tag == "mieng_buon")
						{
							temp1.gameObject.SetActive (false);
						}
					}
					foreach (Transform temp1 in temp.transform)
					{
						if (temp1.gameObject.tag == "mieng_vui")
						{
							temp1.gameObject.SetActive (true);
						}
					}
				}
			}
			cc_cream.icon_controler_false ("animi_heart");
			GameObject o = GameObject.Find("Banh_Hien_Thi");
			o.transform.localPosition = new Vector3 (0, 0, 0);
		}
		else 
		{
			Thinks.Close_Think ();
			think.Close_Nhan_Vat ();
			cc_cream.icon_controler ("button_next_3");
			Off_NV_SN ();
		}
	}
	//#########################################################################################################
	void MONEY ()
	{
		GameObject z = GameObject.Find("BG").transform.FindChild ("khung_heart").transform.FindChild ("sao").gameObject;
		z.SetActive (true);
	}
	//#########################################################################################################
	void TAT_SAO ()
	{
		GameObject z = GameObject.Find("BG").transform.FindChild ("khung_heart").transform.FindChild ("sao").gameObject;
		z.SetActive (false);
	}
	//#########################################################################################################
	void CLGT ()
	{
		RD_nhan_vat.eat_clgt = false;
	}
	//#########################################################################################################
	void QUAY_VE ()
	{
		// After a trash, re-enables the four topping sources, the build display and the cup once
		// the one-second delay has passed.
		cc_cream.collider_controler ("icon_lo_cream_hong");
		cc_cream.collider_controler ("icon_lo_cream_vang");			
		cc_cream.collider_controler ("icon_lo_cream_xanh");
		cc_cream.collider_controler ("icon_lo_socola");
		cc_cream.collider_controler ("Banh_Hien_Thi");
		cc_cream.icon_controler ("ly_cream");	
		cc_cream.collider_controler ("ly_cream");
	}
	//#########################################################################################################
	void Off_NV_SN ()
	{
		// Moves every active object tagged Delete to local position (-12, 0). Inactive objects are
		// not returned by FindObjectsOfType.
		GameObject[] objs1 = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject obj in objs1)
		{
			if(obj.tag == "Delete")
			{
				obj.transform.localPosition = new Vector2 (-12, 0);
			}
		}
	}
}
