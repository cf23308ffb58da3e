/*
 * Keeps a marker at its parent collider's center, 8 units lower on y, each frame. It is flipped
 * 180 degrees around y while fishObject.isReverse is set.
 */
using UnityEngine;

public class specialCircleObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// LateUpdate runs after the frame's Update calls, so the marker follows where the parent ended
    /// up this frame.
    /// </summary>
    void LateUpdate()
    {
        Vector3 myPosition = transform.parent.GetComponent<Collider>().bounds.center;
        this.transform.position = new Vector3(myPosition.x, myPosition.y - 8, myPosition.z);

        if (fishObject.isReverse)
        {
            this.transform.eulerAngles = new Vector3(90, 180, 0);
        }
        else
        {
            this.transform.eulerAngles = new Vector3(90, 0, 0);
        }
    }
}
