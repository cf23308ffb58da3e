using UnityEngine;

public class BackgroundMove : BackMoveBase
{
    protected override void Move()
    {
        base.Move();
        float num = 0f;
        float num2 = 0f;
        if (this.m_fScrollSpeedX > 0f)
        {
            num = Mathf.Repeat(Time.time * this.m_fScrollSpeedX, 1f);
        }
        if (this.m_fScrollSpeedY > 0f)
        {
            num2 = Mathf.Repeat(Time.time * this.m_fScrollSpeedY, 1f);
        }
        if (this.m_tex != null)
        {
            this.m_tex.uvRect = new Rect(num, num2, 1f, 1f);
        }
        else if (this.m_render != null)
        {
            this.m_render.material.mainTextureOffset = new Vector2(num, num2);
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
