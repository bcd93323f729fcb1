/*
 * Floating text that turns to the "center pivot" object's y rotation, or to 180 if that object is
 * absent. It rises at speed units per second, and once it is more than 0.5 from its start it
 * shrinks until it is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class FontPopUp : MonoBehaviour {
	
	
	public FontPopUp()
	{
		speed = 2;
	}
	
	Vector3 oriPos;
	public float speed;
	
	// Use this for initialization
	public virtual void Start () {
		
		this.oriPos = transform.position;
		
        float yRot = 180;
        GameObject mainCamera = GameObject.Find("center pivot");
        if (mainCamera)
            yRot = mainCamera.transform.localEulerAngles.y;
        
        this.transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, yRot, transform.localEulerAngles.z);
}
	
	// Update is called once per frame
	public virtual void Update () {
		
        this.transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * speed, transform.position.z);

        if (Vector3.Distance(transform.position, oriPos) > 0.5f)
            this.transform.localScale -= new Vector3(0.1f, 0.01f, 0.1f);

        if (transform.localScale.x <= 0)
            GameObject.Destroy(this.gameObject);

	}
}
