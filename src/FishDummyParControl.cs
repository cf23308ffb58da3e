/*
 * Walks every descendant of dummy and switches each object carrying a ParticleSystem on or off;
 * Awake also multiplies their startSize by multiple.
 */
using UnityEngine;

public class FishDummyParControl : MonoBehaviour
{

    public Transform dummy;

    public float multiple = 1.0f;

    void Awake()
    {
        if (dummy == null || multiple == 1.0f)
        {
            return;
        }
        // Passing false here also deactivates every particle object while scaling it.
        FindPar(dummy, false, multiple);
    }

    public void SetParActive(bool _enabled)
    {
        FindPar(dummy, _enabled);
    }

    void FindPar(Transform trans, bool _enabled, float _multiple = -1.0f)
    {
        for (int i = 0; i < trans.childCount; i++)
        {
            ParticleSystem par = trans.GetChild(i).GetComponent<ParticleSystem>();
            if (par != null)
            {
                par.gameObject.SetActive(_enabled);
                // -1 is the sentinel for no scaling.
                if (_multiple != -1.0f)
                {
                    par.startSize *= _multiple;
                }
            }
            FindPar(trans.GetChild(i), _enabled, _multiple);
        }
    }
}
