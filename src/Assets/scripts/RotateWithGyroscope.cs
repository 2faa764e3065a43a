/*
 * Rotates this object each frame from the gyroscope's unbiased rotation rate, or holds it at its
 * starting rotation in fixed mode. The setFixed, setGyro, switchMode and Recenter messages change
 * the mode or reset the rotation.
 */
using UnityEngine;

public class RotateWithGyroscope : MonoBehaviour {
	
	Quaternion originalRotation;

	public bool Is_GyroMode_Fixed;
	// Use this for initialization
	void Start () {

		originalRotation = transform.rotation;
		Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(Is_GyroMode_Fixed)
		{
			transform.rotation = originalRotation;
		}
		else
		{
			float 
				AxisX,
				AxisY,
				AxisZ;

			//get raw data
			AxisX = Input.gyro.rotationRateUnbiased.x * Time.deltaTime * Mathf.Rad2Deg;
			// Each axis is the rate in radians per second times frame time, converted to degrees:
			// 0.5 rad/s over 0.02 s gives about 0.57 degrees.
			AxisY = Input.gyro.rotationRateUnbiased.y * Time.deltaTime * Mathf.Rad2Deg;
			AxisZ = Input.gyro.rotationRateUnbiased.z * Time.deltaTime * Mathf.Rad2Deg;
			//this start only rotation
			if(Mathf.Abs(AxisX) < 0.1)
				AxisX = 0;
			
			// Turns under 0.1 degree in a frame are zeroed on each axis, so very slow rotation is
			// ignored.
			if(Mathf.Abs(AxisY) < 0.1)
				AxisY = 0;
			
			if(Mathf.Abs(AxisZ) < 0.1)
				AxisZ = 0;
			
			transform.Rotate(-AxisX, -AxisY, AxisZ);
		}
		
	}
	void switchMode()
	{
		if(Is_GyroMode_Fixed)
		{
			setGyro();
		}
		else
		{
			setFixed();
		}	
	}
	void Recenter()
	{
		transform.rotation = originalRotation;
	}
	void setFixed()
	{
		Is_GyroMode_Fixed = true;
		print ("RotateWithGyroscope:setFixed() Fixed Mode");
	}
	void setGyro()
	{
		Is_GyroMode_Fixed = false;
		// Leaving fixed mode snaps back to the starting rotation before gyro deltas resume.
		Recenter();
		print ("RotateWithGyroscope:Update() Gyro Mode");
	}
}
