/*
 * Lets the player drag this object up and down with the mouse, keeping its y between -34 and 36.
 * The pointer is projected onto the z = 0 plane, and the grab offset keeps the object from jumping
 * to the pointer.
 */
using UnityEngine;

[System.Serializable]
public class CreditSwipe : MonoBehaviour {
    private Plane plane;
    private bool dragging = false;
    private Vector3 offset;
	public virtual void Start () {
        plane = new Plane(-Vector3.forward, new Vector3(0, 0, 0));
	}
	
	public virtual Vector3 GetMousePos() {
		var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		var distance = 0f;
		// Returns Vector3.zero when the ray misses the plane, for example when it runs parallel to
		// it.
		return (plane.Raycast (ray, out distance)) ? ray.GetPoint (distance) : Vector3.zero;
	}
	
	public virtual void OnMouseDown ()
    {
        dragging = true;
        offset = transform.position - GetMousePos();
	}

	public virtual void Update () {
        // Above 36 the object snaps back to 36 and the drag ends; releasing the mouse button also
        // ends it.
        if (transform.position.y <= 36)
        {
            if (dragging && Input.GetMouseButton(0) && transform.position.y > -34 && transform.position.y <= 36)
            {
                float currentYPos = Mathf.Max(GetMousePos().y + offset.y, -34);
                transform.position = new Vector3(transform.position.x, currentYPos, transform.position.z);
            }
            else
            {
                dragging = false;
            }
        }
        else
        {
           dragging = false;
           transform.position = new Vector3(transform.position.x, 36, transform.position.z);
        }

        
	}
}
