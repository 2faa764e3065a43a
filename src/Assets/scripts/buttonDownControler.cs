/*
 * While the virtual button is active, sends downScale with 0.5 to the target object every 0.1 s of
 * accumulated frame time, and labels each Activated or Deactivated event.
 */
using UnityEngine;

using UnityEngine.UI;
public class buttonDownControler : MonoBehaviour {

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
				// Leftover time carries forward, including into the next activation, because
				// delayCount is never reset.
				delayCount -= delayBetweenMessages;
				VirtualMonitorController.SendMessage("downScale", 0.5f);
			}
		}
	}
	void Activated()
	{
		textControl.text = "Activated " + gameObject.name;
		scaling = true;
	}
	void Deactivated()
	{
		textControl.text = "Deactivated " + gameObject.name;
		scaling = false;
	}
}
