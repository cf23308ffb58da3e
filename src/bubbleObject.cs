/*
 * Loops a background bubble endlessly along z at height −10. Start tweens it to z 30 over 15 s
 * after a 1–10 s delay. Each iTween completion calls tweenEnd, which respawns it at z −30 and
 * repeats.
 */
using UnityEngine;

public class bubbleObject : MonoBehaviour
{

    // Use this for initialization
	void Start () {
        float delayTime = UnityEngine.Random.Range(1f, 10);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(transform.position.x, -10, 30), "time", 15, "delay", delayTime, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "tweenEnd"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void tweenEnd()
    {
        // The integer Range excludes 45, so x runs from −45 to 44; the scale is randomised between
        // 0.5 and 2.
        int x = UnityEngine.Random.Range(-45, 45);
        float delayTime = UnityEngine.Random.Range(1f, 10);
        float scale = UnityEngine.Random.Range(0.5f, 2f);
        transform.localScale = Vector3.one * scale;
        transform.position = new Vector3(x, -10, -30);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(x, -10, 30), "time", 15, "delay", delayTime, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "tweenEnd"));
    }
}
