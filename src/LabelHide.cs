using UnityEngine;

/// <summary>
/// A label shown for a moment (the battery name over a seat), then hidden again.
/// </summary>
public class LabelHide : MonoBehaviour
{
    public float fShowTime = 2.0f;

    public void Show()
    {
        gameObject.SetActive(true);
        CancelInvoke("Hide");
        Invoke("Hide", fShowTime);
    }

    void Hide()
    {
        gameObject.SetActive(false);
    }
}
