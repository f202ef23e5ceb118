// Stand-in for UnityEngine's AudioSource, AudioClip and AudioListener: nothing is heard; a played clip counts as playing
// for its length (over the pitch) on the engine clock.
namespace UnityEngine {
	// length in seconds: 1 unless the host sets it.
	public class AudioClip : Object {
		public float length = 1f;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1f;
		internal bool loop = false;
		bool playing;
		float end, oneShotEnd;

		// A disabled or inactive source plays nothing, as does one without a clip.
		public bool isPlaying { get { return isActiveAndEnabled && (playing && (loop || Time.time < end) || Time.time < oneShotEnd); } }

		public void Play() {
			if (clip == null || !isActiveAndEnabled) return;
			playing = true;
			end = Time.time + Length(clip);
		}

		internal void PlayOneShot(AudioClip clip, float volumeScale) {
			if (clip != null && isActiveAndEnabled) oneShotEnd = System.Math.Max(oneShotEnd, Time.time + Length(clip));
		}

		public void Stop() { playing = false; oneShotEnd = 0f; }

		float Length(AudioClip c) { return pitch > 0f ? c.length / pitch : c.length; }
	}
}
