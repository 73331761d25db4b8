using UnityEngine;

/// <summary>
/// The game's sound controller, kept as a static instance; nothing plays while isSounPlay is false.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public AudioSource backGroundMusic;
	public AudioSource buttonClickSound;
	public AudioSource audioSource2;
	public AudioSource audioSource3;

	public bool isSounPlay = true;

	public static SoundManager instance;

	void Awake()
	{
		instance = this;
	}

	public void backGroundMusicPlay()
	{
		if(isSounPlay)
			backGroundMusic.Play();
	}

	public void ButtonSound()
	{
		ButtonClick();
	}

	public void ButtonClick()
	{
		if(isSounPlay)
			buttonClickSound.Play();
	}
}
