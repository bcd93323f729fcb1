/*
 * On start, marks itself collectable, sets value and weight to the same amount by Size (s 10, m
 * 20, l 30, xl 40), then logs them.
 */
using UnityEngine;

public class StaticCollectable : Collectable {
	
	public Size size;
	
	public StaticCollectable() {}
	
	public override void Start () {
		isCollectable = true;
		
		if (size == Size.s) {
			value = 10f;
			weight = 10f;
		}
		if (size == Size.m) {
			value = 20f;
			weight = 20f;
		}
		if (size == Size.l) {
			value = 30f;
			weight = 30f;
		}
		if (size == Size.xl) {
			value = 40f;
			weight = 40f;
		}
			
		PrintValues();
	}
}
