/*
 * Judges a towing level. The run ends when the timer expires or when a cone is hit by this object
 * or by the trailer (through childmakerb.semicol). Reaching the endpoint counts as success only
 * when childmakerb.semiconfm is set; otherwise a notice pauses the game. OnGUI freezes time and
 * shows a replay/menu panel, a success panel that records the scene name in PlayerPrefs, or that
 * notice.
 */
using UnityEngine;

public class gamelevelthirty : MonoBehaviour {

	public static bool gameover=false;
	public bool gamesucess;
	public timer mytime;
	GameObject col;
	GameObject semi;
	public GUISkin myskin;
	public AudioClip crashsound;
	public bool alonetruck;
	
	public AudioClip levelcleared;
	//GUI
	private float  SW =Screen.width;
	private float  SH =Screen.width;
	int counter;
	void Start () {
		counter=0;
		Time.timeScale=1;
	// gameover is static and survives a REPLAY reload, so it must be reset here.
	gameover=false;
	AudioListener.pause=false;
	gamesucess=false;
	}

	void Update () {
	// Both objects are looked up by name every frame. Once the hitch point comes within 4 units of
	// "cl", the collider on "cl" is disabled.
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
		// The flag is cleared after it is read so it cannot end a later run.
		childmakerb.semicol=false;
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
		// Arriving without the hitch does not end the level. The notice sets timeScale to 0 until
		// OK sets it back to 1.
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
				Application.LoadLevel(0);
				AudioListener.pause=false;
			
			}
		}
		
		if(gamesucess){
			pause.escape=false;
			Time.timeScale=0;
			
		
	string currentlevel = Application.loadedLevelName;
	print(currentlevel);
	// This runs on every GUI event while the panel is showing, so the same key is written with 1
	// again and again.
	PlayerPrefs.SetInt(currentlevel,1);


			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),string.Empty,myskin.customStyles[10]);
            	if(GUI.Button(new Rect (Screen.width*0.38f,Screen.height*0.5f,SW*0.25f,SH*0.08f),"ENTER",myskin.customStyles[1]))
			{
				Application.LoadLevel(33);
					AudioListener.pause=false;
			}
			}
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
		// Plays the clip from a temporary object at position, which is destroyed after
		// clip.length. The clip also plays through this object's own AudioSource.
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
