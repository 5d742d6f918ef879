using UnityEngine;

/// <summary>
/// Plays the game's sounds by clip name through one AudioSource; muting stops every later sound.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance;

	public AudioClip[] sounds;
	public AudioSource source;

	bool isMuted;

	void Awake()
	{
		Instance = this;
	}

	public void PlaySound(string name, float volume = 1f)
	{
		if (isMuted) return;

		for (int i = 0; i < sounds.Length; i++)
		{
			if (sounds[i] != null && sounds[i].name == name)
			{
				source.PlayOneShot(sounds[i], volume);
				return;
			}
		}
		Debug.LogWarning("AudioManager: no sound " + name);
	}

	public void ToggleMute()
	{
		isMuted = !isMuted;
		source.mute = isMuted;
	}

	public bool SoundsEnabled()
	{
		return !isMuted;
	}
}
