// The scene that Unity would load: the objects, their components and the fields that wire them.
using UnityEngine;
using UnityEngine.UI;

public static class VirtualMonitorScene
{
	public static void Build()
	{
		// This clears the object list, Camera.main and all input. It must come first because every
		// new GameObject adds itself to that list, and it lets Build run again for each test.
		PlayerLoop.NewScene();

		GameObject canvas = new GameObject("Canvas");
		CanvasController status = canvas.AddComponent<CanvasController>();
		status.txtModel = NewText("txtModel", canvas);
		status.txtRES = NewText("txtRES", canvas);
		status.txtFPSecond = NewText("txtFPSecond", canvas);
		status.txtVirtualScreenRes = NewText("txtVirtualScreenRes", canvas);
		GameObject canvasExtra = new GameObject("CanvasExtra");
		// GameObject.Find sees the texts under canvasExtra only while both it and Canvas are
		// active.
		canvasExtra.transform.parent = canvas.transform;

		//the camera, at the origin looking along +z
		GameObject cameraStereo = new GameObject("CameraStereo");
		// Camera.main has to be set before NewCorner runs, because each corner copies Camera.main
		// into its cameraAtached.
		Camera.main = cameraStereo.AddComponent<Camera>();
		cameraStereo.AddComponent<RotateWithGyroscope>();
		VirtualRayButtonController rayController = cameraStereo.AddComponent<VirtualRayButtonController>();
		rayController.txtLookingAt = NewText("txtLookingAt", canvas);

		GameObject gameController = new GameObject("GameController");
		MainScript mainScript = gameController.AddComponent<MainScript>();
		mainScript.canvasExtra = canvasExtra;
		mainScript.cameraStereo = cameraStereo;
		mainScript.txtMessage = NewText("txtMessage", canvasExtra);
		mainScript.txtCountDown = NewText("txtCountDown", canvasExtra);
		mainScript.txtModeFixedGyro = NewText("txtModeFixedGyro", canvas);
		// The scene starts by showing gyro mode, before any frame has run.
		mainScript.txtModeFixedGyro.text = "Mode: Gyro.";

		//a 16:9 screen straight ahead
		GameObject monitor = new GameObject("VirtualMonitor");
		monitor.transform.localPosition = new Vector3(0, 0, 20);
		monitor.transform.localScale = new Vector3(100, 100, 100);
		// The collider's size times the scale of 100 makes a 16 by 9 box at depth 20.
		// Physics.Raycast multiplies size by lossyScale, so the gaze ray hits the monitor from
		// anywhere within ±8 across and ±4.5 up.
		monitor.AddComponent<BoxCollider>().size = new Vector3(0.16f, 0.09f, 0.001f);
		monitor.AddComponent<VirtualMonitorControler>();
		// The resize behaviour is handed its own object as the monitor to scale.
		monitor.AddComponent<ChangeSizeWithGamepad>().VirtualMonitor = monitor;
		monitor.AddComponent<RotateWith_L2_R2>();
		// The local (-0.08, 0.045) times the parent scale of 100 puts this corner at world (-8,
		// 4.5, 20). The two enum values are the edges this corner reports.
		NewCorner("TopLeft", monitor, canvas, -0.08f, 0.045f, WriteLocationInTextUI.valueToSendType.Top, WriteLocationInTextUI.valueToSendType.Left);
		NewCorner("BottomRight", monitor, canvas, 0.08f, -0.045f, WriteLocationInTextUI.valueToSendType.Botom, WriteLocationInTextUI.valueToSendType.Right);

		//buttons to the right (+) and left (-) of the monitor, the ones that press on sight outermost
		Text textControl = NewText("textControl", canvas);
		// The array order fixes the indexes used below: button[0] is ButtonUp, button[3] is
		// ButtonFixed. A positive angle is to the right, as +x.
		rayController.button = new GameObject[] {
			NewButton("ButtonUp", 55, VirtualButtonControler.VirtualButtonMode.push_button),
			NewButton("ButtonDown", 30, VirtualButtonControler.VirtualButtonMode.rotator_push_button),
			NewButton("ButtonRefresh", -30, VirtualButtonControler.VirtualButtonMode.rotator_switch_button),
			NewButton("ButtonFixed", -55, VirtualButtonControler.VirtualButtonMode.switch_button)
		};
		ButtonUpScript buttonUp = rayController.button[0].AddComponent<ButtonUpScript>();
		buttonUp.textControl = textControl;
		buttonUp.VirtualMonitorController = monitor;
		buttonDownControler buttonDown = rayController.button[1].AddComponent<buttonDownControler>();
		buttonDown.textControl = textControl;
		buttonDown.VirtualMonitorController = monitor;
		ButtonRefreshControler buttonRefresh = rayController.button[2].AddComponent<ButtonRefreshControler>();
		buttonRefresh.textControl = textControl;
		buttonRefresh.gameController = gameController;
		// Only ButtonFixed gets the GameController object. The other buttons' scripts get the
		// monitor or textControl as well.
		rayController.button[3].AddComponent<FixedButtonController>().gameController = gameController;
	}

	static Text NewText(string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		// Every text hangs under its parent, so hiding that parent hides the text from
		// GameObject.Find.
		gameObject.transform.parent = parent.transform;
		return gameObject.AddComponent<Text>();
	}

	// A corner of the monitor that tells the canvas where it is on the screen
	static void NewCorner(string name, GameObject monitor, GameObject canvas, float x, float y, params WriteLocationInTextUI.valueToSendType[] valuesToSend)
	{
		GameObject corner = new GameObject(name);
		corner.transform.parent = monitor.transform;
		corner.transform.localPosition = new Vector3(x, y, 0);
		WriteLocationInTextUI location = corner.AddComponent<WriteLocationInTextUI>();
		// Suffixing the corner's name keeps the two corners' texts apart, for example
		// txtWorldCoordsTopLeft and txtWorldCoordsBottomRight.
		location.txtWorldCoords = NewText("txtWorldCoords" + name, canvas);
		location.txtScreenCoords = NewText("txtScreenCoords" + name, canvas);
		location.cameraAtached = Camera.main;
		// The canvas is the receiver of the values. It also has setTop and setLeft methods that a
		// SendMessage can reach.
		location.dataReciever = canvas;
		location.valuesToSend = valuesToSend;
	}

	// A button 10 away, turned that many degrees from straight ahead
	static GameObject NewButton(string name, float angle, VirtualButtonControler.VirtualButtonMode mode)
	{
		GameObject button = new GameObject(name);
		// Rotating (0, 0, 10) about y puts the button on a circle of radius 10. At 30 degrees it
		// sits at (5, 0, 8.66), and at -55 it sits at (-8.19, 0, 5.74).
		button.transform.localPosition = Quaternion.AngleAxis(angle, Vector3.up) * new Vector3(0, 0, 10);
		// The default size 1×1×1 and scale 1 give a unit cube for the gaze ray to hit.
		button.AddComponent<BoxCollider>();
		// The button starts with the off texture, and its controller gets the on texture as
		// activated.
		button.AddComponent<Renderer>().material.mainTexture = off;
		VirtualButtonControler controler = button.AddComponent<VirtualButtonControler>();
		controler.ButtonMode = mode;
		controler.activated = on;
		return button;
	}

	//blank placeholders for the buttons' art
	static Texture off = NewTexture("off"), on = NewTexture("on");

	static Texture NewTexture(string name)
	{
		Texture texture = new Texture();
		texture.name = name;
		return texture;
	}
}
