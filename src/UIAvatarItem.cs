/*
 * Avatar choice cell holding its button, selection highlight and index; Start takes avatar from
 * this object's own UISprite.
 */
using UnityEngine;

public class UIAvatarItem : MonoBehaviour {

    public UIButton button;
    public UISprite avatar;
    public UISprite selectEff;
    public int index;
	// Use this for initialization
	void Start () {
        avatar = gameObject.GetComponent<UISprite>();
	}
}
