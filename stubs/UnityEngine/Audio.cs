// Stand-in for the Unity engine: sound is not played, only recorded for the player to print.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.sounds.Add(gameObject.name + " " + (clip == null ? "(no clip)" : clip.name));
		}
	}
}
