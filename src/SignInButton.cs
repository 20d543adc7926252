/*
 * Sign-in and leaderboard button. Before sign-in, a click starts authentication and is remembered,
 * and Update opens the leaderboard once sign-in completes.
 */
using UnityEngine;

/// <summary>
/// Sign in button.
/// </summary>
public class SignInButton : MonoBehaviour {
  public UILabel label;
  public GameObject AchButton;
  /// <summary>
  /// The status.
  /// </summary>
  bool authenticated = false;
  bool clickflag = false;

  /// <summary>
  /// Start this instance.
  /// </summary>
  void Start () {
    // sAutoAuthenticate is static, so automatic sign-in runs only for the first instance started
    // in the app run.
    if (sAutoAuthenticate) {
      GameManager1.Instance.Authenticate();
      sAutoAuthenticate = false;
    }
  }

  void Update () {    
    authenticated = GameManager1.Instance.Authenticated;
    if (authenticated) {      
      if (clickflag) {
        GameManager1.Instance.ShowLeaderboardUI();
        clickflag = false;
      }
      label.text = "Leader\nboard";
      // The achievements button shows only while this button's world y is at or above -2.001.
      if (transform.position.y >= -2.001f) {
        AchButton.SetActive(true);
      } else {
        AchButton.SetActive(false);
      }
    }
  }
  
  /// <summary>
  /// Raises the click event.
  /// </summary>
  void OnClick() {
    if (authenticated) {
      GameManager1.Instance.ShowLeaderboardUI();
    } else {
      GameManager1.Instance.Authenticate();
      clickflag = true;
    }    
  }

  static bool sAutoAuthenticate = true;
}
