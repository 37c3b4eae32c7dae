/*
 * Handles topping bottles dropped on the donut. On contact the bottle is hidden, collider_banh_ran
 * shows a first-stage sprite, Banh_Hien_Thi and banh_den_h stop colliding, and a static flag on
 * an_banh records the topping. After a per-topping delay of 2.5 to 4 s, abc_N shows the final
 * sprite, returns the bottle under Dung_Cu with its collider disabled and re-enables the donut
 * colliders.
 */
using UnityEngine;

public class vc_banh_den : MonoBehaviour {
	/// <summary>
	/// Looked up by object name in Start, replacing any Inspector assignment.
	/// </summary>
	public all_collider  collider_banh_ran;
	public RD_Think Thinks;
	Collider2D other;
	// Use this for initialization
	void Start () {
		// GameObject.Find returns null for a missing or inactive object, which makes these lines
		// throw.
		collider_banh_ran = GameObject.Find("collider_banh_ran").GetComponent<all_collider>();
		Thinks = GameObject.Find("Thinks").GetComponent<RD_Think>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Each bottle is deactivated at once, so it cannot trigger again until its callback
	/// reactivates it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		// Chocolate waits longest, 4 s; the tuong bottle waits 3.2 s, cham_bi and bo 3 s, sao 2.5
		// s.
		if (other.name == "icon_lo_socola")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler ("vet_socola_2");
			collider_banh_ran.collider_controler_false ("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false ("banh_den_h");
			Invoke("abc_1",4f);
			an_banh.lo_socola = true;
		}
		if (other.name == "icon_lo_tuong")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler ("vet_tuong");
			collider_banh_ran.collider_controler_false ("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false ("banh_den_h");
			Invoke("abc_2",3.2f);
			an_banh.lo_tuong = true;
		}
		if (other.name == "icon_lo_cham_bi")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler ("cham_bi");
			collider_banh_ran.collider_controler_false ("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false ("banh_den_h");
			Invoke("abc_4",3f);
			an_banh.lo_cham_bi = true;
		}
		if (other.name == "icon_lo_bo")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler ("vet_sua");
			collider_banh_ran.collider_controler_false ("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false ("banh_den_h");
			Invoke("abc_5",3f);
			an_banh.lo_bo = true;
		}
		if (other.name == "icon_lo_sao")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler ("vet_sao");
			collider_banh_ran.collider_controler_false ("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false ("banh_den_h");
			Invoke("abc_6",2.5f);
			an_banh.lo_sao = true;
		}
	}
	/// <summary>
	/// FindChild still finds the inactive bottle. The final sprite is shown before the bottle
	/// reappears at sorting order 50 and the donut colliders return.
	/// </summary>
	void abc_1(){
		collider_banh_ran.icon_controler ("vet_socola_b");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_socola").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =50;
		collider_banh_ran.collider_controler_false("icon_lo_socola");
		collider_banh_ran.collider_controler ("Banh_Hien_Thi");
		collider_banh_ran.collider_controler ("banh_den_h");
		dung_cu.transform.localPosition = new Vector3(-3.57f,  -1.21f, 0f);
	}
	void abc_2(){
		collider_banh_ran.icon_controler ("vet_tuong_");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_tuong").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =50;
		collider_banh_ran.collider_controler_false("icon_lo_tuong");
		collider_banh_ran.collider_controler ("Banh_Hien_Thi");
		collider_banh_ran.collider_controler ("banh_den_h");
		dung_cu.transform.localPosition = new Vector3(3.73f,  -2.27f, 0f);
	}
	/// <summary>
	/// abc_3 has no caller here; cham_bi maps to abc_4.
	/// </summary>
	void abc_4(){
		collider_banh_ran.icon_controler("vet_lap_lanh");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_cham_bi").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =50;
		collider_banh_ran.collider_controler_false("icon_lo_cham_bi");
		collider_banh_ran.collider_controler ("Banh_Hien_Thi");
		collider_banh_ran.collider_controler ("banh_den_h");
		dung_cu.transform.localPosition = new Vector3(5.49f,  -1.48f, 0f);
	}
	void abc_5(){
		collider_banh_ran.icon_controler ("vet_sua_");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_bo").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =50;
		collider_banh_ran.collider_controler_false("icon_lo_bo");
		collider_banh_ran.collider_controler ("Banh_Hien_Thi");
		collider_banh_ran.collider_controler ("banh_den_h");
		dung_cu.transform.localPosition = new Vector3(-2.58f,  -1.21f, 0f);
	}
	/// <summary>
	/// Uses sorting order 49, one below the other bottles.
	/// </summary>
	void abc_6(){
		collider_banh_ran.icon_controler ("sao_nam");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_sao").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =49;
		collider_banh_ran.collider_controler_false("icon_lo_sao");
		collider_banh_ran.collider_controler ("Banh_Hien_Thi");
		collider_banh_ran.collider_controler ("banh_den_h");
		dung_cu.transform.localPosition = new Vector3(5.27f,  -0.48f, 0f);
	}
}
