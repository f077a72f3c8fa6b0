/*
 * Lets the player hitch this trailer to TargetVehicle. While jointpoint is within requiredDistance
 * of TargetPoint, a button appears. Pressing it connects the ConfigurableJoint, destroys CUBE1 and
 * sets the static semiconfm flag that the level scripts check at the endpoint.
 */
using UnityEngine;
using System.Collections;

public class childmakerb : MonoBehaviour {

	public ConfigurableJoint c;
	float distance;
	public CarUserControl cr;
	public GameObject CUBE1;
	
	public Transform TargetPoint;
	public GUISkin myskin;
	/// <summary>
	/// Rewritten on every collision, and true only for a "cone" tag. The level scripts read this
	/// flag and then clear it.
	/// </summary>
	public static bool semicol =false;
    public static bool semiconfm = false;

	public Transform jointpoint;
	public Transform TargetVehicle;
    float requiredDistance;
    bool showJointBtn;
	//GUI
	private float  SW =Screen.width;
	private float  SH =Screen.width;
	void Start () {
		GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
		showJointBtn=false;
		requiredDistance=0.5f;
		// The trailer stays frozen and kinematic until it is hitched. ReleaseAfterHitch lets
		// physics act on it two seconds later.
		GetComponent<Rigidbody>().isKinematic=true;
		semiconfm=false;
	}
	void Update () {
        if (Vector3.Distance(jointpoint.position, TargetPoint.position) <= requiredDistance)
        {
            showJointBtn = true;
        }
        else
        {
            showJointBtn = false;
        }
	}
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="cone"){
		semicol=true;}else{
		semicol=false;}
	}
	
	
	
	
	
	void OnGUI(){
		GUI.skin=myskin;
		
		if(showJointBtn){
			if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.05f,Screen.width*0.1f,Screen.height*0.21f),string.Empty,myskin.customStyles[9])){
				GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
						Destroy(CUBE1);
				semiconfm=true;
				c.connectedBody=TargetVehicle.GetComponent<Rigidbody>();
				c.autoConfigureConnectedAnchor=false;
				c.connectedAnchor=new Vector3(-0.08003101f,0.1f,-2.750007f);
				showJointBtn=false;
				
				// A distance can never be negative, so the button never reappears after hitching.
				requiredDistance=-20f;
				StartCoroutine(ReleaseAfterHitch());
			}else
			{
						// semiconfm is cleared on each GUI pass while the button shows unpressed.
						// After hitching the button is hidden, so semiconfm stays true.
						semiconfm=false;
			}
		}}
	IEnumerator ReleaseAfterHitch() {
		yield return new WaitForSeconds(2);
		GetComponent<Rigidbody>().isKinematic=false;
	}

}
