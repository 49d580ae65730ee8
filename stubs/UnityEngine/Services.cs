// A stand-in for the Unity engine's services, not Unity: saved settings in memory, random numbers, time, input
// and level loading as set and read by the host (example/), and plain stand-ins for Unity Analytics and Unity Ads
// that do no network and print one line of what they were asked.
using System.Collections.Generic;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) => prefs.GetValueOrDefault (key) is int value ? value : 0;
		public static string GetString (string key) => prefs.GetValueOrDefault (key) as string ?? "";
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static void SetString (string key, string value) => prefs[key] = value;
		public static void DeleteAll () => prefs.Clear ();
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Time {
		public static float deltaTime;
	}

	public class Gyroscope {
		public bool enabled;
		public Vector3 rotationRateUnbiased;
	}

	public static class Input {
		public static Gyroscope gyro = new Gyroscope ();
	}

	public static class Application {
		public static int loadedLevel;
		public static bool quitRequested;

		/// <summary>
		/// Only records the index, unlike Unity, which loads that level; Player.Run then loads it.
		/// </summary>
		public static void LoadLevel (int index) => loadedLevel = index;
		public static void Quit () => quitRequested = true;
	}
}

namespace UnityEngine.Analytics {
	public static class Analytics {
		public static void Transaction (string productId, decimal amount, string currency, string receiptPurchaseData, string signature) {
			System.Console.WriteLine ("Analytics.Transaction: " + productId + " " + amount + " " + currency);
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () => System.Console.WriteLine ("Advertisement.Show");
	}
}
