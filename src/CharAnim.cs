using UnityEngine;

public class CharAnim : MonoBehaviour {
	public Animation[] chars;
	public AnimationClip[] clips;

	// Use this for initialization
	void Start () {
		for(int i=0;i<chars.Length;i++){
			// Integer Random.Range excludes its maximum, so one of the first six clips is picked;
			// clips needs at least six.
			chars[i].clip = clips[Random.Range(0,6)];
			chars[i].Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
