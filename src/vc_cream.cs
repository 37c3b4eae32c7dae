/*
 * Handles cream containers and fruit pieces dropped onto the cake trigger with the same
 * drop-then-restore cycle, against a collider_cream object: hide the dropped item, pass its name
 * to icon_controler, pass Banh_Hien_Thi and ly_cream to collider_controler_false, set a static
 * eat_cream flag, and Invoke a restore method. Cream containers come back after 3.5 s, fruit after
 * 1 s. Each restore passes both names to collider_controler and reactivates the item at a fixed
 * local position.
 */
using UnityEngine;

public class vc_cream : MonoBehaviour {

    public collider_cream cc_cream;
	public RD_thinks_cream RDcream;
	private Collider2D other;

	
	// Update is called once per frame
	void Update () {
	
	}

    void Start()
    {
        // Looked up by the exact name collidre_cream; if no active object has that name, Find
        // returns null and this line throws.
        cc_cream = GameObject.Find("collidre_cream").GetComponent<collider_cream>();
		RDcream=GameObject.Find("Thinks").GetComponent<RD_thinks_cream>();
    }

    /// <summary>
    /// Only the listed names react; icon_lo_socola is also handled by vc_banh_trang with a
    /// different effect name, so the result depends on which script's trigger it enters.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
		if (other.name=="icon_lo_cream_xanh") {
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("cream_xanh");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.cream_xanh = true;
			Invoke("abc_1", 3.5f);

		}
		if (other.name=="icon_lo_cream_vang") {
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("cream_vang");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.cream_vang = true;
			Invoke("abc_2", 3.5f);

		}
		if (other.name=="icon_lo_socola") {
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("cream_socola");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.cream_socola = true;
			Invoke("abc_3", 3.5f);

		}
		if (other.name=="icon_lo_cream_hong") {
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("cream_hong");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.cream_hong = true;
			Invoke("abc_4", 3.5f);

		}
		
		if(other.name=="dau_tay")
		{
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("dau_tay");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.dau_tay=true;
			// Invoke resolves DAU_TAY by name at run time, so the string must match the method
			// exactly.
			Invoke("DAU_TAY",1f);

		}
		if(other.name=="trai_tim")
		{
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("trai_tim");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.trai_tim=true;
			Invoke("TRAI_TIM",1f);
			
		}
		if(other.name=="anh_dao")
		{
			other.gameObject.SetActive(false);
			cc_cream.icon_controler("anh_dao");
			cc_cream.collider_controler_false("Banh_Hien_Thi");
			cc_cream.collider_controler_false("ly_cream");
			eat_cream.anh_dao=true;
			Invoke("ANH_DAO",1f);
			
		}

    }

	
	void abc_1()
	{
		GameObject ly_banh;
		// Reached under the active Dung_Cu because GameObject.Find skips the container deactivated
		// on drop.
		ly_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_cream_xanh").gameObject;
		ly_banh.SetActive(true);
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
		ly_banh.transform.localPosition=new Vector3(4.84f,0.02f,0);



	}
	
	void abc_2()
	{
		GameObject ly_banh;
		ly_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_cream_vang").gameObject;
		ly_banh.SetActive(true);
		cc_cream.collider_controler_false("icon_lo_cream_vang");
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
		ly_banh.transform.localPosition=new Vector3(4.02f,0.03f,0);
		
	}
	
	void abc_3()
	{
		GameObject ly_banh;
		ly_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_socola").gameObject;
		ly_banh.SetActive(true);
		cc_cream.collider_controler_false("icon_lo_socola");
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
		ly_banh.transform.localPosition=new Vector3(2.71f,-0.12f,0);
		
	}
	void abc_4()
	{
		GameObject ly_banh;
		ly_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_cream_hong").gameObject;
		ly_banh.SetActive(true);
		cc_cream.collider_controler_false("icon_lo_cream_hong");
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
		ly_banh.transform.localPosition=new Vector3(5.61f,0.02f,0);
	}
	
	void DAU_TAY()
	{
		GameObject trai_cay;
		// Two-level lookup: the fruit piece sits under its holder icon_dau_tay and is reset to
		// local position (0.936, 0.19) inside it, the Vector2 giving z = 0.
		trai_cay=GameObject.Find("Dung_Cu").transform.FindChild("icon_dau_tay").transform.FindChild("dau_tay").gameObject;
		trai_cay.transform.localPosition=new Vector2(0.936f,0.19f);
		// Only DAU_TAY resets the sorting order, to 41; TRAI_TIM and ANH_DAO leave it as it was.
		trai_cay.GetComponent<SpriteRenderer>().sortingOrder=41;
		// Position and order are set before SetActive(true), so the piece reappears already in
		// place.
		trai_cay.SetActive(true);
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
	}
	
	void TRAI_TIM()
	{
		GameObject trai_cay;
		trai_cay=GameObject.Find("Dung_Cu").transform.FindChild("icon_dia_tim").transform.FindChild("trai_tim").gameObject;
		trai_cay.transform.localPosition=new Vector2(-0.715f,0.319f);
		trai_cay.SetActive(true);
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
	}
	
	void ANH_DAO()
	{
		GameObject trai_cay;
		trai_cay=GameObject.Find("Dung_Cu").transform.FindChild("icon_anh_dao").transform.FindChild("anh_dao").gameObject;
		trai_cay.transform.localPosition=new Vector2(0.535f,0.251f);
		trai_cay.SetActive(true);
		cc_cream.collider_controler("Banh_Hien_Thi");
		cc_cream.collider_controler("ly_cream");
	}
}
