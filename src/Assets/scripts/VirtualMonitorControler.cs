using UnityEngine;

using UnityEngine.UI;
public class VirtualMonitorControler : MonoBehaviour {

	Vector3 vNewScale;
	// Use this for initialization
	void Start () {
		vNewScale = new Vector3(1, 1, 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void setScale(float newScale)
	{
		vNewScale.x = newScale;
		vNewScale.y = newScale;
		vNewScale.z = newScale;

		// Absolute, not relative: setScale(2) gives (2, 2, 2) whatever the scene scale.
		transform.localScale = vNewScale;
	}
}
