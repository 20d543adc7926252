/*
 * Tapping it opens the achievements UI through GameManager1.Instance.
 */
using UnityEngine;

public class AchButton : MonoBehaviour {
	void OnClick () {
		GameManager1.Instance.ShowAchievementsUI();
	}
}
