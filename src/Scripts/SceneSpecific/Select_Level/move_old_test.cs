/*
 * When a Fire1 press hits something within 10000 units, slides obj toward the hit's x at a fixed y
 * and z.
 */
using UnityEngine;

[System.Serializable]
public class move_old_test : MonoBehaviour {
    public Transform obj;
    public RaycastHit hit;
    public bool move   = false;
    public float moveSpeed = 0.0f;
    public float moveTime;
    private float startTime;
    void  Update ()
    {
        if(Input.GetButtonDown("Fire1"))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast (ray, out hit, 10000))
            {
                move = true;
                startTime = Time.time;
            }	
        }	
        if(move)
        {
            float currentTime = Time.time;
            float diff = (currentTime - startTime);
            float percent = diff/moveTime;
            // Lerping from the current position with t = elapsed/moveTime moves faster than
            // linear. Once t reaches 1, the clamped lerp lands exactly on the target, and
            // Vector3's approximate equality then ends the move.
            obj.transform.position= Vector3.Lerp(obj.transform.position , new Vector3(hit.point.x,-0.7732553f,1.264831f), percent);
            if(obj.transform.position == new Vector3(hit.point.x,-0.7732553f,1.264831f))
                move = false;
        }
    }
}
