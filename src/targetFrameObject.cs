/*
 * Places a frame 15 units above its parent collider's center each LateUpdate and faces it by
 * fishObject.isReverse. Parents named with the "35_" prefix also get a fixed local y of 40.
 */
using UnityEngine;

public class targetFrameObject : MonoBehaviour
{
    private Transform myTransform;
    private bool isNaChatheGreat = false;

    void Awake()
    {
        myTransform = this.transform;
        // The prefix check runs once in Awake, so renaming the parent later does not change the
        // result.
        if (myTransform.parent.name.StartsWith("35_"))
        {
            isNaChatheGreat = true;
        }
    }

    void LateUpdate()
    {
        Vector3 myPosition = transform.parent.GetComponent<Collider>().bounds.center;
        if (isNaChatheGreat)
        {
            this.transform.position = new Vector3(myPosition.x, myPosition.y + 15, myPosition.z);
            // Set after the world placement, so for these parents the local y of 40 overrides the
            // world-height offset.
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, 40, this.transform.localPosition.z);
        }
        else
        {
            this.transform.position = new Vector3(myPosition.x, myPosition.y + 15, myPosition.z);
        }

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
