using UnityEngine;
using System.Collections.Generic;

public class SFX : MonoBehaviour {
	public List<AudioClip> Sounds;
	public List<string> SoundsNames;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlaySound(string name) {
		// Clips and names match by index; an unknown name plays nothing.
		if (SoundsNames.IndexOf(name) >= 0) {
			GetComponent<AudioSource>().PlayOneShot(Sounds[SoundsNames.IndexOf(name)], 1);
		}
	}
}
