/*
 * Scrolls one ground piece right at off units per second. Past x 21.75083 the piece jumps to
 * 10.189948 units left of the piece before it in a cycle: ground1 goes behind ground4, ground2
 * behind ground1, ground3 behind ground2, ground4 behind ground3. Four pieces form an endless
 * strip. Escape quits the application.
 */
using UnityEngine;

public class parallax_g1 : MonoBehaviour {
	
	public float off = 0.03f;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scaled by deltaTime, so the scroll speed does not depend on frame rate.
		transform.position = new Vector3(transform.position.x + off*Time.deltaTime, transform.position.y, transform.position.z);
		
		// A piece with any other name passes this threshold without wrapping.
		if(transform.position.x>=21.75083f)
		{
			
			
			if(transform.name == "ground1")
			{
				
				var c1 = GameObject.Find("ground4").transform.position.x - 10.189948f;
				
				
				var adj = transform.position;
				adj.x = c1;
				transform.position = adj;
				
			}
			if(transform.name == "ground2")
			{
				
				var c2 = GameObject.Find("ground1").transform.position.x - 10.189948f;
				
				
				var adj2 = transform.position;
				adj2.x = c2;
				transform.position = adj2;
				
				
			}
			
			if(transform.name == "ground3")
			{
				
				var c3 = GameObject.Find("ground2").transform.position.x - 10.189948f;
				
				
				var adj3 = transform.position;
				adj3.x = c3;
				transform.position = adj3;
				
			}
			
			if(transform.name == "ground4")
			{
				
				var c4 = GameObject.Find("ground3").transform.position.x - 10.189948f;
				
				var adj4 = transform.position;
				adj4.x = c4;
				transform.position = adj4;
				
			}
			
			
			
			
			
		}
		
		//quit with esc key
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
	
	}
}
