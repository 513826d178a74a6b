/*
 * Keeps four pools of audio-source objects cloned from Prefab under this transform and plays clips
 * through them in rotation. This lets a new sound start without replacing the clip on the slot
 * used just before. Callers choose a pool by method name and pass either a clip or a Resources
 * path. The path variants load asynchronously and then play. The static instance is set in Awake,
 * but the pools are built in Start, so playback needs Start to have run. Licznik counts plays from
 * loaded clips and unloads unused assets once it passes 300.
 */
using UnityEngine;
using System.Collections;

public class AudioManager : MonoBehaviour {
	public AudioSource MusicSource;
	public GameObject Prefab;
	public GameObject [] Audio1;
	public GameObject [] Audio2;
	public GameObject [] Audio3;
	public GameObject [] Audio4;
	/// <summary>
	/// Each cursor holds the last slot used in its pool. Every play method advances it before use,
	/// wrapping after 2, so it goes 1, 2, 0, 1.
	/// </summary>
	private int a1=0;
	private int a2=0;
	private int a3=0;
	private int a4=0;
	
	public static AudioManager instance;
	
	/// <summary>
	/// Writing this backing field directly skips the reset check in Licznik.
	/// </summary>
	public int LicznikT = 0 ;
	
	public int Licznik {
		get {
			return LicznikT;
		}
		
		// Assigning Licznik = 0 re-enters this setter with 0, which is not above 300, so it ends
		// there. Going from 300 to 301 resets the count and calls UnloadUnusedAssets.
		set {
			LicznikT = value;
			if(LicznikT >300){
				Licznik = 0;
				Resources.UnloadUnusedAssets();
			}
		}
	}
	
	void Awake(){
		instance = this;
	}
	
	void Start () {
		StworzObiekty();
	}
	
	
	/// <summary>
	/// Replaces any inspector-assigned arrays with four fresh clones per pool, sixteen objects in
	/// total, named like Audio1_0.
	/// </summary>
	public void StworzObiekty()
	{
		Audio1 = new GameObject[4];
		Audio2 = new GameObject[4];
		Audio3 = new GameObject[4];
		Audio4 = new GameObject[4];
		for (int i=0; i< Audio1.Length; i++){
			Audio1[i] = (GameObject)Instantiate(Prefab);
			Audio1[i].transform.parent = transform;
			Audio1[i].name = "Audio1_"+i;
			Audio2[i] = (GameObject)Instantiate(Prefab);
			Audio2[i].transform.parent = transform;
			Audio2[i].name = "Audio2_"+i;
			Audio3[i] = (GameObject)Instantiate(Prefab);
			Audio3[i].transform.parent = transform;
			Audio3[i].name = "Audio3_"+i;
			Audio4[i] = (GameObject)Instantiate(Prefab);
			Audio4[i].transform.parent = transform;
			Audio4[i].name = "Audio4_"+i;
		}
	}
	
	/// <summary>
	/// Uses Audio1.Length for every pool, which matches because StworzObiekty gives all four arrays
	/// the same size.
	/// </summary>
	public void UsunObiekty()
	{
		for (int i=0; i< Audio1.Length; i++){
			Destroy(Audio1[i]);
			Destroy(Audio2[i]);
			Destroy(Audio3[i]);
			Destroy(Audio4[i]);
		}
	}
	
	/// <summary>
	/// Sets only clip and pitch, so volume stays at whatever was last set on that slot.
	/// </summary>
	public void Audio1S(AudioClip a, float pichx)
	{
		if(a1 < 2){
			a1++;
		}else {
			a1 = 0;
		}
		
		Audio1[a1].GetComponent<AudioSource>().clip = a;
		Audio1[a1].GetComponent<AudioSource>().pitch = pichx;
		Audio1[a1].GetComponent<AudioSource>().Play();
	}
	
	public void Audio1FromString(string String, float pichx, float Volume)
	{
		StartCoroutine(Audio1FromStringE(String,pichx, Volume));
	}
	
	/// <summary>
	/// The slot is chosen only after loading finishes, so overlapping requests take slots in the
	/// order they complete. If no AudioClip exists at the path, a is null.
	/// </summary>
	IEnumerator Audio1FromStringE(string String, float pichx , float Volume)
	{
		ResourceRequest rr = Resources.LoadAsync(String, typeof(AudioClip));
		yield return rr;	
		AudioClip a = rr.asset as AudioClip;
		
		if(a1 < 2){
			a1++;
		}else {
			a1 = 0;
		}
		Audio1[a1].GetComponent<AudioSource>().clip = a;
		Audio1[a1].GetComponent<AudioSource>().pitch = pichx;
		Audio1[a1].GetComponent<AudioSource>().volume = Volume;
		Audio1[a1].GetComponent<AudioSource>().Play();
		Licznik +=1;
	}
	
