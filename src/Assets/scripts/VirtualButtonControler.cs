/*
 * Drives a gazed-at 3D button through onHit and onLeave messages, with behavior chosen by
 * ButtonMode. A push button is active only while hit, and a switch flips on each new hit. The two
 * rotator modes must stay hit while the button turns to 360 degrees before they act. Activating
 * swaps the renderer's texture and sends Activated or Deactivated to the other components on this
 * same object.
 */
using UnityEngine;

public class VirtualButtonControler : MonoBehaviour {

	/// <summary>
	/// Current rotation of a rotator button in degrees, kept between 0 and angleToSwitch.
	/// </summary>
	float
		animationAngle;
	/// <summary>
	/// At 0.5 per millisecond, a full 360 degrees takes 720 ms of continuous hit.
	/// </summary>
	float
		animationAngleSpeed = 0.5f;//0.5º milliseconds
	
	float
		angleToSwitch = 360.0f;

	/// <summary>
	/// Set by onHit and cleared by onLeave; a repeated onHit while it is set is ignored.
	/// </summary>
	bool WasHit;

	Quaternion
		OriginalRotation;

	public enum VirtualButtonMode{none, push_button, switch_button, rotator_push_button, rotator_switch_button};

	enum VirtualButtonState{none, released, pushed, StateA, StateB};

	public VirtualButtonMode ButtonMode;
	VirtualButtonState ButtonState;
	public Texture activated;
	Texture deactivated;
	/// <summary>
	/// Limits a switch or rotator switch to one flip per hit; onHit for rotators and onLeave in
	/// every mode clear it.
	/// </summary>
	bool switched;
	// Use this for initialization
	void Start () {
		// The starting texture is cached so it can be restored on deactivation.
		deactivated = gameObject.GetComponent<Renderer>().material.mainTexture;
		OriginalRotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
	
		switch(ButtonMode)
		{
		case VirtualButtonMode.rotator_switch_button:
				if(!WasHit)
				{
					// If the hit ends before the full angle is reached, the button unwinds back to
					// 0 without acting.
					animationAngle -= Time.deltaTime * 1000.0f * animationAngleSpeed;
					if(animationAngle < 0)
					{
						animationAngle = 0;
					}
				}
				else
				{
					animationAngle += Time.deltaTime * 1000.0f * animationAngleSpeed;
					if(animationAngle >= angleToSwitch)
					{
						animationAngle = angleToSwitch;
						
						// At full angle this block runs every frame while the hit lasts, and
						// switched lets it flip the state only the first time.
						if(!switched)
						{
							switched = true;
							// ButtonState starts as none, which is not StateA, so the first full
							// turn activates.
							if(ButtonState == VirtualButtonState.StateA)
							{
								setDeactivated();
							}
							else
							{
								setActivated();
							}
						}
					}
				}
				
				transform.rotation = OriginalRotation * Quaternion.AngleAxis(-animationAngle, Vector3.up);
			break;
		case VirtualButtonMode.rotator_push_button:
			if(!WasHit)
			{
				animationAngle -= Time.deltaTime * 1000.0f * animationAngleSpeed;
				if(animationAngle < 0)
				{
					animationAngle = 0;
				}
					
				// Releasing a pushed rotator sends Deactivated once, while the texture is reset
				// every frame the button is not hit.
				if(ButtonState == VirtualButtonState.pushed)
				{
					ButtonState = VirtualButtonState.released;
					gameObject.SendMessage("Deactivated");
					print ("virtualButtonController:Update() " + gameObject.name + " released");
				}
				gameObject.GetComponent<Renderer>().material.mainTexture = deactivated;
			}
			else
			{
				animationAngle += Time.deltaTime * 1000.0f * animationAngleSpeed;
				if(animationAngle >= angleToSwitch)
				{
					animationAngle = angleToSwitch;
					
					if(ButtonState != VirtualButtonState.pushed)
					{
						ButtonState = VirtualButtonState.pushed;
						gameObject.GetComponent<Renderer>().material.mainTexture = activated;
						gameObject.SendMessage("Activated");
						print ("virtualButtonController:Update() " + gameObject.name + " pushed");
						//in case you use other mode. dont present this message AGAIN, else you will see that in every cicle of update(), when rotation = max. You saw the printing...
					}
				}
			}
			
			transform.rotation = OriginalRotation * Quaternion.AngleAxis(-animationAngle, Vector3.up);	
			break;
		}
	}
	void onHit ()
	{
		switch(ButtonMode)
		{
			case VirtualButtonMode.push_button:
				if(!WasHit)
				{
					WasHit = true;
					ButtonState = VirtualButtonState.pushed;
					gameObject.GetComponent<Renderer>().material.mainTexture = activated;
					gameObject.SendMessage("Activated");
					print ("virtualButtonController:onHit() " + gameObject.name + " pushed");
				}
				break;
				
			case VirtualButtonMode.switch_button:
				if(!WasHit)
				{
					WasHit = true;
					if(!switched)
					{
						switched = true;
						// The starting state none counts as not StateA, so the first hit
						// activates.
						if(ButtonState == VirtualButtonState.StateA)
						{
							ButtonState = VirtualButtonState.StateB;
							gameObject.GetComponent<Renderer>().material.mainTexture = deactivated;
							gameObject.SendMessage("Deactivated");
							print ("virtualButtonController:onHit() " + gameObject.name + " Deactivated");
						}
						else
						{
							ButtonState = VirtualButtonState.StateA;
							gameObject.GetComponent<Renderer>().material.mainTexture = activated;
							gameObject.SendMessage("Activated");
							print ("virtualButtonController:onHit() " + gameObject.name + " Activated");
						}
					}
				}
				break;
				
		case VirtualButtonMode.rotator_push_button:
			if(!WasHit)
			{
				WasHit = true;
				switched = false;
			}
			break;
		case VirtualButtonMode.rotator_switch_button:
			if(!WasHit)
			{
				WasHit = true;
				switched = false;
			}
			break;
		}
	}
	void onLeave ()
	{
		switch(ButtonMode)
		{
		// A push button deactivates and sends Deactivated on every onLeave.
		case VirtualButtonMode.push_button:
			switched = false;
			WasHit = false;
			ButtonState = VirtualButtonState.released;
			gameObject.GetComponent<Renderer>().material.mainTexture = deactivated;
			gameObject.SendMessage("Deactivated");
			print ("virtualButtonController:onLeave() " + gameObject.name + " released");
			break;
				
		case VirtualButtonMode.switch_button:
			switched = false;
			WasHit = false;
			break;
				
		case VirtualButtonMode.rotator_push_button:
			switched = false;
			WasHit = false;
			break;
		case VirtualButtonMode.rotator_switch_button:
			switched = false;
			WasHit = false;
			break;
		}
	}

	void setActivated ()
	{
		ButtonState = VirtualButtonState.StateA;
		gameObject.GetComponent<Renderer>().material.mainTexture = activated;
		gameObject.SendMessage("Activated");
		print ("virtualButtonController:Update() " + gameObject.name + " activated");
	}
	void setDeactivated()
	{
		ButtonState = VirtualButtonState.StateB;
		gameObject.GetComponent<Renderer>().material.mainTexture = deactivated;
		gameObject.SendMessage("Deactivated");
		print ("virtualButtonController:Update() " + gameObject.name + " deactivated");
	}
}
