/*
 * Turns this object about its vertical axis each frame by Axis 8 minus Axis 7, scaled by speed and
 * frame time. ShowButtonsInLog logs each Fire0 to Fire19 and Axis 1 to Axis 12 input that is away
 * from its rest value, at most once per 0.04 s of accumulated frame time.
 */
using UnityEngine;

public class RotateWith_L2_R2 : MonoBehaviour {

	float DebugTimeElapsed;

	float value;

	float DebugTimeDesired = 0.04f;

	public float speed = 1.0f;//in bottom-top, front-back plane

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Axis 8 turns one way and Axis 7 the other, and equal values cancel to no turn.
		float value = Input.GetAxis("Axis 8") - Input.GetAxis("Axis 7");
	
		// At speed 1, with full Axis 8 and a 0.02 s frame, the turn is 0.02 degrees.
		transform.Rotate(0, value * Time.deltaTime * speed, 0);
	}

	void ShowButtonsInLog()
	{
		DebugTimeElapsed += Time.deltaTime;
		
		// Subtracting the interval keeps the leftover time, so logging stays near one pass per
		// 0.04 s when this is called every frame.
		if(DebugTimeElapsed > DebugTimeDesired)
		{
			DebugTimeElapsed -= DebugTimeDesired;
			
			// Fire inputs are logged only when positive.
			if((value = Input.GetAxis("Fire0")) > 0)
				Debug.Log ("Fire0=" + value);
			
			if((value = Input.GetAxis("Fire1")) > 0)
				Debug.Log ("Fire1=" + value);
			
			if((value = Input.GetAxis("Fire2")) > 0)
				Debug.Log ("Fire2=" + value);
			
			if((value = Input.GetAxis("Fire3")) > 0)
				Debug.Log ("Fire3=" + value);
			
			if((value = Input.GetAxis("Fire4")) > 0)
				Debug.Log ("Fire4=" + value);
			
			if((value = Input.GetAxis("Fire5")) > 0)
				Debug.Log ("Fire5=" + value);
			
			if((value = Input.GetAxis("Fire6")) > 0)
				Debug.Log ("Fire6=" + value);
			
			if((value = Input.GetAxis("Fire7")) > 0)
				Debug.Log ("Fire7=" + value);
			
			if((value = Input.GetAxis("Fire8")) > 0)
				Debug.Log ("Fire8=" + value);
			
			if((value = Input.GetAxis("Fire9")) > 0)
				Debug.Log ("Fire9=" + value);
			
			if((value = Input.GetAxis("Fire10")) > 0)
				Debug.Log ("Fire10=" + value);
			
			if((value = Input.GetAxis("Fire11")) > 0)
				Debug.Log ("Fire11=" + value);
			
			if((value = Input.GetAxis("Fire12")) > 0)
				Debug.Log ("Fire12=" + value);
			
			if((value = Input.GetAxis("Fire13")) > 0)
				Debug.Log ("Fire13=" + value);
			
			if((value = Input.GetAxis("Fire14")) > 0)
				Debug.Log ("Fire14=" + value);
			
			if((value = Input.GetAxis("Fire15")) > 0)
				Debug.Log ("Fire15=" + value);

			if((value = Input.GetAxis("Fire16")) > 0)
				Debug.Log ("Fire16=" + value);

			if((value = Input.GetAxis("Fire17")) > 0)
				Debug.Log ("Fire17=" + value);

			if((value = Input.GetAxis("Fire18")) > 0)
				Debug.Log ("Fire18=" + value);

			if((value = Input.GetAxis("Fire19")) > 0)
				Debug.Log ("Fire19=" + value);

			
			if((value = Input.GetAxis("Axis 1")) != 0)
				Debug.Log ("Axis 1=" + value);
			
			if((value = Input.GetAxis("Axis 2")) != 0)
				Debug.Log ("Axis 2=" + value);
			
			if((value = Input.GetAxis("Axis 3")) != 0)
				Debug.Log ("Axis 3=" + value);
			
			if((value = Input.GetAxis("Axis 4")) != 0)
				Debug.Log ("Axis 4=" + value);

			// Axis 5 and Axis 6 are logged when not -1, while the other axes are compared with 0,
			// so -1 is taken as their rest value.
			if((value = Input.GetAxis("Axis 5")) != -1)
				Debug.Log ("Axis 5=" + value);
			
			if((value = Input.GetAxis("Axis 6")) != -1)
				Debug.Log ("Axis 6=" + value);
			
			if((value = Input.GetAxis("Axis 7")) != 0)
				Debug.Log ("Axis 7=" + value);
			
			if((value = Input.GetAxis("Axis 8")) != 0)
				Debug.Log ("Axis 8=" + value);
			
			if((value = Input.GetAxis("Axis 9")) != 0)
				Debug.Log ("Axis 9=" + value);

			
			if((value = Input.GetAxis("Axis 10")) != 0)
				Debug.Log ("Axis 10=" + value);
			
			if((value = Input.GetAxis("Axis 11")) != 0)
				Debug.Log ("Axis 11=" + value);
			
			if((value = Input.GetAxis("Axis 12")) != 0)
				Debug.Log ("Axis 12=" + value);
		}
	}
}
