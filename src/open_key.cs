/*
 * Runs the purchase panel that unlocks level 2, branching on the clicked object's name so one
 * script serves the lock, close, yes, no and done buttons under KHOA. Buying needs an_banh._score
 * of at least 3. Confirming saves the khoa1 flag and takes 3 points off shortly after. Update
 * checks the flag every frame.
 */
using UnityEngine;

public class open_key : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The flag lives in PlayerPrefs, so the unlock is applied again after a restart; level_2
		// and KHOA must be active and findable or these lines throw.
		if (PlayerPrefs.GetInt ("khoa1") == 1) {
			GameObject level = GameObject.Find ("level_2");
			level.gameObject.GetComponent<Collider2D> ().enabled = true;
			// Children are reached through KHOA's transform because GameObject.Find does not
			// return inactive objects.
			GameObject lockIcon = GameObject.Find ("KHOA").transform.FindChild ("khoa_1").gameObject;
			lockIcon.SetActive (false);
		}
	}
    void OnMouseDown()
    {
       
        // Closes the level-3 confirm panel first, then shows the overlay and exactly one result
        // panel: score 2 shows False, score 3 shows SetActive.
        if (this.name == "khoa_1")
        {
            GameObject otherPanel = GameObject.Find("KHOA").transform.FindChild("SetActive_2").gameObject;
            otherPanel.SetActive(false);
            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(true);
            if (an_banh._score < 3)
            {
                GameObject failPanel = GameObject.Find("KHOA").transform.FindChild("False").gameObject;
                failPanel.SetActive(true);
            }
            if (an_banh._score >= 3)
            {
                GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive").gameObject;
                confirm.SetActive(true);
            }
        }
        // Only direct children of KHOA tagged Close are hidden; deeper descendants are not
        // visited.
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

        if (this.name == "yes_1")
        {
            GameObject complete = GameObject.Find("KHOA").transform.FindChild("Compelete").gameObject;
            complete.SetActive(true);

            GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive").gameObject;
            confirm.SetActive(false);
            // The Compelete panel opens whatever the score, but only a score of at least 3 saves
            // the flag; e.g. score 7 drops to 4 after 0.1 s.
            if (an_banh._score >= 3)
            {
                PlayerPrefs.SetInt("khoa1", 1);
                PlayerPrefs.Save();
                Invoke("tru_tien_1", 0.1f);

            }
        }
		if (this.name == "no_1")
        {
            GameObject confirm = GameObject.Find("KHOA").transform.FindChild("SetActive").gameObject;
            confirm.SetActive(false);

            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(false);
        }
        if (this.name == "done")
        {
            GameObject complete = GameObject.Find("KHOA").transform.FindChild("Compelete").gameObject;
            complete.SetActive(false);
            GameObject overlay = GameObject.Find("KHOA").transform.FindChild("ngu_nguoi").gameObject;
            overlay.SetActive(false);
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it stops the deduction.
    /// </summary>
    void tru_tien_1()
    {
        an_banh._score -= 3;
    }
}