	public void Audio2S(AudioClip a, float pichx, float Volum)
	{
		if(a2 < 2){
			a2++;
		}else {
			a2 = 0;
		}
		Audio2[a2].GetComponent<AudioSource>().volume = Volum;
		Audio2[a2].GetComponent<AudioSource>().clip = a;
		Audio2[a2].GetComponent<AudioSource>().pitch = pichx;
		Audio2[a2].GetComponent<AudioSource>().Play();
	}

	public void Audio2FromString(string String, float pichx, float Volume)
	{
		StartCoroutine(Audio2FromStringE(String, pichx, Volume));
	}
	
	IEnumerator Audio2FromStringE(string String, float pichx, float Volume)
	{
		ResourceRequest rr = Resources.LoadAsync(String, typeof(AudioClip));
		yield return rr;	
		AudioClip a = rr.asset as AudioClip;
		
		if(a2 < 2){
			a2++;
		}else {
			a2 = 0;
		}
		Audio2[a2].GetComponent<AudioSource>().clip = a;
		Audio2[a2].GetComponent<AudioSource>().pitch = pichx;
		Audio2[a2].GetComponent<AudioSource>().volume = Volume;
		Audio2[a2].GetComponent<AudioSource>().Play();
		Licznik +=1;
	}
	
	/// <summary>
	/// Loads synchronously and adds the Audio/ prefix, unlike the FromString variants, which use
	/// the path as given. The integer Random.Range excludes its upper bound, so any element can be
	/// picked. An empty array gives index 0 and throws.
	/// </summary>
	public void Audio2StringArrayRand(string [] StringArray, float pichx, float Volume)
	{
		AudioClip a = Resources.Load("Audio/" + StringArray[Random.Range(0, StringArray.Length)] , typeof(AudioClip)) as AudioClip;

		if(a2 < 2){
			a2++;
		}else {
			a2 = 0;
		}
		Audio2[a2].GetComponent<AudioSource>().clip = a;
		Audio2[a2].GetComponent<AudioSource>().pitch = pichx;
		Audio2[a2].GetComponent<AudioSource>().volume = Volume;
		Audio2[a2].GetComponent<AudioSource>().Play();
		Licznik +=1;
	}
	
	/// <summary>
	/// Volume defaults to 1 when omitted.
	/// </summary>
	public void Audio3S(AudioClip a, float pichx, float Volum = 1)
	{
		if(a3 < 2){
			a3++;
		}else {
			a3 = 0;
		}
		Audio3[a3].GetComponent<AudioSource>().volume = Volum;
		Audio3[a3].GetComponent<AudioSource>().clip = a;
		Audio3[a3].GetComponent<AudioSource>().pitch = pichx;
		Audio3[a3].GetComponent<AudioSource>().Play();
	}
	
	public void Audio3FromString(string String, float pichx, float Volume)
	{
		StartCoroutine(Audio3FromStringE(String, pichx, Volume));
	}
	
	IEnumerator Audio3FromStringE(string String, float pichx, float Volume)
	{
		ResourceRequest rr = Resources.LoadAsync(String, typeof(AudioClip));
		yield return rr;	
		AudioClip a = rr.asset as AudioClip;
		
		if(a3 < 2){
			a3++;
		}else {
			a3 = 0;
		}
		Audio3[a3].GetComponent<AudioSource>().clip = a;
		Audio3[a3].GetComponent<AudioSource>().pitch = pichx;
		Audio3[a3].GetComponent<AudioSource>().volume = Volume;
		Audio3[a3].GetComponent<AudioSource>().Play();
		Licznik +=1;
	}
	
	/// <summary>
	/// Volume defaults to 1 when omitted.
	/// </summary>
	public void Audio4FromString(string String, float pichx, float Volume = 1)
	{
		StartCoroutine(Audio4FromStringE(String, pichx, Volume));
	}
	
	IEnumerator Audio4FromStringE(string String, float pichx, float Volume)
	{
		ResourceRequest rr = Resources.LoadAsync(String, typeof(AudioClip));
		yield return rr;	
		AudioClip a = rr.asset as AudioClip;
		
		if(a4 < 2){
			a4++;
		}else {
			a4 = 0;
		}
		Audio4[a4].GetComponent<AudioSource>().clip = a;
		Audio4[a4].GetComponent<AudioSource>().pitch = pichx;
		Audio4[a4].GetComponent<AudioSource>().volume = Volume;
		Audio4[a4].GetComponent<AudioSource>().Play();
		Licznik +=1;
	}
	
