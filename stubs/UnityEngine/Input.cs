// Stand-in for the Unity engine, not Unity itself: touches and keys are whatever the host sets for the frame.
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase {
		Began,
		Ended
	}

	public enum KeyCode {
		Escape
	}

	public struct Touch {

		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {

		internal static Touch[] currentTouches = new Touch[0];
		internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

		public static Touch[] touches {
			get { return (Touch[])currentTouches.Clone(); }
		}

		public static int touchCount {
			get { return currentTouches.Length; }
		}

		public static bool GetKey( KeyCode key ) {
			return keysHeld.Contains( key );
		}
	}
}
