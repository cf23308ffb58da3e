/*
 * Shakes a camera by moving it a random equal offset on all three axes for a fixed number of timed
 * steps and then restoring it. It also switches the camera's culling mask between a single layer
 * and the mask the camera had in Start. Awake stores the component in a static instance, so other
 * code can set ShakeCamera to true and Update plays the shake out.
 */
using System;
using UnityEngine;


public class CameraShake : MonoBehaviour
{
	private static CameraShake instance;
	public Transform cameraTransform;
	Vector3 mCurrentPosition;
	private float mShakeCD = 0.002f;
	private float mShakeTime;
	private bool mShakeCamera;
	private int mShakeCount = 20;
    private int m_iNorCullingMask;

	public static CameraShake getInstance()
	{
		return instance;
	}

    public bool ShakeCamera
    {
        get { return mShakeCamera; }
        set { mShakeCamera = value; }
    }

    void Awake ()
	{
		instance = this;
	}

	void Start () 
	{
		mShakeCamera = false;
		if (cameraTransform == null) 
		{
			cameraTransform = transform;
		}
		mCurrentPosition = cameraTransform.position;
		mShakeCount = 10;
        m_iNorCullingMask = cameraTransform.GetComponent<Camera>().cullingMask;
	}
 
	void Update () 
	{
		// Each step needs more than mShakeCD seconds since the last one. Start sets mShakeCount to
		// 10, so a shake has ten steps; the ninth lands exactly on the rest position, and the
		// tenth restores it and clears the flag.
		if (mShakeCamera && mShakeTime + mShakeCD < Time.time && mShakeCount > 0)
		{
			mShakeCount--;
			float num = UnityEngine.Random.Range(-1f, 1f);
			if (mShakeCount == 1)
			{
				num = 0f;
			}
			mShakeTime = Time.time;
			cameraTransform.position = this.mCurrentPosition + Vector3.one * num;
			if (mShakeCount == 0)
			{
				cameraTransform.position = this.mCurrentPosition;
				mShakeCount = 10;
				mShakeCamera = false;
			}
		}
	}

	public void SetBgEffect()
	{
		MonoSingleton<BGEffect>.Instance.SetBgEffect();
	}

    public void SetOnlyBgMask()
	{
        cameraTransform.GetComponent<Camera>().cullingMask = (1 << 13);
	}

	public void SetNormalMask()
	{
        cameraTransform.GetComponent<Camera>().cullingMask = m_iNorCullingMask;
    }
}
