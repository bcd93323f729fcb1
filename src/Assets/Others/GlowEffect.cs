using UnityEngine;

[System.Serializable]
public class GlowEffect : MonoBehaviour {

	// Use this for initialization
	public int speed;
	
	public GlowEffect() { 
		speed = 5;
		}
	
	public virtual void Start () {
	}
	// Update is called once per frame
	public virtual void Update () {
        // The angle scales with deltaTime, so the spin rate is per second, not per frame.
        transform.RotateAroundLocal(new Vector3(0, 0, 1), Time.deltaTime * speed); // rotate around z-axis
	}
}
