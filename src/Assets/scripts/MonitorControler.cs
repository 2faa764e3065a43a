using UnityEngine;

using UnityEngine.UI;
public class MonitorControler : MonoBehaviour {

	Vector3 OriginalScale;
	// Use this for initialization
	void Start () {
		OriginalScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void setScale(float newScale)
	{
		// Relative to the Start scale: 1 restores it, 2 doubles it.
		transform.localScale = OriginalScale * newScale;
	}
}
