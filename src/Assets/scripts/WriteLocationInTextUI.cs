/*
 * Projects this object's world position to screen pixels through the attached camera each frame
 * and shows both on labels. It then sends the screen y or x to the receiver as setTop, setBotom,
 * setLeft or setRight, once for each entry in valuesToSend, matching the setters the canvas
 * controller accepts.
 */
using UnityEngine;

using UnityEngine.UI;
public class WriteLocationInTextUI : MonoBehaviour {

	public enum valueToSendType{None, Top, Botom, Left, Right};

	public Text txtWorldCoords, txtScreenCoords;
	public Camera cameraAtached;

	public GameObject dataReciever;
	/// <summary>
	/// One object can report several edges, and None entries send nothing.
	/// </summary>
	public valueToSendType[] valuesToSend;
	Vector3 screenPos;


	// Use this for initialization
	void Start () {
		screenPos = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
		screenPos = cameraAtached.WorldToScreenPoint(transform.position);

		txtWorldCoords.text = string.Format("X:{0:0.00} Y:{1:0.00} Z:{2:0.00}", transform.position.x, transform.position.y, transform.position.z);
		txtScreenCoords.text = string.Format("SX:{0:0.00} SY:{1:0.00} ", screenPos.x, screenPos.y);

		SendValuesToScript();
	}

	void SendValuesToScript()
	{
		if(valuesToSend != null && valuesToSend.Length > 0)
		{
			for(int a = 0; a < valuesToSend.Length; a++)
			{
				switch(valuesToSend[a])
				{
				case valueToSendType.Top:
					dataReciever.SendMessage("setTop", screenPos.y);
					break;
				case valueToSendType.Botom:
					dataReciever.SendMessage("setBotom", screenPos.y);
					break;
				case valueToSendType.Left:
					dataReciever.SendMessage("setLeft", screenPos.x);
					break;
				case valueToSendType.Right:
					dataReciever.SendMessage("setRight", screenPos.x);
					break;
				}
			}
		}
	}
}
