// Stand-in for the Unity engine (UnityEngine): sound, animation and colour holders. Nothing is played
// or drawn: they keep what was asked of them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Component
	{
		/// <summary>The clips given to PlayClipAtPoint, oldest first; the stand-in's own.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip> ();
		public AudioClip clip;
		float end = float.MinValue;

		public bool isPlaying { get { return Time.time < end; } }

		public void Play ()
		{
			end = Time.time + (clip == null ? 0 : clip.length);
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			played.Add (clip);
		}
	}

	public class Animator : Component
	{
		/// <summary>The triggers set; the stand-in's own.</summary>
		public readonly HashSet<string> triggers = new HashSet<string> ();

		public void SetTrigger (string name)
		{
			triggers.Add (name);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}
}
