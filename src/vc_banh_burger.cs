/*
 * Handles ingredients dropped on the burger. When an icon enters the trigger it is hidden,
 * collider_burger shows the matching piece, and a static flag on eat_burger records it. A delayed
 * abc_N then brings the tool back under Dung_Cu at a fixed local position and sorting order,
 * usually disabling its collider. Sauce bottles also switch off the Banh_Hien_Thi and banh_duoi
 * colliders for 3.5 s, and their callbacks show the smear sprite and switch those colliders back
 * on.
 */
using UnityEngine;

public class vc_banh_burger : MonoBehaviour {
	/// <summary>
	/// Both references are reassigned in Start from scene objects, replacing any Inspector
	/// assignment.
	/// </summary>
	public collider_burger   collider_burger;
	public RD_Thinks_Bager RDBager;
	Collider2D other;
	// Use this for initialization
	void Start () {
		// GameObject.Find returns null for a missing or inactive object, which makes these lines
		// throw.
		collider_burger = GameObject.Find("collider_burger").GetComponent<collider_burger>();
		RDBager= GameObject.Find("Thinks").GetComponent<RD_Thinks_Bager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Names are matched exactly by independent checks, so an unlisted collider does nothing;
	/// deactivating the icon stops further triggers from it until its callback reactivates it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "icon_xa_lach")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("xa_lach_1");
			Invoke("abc_1",2f);
			eat_burger.xa_lach_1 = true;
		}
		if (other.name == "icon_dau")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("dau");
			Invoke("abc_2",2f);
			eat_burger.dau = true;
		}
		if (other.name == "icon_ca_chua")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("ca_chua");
			Invoke("abc_3",2f);
			eat_burger.ca_chua = true;
		}
		if (other.name == "icon_hanh")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("hanh");
			Invoke("abc_4",2f);
			eat_burger.hanh = true;
		}
		if (other.name == "icon_thit_bo")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("thit_bo");
			Invoke("abc_5",2f);
			eat_burger.thit_bo = true;
		}
		// The top bun maps to abc_7, whose callback leaves the tool's collider enabled.
		if (other.name == "icon_banh_mi_4")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("banh_tren");
			Invoke("abc_7",2f);
			eat_burger.banh_tren = true;
		}
		if (other.name == "icon_thit_heo")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("thit_heo");
			Invoke("abc_8",2f);
			eat_burger.thit_heo = true;
		}
		// Sauces wait 3.5 s instead of 2 s, and the bun colliders stay disabled until abc_9 to
		// abc_11 re-enable them.
		if (other.name == "icon_lo_dau_tay")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("tuong_dau_tay");
			collider_burger.collider_controler_false ("Banh_Hien_Thi");
			collider_burger.collider_controler_false ("banh_duoi");
			Invoke("abc_9",3.5f);
			eat_burger.vet_dau_tay = true;
		}
		if (other.name == "icon_lo_ca_tim")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("tuong_ca_tim");
			collider_burger.collider_controler_false ("Banh_Hien_Thi");
			collider_burger.collider_controler_false ("banh_duoi");
			Invoke("abc_10",3.5f);
			eat_burger.vet_ca_tim = true;
		}
		if (other.name == "icon_lo_ca_chua")
		{
			other.gameObject.SetActive(false);
			collider_burger.icon_controler ("tuong_ca_chua");
			collider_burger.collider_controler_false ("Banh_Hien_Thi");
			collider_burger.collider_controler_false ("banh_duoi");
			Invoke("abc_11",3.5f);
			eat_burger.vet_ca_chua = true;
		}

	}
	/// <summary>
	/// FindChild works while the tool is inactive. Reactivating it before placing it makes it
	/// reappear at its rack position with sorting order 8; e.g. the lettuce returns to (2.91,
	/// -2.668).
	/// </summary>
	void abc_1(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_xa_lach").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_xa_lach");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(2.91f,-2.668f,0f);
	}
	void abc_2(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_dau").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_dau");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(-2.75f,  -3.72f , 0f);
	}
	void abc_3(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_ca_chua").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_ca_chua");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(0.12f,  -2.84f , 0f);
	}
	void abc_4(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_hanh").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_hanh");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(2.99f,  -3.77f , 0f);
	}
	void abc_5(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_thit_bo").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_thit_bo");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(0.25f,  -3.72f , 0f);
	}
	/// <summary>
	/// Unlike the other ingredient callbacks, this one does not disable the tool's collider and
	/// uses sorting order 6.
	/// </summary>
	void abc_7(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_banh_mi_4").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =6;
		dung_cu.transform.localPosition = new Vector3(-4.78f, -0.62f, 0f);
	}
	void abc_8(){
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_thit_heo").gameObject; 
		dung_cu.SetActive(true);
		collider_burger.collider_controler_false("icon_thit_heo");
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =8;
		dung_cu.transform.localPosition = new Vector3(-2.7f,  -2.89f , 0f);
	}
	/// <summary>
	/// The smear sprite appears only when this fires, 3.5 s after contact, and the bun colliders
	/// are restored in the same step.
	/// </summary>
	void abc_9(){
		collider_burger.icon_controler ("vet_dau_tay");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_dau_tay").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =5;
		collider_burger.collider_controler_false("icon_lo_dau_tay");
		collider_burger.collider_controler ("Banh_Hien_Thi");
		collider_burger.collider_controler ("banh_duoi");
		dung_cu.transform.localPosition = new Vector3(5.11f,  -0.09f, 0f);
	}
	/// <summary>
	/// Same as abc_9 but with sorting order 6 and its own rack position.
	/// </summary>
	void abc_10(){
		collider_burger.icon_controler ("vet_ca_tim");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_ca_tim").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =6;
		collider_burger.collider_controler_false("icon_lo_ca_tim");
		collider_burger.collider_controler ("Banh_Hien_Thi");
		collider_burger.collider_controler ("banh_duoi");
		dung_cu.transform.localPosition = new Vector3(4.34f,  -1.17f, 0f);
	}
	/// <summary>
	/// Same sequence again, with sorting order 5.
	/// </summary>
	void abc_11(){
		collider_burger.icon_controler ("vet_ca_chua");
		GameObject dung_cu = GameObject.Find("Dung_Cu").transform.FindChild ("icon_lo_ca_chua").gameObject; 
		dung_cu.SetActive(true);
		dung_cu.GetComponent<SpriteRenderer>().sortingOrder =5;
		collider_burger.collider_controler_false("icon_lo_ca_chua");
		collider_burger.collider_controler ("Banh_Hien_Thi");
		collider_burger.collider_controler ("banh_duoi");
		dung_cu.transform.localPosition = new Vector3(3.31f,  -0.01f, 0f);
	}
}
