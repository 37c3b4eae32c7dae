/*
 * Reacts when a dragged topping container enters this object's 2D trigger: the container is
 * hidden, an effect name is passed to icon_controler on the all_collider found in Start, the cake
 * names Banh_Hien_Thi and banh_trang_h are passed to collider_controler_false, and a static flag
 * on an_banh records the choice. A restore method, scheduled with Invoke, later calls
 * icon_controler with a second name, passes the cake names back to collider_controler and
 * reactivates the container at a fixed home position.
 */
using UnityEngine;
public class vc_banh_trang : MonoBehaviour {


    public all_collider collider_banh_ran;
	public RD_Think Thinks;
	private Collider2D other;

	// Use this for initialization
	void Start () {
	// Both lookups run once; GameObject.Find returns only active objects, so these must exist and
	// be active at scene start or GetComponent is called on null.
	collider_banh_ran=GameObject.Find("collider_banh_ran").GetComponent<all_collider>();
		Thinks=GameObject.Find("Thinks").GetComponent<RD_Think>();
		
	}
	
	// Update is called once per frame
	void Update () {
      
	}
	

    /// <summary>
    /// Matches the exact GameObject name of the entering collider, and any other name is ignored;
    /// the blocks are separate ifs, but the names differ, so at most one runs per call.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
	{

		if(other.name=="icon_lo_socola")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler("vet_socola") ;        
			collider_banh_ran.collider_controler_false("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false("banh_trang_h");
			// Invoke finds the method by its string name, so renaming a restore method breaks it
			// without a compile error; delays are 4 s here, then 3, 3, 2.5 and 3.2 s below.
			Invoke("abc_1",4f);
			an_banh.lo_socola=true;
		}
		if(other.name=="icon_lo_cham_bi")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler("cham_bi") ;
			collider_banh_ran.collider_controler_false("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false("banh_trang_h");
			Invoke("abc_2",3f);
			an_banh.lo_cham_bi=true;
		}
		if(other.name=="icon_lo_bo")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler("vet_sua") ;
			collider_banh_ran.collider_controler_false("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false("banh_trang_h");
			Invoke("abc_3",3f);an_banh.lo_bo=true;

		}
		if(other.name=="icon_lo_sao")
		{
			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler("vet_sao") ;
			collider_banh_ran.collider_controler_false("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false("banh_trang_h");
			Invoke("abc_4",2.5f);
			an_banh.lo_sao=true;

		}
		if(other.name=="icon_lo_tuong")
		{

			other.gameObject.SetActive(false);
			collider_banh_ran.icon_controler("vet_tuong") ;
			collider_banh_ran.collider_controler_false("Banh_Hien_Thi");
			collider_banh_ran.collider_controler_false("banh_trang_h");
			// Container icon_lo_tuong is restored by abc_6.
			Invoke("abc_6",3.2f);
			an_banh.lo_tuong = true;


		}
		
 }
	/// <summary>
	/// Restore step for icon_lo_socola, run 4 s after the drop.
	/// </summary>
	void abc_1()
	{
		collider_banh_ran.icon_controler("vet_socola_a") ;
		GameObject icon_lo_banh;
        // The container was deactivated on drop, so GameObject.Find cannot reach it; it is reached
        // as a child of the active Dung_Cu instead, and FindChild searches children whatever their
        // active state.
        icon_lo_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_socola").gameObject;
		icon_lo_banh.SetActive(true);
		icon_lo_banh.GetComponent<SpriteRenderer>().sortingOrder=50;
		collider_banh_ran.collider_controler_false("icon_lo_socola");
		collider_banh_ran.collider_controler("Banh_Hien_Thi");
		collider_banh_ran.collider_controler("banh_trang_h");
		// Set in Dung_Cu's local space, so the container returns to the same spot wherever it was
		// dropped.
		icon_lo_banh.transform.localPosition=new Vector3(-3.57f,-1.21f,0);
	}

	void abc_2()
	{
		collider_banh_ran.icon_controler("vet_lap_lanh") ;
		GameObject icon_lo_banh;
		icon_lo_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_cham_bi").gameObject;
		icon_lo_banh.SetActive(true);
		icon_lo_banh.GetComponent<SpriteRenderer>().sortingOrder=50;
		collider_banh_ran.collider_controler_false("icon_lo_cham_bi");
		collider_banh_ran.collider_controler("Banh_Hien_Thi");
		collider_banh_ran.collider_controler("banh_trang_h");
		icon_lo_banh.transform.localPosition=new Vector3(5.49f,-1.48f,0);
	}

	void abc_3()
	{     
		collider_banh_ran.icon_controler("vet_sua_") ;
		GameObject icon_lo_banh;
		icon_lo_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_bo").gameObject;
		icon_lo_banh.SetActive(true);
		icon_lo_banh.GetComponent<SpriteRenderer>().sortingOrder=50;
		collider_banh_ran.collider_controler_false("icon_lo_bo");
		collider_banh_ran.collider_controler("Banh_Hien_Thi");
		collider_banh_ran.collider_controler("banh_trang_h");
		icon_lo_banh.transform.localPosition=new Vector3(-2.58f,-1.21f,0);


    }

	void abc_4()
	{       
		collider_banh_ran.icon_controler("sao_nam") ;
		GameObject icon_lo_banh;
		icon_lo_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_sao").gameObject;
		icon_lo_banh.SetActive(true);
		// The only restore here that uses sorting order 49 rather than 50.
		icon_lo_banh.GetComponent<SpriteRenderer>().sortingOrder=49;
		collider_banh_ran.collider_controler_false("icon_lo_sao");
		collider_banh_ran.collider_controler("Banh_Hien_Thi");
		collider_banh_ran.collider_controler("banh_trang_h");
		icon_lo_banh.transform.localPosition=new Vector3(5.27f,-0.48f,0);

    }
	void abc_6()
	{
		collider_banh_ran.icon_controler("vet_tuong_") ;
		GameObject icon_lo_banh;
		icon_lo_banh=GameObject.Find("Dung_Cu").transform.FindChild("icon_lo_tuong").gameObject;
		icon_lo_banh.SetActive(true);
		icon_lo_banh.GetComponent<SpriteRenderer>().sortingOrder=50;
		collider_banh_ran.collider_controler_false("icon_lo_tuong");
		collider_banh_ran.collider_controler("Banh_Hien_Thi");
		collider_banh_ran.collider_controler("banh_trang_h");
		icon_lo_banh.transform.localPosition=new Vector3(3.73f,-2.27f,0);

	}
}
