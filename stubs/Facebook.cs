// Stand-in for the Facebook SDK, a sign-in service: FB.Init takes its IFacebook from the game's
// IOSFacebookLoader, as on iOS; login always succeeds and a feed post is printed.
using System;
using System.Linq;
using UnityEngine;

namespace Facebook {
	public delegate void InitDelegate ();
	public delegate void HideUnityDelegate (bool isGameShown);
	public delegate void FacebookDelegate (FBResult result);

	public class FBResult {
		public string Error, Text;
	}

	public interface IFacebook {
		bool IsLoggedIn { get; }
		void Login (string scope, FacebookDelegate callback);
		void Logout ();
		void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference);
	}

	public enum IfNotExist { AddNew }

	public static class FBComponentFactory {
		static GameObject facebookObject;

		public static T GetComponent<T> (IfNotExist ifNotExist) where T : MonoBehaviour {
			facebookObject = facebookObject ?? new GameObject ("Facebook");
			return facebookObject.GetComponent<T> () ?? facebookObject.AddComponent<T> ();
		}
	}

	public class IOSFacebook : MonoBehaviour, IFacebook {
		public bool IsLoggedIn { get; private set; }

		public void Login (string scope, FacebookDelegate callback) {
			Debug.Log ("Facebook: login with " + scope);
			IsLoggedIn = true;
			// The callback runs before Login returns, unlike the Facebook SDK, which answers only
			// after its login dialog.
			callback (new FBResult { Text = "logged in" });
		}

		public void Logout () { IsLoggedIn = false; }

		public void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference) {
			// Only the link and its name are printed and the other arguments are ignored, where
			// the Facebook SDK opens a share dialog.
			Debug.Log ("Facebook: feed " + link + " " + linkName);
		}
	}

	public static class FB {
		static IFacebook facebook;

		public static bool IsLoggedIn { get { return facebook != null && facebook.IsLoggedIn; } }

		public abstract class CompiledFacebookLoader : MonoBehaviour {
			protected abstract IFacebook fb { get; }
			internal IFacebook Facebook { get { return fb; } }
		}

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity) {
			Debug.Log ("Facebook: init");
			Type loader = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType ("Facebook.IOSFacebookLoader")).First (t => t != null);
			facebook = ((CompiledFacebookLoader)new GameObject ("IOSFacebookLoader").AddComponent (loader)).Facebook;
			onInitComplete ();
		}

		public static void Login (string scope, FacebookDelegate callback) { facebook.Login (scope, callback); }
		public static void Logout () { facebook.Logout (); }

		public static void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference) {
			facebook.Feed (toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference);
		}
	}
}
