using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

/// <summary>
/// A singleton class that separates the details of using our social API
/// from the actual game. This class also ensures that we don't sign in
/// more than once at a time.
/// </summary>
public class GameManager1 { // This is pure-C# singleton; could also be MonoBehaviour singleton, it's your taste that matters.
  /// <summary>
  /// Constructor is public, so other instances can be made besides Instance; they share the static
  /// Social state but not the flags below.
  /// </summary>
  public GameManager1() {
  }

  /// <summary>
  /// Never null: sInstance is set by its static initializer before first access.
  /// </summary>
  public static GameManager1 Instance {
    get { return sInstance; }
  }
  private int mLevel;
  bool mAuthenticating = false;
  Dictionary<string, bool> mUnlockedAchievements = new Dictionary<string, bool>();
  Dictionary<string, int> mPendingIncrements = new Dictionary<string, int>();
  /// <summary>
  /// Holds the last score passed to ReportScore while signed in, which is not necessarily the
  /// largest one.
  /// </summary>
  int mHighestPostedScore = 0;

  /// <summary>
  /// Begins the authentication process. If we are already authenticated
  /// or authenticating, this method has no effect.
  /// </summary>
  public void Authenticate() {
    // A second call while the sign-in callback is still pending returns here, so only one
    // authentication runs at a time.
    if (Authenticated || mAuthenticating) {
      Debug.LogWarning("Ignoring repeated call to Authenticate().");
      return;
    }

    // Enable/disable this as you require.
    PlayGamesPlatform.DebugLogEnabled = false;

    // Activate the Play Games platform. This will make it the default
    // implementation of Social.Active
    PlayGamesPlatform.Activate();

    // Optional: set the default Leaderboard to display when using 
    // Social.ShowLeaderboardUI()
     ((PlayGamesPlatform)Social.Active).SetDefaultLeaderboardForUI("LEADERBOARD_ID_PLACEHOLDER");

    // Set before the call so Authenticating reads true until the callback runs; the callback
    // clears it on both success and failure.
    mAuthenticating = true;
    // Attempt to log the user in
    Social.localUser.Authenticate((bool success) => {
      mAuthenticating = false;
      if (success) {
        // if we signed in successfully, post the high score
        PostToLeaderboard((int)GameManager.highscore);
        
        // The "ftg" pref is set before any report is sent, so this block runs once per stored
        // preferences, even if the reports below fail.
        if (PlayerPrefs.GetInt("ftg", 0) == 0) {            
          PlayerPrefs.SetInt("ftg", 1);          
          // Each achievement is first reported at 0 progress. The ones the stored high score
          // already reaches are then reported at 100. No callback is awaited, so the order in
          // which these complete is up to the platform.
          Social.ReportProgress("ACHIEVEMENT_100_POINTS_ID_PLACEHOLDER", 0.0f, success1 => {              
          });

          Social.ReportProgress("ACHIEVEMENT_500_POINTS_ID_PLACEHOLDER", 0.0f, success1 => {              
          });
          Social.ReportProgress("ACHIEVEMENT_1000_POINTS_ID_PLACEHOLDER", 0.0f, success1 => {              
          });
          Social.ReportProgress("ACHIEVEMENT_5000_POINTS_ID_PLACEHOLDER", 0.0f, success1 => {            
          });
          Social.ReportProgress("ACHIEVEMENT_10000_POINTS_ID_PLACEHOLDER", 0.0f, success1 => {            
          });
          // These are separate ifs, not else-if: a high score of 5200 reports 100, 500, 1000 and
          // 5000 at full progress.
          if((int)GameManager.highscore >= 100){
            Social.ReportProgress("ACHIEVEMENT_100_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {                
            });
          } if((int)GameManager.highscore >= 500){
            Social.ReportProgress("ACHIEVEMENT_500_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {                
            });
          } if((int)GameManager.highscore >= 1000){
            Social.ReportProgress("ACHIEVEMENT_1000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {                
            });
          }if((int)GameManager.highscore >= 5000){
            Social.ReportProgress("ACHIEVEMENT_5000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {                
            });
          }if((int)GameManager.highscore >= 10000){
            Social.ReportProgress("ACHIEVEMENT_10000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {                
            });

          }
        }
        
      } else { 
        Debug.LogWarning("Failed to sign in with Google Play Games.");
        
      }
    });
  }


  /// <summary>
  /// Returns whether or not we are currently authenticating (that is, 
  /// in the process of logging the user in).
  /// </summary>
  public bool Authenticating {
    get {
      return mAuthenticating;
    }
  }


  /// <summary>
  /// Returns whether or not we are authenticated. Before you attempt to
  /// perform social operations, you should check this property to see if
  /// if we are authenticated. If not, you can optionally call Authenticate()
  /// and then try again when the authentication process finishes successfully.
  /// </summary>
  public bool Authenticated {
    get {
      // Reads live platform state instead of a cached flag, so a sign-out is seen on the next
      // read.
      return Social.Active.localUser.authenticated;
    }
  }

  /// <summary>
  /// Signs out of Google Play Games.
  /// </summary>
  public void SignOut() {
    ((PlayGamesPlatform)Social.Active).SignOut();
  }

  /// <summary>
  /// Shows the Leaderboard UI.
  /// </summary>
  public void ShowLeaderboardUI() {
    //  Leaderboard
    if (Authenticated) {
      Social.ShowLeaderboardUI();   
    }
  }
  
  /// <summary>
  /// Shows the Achievements UI.
  /// </summary>
  public void ShowAchievementsUI() {
    //  Achievement
    if (Authenticated) {      
      Social.ShowAchievementsUI();    
    }
  }


  /// <summary>
  /// Submits the score to the leaderboard if we are authenticated.
  /// </summary>
  public void PostToLeaderboard(int score) {
    // When not signed in, the score is dropped, not queued.
    if (Authenticated) {
      // The result is ignored; mHighestPostedScore is updated whether or not the report succeeds.
      Social.ReportScore(score, "LEADERBOARD_ID_PLACEHOLDER", success => {
      });
      mHighestPostedScore = score;
    }
  }


  /// <summary>
  /// Reports full progress for every threshold the stored high score reaches, without checking
  /// Authenticated. Repeat calls re-report achievements already reached.
  /// </summary>
  public void AchUnlock() {
    
    if ((int)GameManager.highscore >= 100) {
      Social.ReportProgress("ACHIEVEMENT_100_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {            
      });
    }
    if ((int)GameManager.highscore >= 500) {
      Social.ReportProgress("ACHIEVEMENT_500_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {            
      });
    }
    if ((int)GameManager.highscore >= 1000) {
      Social.ReportProgress("ACHIEVEMENT_1000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {      
       });
    }    
    if ((int)GameManager.highscore >= 5000) {
      Social.ReportProgress("ACHIEVEMENT_5000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {      
        });
    }
    
    if ((int)GameManager.highscore >= 10000) {
      Social.ReportProgress("ACHIEVEMENT_10000_POINTS_ID_PLACEHOLDER", 100.0f, success1 => {      
       });
    }

  }


  static GameManager1 sInstance = new GameManager1();
}
