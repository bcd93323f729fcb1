using UnityEngine;

[System.Serializable]
public class CritterDestroyer : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void OnTriggerEnter (Collider other)
    {
		// Only objects tagged "Critter" are removed. Other tags pass through.
		if(other.tag=="Critter")
			Destroy(other.gameObject);
	}
}
