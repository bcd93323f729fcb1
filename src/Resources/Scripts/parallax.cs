/*
 * Moves the object right by off units per second and wraps it from x 9.19 back to about -9.17; at
 * 0.03 a full pass takes about 612 seconds.
 */
using UnityEngine;

[System.Serializable]
public class parallax : MonoBehaviour {
    public float off = 0.03f;
    void  Start ()
    {
    }	
    void  Update ()
    {
        transform.position = new Vector3(transform.position.x+(off * Time.deltaTime),transform.position.y,transform.position.z);
        if(transform.position.x >= 9.19f)
        {
            Vector3 resetPosition = transform.position;
            resetPosition.x = -9.165077f;
            transform.position = resetPosition;
        }
    }
}
