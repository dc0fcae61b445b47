/*
 * Lets the player drag an object with the mouse, then snaps it back to where it started. Press
 * records the grab offset and start position in the shared GameManager. Drag moves the object and
 * raises move events. Release restores the position. Objects with certain tags or names also play
 * sounds or set a flag.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    bool isDrag;
    private Vector3 screenPoint;
    private Vector3 offset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    void OnMouseDown()
    {

        // The offset keeps the grab point under the cursor so the object does not jump to the
        // mouse.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();
        isDrag = true;
        GameManager.Instance.old_position = gameObject.transform.position;
        if (transform.tag == "wheatToSeprate")
        {
            GameManager.Instance.p1 = true;
            GameObject.Find("click").GetComponent<AudioSource>().Play();
        }
        if (transform.tag == "bags")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
        }
    }

	void OnMouseDrag ()
		{
			Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;
			transform.position = objPos;
        if (gameObject.transform.name == "instrument" && !GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("rubing").GetComponent<AudioSource>().Play();
        }
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        // Return to the position saved on press, so every drop snaps back.
        gameObject.transform.position = GameManager.Instance.old_position;
    }
}
