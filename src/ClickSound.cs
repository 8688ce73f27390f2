/*
 * Plays the assigned clip once each time the Button on this object is clicked. It uses an
 * AudioSource added in Start, and Awake keeps the object alive across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ClickSound : MonoBehaviour {

	public AudioClip sound;

	/// <summary>
	/// Both properties call GetComponent on every access.
	/// </summary>
	Button button{ get { return GetComponent<Button>(); } }
	AudioSource source { get { return GetComponent<AudioSource>(); } }

	void Start () {
		gameObject.AddComponent<AudioSource>();
		source.clip = sound;
		source.playOnAwake = false;

		button.onClick.AddListener( () => PlaySound());
	}

	void Awake(){
		DontDestroyOnLoad(gameObject);
	}

	void PlaySound(){
		source.PlayOneShot (sound);
	}
}
