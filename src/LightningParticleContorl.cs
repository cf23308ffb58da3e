using System.Collections;
using UnityEngine;
using PathologicalGames;

/// <summary>
/// One lightning bolt of the lightning battery, spawned from "bulletPool": it reaches from the bomb to a fish,
/// plays a hit effect at the fish, and returns itself (and the hit effect) to the pools after despawnTime.
/// </summary>
public class LightningParticleContorl : MonoBehaviour
{
    public float despawnTime = 1.0f;

    public void SetLightningPos(Vector3 startPos, Vector3 endPos, Transform hitPrefab)
    {
        Vector3 dir = endPos - startPos;
        transform.position = startPos;
        transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg);
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(dir.magnitude, scale.y, scale.z);

        Transform hit = null;
        if (hitPrefab != null)
        {
            hit = PoolManager.Pools["particlePool"].Spawn(hitPrefab);
            hit.position = endPos;
        }
        StartCoroutine(despawnLater(hit));
    }

    private IEnumerator despawnLater(Transform hit)
    {
        yield return new WaitForSeconds(despawnTime);
        if (hit != null)
        {
            PoolManager.Pools["particlePool"].Despawn(hit);
        }
        PoolManager.Pools["bulletPool"].Despawn(transform);
    }
}
