using UnityEngine;

public class Small_Expolsion : MonoBehaviour {
public AudioClip expl_sound;
	public void Start () {
		// A stored ON value of 0 means sound is on; with 1 the source is stopped instead.
		if(PlayerPrefs.GetInt("ON") == 0)
		audio.PlayOneShot(expl_sound);
		else if(PlayerPrefs.GetInt("ON") == 1)
		audio.Stop();
	}//close start
	
	// Update is called once per frame
	public void Update () {
		// The effect removes itself 1 s after its first frame.
		Destroy(transform.gameObject,1);
	}//close update
}//close monobehaviour
