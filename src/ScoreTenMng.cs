/*
 * Animates pooled score markers from the lane where something was scored to a fixed point, then
 * counts them into GameManager.tenscore, which the label shows each frame. Start copies the four
 * inspector pools into statics so the static CallAnim can reach them. Each pool holds five
 * markers, one pool per lane.
 */
using UnityEngine;

public class ScoreTenMng : MonoBehaviour {
	public GameObject[] score1;
	public GameObject[] score2;
	public GameObject[] score3;
	public GameObject[] score4;
	static GameObject[] Score1;
	static GameObject[] Score2;
	static GameObject[] Score3;
	static GameObject[] Score4;
	static GameObject game; 
	static Vector2 pos1 = new Vector2 (-107, -191);
	static Vector2 pos2 = new Vector2 (-40, -191);
	static Vector2 pos3 = new Vector2 (24, -191);
	static Vector2 pos4 = new Vector2 (92, -191);


	public UILabel tenscore;
	static float[] xlane = {-4.617407f,-1.197571f,2.410218f,5.770412f};
	
	void Start () {
		Score1 = score1;
		Score2 = score2;
		Score3 = score3;
		Score4 = score4;
		// Stored so the static CallAnim can name this component's object as the tween's completion
		// target.
		game = gameObject;
		// Each pool must hold at least five objects, or this loop goes out of range.
		for (int i = 0; i < 5; i ++) {
			Score1[i].SetActive (false);
			Score2[i].SetActive (false);
			Score3[i].SetActive (false);
			Score4[i].SetActive (false);
		}
	}

	void Update () {
		tenscore.text = string.Empty + (GameManager.tenscore);
		
	}

	public static void CallAnim (float x) {
		int lane = 0;
		for (int i = 0; i < 4; i ++) {
			// The match is exact float equality, so x must be one of these lane values exactly;
			// any other x falls through to lane 0.
			if (x == xlane[i]) {
				lane = i;
				break;
			}
		}
		switch (lane) {
		case 0 :
			int temp1 = 0;
			// Takes the first inactive marker; if all five are active, temp1 stays 0 and marker 0
			// is restarted.
			for (int i = 0; i < 5; i ++) {
				if (!Score1[i].activeInHierarchy) {
					temp1 = i;
					break;
				}
			}
			Score1[temp1].SetActive(true);

			// Moves the marker to (-0.3, 0.5, 0) over 3 seconds, then calls ScaleToScore on this
			// object with the marker as its argument.
			iTween.MoveTo(Score1[temp1], iTween.Hash("position", new Vector3(-0.3f,0.5f,0), "time", 3, "oncomplete", "ScaleToScore", "oncompletetarget", game, "oncompleteparams", Score1[temp1]));
			
			break;
		case 1 :
			int temp2 = 0;
			for (int i = 0; i < 5; i ++) {
				if (!Score2[i].activeInHierarchy) {
					temp2 = i;
					break;
				}
			}
			Score2[temp2].SetActive(true);
			
			iTween.MoveTo(Score2[temp2], iTween.Hash("position", new Vector3(-0.3f,0.5f,0), "time", 3, "oncomplete", "ScaleToScore", "oncompletetarget", game, "oncompleteparams", Score2[temp2]));

			break;
		case 2 :
			int temp3 = 0;
			for (int i = 0; i < 5; i ++) {
				if (!Score3[i].activeInHierarchy) {
					temp3 = i;
					break;
				}
			}
			Score3[temp3].SetActive(true);
			
			iTween.MoveTo(Score3[temp3], iTween.Hash("position", new Vector3(-0.3f,0.5f,0), "time", 3, "oncomplete", "ScaleToScore", "oncompletetarget", game, "oncompleteparams", Score3[temp3]));

			break;
		case 3 :
			int temp4 = 0;
			for (int i = 0; i < 5; i ++) {
				if (!Score4[i].activeInHierarchy) {
					temp4 = i;
					break;
				}
			}
			Score4[temp4].SetActive(true);
			
			iTween.MoveTo(Score4[temp4], iTween.Hash("position", new Vector3(-0.3f,0.5f,0), "time", 3, "oncomplete", "ScaleToScore", "oncompletetarget", game, "oncompleteparams", Score4[temp4]));

			
			break;
		}

	}

	public void ScaleToScore (GameObject g) {
		// Runs once per finished tween, so each marker that arrives adds one to the count.
		GameManager.tenscore ++;
		g.GetComponent<AllScoreDisable> ().DisableScore ();
	}
}
