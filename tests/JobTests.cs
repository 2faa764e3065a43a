// One test a job, on the example's scene, then the rules that the jobs rest on. One class: one scene at a time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	public JobTests()
	{
		// xUnit makes a new instance for each test, so each test starts from a freshly built scene
		// and input at zero.
		VirtualMonitorScene.Build();
	}

	// A text on an active object; null when hidden
	static string Text(string name)
	{
		GameObject gameObject = GameObject.Find(name);
		// GameObject.Find skips inactive objects, so a hidden text gives null instead of its last
		// string.
		return gameObject == null ? null : gameObject.GetComponent<Text>().text;
	}

	static Vector3 Forward(string name)
	{
		// The world rotation is applied to +z, so facing straight ahead gives (0, 0, 1).
		return GameObject.Find(name).transform.rotation * new Vector3(0, 0, 1);
	}

	static float Scale()
	{
		return GameObject.Find("VirtualMonitor").transform.localScale.x;
	}

	static string Texture(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().material.mainTexture.name;
	}

	// Turns the head right (left when negative) with the gyroscope over one second
	static void Turn(float degrees)
	{
		// Turn(30) sets -0.5236 rad/s about y for 60 frames. The tests expect a forward x of 0.5
		// after it, which is sin 30°.
		Input.gyro.rotationRateUnbiased = new Vector3(0, -degrees / Mathf.Rad2Deg, 0);
		Program.Wait(1);
		// The rate is cleared so that later waits don't keep turning the head.
		Input.gyro.rotationRateUnbiased = new Vector3(0, 0, 0);
	}

	[Fact]
	public void HeadTracking_GyroscopeTurnsTheCamera()
	{
		Turn(30);
		Assert.Equal(0.5, Forward("CameraStereo").x, 3);
		Assert.Equal(0.866, Forward("CameraStereo").z, 3);
	}

	[Fact]
	public void HeadTracking_RatesUnderATenthOfADegreeAFrameAreIgnored()
	{
		// 0.1 rad/s for 1/60 s is about 0.0955 degrees a frame, so the rotation should stay
		// identity and map (1, 2, 3) to itself.
		Input.gyro.rotationRateUnbiased = new Vector3(0.1f, 0.1f, 0.1f);
		Program.Wait(1);
		Assert.Equal("(1.00, 2.00, 3.00)", (GameObject.Find("CameraStereo").transform.rotation * new Vector3(1, 2, 3)).ToString());
	}

	[Fact]
	public void Switch_TouchAndGamepadButtonToggleFixedAndGyro()
	{
		Input.touchCount = 1;
		// One frame is enough, because the touch is cleared after that frame.
		Program.Wait(1 / 60f);
		Assert.Equal("Mode: Fixed.", Text("txtModeFixedGyro"));
		Assert.Equal("Touch screen or gamepad button for Gyro Mode", Text("txtMessage"));
		Turn(30);
		// In fixed mode a 30 degree turn should leave the camera facing +z.
		Assert.Equal(1, Forward("CameraStereo").z, 3);
		Program.Wait(4);
		// After 4 more seconds the message's object is inactive, so Text gives null.
		Assert.Null(Text("txtMessage"));

		// Fire0 stays at 1 for every frame until it is set again.
		Input.SetAxis("Fire0", 1);
		Program.Wait(1);
		Assert.Equal("Mode: Gyro.", Text("txtModeFixedGyro"));
		Turn(30);
		Assert.Equal(0.5, Forward("CameraStereo").x, 3);
	}

	[Fact]
	public void Switch_TriggersFire2Fire6AndFire7AreLeftOut()
	{
		Input.SetAxis("Fire2", 1);
		Input.SetAxis("Fire6", 1);
		Input.SetAxis("Fire7", 1);
		Program.Wait(1);
		Assert.Equal("Mode: Gyro.", Text("txtModeFixedGyro"));
	}

	[Fact]
	public void Recenter_ButtonRefreshCountsDownThenRecentersAndTogglesOff()
	{
		// Facing -30 degrees puts ButtonRefresh under the gaze, and one more second of looking
		// turns it on.
		Turn(-30);
		Program.Wait(1);
		Assert.Equal("on", Texture("ButtonRefresh"));
		Assert.Equal("Recentering in...", Text("txtMessage"));
		List<string> counted = new List<string>();
		// This runs until the camera faces +z again, capped at 600 frames (10 s). It records each
		// new countdown text once, in the order it appears.
		for(int frame = 0; frame < 600 && Forward("CameraStereo").z < 0.999f; frame++)
		{
			Program.Wait(1 / 60f);
			if(Text("txtCountDown") != null && !counted.Contains(Text("txtCountDown")))
				counted.Add(Text("txtCountDown"));
		}
		Assert.Equal(new string[] { "3", "2", "1" }, counted);
		Assert.Null(Text("txtMessage"));

		// Looking at the refresh button again toggles it off.
		Turn(-30);
		Program.Wait(1);
		Assert.Equal("off", Texture("ButtonRefresh"));
		Assert.Equal("Deactivated ButtonRefresh", Text("textControl"));
		Assert.Null(Text("txtMessage"));
	}

	[Fact]
	public void Fixed_ButtonFixedFixesTheViewAndTogglesOff()
	{
		// The gaze crosses ButtonFixed during the turn and presses it. The view is fixed from then
		// on, so forward stays +z.
		Turn(-55);
		Assert.Equal("on", Texture("ButtonFixed"));
		Assert.Equal("Mode: Fixed.", Text("txtModeFixedGyro"));
		Assert.Equal(1, Forward("CameraStereo").z, 3);

		// The touch acts on the first frame of the turn, returning to gyro mode so the gaze can
		// reach the button and toggle it off.
		Input.touchCount = 1;
		Turn(-55);
		Assert.Equal("off", Texture("ButtonFixed"));
		Assert.Equal("Mode: Gyro.", Text("txtModeFixedGyro"));
	}

	[Fact]
	public void Gaze_PushButtonsPressOnSightOrAfterTurningAndReleaseOnLeave()
	{
		// One frame runs every Start and Update, so the gaze text has been written.
		Program.Wait(1 / 60f);
		Assert.Equal("VirtualMonitor", Text("txtLookingAt"));
		Turn(55);
		Assert.Equal("ButtonUp", Text("txtLookingAt"));
		Assert.Equal("on", Texture("ButtonUp"));
		Assert.Equal("ButtonUpScript:Activated() ButtonUp", Text("textControl"));
		// This brings the total turn to 90 degrees, past every collider, which should leave an
		// empty text and ButtonUp released.
		Turn(35);
		Assert.Equal("", Text("txtLookingAt"));
		Assert.Equal("off", Texture("ButtonUp"));
		Assert.Equal("ButtonUpScript:Deactivated() ButtonUp", Text("textControl"));

		// Turning back to 30 degrees faces ButtonDown. It stays off during the turn and turns on
		// only after one more second.
		Turn(-60);
		Assert.Equal("off", Texture("ButtonDown"));
		Program.Wait(1);
		Assert.Equal("on", Texture("ButtonDown"));
		Assert.Equal("Activated ButtonDown", Text("textControl"));
		Turn(-30);
		Assert.Equal("off", Texture("ButtonDown"));
		Assert.Equal("Deactivated ButtonDown", Text("textControl"));
	}

	[Fact]
	public void Resize_ButtonDownShrinksAndButtonUpGrowsTheMonitor()
	{
		// One second on ButtonDown at 30 degrees shrinks the monitor. Turning 25 more faces
		// ButtonUp at 55 degrees, which should grow it by over 4.
		Turn(30);
		Program.Wait(1);
		float shrunk = Scale();
		Assert.True(shrunk < 100);
		Turn(25);
		Program.Wait(1);
		Assert.True(Scale() > shrunk + 4);
	}

	[Fact]
	public void Resize_GamepadStickGrowsTheMonitor()
	{
		Input.SetAxis("Axis 2", 1);
		Program.Wait(1);
		// One second of Axis 2 at 1 takes the scale from 100 to 120 on x and z alike.
		Assert.Equal(120, Scale(), 1);
		Assert.Equal(120, GameObject.Find("VirtualMonitor").transform.localScale.z, 1);
	}

	[Fact]
	public void Resize_TriggersAndAccelerometerAxesAreLeftOut()
	{
		// These are the trigger and accelerometer axes, and none of them should change the scale
		// from 100.
		Input.SetAxis("Axis 7", 1);
		Input.SetAxis("Axis 8", 1);
		Input.SetAxis("Axis 12", 1);
		Input.SetAxis("Axis 13", 1);
		Program.Wait(1);
		Assert.Equal(100, Scale());
	}

	[Fact]
	public void Turn_R2AndL2TurnTheMonitorOneDegreeASecond()
	{
		Input.SetAxis("Axis 8", 1);
		Program.Wait(1);
		// 0.017452 is sin 1°. One second of Axis 8 turns +1°, then two seconds of Axis 7 turn -2°,
		// for a net -1°.
		Assert.Equal(0.017452, Forward("VirtualMonitor").x, 4);
		Input.SetAxis("Axis 8", 0);
		Input.SetAxis("Axis 7", 1);
		Program.Wait(2);
		Assert.Equal(-0.017452, Forward("VirtualMonitor").x, 4);
	}

	[Fact]
	public void Corners_ShowWorldAndScreenCoordinates()
	{
		Program.Wait(1 / 60f);
		Assert.Equal("X:-8.00 Y:4.50 Z:20.00", Text("txtWorldCoordsTopLeft"));
		// With focal = 540 / tan 30° = 935.31, TopLeft at (-8, 4.5, 20) gives SX = 960 -
		// 8·935.31/20 = 585.88 and SY = 540 + 4.5·935.31/20 = 750.44. The trailing space is part
		// of the text.
		Assert.Equal("SX:585.88 SY:750.44 ", Text("txtScreenCoordsTopLeft"));
		Assert.Equal("X:8.00 Y:-4.50 Z:20.00", Text("txtWorldCoordsBottomRight"));
		Assert.Equal("SX:1334.12 SY:329.56 ", Text("txtScreenCoordsBottomRight"));
	}

	[Fact]
	public void Status_ShowsDeviceScreenFrameTimeAndMonitorPixels()
	{
		Program.Wait(3);
		Assert.Equal(SystemInfo.deviceModel, Text("txtModel"));
		Assert.Equal("Screen:1920 x 1080", Text("txtRES"));
		// 1/60 s is 16.7 ms.
		Assert.Equal("16.7 ms (60 fps)", Text("txtFPSecond"));
		// The spans 1334.12 - 585.88 = 748.24 and 750.44 - 329.56 = 420.88 give 748x421.
		Assert.Equal("748x421", Text("txtVirtualScreenRes"));
	}

	[Fact]
	public void Status_MonitorPixelsUnknownUntilAllFourEdgesAreKnown()
	{
		// With TopLeft inactive its top and left are never sent, so the test sends the same values
		// by hand, one at a time.
		GameObject.Find("TopLeft").SetActive(false);
		Program.Wait(2 / 60f);
		GameObject canvas = GameObject.Find("Canvas");
		canvas.SendMessage("setTop", 750.44f);
		Program.Wait(1 / 60f);
		Assert.Equal("unknow", Text("txtVirtualScreenRes"));
		canvas.SendMessage("setLeft", 585.88f);
		Program.Wait(1 / 60f);
		Assert.Equal("748x421", Text("txtVirtualScreenRes"));
	}

	[Fact]
	public void Send_SwitchModeAndShowButtonsInLog()
	{
		// SendMessage reaches switchMode on any behaviour of CameraStereo by reflection. Fixed
		// mode then keeps the view ahead through a turn.
		GameObject.Find("CameraStereo").SendMessage("switchMode");
		Turn(30);
		Assert.Equal(1, Forward("CameraStereo").z, 3);
		GameObject.Find("CameraStereo").SendMessage("switchMode");
		Turn(30);
		Assert.Equal(0.5, Forward("CameraStereo").x, 3);

		// Debug.Log writes to Console.Error, so standard error is captured, then restored before
		// the assertions.
		TextWriter standardError = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		Input.SetAxis("Fire3", 1);
		Input.SetAxis("Axis 2", 0.5f);
		for(int call = 0; call < 3; call++)
			GameObject.Find("VirtualMonitor").SendMessage("ShowButtonsInLog");
		Console.SetError(standardError);
		Assert.Contains("Fire3=1", log.ToString());
		Assert.Contains("Axis 2=0.5", log.ToString());
		// Fire1 was left at 0 and is expected to be absent from the log.
		Assert.DoesNotContain("Fire1=", log.ToString());
	}
}
