/*
 * Lets the player drag a sprite with the mouse, drawing it at sortingOrder 100 while held. On
 * release it always snaps back to its starting position and its saved order.
 */
using UnityEngine;

public class controllmouse : MonoBehaviour {

    public Vector3 taget_old;

    Vector3 screenPoint;

    Vector3 offset;

    int t;

    void Start()
    {
        t = GetComponent<SpriteRenderer>().sortingOrder;
        taget_old = transform.localPosition;
    }

    void OnMouseDown()
    {
        screenPoint = gameObject.transform.localPosition;
        // offset keeps the grab point under the cursor instead of jumping the sprite's origin to
        // it.
        offset = gameObject.transform.localPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        GetComponent<SpriteRenderer>().sortingOrder = 100;
    }

    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.localPosition.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.localPosition = curPosition;
    }

    void OnMouseUp()
    {
        transform.localPosition = taget_old;

        GetComponent<SpriteRenderer>().sortingOrder = t;
    }
}
