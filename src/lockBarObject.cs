using UnityEngine;

/// <summary>
/// The lock-on line of one seat: a child "lockBar" of the seat's muzzle. While a fish is locked it is shown and
/// reaches from the muzzle to the fish; setLockFish(null) hides it.
/// </summary>
public class lockBarObject : MonoBehaviour
{
    private fishObject mLockFish;

    public void setLockFish(fishObject fish)
    {
        mLockFish = fish;
        gameObject.SetActive(fish != null);
        if (fish != null)
        {
            pointAtFish();
        }
    }

    void LateUpdate()
    {
        // A locked fish that has been despawned (back in the pool) ends the lock line.
        if (mLockFish == null || !mLockFish.gameObject.activeInHierarchy)
        {
            mLockFish = null;
            gameObject.SetActive(false);
            return;
        }
        pointAtFish();
    }

    private void pointAtFish()
    {
        Vector3 from = transform.parent != null ? transform.parent.position : transform.position;
        Vector3 dir = mLockFish.transform.position - from;
        dir.z = 0;
        transform.position = from;
        transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg - 90);
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(scale.x, dir.magnitude, scale.z);
    }
}
