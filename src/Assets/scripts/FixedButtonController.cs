using UnityEngine;

public class FixedButtonController : MonoBehaviour {

	public GameObject gameController;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only activation switches mode; deactivating leaves it as is.
	/// </summary>
	void Activated()
	{
		gameController.SendMessage("setFixed");
	}
	void Deactivated()
	{

	}
}
