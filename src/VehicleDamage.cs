/*
 * Reacts to physics hits on the car only while GameManager.current_level is 2 and no shield is on.
 * Each counted hit plays crash sounds, puts out a burst of sparks at the first contact point,
 * lowers health through HealthBar and shakes the camera. When DecreaseHealth returns "Over", the
 * car is frozen, the blast object is shown, the shared input and power-up flags are cleared and
 * DestroyCar runs. GotoMenu takes a similar path through StartMenu. Both coroutines end by
 * restoring the static isLive and zvalue and then deactivating the car object.
 */
using UnityEngine;
using System.Collections;

public class VehicleDamage : MonoBehaviour 
{

	[Range(20, 90)]
	public float impactDirManipulator;		 //manipulate the collision impact effect where values are between 20 to 90

	public float maxMoveDelta = 1.0f;
	public float maxCollisionStrength = 50.0f;
	public float YforceDamp = 0.1f;
	public float demolutionRange = 0.5f;
	public MeshFilter[] optionalMeshList;
	/// <summary>
	/// Static, so other classes can read it; Start and the end of both coroutines set it true, and
	/// a fatal hit or GotoMenu sets it false.
	/// </summary>
	public static bool isLive = true;
	public AudioSource hardCrashSound;
	public AudioSource lowCrashSound;

	private MeshFilter[] meshfilters;
	private float sqrDemRange;
	/// <summary>
	/// Set to the car's z after each reset in DestroyCar or StartMenu.
	/// </summary>
	public static float zvalue = -75f;
	public ParticleEmitter spark;

	public GameObject blast;
	
	void Start () 
	{
		isLive = true;
		// A non-empty optionalMeshList is used as given; otherwise every MeshFilter on this object
		// and its children is collected.
		if (optionalMeshList.Length >0)
		{
			meshfilters = optionalMeshList;
		}
		else
		{
			meshfilters = GetComponentsInChildren<MeshFilter>();
		}
		sqrDemRange = demolutionRange*demolutionRange;
	}

	
	void OnCollisionEnter (Collision collision) 
	{
		if (GameManager.current_level != 2)
			return;

		// Hits from "car"-tagged objects or objects whose name contains "Road" are ignored, as is
		// every hit while the shield is on.
		if (collision.gameObject.CompareTag ("car") || collision.gameObject.name.Contains ("Road") || GameManager.isShield) {
			return;
		}
		
		var relativeVelocity = collision.relativeVelocity;

		// Scales down the vertical part of the impact, so with YforceDamp 0.1 a vertical speed of
		// 10 counts as 1.
		relativeVelocity.y *= YforceDamp;

		var compDirection = this.transform.position - collision.contacts[0].point;

		float forceX = relativeVelocity.magnitude *  Vector3.Dot(collision.contacts[0].normal, compDirection.normalized);

		// The hard crash sound plays only if the contact point is more than 2 units from the car's
		// pivot and the sound isn't already playing.
		if (!hardCrashSound.isPlaying && compDirection.magnitude > 2f) {
			hardCrashSound.Play();
		}

		if (!lowCrashSound.isPlaying) {
			lowCrashSound.Play();
		}
		
		spark.transform.position = collision.contacts[0].point;
		// emit is turned off again right after Emit() so the emitter gives one burst instead of
		// spawning particles without stop.
		spark.emit = true;
		spark.Emit ();
		spark.emit = false;

		string health = HealthBar.DecreaseHealth();
		if (health.Equals ("Over")) {
			isLive = false;
			// Assigning constraints replaces all earlier ones, so only Z is frozen here.
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
			blast.transform.position = transform.position;
			blast.SetActive(true);
			CarMainButton.isAcce = false;
			CarMainButton.isBreak = false;
			GameManager.isMagnet = false;
			GameManager.isShield = false;
			GameManager.isDoubleCoin = false;
			StartCoroutine (DestroyCar());

		}



		// Runs on every counted hit, the fatal one included.
		CameraShake.Shake();
	}

	IEnumerator DestroyCar() {
		yield return new WaitForSeconds (0.5f);

		// The car drops 20 units and is then held at that height by freezing Y for 5 seconds.
		transform.position += new Vector3 (0, -20, 0);

		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;

		yield return new WaitForSeconds (5f);
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;

		// x and y are set to fixed values and z is kept, so the car restarts where it ended along
		// z.
		transform.position = new Vector3 (2.2f, -10, transform.position.z);
		transform.rotation = Quaternion.Euler (0f, 0f, 0f);
		
		blast.SetActive(false); 

		transform.rotation = Quaternion.Euler (0f, 0f, 0f);

		isLive = true;
		zvalue = transform.position.z;

		// The interstitial is requested only when the counter is even, which is every second call
		// to DestroyCar or GotoMenu.
		if (GameManager.ad_counter % 2 == 0) {
			GameObject.Find("GameManager").GetComponent<Adm>().ShowInterstitial();
		}

		GameManager.ad_counter++;
		GameObject.Find ("GameManager").GetComponent<GameManager> ().StartEndPanel ();

		// Stores the negated z of the reset car.
		GameManager.lastposz = -transform.position.z;

		this.gameObject.SetActive (false);
	}

	public void GotoMenu() {
		isLive = false;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;

		CarMainButton.isAcce = false;
		CarMainButton.isBreak = false;
		GameManager.isMagnet = false;
		GameManager.isShield = false;
		GameManager.isDoubleCoin = false;
		StartCoroutine (StartMenu());

		if (GameManager.ad_counter % 2 == 0) {
			GameObject.Find("GameManager").GetComponent<Adm>().ShowInterstitial();
		}
		GameManager.ad_counter++;
	}

	IEnumerator StartMenu() {
		yield return new WaitForSeconds (1.1f);
		
		transform.position += new Vector3 (0, -20, 0);

		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;

		transform.position = new Vector3 (2.2f, -10, transform.position.z);
		transform.rotation = Quaternion.Euler (0f, 0f, 0f);

		transform.rotation = Quaternion.Euler (0f, 0f, 0f);
		
		isLive = true;
		zvalue = transform.position.z;


		GameManager.kms = 0;
		GameManager.tenscore = 0;

		GameManager.temp_coins = GameManager.coins;

		CarAI.StopCarAIGeneration ();

		CameraAdjust.flag_menu = true;

		GameManager.lastposz = -transform.position.z;


		this.gameObject.SetActive (false);
	}
}
