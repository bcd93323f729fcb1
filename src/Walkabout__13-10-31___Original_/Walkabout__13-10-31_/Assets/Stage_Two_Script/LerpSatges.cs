/*
 * Pans this object sideways with a one-finger drag, in the opposite direction to the finger. With
 * speed 0.1, a 10 px move to the right shifts x by 1 unit to the left.
 */
using UnityEngine;

[System.Serializable]
public class LerpSatges : MonoBehaviour
{
    public float speed;

    public LerpSatges() { speed = 0.1f; }


    public void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;

                float newPosition = -deltaPosition.x * speed;
                Vector3 position = transform.position;

                position.x += newPosition;
                transform.position = position;
            }
        }
    }
}
