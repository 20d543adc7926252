/*
 * Scales this object to the screen each frame by dividing the screen size by the inspector width
 * and height. Background objects copy that size to the parent's BoxCollider, and priteLevel
 * objects reset their own collider to unit size.
 */
using UnityEngine;
using System;

public class ButtonResize : MonoBehaviour {

    public float width, height;
	private BoxCollider collider;
	// Use this for initialization
	void Start () {
		collider = transform.parent.GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		// Example: with width 800 and a 1600-pixel-wide screen, the x scale becomes 2.
		transform.localScale = new Vector3(Screen.width/width,Screen.height/height,1);
		if(collider != null && transform.name.Contains("Background")){
		collider.size = new Vector3(Screen.width/width,Screen.height/height,1);
		} else if(transform.name.Contains("priteLevel")){
			transform.GetComponent<BoxCollider>().size= new Vector3(1f,1f,1);
		}
	}
}
