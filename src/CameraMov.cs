/*
 * Moves the main camera toward a fixed viewpoint for each store position while
 * GameManager.current_level is 1. The static currentpos selects one of nine hard-coded rotation
 * and position pairs. The store's Next and Prev buttons change it, and the buying and upgrade
 * scripts read it. Update eases toward the chosen pose every frame. Other scripts enable or
 * disable this component to hand the camera to or from CameraAdjust.
 */
using UnityEngine;

public class CameraMov : MonoBehaviour {
	/// <summary>
	/// Shared store index, kept between 0 and 8 by the Next and Prev buttons; because it is static,
	/// every script reads the same value.
	/// </summary>
	public static int currentpos=0;
	bool isOne, isTwo, isThree, isFour, isFive, isSix, isSeven, isEight, isNine;

	// Use this for initialization
	void Start () {
		// Starting pose used before Update begins easing toward the pose for currentpos.
		transform.position = new Vector3(-175.7112f,-1.622067f,-103.71f);
		transform.rotation = Quaternion.Euler( 12.75f, 0f, 0f );

	
	}
	
	// Update is called once per frame
	void Update () {
		// In any other level this script leaves the camera where it is.
		if(GameManager.current_level==1){
			if(currentpos == 0){
				// Each frame covers a fixed share of the remaining gap (deltaTime*2), so the
				// motion slows near the target; at 60 fps each frame moves about 3.3% of the
				// distance left.
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(32f, 142f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(118.3f, 9f, 116.8f), Time.deltaTime*2);
			}
			if(currentpos == 1){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(36.4f, 144f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(128f, 10.79f, 118.63f), Time.deltaTime*2);
			}
			if(currentpos == 2){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(32f, 147.2f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(135.7f, 9.33f, 119.35f), Time.deltaTime*2);
			}
			if(currentpos == 3){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(32f, 147.2f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(144f, 9f, 118.9f), Time.deltaTime*2);
			}
			if(currentpos == 4){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(32f, 147.2f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(153.5f, 9f, 120.5f), Time.deltaTime*2);
			}
			if(currentpos == 5){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(36f, 116.5f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(151.2f, 12f, 129.2f), Time.deltaTime*2);
			}
			if(currentpos == 6){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(36f, 116.5f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(156f, 10f, 140.2f), Time.deltaTime*2);
			}
			if(currentpos == 7){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(34f, 76f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(141f, 12f, 142f), Time.deltaTime*2);
			}
			// Position 8 is the last pose, since Next stops there.
			if(currentpos == 8){
				transform.rotation = Quaternion.Slerp( transform.rotation, Quaternion.Euler(33.4f, 24f, 0f), Time.deltaTime * 2f );
				transform.position = Vector3.Lerp(transform.position, new Vector3(140.4f, 9.1f, 138.1f), Time.deltaTime*2);
			}
		}
	}
}
