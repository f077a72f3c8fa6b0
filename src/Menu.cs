/*
 * Runs a vehicle-selection screen. The object carrying this script slides along x between stops at
 * 0, 25 and 50, and where it rests decides which vehicle's stats, price and Play or Purchase
 * button OnGUI shows. Arrow buttons start the MoveObject coroutine, which holds
 * ChangeVehicleDisable true while the object moves, so arrows and stats stay hidden during a
 * slide. Purchases spend the static points balance, and Play sets one static tractor flag before
 * it loads "LevelsMenu".
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {
	
	/*-----------------------------------------------*
	 *Menu Public
	 *-----------------------------------------------*/
	//Movimiento
	public float MOVEMENT_TIME;
	public float MOVEMENT_DISTANCE;
	//Menu
	public GUISkin menu;
	/*----------------------------------------------------------*/
	
	/*-----------------------------------------------*
	 *Menu Private
	 *-----------------------------------------------*/
	//Estabilizadores
	private float sw = Screen.width;
	/// <summary>
	/// Screen size is read once, when the component is created, so the layout does not follow later
	/// resolution changes.
	/// </summary>
	private float sh = Screen.height;
	//Booleano
	private bool ChangeVehicleDisable; 
	/// <summary>
	/// These are static, so the chosen vehicle can still be read after the scene changes to
	/// "LevelsMenu". Each Play button sets exactly one of them true.
	/// </summary>
	public static bool tractor1, tractor2, tractor3;
	
	/// <summary>
	/// Purchase state lives only in these static fields. Nothing shown here saves it, so it lasts
	/// only for the running session.
	/// </summary>
	static bool t1purchased,t2purchased, t3purchased;
	private bool MainMenu;
	/*----------------------------------------------------------*/
	public static int points=10000;
    public static int hp;
    int acc;
    int brake;
	 void Start(){
		t1purchased=true;
			// Time.timeScale is carried across scene loads, so it is set back to 1 here in case
			// the previous scene left it at 0.
			Time.timeScale=1;
		ChangeVehicleDisable=false;
		}
	
	/*-----------------------------------------------*
	 *Mando sobre ruedas 
	 *-----------------------------------------------*/
	 void Update (){
		if (Input.GetKeyDown("escape")) 
			Application.LoadLevel ("MainMenu");
        // These exact comparisons match only when the object rests on a stop. MoveObject snaps to
        // targetPosition at its end, so the values land exactly. During a slide, the previous
        // stats are kept.
        if (transform.position.x == 0f)
        {
            hp = 1; acc = 30; brake = 25;
        }
        if (transform.position.x == 25f)
        {
            hp = 2; acc = 35; brake = 30;
        }
        if (transform.position.x == 50f)
        {
            hp = 3; acc = 45; brake = 35;
        }
        		
		}
	
	/// <summary>
	/// Moves the object by distance over MOVEMENT_TIME seconds using a linear Lerp. For example,
	/// with MOVEMENT_TIME 1, the object is halfway after 0.5 s.
	/// </summary>
	IEnumerator MoveObject(float distance){
		Vector3 currentPosition=transform.position;
		Vector3 targetPosition=new Vector3(transform.position.x+distance,transform.position.y,transform.position.z);
		float currentTime=0.0f;
		while(currentTime<=MOVEMENT_TIME){
				ChangeVehicleDisable=true;
				float movementFactor=currentTime/MOVEMENT_TIME;
				// Close to the end of the slide, the factor is snapped to 1 and the arrows are
				// re-enabled slightly early.
				if(movementFactor>=0.98)
				{movementFactor=1.0f;
				ChangeVehicleDisable=false;}
				else
					ChangeVehicleDisable=true;
				transform.position=Vector3.Lerp(currentPosition,targetPosition,movementFactor);
				currentTime+=Time.deltaTime;
				yield return null;
		}
		transform.position=targetPosition;
		ChangeVehicleDisable=false;
	}
	
	void OnGUI(){
		GUI.Box(new Rect(0,0,sw,sh*0.15f),string.Empty,menu.customStyles[0]);
		GUI.Box(new Rect(0,sh*0.85f,sw,sh*0.15f),string.Empty,menu.customStyles[0]);
		
		if(GUI.Button(new Rect(sw*0.02f,sh*0.89f,sw*0.18f,sh*0.1f),"B a c k",menu.customStyles[1])){
			Application.LoadLevel ("MainMenu");
		}
		GUI.Box(new Rect(sw*0.45f,sh*0.9f,sw*0.04f,sh*0.06f),string.Empty,menu.customStyles[2]);
		GUI.Box(new Rect(sw*0.5f,sh*0.9f,sw*0.04f,sh*0.06f),string.Empty+points,menu.customStyles[3]);
		
		// The cast truncates, so a mid-slide position such as 24.9 becomes 24. It matches no case,
		// and the Play and Purchase buttons stay hidden.
		int pos=(int)(transform.position.x);
		switch(pos){
			case(0):
				if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P l a y",menu.customStyles[1]))
				{
					Application.LoadLevel ("LevelsMenu");
			tractor2 = tractor3 = false;
			tractor1 = true;
				}
				break;
			case(25):
				if(!t2purchased)
				{
					GUI.Box(new Rect(sw*0.8f,sh*0.6f,sw*0.18f,sh*0.25f),"5,000$",menu.customStyles[9]);
					if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P u r c h a s e",menu.customStyles[1]))
					{
				// If there are too few points, the press does nothing and shows no message.
				if(points>=5000)
				{
				t2purchased=true;
				// Starting from 10000, buying the second vehicle leaves 5000, which is too little
				// for the third.
				points-=5000;
				}}
				}
				else{
				if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"Play",menu.customStyles[1]))
					{
						Application.LoadLevel ("LevelsMenu");
			tractor1 = tractor3 = false;
			tractor2 = true;
						}
					}
				break;
			case(50):
				if(!t3purchased)
				{
					GUI.Box(new Rect(sw*0.8f,sh*0.6f,sw*0.18f,sh*0.25f),"10,000",menu.customStyles[9]);
					if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P u r c h a s e",menu.customStyles[1]))
					{
				if(points>=10000)
				{
				t3purchased=true;
				points-=10000;
				}}
				}
				else{
				if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f),"P l a y",menu.customStyles[1]))
					{
						Application.LoadLevel ("LevelsMenu");
			tractor1 = tractor2 = false;
			tractor3 = true;
						}
					}
				break;
		}
		
		if(!ChangeVehicleDisable){
			if(transform.position.x<50){
				if(GUI.Button(new Rect(sw*0.85f,sh*0.4f,sw*0.1f,sh*0.2f),string.Empty,menu.customStyles[5])){
					// The coroutine is started by its string name so that StopCoroutine with the
					// same name can cancel any slide still running.
					StopCoroutine("MoveObject");
					StartCoroutine("MoveObject",MOVEMENT_DISTANCE);
				}
			}
			if(transform.position.x>0){
				if(GUI.Button(new Rect(sw*0.05f,sh*0.4f,sw*0.1f,sh*0.2f),string.Empty,menu.customStyles[4])){
					StopCoroutine("MoveObject");
					StartCoroutine("MoveObject",-MOVEMENT_DISTANCE);
				}
			}
			
			
			GUI.Label(new Rect(sw*0.1f,sh*0.17f,sw*0.05f,sh*0.02f),"H P : ",menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.1f,sh*0.21f,sw*0.05f,sh*0.02f),"A C C : ",menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.1f,sh*0.25f,sw*0.05f,sh*0.02f),"B R A K E : ",menu.customStyles[6]);

			GUI.Label(new Rect(sw*0.35f,sh*0.17f,sw*0.05f,sh*0.02f),string.Empty+hp,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.35f,sh*0.21f,sw*0.05f,sh*0.02f),string.Empty+acc,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.35f,sh*0.25f,sw*0.05f,sh*0.02f),string.Empty+brake,menu.customStyles[6]);

			// A bar value of 0 is replaced with 5 so the first vehicle still shows a fill. At x 0
			// the HP bar covers 10/55 of its track, at 25 it covers 30/55, and at 50 it is full.
			float bar=transform.position.x;
			if(bar==0f)
				bar=5f;
			GUI.Box(new Rect(sw*0.16f,sh*0.17f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.17f,sw*0.19f*(bar+5)/55f,sh*0.02f),string.Empty,menu.customStyles[8]);

			GUI.Box(new Rect(sw*0.16f,sh*0.21f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			// The acceleration bar divides by 65 and the brake bar by 60, so at x 50 they fill
			// only 55/65 and 55/60 of their tracks.
			GUI.Box(new Rect(sw*0.165f,sh*0.21f,sw*0.19f*(bar+5)/65f,sh*0.02f),string.Empty,menu.customStyles[8]);

			GUI.Box(new Rect(sw*0.16f,sh*0.25f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.25f,sw*0.19f*(bar+5)/60f,sh*0.02f),string.Empty,menu.customStyles[8]);

					
		}
	}
}
