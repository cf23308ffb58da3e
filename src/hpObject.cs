/*
 * Keeps a three-layer GUITexture health bar over a target on screen; Update moves it each frame,
 * and the Value setter sets the front bar's width.
 */
using UnityEngine;

public class hpObject : MonoBehaviour
{
    public Transform target;
    public Transform foreBar;
    public Transform backBar;
    public Transform lightBar;
    public Camera camera;
    private float mValue = 1f;
    private int hpWidth = 120;
    private GUITexture foreBarTexture;

    public float Value
    {
        set
        {
            this.mValue = value;
            this.updateHpValue();
        }
    }

    private void Awake()
    {
        this.foreBarTexture = this.foreBar.GetComponent<GUITexture>();
    }

    /// <summary>
    /// Awake has already cached foreBarTexture, so the bar can be placed and sized at once instead
    /// of waiting for the first Update.
    /// </summary>
    private void OnEnable()
    {
        this.updateHpPos();
        this.updateHpValue();
    }

    private void Start()
    {
    }

    private void Update()
    {
        this.updateHpPos();
    }

    private void updateHpPos()
    {
        // Offsets by half the collider's depth; for desk index above 1 the sign flips, so the bar
        // stays on the same side as seen from those seats.
        float z = this.target.GetComponent<Collider>().bounds.size.z;
        if (gameInfo.getInstance().UserGameInfo.DeskIndex > 1)
        {
            z = -z;
        }
        Vector3 worldPos = new Vector3(this.target.position.x, this.target.position.y, this.target.position.z + (z / 2f));
        Vector2 vector2 = this.camera.WorldToScreenPoint(worldPos);
        // GUITexture positions use 0-1 screen fractions, hence the division; z only orders the
        // layers: back 0, fore 1, light 2.
        this.foreBar.position = new Vector3(vector2.x / Screen.width, vector2.y / Screen.height, 1f);
        this.backBar.position = new Vector3(vector2.x / Screen.width, vector2.y / Screen.height, 0f);
        this.lightBar.position = new Vector3(vector2.x / Screen.width, vector2.y / Screen.height, 2f);
    }

    private void updateHpValue()
    {
        // Values outside 0-1 are ignored and keep the previous width; e.g. 0.5 gives 120 * 0.5 =
        // 60 pixels.
        if ((this.mValue >= 0f) && (this.mValue <= 1f))
        {
            this.foreBarTexture.pixelInset = new Rect(this.foreBarTexture.pixelInset.x, this.foreBarTexture.pixelInset.y, ((float) this.hpWidth) * this.mValue, this.foreBarTexture.pixelInset.height);
        }
    }
}
