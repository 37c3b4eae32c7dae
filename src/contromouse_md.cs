/*
 * Drags a sprite like controllmouse, but an_banh can freeze the drag through cannotMove, and
 * release does not return it to its start.
 */
using UnityEngine;

public class contromouse_md : MonoBehaviour
{
    public Vector3 taget_old;

    Vector3 screenPoint;

    Vector3 offset;

    public bool cannotMove = false;

    int t;
	void Start ()
    {
        t = GetComponent<SpriteRenderer>().sortingOrder;
        taget_old = transform.localPosition;
	}
	void OnMouseDown()
    {
        screenPoint = gameObject.transform.localPosition;
        offset = gameObject.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Cleared on each press, so a freeze only lasts for the rest of the current drag.
        cannotMove = false;
        GetComponent<SpriteRenderer>().sortingOrder = 100;
    }

    void OnMouseDrag()
    {
        if (cannotMove == false)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.localPosition.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.localPosition = curPosition;
        }
    }

    void OnMouseUp()
    {
        cannotMove = false;
        GetComponent<SpriteRenderer>().sortingOrder = t;
    }
}
