// Stand-in for the NGUI asset: only the members the game calls.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = new Color(1f, 1f, 1f);
}

public class UISprite : MonoBehaviour {
	public string spriteName = "";
	public Color color = new Color(1f, 1f, 1f);
}

public class UISlider : MonoBehaviour {
	float mValue;

	/// <summary>Kept between 0 and 1, so a bar filled past the end reads exactly 1.</summary>
	public float sliderValue {
		get { return mValue; }
		set { mValue = Mathf.Clamp(value, 0f, 1f); }
	}
}

public class UIButton : MonoBehaviour {
}

public static class NGUITools {
	/// <summary>Both ends included.</summary>
	public static int RandomRange(int min, int max) {
		return Random.Range(min, max + 1);
	}
}
