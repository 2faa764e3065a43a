/*
 * While the virtual button is active, sends upScale with 0.5 to the target object every 0.1 s of
 * accumulated frame time, and labels each Activated or Deactivated event.
 */
using UnityEngine;

using UnityEngine.UI;
public class ButtonUpScript : MonoBehaviour {

	public Text textControl;
	public GameObject VirtualMonitorController;

	private bool scaling;
	private float delayCount;
	private float delayBetweenMessages = 0.1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(scaling)
		{
			delayCount += Time.deltaTime;
			if(delayCount >= delayBetweenMessages)
			{
				// Subtracting keeps the remainder: a 0.13 s frame sends one message and carries
				// 0.03 s forward.
				delayCount -= delayBetweenMessages;
				VirtualMonitorController.SendMessage("upScale", 0.5f);
			}
		}
	}
	void Activated()
	{
		textControl.text = "ButtonUpScript:Activated() " + gameObject.name;
		scaling = true;
	}
	void Deactivated()
	{
		textControl.text = "ButtonUpScript:Deactivated() " + gameObject.name;
		scaling = false;
	}
}
