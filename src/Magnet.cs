/*
 * While the magnet power-up is on, pulls in coins near the car. Each physics step lays seven probe
 * points across the road and sphere-casts from them for coins. The first coin found flies up and
 * fades while the coin count rises.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {

	RaycastHit hit;
	Vector3 p1, p2, p3, p4, p5, p6, p7;

	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject cube5;
	public GameObject cube6;
	public GameObject cube7;

	// Use this for initialization
	void Start () {
	
	}
	float radious;

	void FixedUpdate () {

		#region New Ray
		Vector3 forward = transform.TransformDirection(Vector3.up);

		// p1 sits 1.5 below and 6 ahead of the car; the others sit 3.5, 7 and 10.5 to either side,
		// so radius-5 spheres overlap and span about 15.5 each way.
		p1 = transform.position + -transform.up * 1.5f + transform.forward * 6;
		p2 = p1 + transform.right * 3.5f;
		p3 = p1 + -transform.right * 3.5f;
		p4 = p1 + transform.right * 7;
		p5 = p1 + -transform.right * 7;
		p6 = p1 + transform.right * 10.5f;
		p7 = p1 + -transform.right * 10.5f;

		cube1.transform.position = p1;
		cube2.transform.position = p2;
		cube3.transform.position = p3;
		cube4.transform.position = p4;
		cube5.transform.position = p5;
		cube6.transform.position = p6;
		cube7.transform.position = p7;

		radious = 5;
		// Casts go 1 unit along the car's up axis on the Coin layer only. The || chain stops at
		// the first hit, so hit holds that coin and at most one coin is taken per step.
		if(Physics.SphereCast(p1, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p2, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p3, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p4, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p5, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p6, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))  ||
			Physics.SphereCast(p7, radious, forward, out hit, 1, 1 << LayerMask.NameToLayer("Coin"))
			)
		{
			if(GameManager.isMagnet){

				// Disabling the coin's capsule keeps later casts from finding the same coin again.
				hit.collider.GetComponent<CapsuleCollider>().enabled = false;
				CallMagnet(hit.collider.gameObject.transform.parent.gameObject);
			}
		}
		#endregion 
	}

	public void CallMagnet(GameObject go){

		iTween.MoveTo(go,iTween.Hash("position",new Vector3(go.transform.position.x,go.transform.position.y + 10,go.transform.position.z)
			,"time",0.9f));

		iTween.FadeTo(go, iTween.Hash("alpha", 0, "time",0.8f));
		if (GameManager.isDoubleCoin) {
			GameManager.coins +=2;
		} else {
			GameManager.coins++;
		}
	
	}

	public void DestroyDiamond(GameObject go){
		iTween.FadeTo(go, iTween.Hash("alpha", 0, "time", 0));
	}
}
