/*
 * Keeps a uniform scale factor that starts at 100 and sends it to the monitor object through
 * setScale. Gamepad axes move it each frame, and upScale or downScale messages add or remove a
 * fixed step.
 */
using UnityEngine;

public class ChangeSizeWithGamepad : MonoBehaviour {

	public GameObject VirtualMonitor;
	
	string[] AxisNameArray;
	
	float newScale = 100f;//how many times more than original scale

	public float ChangeSpeed = 0.02f;
	// Use this for initialization
	void Start () {
		AxisNameArray = new string[29];

		for(int a = 1; a < AxisNameArray.Length; a++)
		{
			AxisNameArray[a] = "Axis " + a;
		}
		
		AxisNameArray[0] = "Axis 1";
	}
	
	// Update is called once per frame
	void Update () {

		float newat = newScale;

		for(int a = 1; a < AxisNameArray.Length; a++)
		{
			if(a != 7 && a != 8 && a != 12 && a != 13)//they are acelerometers
			{
				if(Input.GetAxis(AxisNameArray[a]) != 0.0f)
				{
					// The change per frame is ChangeSpeed times milliseconds elapsed times axis
					// value: at 0.02, a 16 ms frame and full deflection of 1.0, the scale grows by
					// 0.32.
					newat += ChangeSpeed * Time.deltaTime * 1000.0f * Input.GetAxis(AxisNameArray[a]);
				}
			}
		}
		
		// Sending only on change avoids a setScale message every frame while all axes rest at
		// zero.
		if(newScale != newat)
		{
			newScale = newat;
			Debug.Log("scaling " + newScale);
			VirtualMonitor.SendMessage("setScale", newScale);
		}
	}
	
	void upScale(float Change)
	{
		newScale += Change;
		print ("ChangeSizeWithGamepad:upScale():" + newScale);
		VirtualMonitor.SendMessage("setScale", newScale);
	}
	void downScale(float Change)
	{
		newScale -= Change;
		print ("ChangeSizeWithGamepad:upScale():" + newScale);
		VirtualMonitor.SendMessage("setScale", newScale);
	}
}
