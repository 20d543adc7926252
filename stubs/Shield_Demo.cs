// Stand-in for the shield effect (art): only the colour change the game starts.
using UnityEngine;
using System.Collections;

public class Shield_Demo : MonoBehaviour {

	public Color color = new Color(1f, 1f, 1f, 1f);

	/// <summary>Fades the shield in over 0.5 s, in five steps.</summary>
	public IEnumerator ChangeColor() {
		for (int i = 1; i <= 5; i++) {
			color = new Color(color.r, color.g, color.b, i / 5f);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
