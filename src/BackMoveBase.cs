/*
 * Base behaviour for scrolling backgrounds: Update calls the overridable Move every frame.
 * Subclasses read the speeds set by InitBackMove together with m_tex or m_render.
 */
using UnityEngine;

public class BackMoveBase : MonoBehaviour
{
	public void InitBackMove(float fx, float fy)
	{
		this.m_fScrollSpeedX = fx;
		this.m_fScrollSpeedY = fy;
	}

	protected virtual void Move()
	{
	}

	public virtual void GetRender()
	{
	}

	private void Update()
	{
		this.Move();
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	[SerializeField]
	public float m_fScrollSpeedX = 1f;

	[SerializeField]
	public float m_fScrollSpeedY;

	protected UITexture m_tex;

	protected Renderer m_render;
}
