/*
 * Stretches the object along local Y by 0.1 every frame.
 */
using UnityEngine;

public class ScaleRope : MonoBehaviour {

public void Start () {

}

public void Update () {
transform.localScale +=new Vector3(0,0.1f,0);
}
}
