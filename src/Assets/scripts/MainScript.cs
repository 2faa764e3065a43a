/*
 * Toggles between a fixed view and a gyroscope-driven view when the screen is newly touched or a
 * gamepad Fire button is pressed, passing the mode to the stereo camera by setFixed or setGyro
 * messages. Update also runs two timers. One is a three-second countdown, started by Recenter,
 * that then sends Recenter to the camera. The other is a five-second hint shown on entering fixed
 * mode. Each timer hides the extra canvas when it ends.
 */
using UnityEngine;

using UnityEngine.UI;

public class MainScript : MonoBehaviour {

	public GameObject canvasExtra;	
	public GameObject cameraStereo;
	public Text txtCountDown, txtMessage, txtModeFixedGyro;

	public bool SwitchGyroModeOnTouchScreen = true;
	public bool SwitchGyroModeOnTouchButton = true;
	
	/// <summary>
	/// Input axis names Fire0 to Fire19, built in Start and polled every frame.
	/// </summary>
	string[] RecenterButton;
	
	bool 
		ButtonJustPressed,
		ButtonPressing;

	bool  
		Is_GyroscopicMode_Fixed;

	float countForRecenter;
	bool countingForRecenter;

	float countForFixedMessage;
	bool countingForFixedMessage;
	// Use this for initialization
	void Start () {
	
		canvasExtra.SetActive(false);

		RecenterButton = new string[20];
		for(int a = 0; a < RecenterButton.Length; a++)
		{
			RecenterButton[a] = "Fire" + a;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Stays true when no touch began and no accepted button is down this frame, which clears
		// both flags so the next press counts as new.
		bool cancel = true;

		if(SwitchGyroModeOnTouchScreen)
		{
			//detect change according the touch on the surface
			for(int touchs = 0; touchs < Input.touchCount; touchs++)
			{
				
				if(Input.GetTouch(touchs).phase == TouchPhase.Began)
				{
					ButtonJustPressed = true;
					cancel = false;
				}
			}
		}

		if(SwitchGyroModeOnTouchButton)
		{
			//detect change according gamepad button
			for(int a = 0; a < RecenterButton.Length; a++)
			{
				if(Input.GetAxis(RecenterButton[a]) != 0.0f)
				if(a != 6 && a != 7  && a != 2)//reject trigger L2 y R2 
				{
					ButtonJustPressed = true;
					cancel = false;
				}
			}
		}
		
		if(cancel)
		{
			ButtonJustPressed = false;
			ButtonPressing = false;
		}
		
		// ButtonPressing stays latched until a frame with no input, so holding a touch or button
		// toggles the mode once rather than every frame.
		if(ButtonJustPressed && ! ButtonPressing)
		{
			print ("RotateWithGyroscope:Update() button pressed!!!");
			ButtonPressing = true;
			switchGyroMode();
		}

		if(countingForRecenter)
		{
			countForRecenter -= Time.deltaTime;

			// Adding one before truncating counts 3, 2, 1: at 2.4 s left it shows 3, and at 0.5 s
			// it shows 1.
			txtCountDown.text = "" + (int)(countForRecenter + 1);

			if(countForRecenter <= 0)
			{
				countingForRecenter = false;
				canvasExtra.SetActive(false);

				cameraStereo.SendMessage("Recenter");
			}
		}
		
		if(countingForFixedMessage)
		{
			countForFixedMessage -= Time.deltaTime;

			if(countForFixedMessage <= 0)
			{
				countingForFixedMessage = false;
				canvasExtra.SetActive(false);
			}
		}
	}

	void Recenter()
	{
		canvasExtra.SetActive(true);

		txtMessage.text = "Recentering in...";
		txtCountDown.text = "" + 3;
		txtMessage.fontSize = 100;

		countForRecenter = 3.0f;
		countingForRecenter = true;
	}

	void switchGyroMode()
	{
		if(Is_GyroscopicMode_Fixed)
		{
			Is_GyroscopicMode_Fixed = false;
			setGyro();
		}
		else
		{
			Is_GyroscopicMode_Fixed = true;
			setFixed();
		}
	}
	void setFixed()
	{
		canvasExtra.SetActive(true);
		
		txtMessage.text = "Touch screen or gamepad button for Gyro Mode";
		txtCountDown.text = "";
		txtMessage.fontSize = 50;
		
		countForFixedMessage = 5.0f;
		countingForFixedMessage = true;
		Is_GyroscopicMode_Fixed = true;

		txtModeFixedGyro.text = "Mode: Fixed.";
		cameraStereo.SendMessage("setFixed");
	}
		void setGyro()
	{
		canvasExtra.SetActive(false);
		
		Is_GyroscopicMode_Fixed = false;
		txtModeFixedGyro.text = "Mode: Gyro.";
		cameraStereo.SendMessage("setGyro");
	}
}
