/*
 * Shakes the object's local position while the tween runs, then puts it back where it was when the
 * component woke.
 */
using UnityEngine;


public class TweenShake : UITweener {
    public float fPosRadius;

    Vector3 v3PosOld;


    // Use this for initialization
    void Awake() {
        this.enabled = false;
        v3PosOld = transform.localPosition;
    }

    protected override void OnUpdate(float factor, bool isFinished) {
        if (!isFinished) {
            // Each frame starts again from the saved rest position, so random offsets of up to
            // fPosRadius per axis never build up.
            Vector3 v3Pos = v3PosOld;
            if (v3Pos.x > v3PosOld.x) {
                v3Pos.x += Random.Range(-fPosRadius, 0);
            }
            else {
                v3Pos.x += Random.Range(0, fPosRadius);
            }

            if (v3Pos.y > v3PosOld.y) {
                v3Pos.y += Random.Range(-fPosRadius, 0);
            }
            else {
                v3Pos.y += Random.Range(0, fPosRadius);
            }
            transform.localPosition = v3Pos;
        }
        else {
            transform.localPosition = v3PosOld;
        }
    }


}
