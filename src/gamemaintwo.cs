/*
 * Judges a towing level. The run ends when the timer expires or when a cone is hit by this object
 * or by the trailer. The endpoint counts as success only with childmakerb.semiconfm set; otherwise
 * a notice pauses the game until OK is pressed. Update sets Admob.showInterstitial once per scene
 * load, and OnGUI shows replay/menu, next/menu or the notice.
 */
using UnityEngine;

public class gamemaintwo : MonoBehaviour {

	/// <summary>
	/// gameover is static and survives a reload, so Start resets it.
	/// </summary>
	public static bool gameover=false;
	public bool gamesucess;
	public timer mytime;
	GameObject col;
	GameObject semi;
	public GUISkin myskin;
	public AudioClip crashsound;
	//GUI
	private float  SW =Screen.width;
	private float  SH =Screen.width;
	int counter;
	int count;
	public bool alonetruck;
	
	public AudioClip levelcleared;
	void Start () {
		counter=0;
		Time.timeScale=1;
		count=0;
	gameover=false;
	AudioListener.pause=false;
	gamesucess=false;
	}

	void Update () {
	// Both objects are looked up by name every frame. The collider on "cl" is disabled once the
	// hitch point comes within 4 units of it.
	col=GameObject.Find("cl");
	semi=GameObject.Find("jointpoint");
	if(Vector3.Distance(col.transform.position,semi.transform.position)<=4)
	{col.GetComponent<Collider>().enabled=false;
	}
	if(mytime.targetTime<=0){
	   gameover=true;
	  mytime.enabled=false;	
	}//childmakerb
		if(childmakerb.semicol){
		gameover=true;
		mytime.enabled=false;
		// The flag is cleared after it is read so the next run does not start in the game-over
		// state.
		childmakerb.semicol=false;}
		if(gamesucess && count<1)
		{
			Admob.showInterstitial=true;
			count++;
		}
		// Because count is shared, only the first outcome sets the ad flag.
		if(gameover && count<1)
		{
			Admob.showInterstitial=true;
			count++;
		}
	}
	
	
	

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="cone"){
			gameover=true;
			
			PlayAudioClip(crashsound, transform.position, 500.0f);
		}
		if(col.gameObject.tag=="endpoint" && childmakerb.semiconfm){
			gamesucess=true;
			alonetruck=false;
			PlayAudioClip(levelcleared, transform.position, 500.0f);
		}
		// Arriving without the hitch clears success and shows the notice.
		if(col.gameObject.tag=="endpoint" && !childmakerb.semiconfm){
		alonetruck=true;
			gamesucess=false;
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
				Application.LoadLevel(1);
				AudioListener.pause=false;
			
			}
		}
		
		if(gamesucess){
			pause.escape=false;
			Time.timeScale=0;
			
		
	string currentlevel = Application.loadedLevelName;
	print(currentlevel);
	// The same key is written with 1 on every GUI event while the panel shows.
	PlayerPrefs.SetInt(currentlevel,1);

			
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty,myskin.customStyles[2]);
		if(GUI.Button(new Rect (Screen.width*0.38f,Screen.height*0.4f,SW*0.25f,SH*0.07f),"NEXT",myskin.customStyles[1]))
			{
				// Advances to the next build index: for example, index 7 loads index 8.
				Application.LoadLevel(Application.loadedLevel+1);
					AudioListener.pause=false;
			}
			if(GUI.Button(new Rect (Screen.width*0.38f,Screen.height*0.55f,SW*0.25f,SH*0.07f),"MENU",myskin.customStyles[1]))
			{
				AudioListener.pause=false;
				Application.LoadLevel(1);
			}
			}
			
			
			
			// The notice sets timeScale to 0 until OK sets it back to 1, so the player can go back
			// and fetch the trailer.
			if(alonetruck){
			 Time.timeScale=0;
				GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty,myskin.customStyles[8]);
						
				if(GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.76f,SW*0.15f,SH*0.05f),"OK",myskin.customStyles[1])){
				alonetruck=false;
				Time.timeScale=1;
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
