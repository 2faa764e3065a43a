/*
 * Fills debug labels each frame: the device model once at start, the screen size, a smoothed frame
 * time and rate, and the width and height of a region. The region's edges arrive from other
 * objects through setTop, setBotom, setLeft and setRight messages, and its size shows only after
 * all four have been received.
 */
using UnityEngine;

using UnityEngine.UI;

public class CanvasController : MonoBehaviour {

	public Text txtModel, txtRES, txtFPSecond, txtVirtualScreenRes;

	float deltaTime;
	float minfps = 10000.0f, maxfps;
	int count;

	float Top, Botom, Left , Right;
	bool TopIniciated, BotomIniciated, LeftIniciated, RightIniciated;
	// Use this for initialization
	void Start () {
		txtModel.text = SystemInfo.deviceModel;
	}

	void setTop(float TopPixel)
	{
		Top = TopPixel;
		TopIniciated = true;
	}
	void setBotom(float BotomPixel)
	{
		Botom = BotomPixel;
		BotomIniciated = true;
	}
	void setLeft(float LeftPixel)
	{
		Left = LeftPixel;
		LeftIniciated = true;
	}
	void setRight(float RightPixel)
	{
		Right = RightPixel;
		RightIniciated = true;
	}
	// Update is called once per frame
	void Update () {

		txtRES.text = string.Format("Screen:{0:0} x {1:0}", Screen.width, Screen.height);

		count++;
		
		// This is an exponential moving average with weight 0.1. With 0.020 s stored and a 0.030 s
		// frame, it becomes 0.021 s, shown as 21.0 ms and 48 fps.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		float ms = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		txtFPSecond.text = string.Format("{0:0.0} ms ({1:0.} fps)", ms, fps);

		// The average starts at zero, so frame rates from the first frames are far too high to
		// count as extremes.
		if(count > 10)//if it takes inicializating time, then, leave..
		{
			if(fps < minfps)
				minfps = fps;

			if(fps > maxfps)
				maxfps = fps;
		}

		if(TopIniciated && BotomIniciated && RightIniciated && LeftIniciated)
		{
			// Screen y grows upward, so Top minus Botom is the height.
			txtVirtualScreenRes.text = string.Format("{0:0}x{1:0}", (Right - Left), (Top - Botom));
		}
		else
		{
			txtVirtualScreenRes.text = "unknow";
		}
	}
}
