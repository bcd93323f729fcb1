using UnityEngine;

public class parallax_sand : MonoBehaviour {
	
	public float off = 0.03f;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = new Vector3(transform.position.x + off*Time.deltaTime, transform.position.y, transform.position.z);
		
		// Wraps the sand back to -12.517 after it passes 12.527, a span of about 25.04 units.
		if(transform.position.x>=12.52723f)
		{
			
			
			var adj = transform.position;
			adj.x = -12.51678f;
			transform.position = adj;
			
		}
	
	
	}
}
