/*
 * Judges a burger dropped on a customer. When the dragged object's trigger touches one of four
 * mouth colliders, the static ingredient flags are checked against the recipe chosen by
 * Thinks._rd. A correct burger schedules CHEN and then an with Invoke; a wrong one schedules
 * sai_banh and then AN_SAI. Touching the trash collider throws the build away and re-enables the
 * ingredient colliders through collider_bager. The same script also serves the heart icon, which
 * raises an_banh._score when clicked, and button_next_2, which loads the level-select scene.
 */
using UnityEngine;

public class eat_burger : MonoBehaviour
{
	/// <summary>
	/// Static, so every eat_burger instance reads and writes one shared set of ingredient flags.
	/// Each flag is cleared after every judgement and on trashing, so a new build starts with all
	/// of them false.
	/// </summary>
	public static bool xa_lach_1, dau, ca_chua, hanh, thit_bo, thit_heo, vet_dau_tay, vet_ca_tim, vet_ca_chua, banh_tren;
	public static int _score;
	public RD_Thinks_Bager	Thinks;
	public RD_nhan_vat		think;
	public collider_burger	collider_bager;
	/// <summary>
	/// runing3 is set in CHEN and cleared in an, which blocks new trigger judgements while the
	/// customer eats. runing lets sai_banh schedule AN_SAI only once until play continues.
	/// </summary>
	private bool runing, runing3, an_uong;
	private Collider2D other;

	void Start () 
	{
		// The next button skips these lookups because its OnMouseDown branch loads a scene without
		// touching Thinks or think.
		if (name != "button_next_2")
		{
			Thinks = GameObject.Find ("Thinks").GetComponent<RD_Thinks_Bager>();
			think = GameObject.Find ("Nhan_Vat").GetComponent<RD_nhan_vat>();		
		}
		collider_bager = GameObject.Find ("collider_burger").GetComponent<collider_burger>();
	}

	void Update ()
	{
	}

	//#####################################################################################################

