// Stand-in for the Google Play Games plugin (sign-in service): signs in after about a second of
// game time and keeps what is reported to it, printing it when its UIs are shown.
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi {
}

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {

		public static bool DebugLogEnabled;
		static PlayGamesPlatform sInstance;

		PlayGamesUser user = new PlayGamesUser();
		string defaultBoard;
		Dictionary<string, long> scores = new Dictionary<string, long>();
		Dictionary<string, double> progress = new Dictionary<string, double>();

		/// <summary>Makes the one instance Social.Active.</summary>
		public static PlayGamesPlatform Activate() {
			if (sInstance == null) sInstance = new PlayGamesPlatform();
			Social.Active = sInstance;
			return sInstance;
		}

		public ILocalUser localUser {
			get { return user; }
		}

		public void SetDefaultLeaderboardForUI(string id) {
			defaultBoard = id;
		}

		public void SignOut() {
			user.authenticated = false;
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (user.authenticated) scores[board] = score;
			if (callback != null) callback(user.authenticated);
		}

		public void ReportProgress(string achievementID, double value, Action<bool> callback) {
			if (user.authenticated) progress[achievementID] = value;
			if (callback != null) callback(user.authenticated);
		}

		public void ShowLeaderboardUI() {
			Debug.Log("Leaderboards (default " + defaultBoard + "):");
			foreach (KeyValuePair<string, long> s in scores) Debug.Log(s.Key + ": " + s.Value);
		}

		public void ShowAchievementsUI() {
			Debug.Log("Achievements:");
			foreach (KeyValuePair<string, double> a in progress) Debug.Log(a.Key + ": " + a.Value + "%");
		}
	}

	class PlayGamesUser : ILocalUser {

		public bool authenticated { get; set; }

		/// <summary>Signs in on a later frame, through a helper object that waits.</summary>
		public void Authenticate(Action<bool> callback) {
			GameObject go = new GameObject("PlayGamesSignIn");
			SignInWait w = go.AddComponent<SignInWait>();
			w.user = this;
			w.callback = callback;
		}
	}

	class SignInWait : MonoBehaviour {

		public PlayGamesUser user;
		public Action<bool> callback;
		float timer = 0f;

		void Update() {
			timer += Time.deltaTime;
			if (timer < 1f) return;
			user.authenticated = true;
			Destroy(gameObject);
			if (callback != null) callback(true);
		}
	}
}
