using UnityEngine;

using UnityEngine.UI;

public class ButtonRefreshControler : MonoBehaviour {

	public Text textControl;
	public GameObject gameController;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Runs through SendMessage when this object's button activates; also asks the controller to
	/// recenter.
	/// </summary>
	void Activated()
	{
		textControl.text = "Activated " + gameObject.name;
		gameController.SendMessage("Recenter");
	}
	void Deactivated()
	{
		textControl.text = "Deactivated " + gameObject.name;
	}
}
