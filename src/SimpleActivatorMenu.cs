using UnityEngine;

public class SimpleActivatorMenu : MonoBehaviour
{
	public GUIText camSwitchButton;
	// An array of the objects to activate
	public GameObject[] objects;
	
	private int currentActiveObject;
	
	void OnEnable()
	{
		currentActiveObject = 0;
		// Set the button text to reflect the current object
		camSwitchButton.text = objects[currentActiveObject].name;
	}


	void Update()
	{
		if (CrossPlatformInput.GetButtonDown("NextCamera"))
		{
			// Wraps to index 0 after the last object. Exactly one object stays active and the
			// label follows it.
			int nextactiveobject = currentActiveObject + 1 >= objects.Length ? 0 : currentActiveObject + 1;
			
			for (int i = 0; i < objects.Length; i++)
			{
				objects[i].SetActive(i == nextactiveobject);
			}
			currentActiveObject = nextactiveobject;
			// set the button text to reflect the current object
			camSwitchButton.text = objects[currentActiveObject].name;
		}
	}
}
