/*
 * Returns a pooled particle effect to the particlePool pool once it has finished.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;
public class underUIParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	    
	}

    void OnDespawned()
    {
      
    }

    public void waitPlayEnd(float time)
    {
       StartCoroutine(wait(time));
    }

    /// <summary>
    /// On-screen effects wait the given seconds, then poll each frame until the ParticleSystem
    /// stops playing; off-screen ones are despawned at once without waiting.
    /// </summary>
    IEnumerator wait(float time)
    {
        UnityEngine.Vector3 pos = transform.position;
        if(gameInfo.getInstance().isInScreen(pos))
        {
            yield return new WaitForSeconds(time);
            while (GetComponent<ParticleSystem>().isPlaying)
            {
                yield return null;
            }
            PathologicalGames.PoolManager.Pools["particlePool"].Despawn(this.transform);
        }
        else
        {
            PathologicalGames.PoolManager.Pools["particlePool"].Despawn(this.transform);
        }
      
    }
}