	/// <summary>
	/// Like Audio1S, this leaves the slot's volume unchanged.
	/// </summary>
	public void Audio4S(AudioClip a, float pichx)
	{
		if(a4 < 2){
			a4++;
		}else {
			a4 = 0;
		}
		Audio4[a4].GetComponent<AudioSource>().clip = a;
		Audio4[a4].GetComponent<AudioSource>().pitch = pichx;
		Audio4[a4].GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Moves the slot object to poz before playing, and it stays there for later Audio4 plays on
	/// that slot.
	/// </summary>
	public void Audio4S_3D(AudioClip a, float pichx, Vector3 poz)
	{
		if(a4 < 2){
			a4++;
		}else {
			a4 = 0;
		}
		Audio4[a4].transform.position = poz;
		Audio4[a4].GetComponent<AudioSource>().clip = a;
		Audio4[a4].GetComponent<AudioSource>().pitch = pichx;
		Audio4[a4].GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// The integer range 0 to 3 yields 0, 1 or 2 to pick the clip, and the float range gives pitch
	/// between 0.832 and 1.111. ktoreZrodlo selects pool 1, 2 or 3; any other value, including 4,
	/// plays nothing. Plays from here do not count toward Licznik.
	/// </summary>
	public void AudioRandom(AudioClip clip1 , AudioClip clip2 , AudioClip clip3 , int ktoreZrodlo, float Volum)
	{
		int _ktoryClip = Random.Range(0, 3);
		float _pitch = Random.Range(0.832f, 1.111f);
		
		if(ktoreZrodlo ==1){
			if(_ktoryClip == 0){
				if(a1 < 2){
					a1++;
				}else {
					a1 = 0;
				}
				Audio1[a1].GetComponent<AudioSource>().clip = clip1;
				Audio1[a1].GetComponent<AudioSource>().pitch = _pitch;
				Audio1[a1].GetComponent<AudioSource>().volume = Volum;
				Audio1[a1].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 1){
				if(a1 < 2){
					a1++;
				}else {
					a1 = 0;
				}
				Audio1[a1].GetComponent<AudioSource>().clip = clip2;
				Audio1[a1].GetComponent<AudioSource>().pitch = _pitch;
				Audio1[a1].GetComponent<AudioSource>().volume = Volum;
				Audio1[a1].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 2){
				if(a1 < 2){
					a1++;
				}else {
					a1 = 0;
				}
				Audio1[a1].GetComponent<AudioSource>().clip = clip3;
				Audio1[a1].GetComponent<AudioSource>().pitch = _pitch;
				Audio1[a1].GetComponent<AudioSource>().volume = Volum;
				Audio1[a1].GetComponent<AudioSource>().Play();
			}
		}else if(ktoreZrodlo ==2){
			if(_ktoryClip == 0){
				if(a2 < 2){
					a2++;
				}else {
					a2 = 0;
				}
				Audio2[a2].GetComponent<AudioSource>().clip = clip1;
				Audio2[a2].GetComponent<AudioSource>().pitch = _pitch;
				Audio2[a2].GetComponent<AudioSource>().volume = Volum;
				Audio2[a2].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 1){
				if(a2 < 2){
					a2++;
				}else {
					a2 = 0;
				}
				Audio2[a2].GetComponent<AudioSource>().clip = clip2;
				Audio2[a2].GetComponent<AudioSource>().pitch = _pitch;
				Audio2[a2].GetComponent<AudioSource>().volume = Volum;
				Audio2[a2].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 2){
				if(a2 < 2){
					a2++;
				}else {
					a2 = 0;
				}
				Audio2[a2].GetComponent<AudioSource>().clip = clip3;
				Audio2[a2].GetComponent<AudioSource>().pitch = _pitch;
				Audio2[a2].GetComponent<AudioSource>().volume = Volum;
				Audio2[a2].GetComponent<AudioSource>().Play();
			}
		}else if(ktoreZrodlo ==3){
			if(_ktoryClip == 0){
				if(a3 < 2){
					a3++;
				}else {
					a3 = 0;
				}
				Audio3[a3].GetComponent<AudioSource>().clip = clip1;
				Audio3[a3].GetComponent<AudioSource>().pitch = _pitch;
				Audio3[a3].GetComponent<AudioSource>().volume = Volum;
				Audio3[a3].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 1){
				if(a3 < 2){
					a3++;
				}else {
					a3 = 0;
				}
				Audio3[a3].GetComponent<AudioSource>().clip = clip2;
				Audio3[a3].GetComponent<AudioSource>().pitch = _pitch;
				Audio3[a3].GetComponent<AudioSource>().volume = Volum;
				Audio3[a3].GetComponent<AudioSource>().Play();
			}else if(_ktoryClip == 2){
				if(a3 < 2){
					a3++;
				}else {
					a3 = 0;
				}
				Audio3[a3].GetComponent<AudioSource>().clip = clip3;
				Audio3[a3].GetComponent<AudioSource>().pitch = _pitch;
				Audio3[a3].GetComponent<AudioSource>().volume = Volum;
				Audio3[a3].GetComponent<AudioSource>().Play();
			}
		  }
		}
	}
