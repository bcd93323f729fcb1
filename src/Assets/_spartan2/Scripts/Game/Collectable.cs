/*
 * Base for pickable objects holding isCollectable, value and weight; on Start an object not
 * flagged collectable loses its tag, and PrintValues logs all three fields.
 */
using UnityEngine;

public class Collectable : MonoBehaviour {
	
	internal bool isCollectable;
	internal float value;
	internal float weight;
	
	public Collectable() {}
	
	public virtual void Start () {
		if (!isCollectable) transform.tag = "Untagged";
	}
	
	public virtual void Collect () {
	}
	
	public virtual void PrintValues () {
		print("isCollectable " + isCollectable);
		print("value " + value);
		print("weight " + weight);
	}	
}
