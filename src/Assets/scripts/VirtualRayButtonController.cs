/*
 * Casts a ray from the center of the main camera's view each frame, shows the name of whatever it
 * hits, and sends onHit and onLeave messages to the listed buttons, matched by object name.
 * WasButtonHit ensures each message is sent once per enter or exit.
 */
using UnityEngine;

using UnityEngine.UI;//versio 4.6 or up

public class VirtualRayButtonController : MonoBehaviour {

	public Text txtLookingAt;
	public GameObject[] button;
	bool[] WasButtonHit;
	// Use this for initialization
	void Start () {
		WasButtonHit = new bool[button.Length];

		for(int a = 0; a < WasButtonHit.Length; a++)
		{
			WasButtonHit[a] = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5F, 0.5F, 0));
		RaycastHit hit;
		
		if (Physics.Raycast(ray, out hit))
		{
			txtLookingAt.text = hit.transform.name;

			sendOnHit(hit.transform.name);

		}
		else
		{
			txtLookingAt.text = "";
			sendOnLeave();
		}
	}

	void sendOnHit(string buttonName)
	{
		for(int a = 0; a < button.Length; a++)
		{
			if(buttonName.Equals(button[a].name))
			{
				if(!WasButtonHit[a])
				{
					WasButtonHit[a] = true;
					button[a].SendMessage("onHit");
				}
			}
			else
			{
				// A button that was hit earlier but is not under the ray now gets onLeave.
				if(WasButtonHit[a])
				{
					WasButtonHit[a] = false;
					button[a].SendMessage("onLeave");
				}
			}
		}
	}

	void sendOnLeave()
	{
		for(int a = 0; a < button.Length; a++)
		{
			if(WasButtonHit[a])
			{
				WasButtonHit[a] = false;
				button[a].SendMessage("onLeave");
			}
		}
	}
}
