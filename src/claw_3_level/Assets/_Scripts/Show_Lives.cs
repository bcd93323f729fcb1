using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this component changes nothing.
/// </summary>
public class Show_Lives : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}
	
}
