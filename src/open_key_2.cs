/*
 * Runs the purchase panel that unlocks level 3, branching on the clicked object's name so one
 * script serves several buttons under KHOA. Buying needs an_banh._score of at least 5. Confirming
 * saves the khoa2 flag and takes 5 points off shortly after. Update checks the flag every frame.
 */
using UnityEngine;

public class open_key_2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The flag lives in PlayerPrefs, so the unlock is applied again after a restart; level_3
		// and KHOA must be active and findable or these lines throw.
		if (PlayerPrefs.GetInt ("khoa2") == 1) {
			GameObject level = GameObject.Find ("level_3");
			level.gameObject.GetComponent<Collider2D> ().enabled = true;
			// FindChild on KHOA's transform still reaches the lock icon while it is inactive.
			GameObject lockIcon = GameObject.Find ("KHOA").transform.FindChild ("khoa_2").gameObject;
			lockIcon.SetActive(false);
		}
	}
    void OnMouseDown()
    {
        // Closes the level-2 confirm panel first, then shows the overlay and exactly one result
        // panel: score 4 shows False, score 5 shows SetActive_2.
        if (this.name == "khoa_2")
        {
            GameObject otherPanel = GameObject.Find("KHOA").transform.FindChild("SetActive").gameObject;
            otherPanel.SetActive(false);
            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(true);
            if (an_banh._score < 5)
            {
                GameObject failPanel = GameObject.Find("KHOA").transform.FindChild("False").gameObject;
                failPanel.SetActive(true);
            }
            if (an_banh._score >= 5)
            {
                GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive_2").gameObject;
                confirm.SetActive(true);
            }
        }
        // Same close handling as the level-2 script: hides direct children of KHOA tagged Close,
        // then the overlay.
        if (this.name == "close_1")
        {
            GameObject root = GameObject.Find("KHOA");
            foreach (Transform child in root.transform)
            {
                if (child.tag == "Close")
                {
                    child.gameObject.SetActive(false);
                }
            }
            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(false);
        }

        if (this.name == "yes_2")
        {
            GameObject complete = GameObject.Find("KHOA").transform.FindChild("Compelete").gameObject;
            complete.SetActive(true);

            GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive_2").gameObject;
            confirm.SetActive(false);
            // Compelete opens whatever the score, but only a score of at least 5 saves the flag;
            // e.g. score 8 drops to 3 after 0.1 s.
            if (an_banh._score >= 5)
            {
                PlayerPrefs.SetInt("khoa2", 1);
                PlayerPrefs.Save();
                Invoke("tru_tien_2", 0.1f);
            }

        }
        if (this.name == "no_2")
        {

            GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive_2").gameObject;
            confirm.SetActive(false);

            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(false);
        }
	
			if (this.name == "done") {
				GameObject complete = GameObject.Find ("KHOA").transform.FindChild ("Compelete").gameObject;
				complete.SetActive (false);
            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(false);
			}
    }


    /// <summary>
    /// Called by name through Invoke, so renaming it stops the deduction.
    /// </summary>
    void tru_tien_2()
    {
        an_banh._score -= 5;
    }
}
