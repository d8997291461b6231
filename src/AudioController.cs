using UnityEngine;

/// <summary>
/// Plays the clips under Resources/Sound; it needs no object in the scene.
/// </summary>
public class AudioController
{
	static AudioSource source;

	public static void PlayOnce(string name)
	{
		if (!GameData.isSound)
			return;
		if (source == null)
		{
			GameObject go = new GameObject("AudioController");
			Object.DontDestroyOnLoad(go);
			source = go.AddComponent<AudioSource>();
		}
		source.PlayOneShot(Resources.Load<AudioClip>("Sound/" + name));
	}

	public static void SetAudio()
	{
		AudioListener.volume = GameData.isSound ? 1f : 0f;
	}
}
