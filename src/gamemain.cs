/*
 * Judges a plain level. The run ends when the timer expires or a "cone" is hit, and touching an
 * "endpoint" counts as success. OnGUI then freezes time and shows either replay/menu or next/menu
 * panels. Update sets Admob.showInterstitial once per scene load, whichever outcome happens.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class gamemain : MonoBehaviour {


	public bool gameover=false;
	public bool gamesucess;
	public   timer mytime;
	public GUISkin myskin;
	public AudioClip crashsound;
	
	public AudioClip levelcleared;
	//GUI
	private float  SW =Screen.width;
	private float  SH =Screen.width;
	int counter;
	int count;
	void Start () {
		counter=0;
		count=0;
		// Unity Ads is initialised with test mode off each time the scene starts.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		Time.timeScale=1;
	gameover=false;
	AudioListener.pause=false;
	gamesucess=false;
	}
	
	
	
	/// <summary>
	/// The expired timer is disabled, so it stops counting while the panel is up.
	/// </summary>
	void Update () {
	if(mytime.targetTime<=0){
	   gameover=true;
	  mytime.enabled=false;	
	}
		// count is shared by both checks, so whichever outcome comes first sets the flag, and a
		// single run never sets it twice.
		if(gamesucess && count<1)
		{
			Admob.showInterstitial=true;
			count++;
		}
		if(gameover && count<1)
		{
			Admob.showInterstitial=true;
			count++;
		}
		
	}
	
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="cone"){
			gameover=true;
			
			AudioListener.pause=false;
			PlayAudioClip(crashsound, transform.position, 500.0f);
		}
		if(col.gameObject.tag=="endpoint"){
			gamesucess=true;
			PlayAudioClip(levelcleared, transform.position, 500.0f);
		}
	}
	void OnGUI(){
		GUI.skin=myskin;
		
		if(gameover){
			pause.escape=false;
			
		Time.timeScale=0;
			
			
				
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.45f,SH*0.35f),string.Empty,myskin.customStyles[0]);
			
			if(GUI.Button(new Rect (Screen.width*0.4f,Screen.height*0.37f,SW*0.25f,SH*0.08f),"REPLAY",myskin.customStyles[1]))
			{
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause=false;
			}
			if(GUI.Button(new Rect (Screen.width*0.4f,Screen.height*0.57f,SW*0.25f,SH*0.08f),"MENU",myskin.customStyles[1]))
			{
				// MENU loads build index 1, while REPLAY reloads the current index.
				Application.LoadLevel(1);
				AudioListener.pause=false;
			
			}
		}
		
		if(gamesucess){
			
			Time.timeScale=0;
			pause.escape=false;
			
		
	string currentlevel = Application.loadedLevelName;
	print(currentlevel);
	PlayerPrefs.SetInt(currentlevel,1);
             
			
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty,myskin.customStyles[2]);
		if(GUI.Button(new Rect (Screen.width*0.38f,Screen.height*0.4f,SW*0.25f,SH*0.07f),"NEXT",myskin.customStyles[1]))
			{
				// NEXT depends on build order: a level at index 5 leads to index 6.
				Application.LoadLevel(Application.loadedLevel+1);
					AudioListener.pause=false;
			}
			if(GUI.Button(new Rect (Screen.width*0.38f,Screen.height*0.55f,SW*0.25f,SH*0.07f),"MENU",myskin.customStyles[1]))
			{
				AudioListener.pause=false;
				Application.LoadLevel(1);
			}
			}
	}
	
	
	//SOUND 
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject oneShot = new GameObject("One shot audio");
		oneShot.transform.position = position;
		AudioSource source = oneShot.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance=20f;
		 source.Play();
		this.GetComponent<AudioSource>().PlayOneShot(clip,50f);

		Destroy(oneShot,clip.length);
	}
}