	void OnTriggerEnter2D(Collider2D other) 
	{
		// Ignored while an eating sequence is pending. Otherwise the object is locked so it stops
		// following the mouse.
		if (runing3 == false)
		{
			GetComponent<contromouse_md> ().cannotMove = true;
			// Only the four mouth colliders start a judgement. Any other name except thung_rac
			// falls through with no effect.
			if (other.name == "mieng_meo_1" || other.name == "mieng_cho_1" || other.name == "mieng_tho_1" || other.name == "mieng_gau_1" )
			{
				GameObject obj = GameObject.Find ("Banh_Hien_Thi");
				// <<<<<<<<< An banh MEO>>>>>>>>>>>>>>>>>>>>
				if (Thinks._rd == 0)
				{
					// All four recipes share banh_tren, xa_lach_1, dau, ca_chua and hanh. They
					// differ in one meat, thit_bo or thit_heo, and at most one vet_ flag, and
					// every flag outside the recipe must be false. A _rd outside 0 to 3 matches no
					// branch, but the flags are still cleared below.
					if (xa_lach_1 && dau && ca_chua && hanh && thit_bo && banh_tren && ! thit_heo && ! vet_ca_chua && ! vet_ca_tim && ! vet_dau_tay)
					{	
						GameObject b = GameObject.Find("BG").transform.FindChild ("suong_B").gameObject;
						b.GetComponent<AudioSource> ().Play ();
						collider_bager.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						// On a wrong burger the displayed build snaps back to its origin before
						// sai_banh runs.
						obj.transform.localPosition = new Vector3 (0, 0, 0);
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An banh Cho>>>>>>>>>>>>>>>>>>>>
				if (Thinks._rd == 1)
				{
					// Example: with the five shared flags plus thit_heo and vet_ca_chua set and
					// nothing else, _rd 1 passes. Adding thit_bo or vet_ca_tim makes it fail.
					if (xa_lach_1 && dau &&  ca_chua && hanh && thit_heo && vet_ca_chua && banh_tren && ! thit_bo && ! vet_ca_tim && ! vet_dau_tay)
					{
						GameObject g = GameObject.Find("BG").transform.FindChild ("suong_B").gameObject;
						g.GetComponent<AudioSource> ().Play ();
						collider_bager.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						obj.transform.localPosition = new Vector3 (0, 0, 0);
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An banh Tho>>>>>>>>>>>>>>>>>>>>
				if (Thinks._rd == 2)
				{
					if (xa_lach_1 && dau && ca_chua && hanh && thit_bo && vet_ca_tim && banh_tren &&  ! thit_heo && ! vet_ca_chua && ! vet_dau_tay)
					{
						GameObject h = GameObject.Find("BG").transform.FindChild ("suong_B").gameObject;
						h.GetComponent<AudioSource> ().Play ();
						collider_bager.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						obj.transform.localPosition = new Vector3 (0, 0, 0);
						Invoke ("sai_banh", 0.1f);
					}
				}
				// <<<<<<<<< An banh Gau>>>>>>>>>>>>>>>>>>>>
				if (Thinks._rd == 3)
				{
					if (xa_lach_1 && dau && hanh && ca_chua && thit_heo && vet_dau_tay && banh_tren &&  ! thit_bo && ! vet_ca_chua && ! vet_ca_tim)
					{
						GameObject r = GameObject.Find("BG").transform.FindChild ("suong_B").gameObject;
						r.GetComponent<AudioSource> ().Play ();
						collider_bager.icon_controler ("animi_heart");
						Invoke ("CHEN", 0.2f);
					}
					else
					{
						obj.transform.localPosition = new Vector3 (0, 0, 0);
						Invoke ("sai_banh", 0.1f);
					}
				}
				// Cleared on both outcomes so the next build is judged from scratch. CHEN and
				// sai_banh run later via Invoke and do not read these flags.
				xa_lach_1 = false;
				dau = false;
				ca_chua = false;
				hanh = false;
				thit_bo = false;
				thit_heo = false;
				vet_ca_chua = false;
				vet_ca_tim = false;
				vet_dau_tay = false;
				banh_tren = false;
			}
			// <<<<<<<<< Bo banh>>>>>>>>>>>>>>>>>>>>
			if (other.name == "thung_rac")
			{
				// Trashing resets the flags, then re-enables the base, bun and every ingredient
				// collider so building can start over.
				xa_lach_1 = false;
				dau = false;
				ca_chua = false;
				hanh = false;
				thit_bo = false;
				thit_heo = false;
				vet_ca_chua = false;
				vet_ca_tim = false;
				vet_dau_tay = false;
				banh_tren = false;
				collider_bager.icon_controler ("bong");
				collider_bager.collider_controler ("collider_burger");
				collider_bager.collider_controler ("banh_duoi");
				collider_bager.collider_controler ("icon_banh_mi_4");
				collider_bager.collider_controler ("icon_lo_dau_tay");
				collider_bager.collider_controler ("icon_lo_ca_tim");
				collider_bager.collider_controler ("icon_lo_ca_chua");
				collider_bager.collider_controler ("icon_thit_heo");
				collider_bager.collider_controler ("icon_ca_chua");
				collider_bager.collider_controler ("icon_xa_lach");
				collider_bager.collider_controler ("icon_dau");
				collider_bager.collider_controler ("icon_thit_bo");
				collider_bager.collider_controler ("icon_hanh");
				
				GameObject pot = GameObject.Find("BG").transform.FindChild ("vut").gameObject;
				pot.GetComponent<AudioSource> ().Play ();
				GameObject o = GameObject.Find("Banh_Hien_Thi");
				// Hides each placed ingredient under Banh_Hien_Thi. The parent itself stays
				// active.
				foreach (Transform ss in o.transform)
				{
					ss.gameObject.SetActive(false);
				}
				o.transform.localPosition = new Vector3 (0, 0, 0);
			}
		}
	}
	//#########################################################################################################

	void OnMouseDown()
	{
		// The next button only appears after the last round, and clicking it returns to the
		// level-select scene.
		if (name == "button_next_2")
		{
			Application.LoadLevel("Slect_Level");
			gameObject.SetActive (false);
		}
		else
		{
			// While the object is held, the banh_duoi collider and the bong icon are turned off.
			// OnMouseUp turns them back on.
			collider_bager.collider_controler_false ("banh_duoi");
			collider_bager.icon_controler_false ("bong");
			if (name == "animi_heart")
			{
				GameObject y = GameObject.Find("BG").transform.FindChild ("ting_ting").gameObject;
				y.GetComponent<AudioSource> ().Play ();

				GameObject z = GameObject.Find("BG").transform.FindChild ("khung_heart").transform.FindChild ("sao").gameObject;
				z.SetActive (true);
				
				collider_bager.icon_controler_false ("animi_heart");
				// The score is capped at 9. From 8 a click gives 9; from 9 it rises to 10 and is
				// clamped back to 9.
				an_banh._score++;
				if (an_banh._score >= 9)
				{
					an_banh._score = 9;
				}
				// Both calls hide the sao star one second after it was shown above.
				Invoke ("MONEY", 1);
				Invoke ("TAT_SAO", 1);
			}
		}
	}
	//#########################################################################################################
	void OnMouseUp ()
	{
		// Runs on every release, including after a judged drop, so the build returns to its
		// origin.
		collider_bager.collider_controler ("banh_duoi");
		collider_bager.icon_controler ("bong");
		GameObject obj = GameObject.Find("Banh_Hien_Thi");
		obj.transform.localPosition = new Vector3 (0, 0, 0);
	}
	//#########################################################################################################
	void CHEN ()
	{
		// Blocks further trigger judgements until an clears this flag five seconds later.
		runing3 = true;
		GameObject x = GameObject.Find("BG").transform.FindChild ("an_burger").gameObject;
		x.GetComponent<AudioSource> ().Play ();
		GameObject obj = GameObject.Find("Nhan_Vat");
		// Starts the eating mouth on whichever character children are currently active under
		// Nhan_Vat.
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
		Invoke ("an", 5);
		// Setting runing here also stops a wrong drop from scheduling AN_SAI during the eating
		// sequence.
		runing = true;
	}
	//#########################################################################################################
	void sai_banh ()
	{
		GameObject z = GameObject.Find("BG").transform.FindChild ("sai_mon_an").gameObject;
		z.GetComponent<AudioSource> ().Play ();
		GameObject obj = GameObject.Find("Nhan_Vat");
		// Switches the active character to the mieng_buon face and hides mieng_vui. AN_SAI
		// switches them back.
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
		collider_bager.collider_controler ("Banh_Hien_Thi");
		// Several wrong drops before AN_SAI fires still schedule it only once. runing is cleared
		// again by AN_SAI or an when play continues.
		if (runing == false)
		{
			Invoke ("AN_SAI", 4);
			runing = true;
		}
	}
	//#########################################################################################################
	void an ()
	{
		// eat_clgt is raised here and CLGT clears it half a second later, giving RD_nhan_vat a
		// short pulse.
		RD_nhan_vat.eat_clgt = true;
		collider_bager.collider_controler ("collider_burger");
		collider_bager.collider_controler ("banh_duoi");
		collider_bager.icon_controler_false ("animi_heart");
		// More rounds remain while Thinks.num has fewer entries than Thinks.Think, and then a new
		// request and a new character are rolled. Otherwise the thinks and character close, the
		// next button appears and Off_NV_SN moves the tagged objects away.
		if (Thinks.num.Count < Thinks.Think.Count)
		{
			Thinks.RanDom_Think ();
			think.RanDom_NV ();	
			runing = false;
			GameObject o = GameObject.Find("Banh_Hien_Thi");
			o.transform.localPosition = new Vector3 (0, 0, 0);
		}
		else 
		{
			Thinks.Close_Think();
			think.Close_Nhan_Vat();
			collider_bager.icon_controler ("button_next_2");
			Off_NV_SN ();
		}
		runing3 = false;
		Invoke ("MONEY", 2);
		Invoke ("CLGT", 0.5f);
	}
	//#########################################################################################################
	void AN_SAI ()
	{
		RD_nhan_vat.eat_clgt = true;
		Invoke ("CLGT", 0.5f);
		// Unlike an, no new request is rolled, so the same customer stays and waits for a correct
		// burger.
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
			runing = false;
			GameObject o = GameObject.Find("Banh_Hien_Thi");
			o.transform.localPosition = new Vector3 (0, 0, 0);
		}
		else 
		{
			Thinks.Close_Think();
			think.Close_Nhan_Vat();
			collider_bager.icon_controler ("button_next_2");
			Off_NV_SN ();
		}
		Invoke ("MONEY", 2);
	}
	//#########################################################################################################
	void MONEY ()
	{
		// Hides the sao star that OnMouseDown showed.
		GameObject z = GameObject.Find("BG").transform.FindChild ("khung_heart").transform.FindChild ("sao").gameObject;
		z.SetActive (false);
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
	void Off_NV_SN ()
	{
		// FindObjectsOfType returns only active objects, so inactive objects tagged Delete are
		// left where they are. Active ones are placed at local x -12.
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
