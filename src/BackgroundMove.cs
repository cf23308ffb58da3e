/*
 * Scrolls a texture by wrapping time multiplied by speed into the 0 to 1 range and using that as a
 * UV offset. The offset goes on the UITexture when one exists, otherwise on the Renderer's
 * material.
 */
using UnityEngine;

public class BackgroundMove : BackMoveBase
{
    protected override void Move()
    {
        base.Move();
        float uOffset = 0f;
        float vOffset = 0f;
        if (this.m_fScrollSpeedX > 0f)
        {
            // For example, speed 0.25 at time 6 gives Repeat(1.5, 1) = 0.5. A speed of zero or
            // below leaves that offset at 0.
            uOffset = Mathf.Repeat(Time.time * this.m_fScrollSpeedX, 1f);
        }
        if (this.m_fScrollSpeedY > 0f)
        {
            vOffset = Mathf.Repeat(Time.time * this.m_fScrollSpeedY, 1f);
        }
        if (this.m_tex != null)
        {
            this.m_tex.uvRect = new Rect(uOffset, vOffset, 1f, 1f);
        }
        else if (this.m_render != null)
        {
            this.m_render.material.mainTextureOffset = new Vector2(uOffset, vOffset);
        }
    }

    private void Awake()
    {
        this.m_tex = base.gameObject.GetComponent<UITexture>();
        this.m_render = base.gameObject.GetComponent<Renderer>();
    }

    private void Start()
    {
    }
}
