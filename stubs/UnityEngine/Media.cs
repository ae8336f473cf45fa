// Stand-in for the Unity engine, not Unity itself: textures and clips are named blank placeholders; sound is only recorded.
namespace UnityEngine {

	public class Texture2D : Object {

		public Texture2D( string name ) {
			this.name = name;
		}
	}

	public class AudioClip : Object {

		public AudioClip( string name ) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {

		public float volume = 1.0f;
		public AudioClip lastOneShot;

		public bool isPlaying { get; private set; }

		public void Play() {
			this.isPlaying = true;
		}

		public void Stop() {
			this.isPlaying = false;
		}

		public void PlayOneShot( AudioClip clip ) {
			this.lastOneShot = clip;
		}
	}

	/// <summary>
	/// A picture on the screen; pixelInset is the screen rectangle that HitTest checks.
	/// </summary>
	public class GUITexture : Behaviour {

		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest( Vector3 screenPosition ) {
			return this.pixelInset.Contains( screenPosition );
		}
	}

	public class GUIText : Behaviour {

		public string text = "";
	}
}
