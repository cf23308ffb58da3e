/*
 * Plays a coin-win burst on the child named Holder. showBingo pops the object in with iTween,
 * shows the amount and picks a headline sprite by amount tier. It then starts a coroutine that
 * staggers 16 radial scale tweens, starts a rotation tween after them and hides the holder a few
 * seconds later. Start must run before showBingo, because it finds the children and clones the ray
 * template 16 times, spaced evenly by angle and given staggered delays. isCanShow lets callers
 * avoid starting a burst while one is still visible.
 */
using UnityEngine;
using System.Collections;

public class UIBingo : MonoBehaviour
{
    private GameObject _holder;
    private UILabel _coinLabel;
    private UISprite _spriteFont;
    private string[] spriteFontSprite = {"receive-font-yunqizhenhao", "receive-font-fadacaila", "receive-font-caijinbaoji"};

    private GameObject _spriteBlue;
    /// <summary>
    /// Ray count, kept as a float so the divisions in Start are floating point: 360 / 16 = 22.5
    /// degrees between rays, 0.3 / 16 = 0.01875 seconds between starts.
    /// </summary>
    private float _num = 16;
    private TweenRotation _blueRotation;
    private TweenScale[] _blueScales;

    /// <summary>
    /// Window over which the ray scale-ins are staggered; hideBingo also times its waits from it.
    /// </summary>
    private float _buleAllTime = 0.3f;

	void Start ()
	{
        _holder		= transform.Find("Holder").gameObject;

	    var label	= _holder.transform.Find("Label").gameObject;
        _coinLabel	= label.GetComponent<UILabel>();
 
        _spriteFont = _holder.transform.Find("Sprite_font").GetComponent<UISprite>();

        var itemAngle = 360 / _num;

        var itemTime = _buleAllTime / _num;

        _spriteBlue		= _holder.transform.Find("Sprite_blue").gameObject;
        _blueRotation	= _spriteBlue.GetComponent<TweenRotation>();
        var template	= _spriteBlue.transform.Find("item_blue").gameObject;
        _blueScales		= new TweenScale[(int)_num];
        for (var i = 0; i < _num; i++)
        {
            label = GameObject.Instantiate(template) as GameObject;
            label.name = "item" + i;
            label.transform.parent = _spriteBlue.transform;            
            // Clones start at zero scale, so each ray stays invisible until its TweenScale plays.
            label.transform.localScale = Vector3.zero;
            label.transform.localRotation = Quaternion.Euler(0, 0, itemAngle * i);
            label.transform.localPosition = Vector3.zero;
            _blueScales[i] = label.GetComponent<TweenScale>();
            // Ray i waits i × 0.01875 s, so the last ray (i = 15) starts about 0.28 s in.
            _blueScales[i].delay = itemTime * i;
        }
        // The template is only a source for clones and is hidden so that only the clones show.
        template.SetActive(false);
	}

    /// <summary>
    /// True while the holder is inactive, i.e. no burst is showing; the setter writes the holder's
    /// active state directly, so setting true shows it and the getter then reads false.
    /// </summary>
    public bool isCanShow
    {
        get
        {
            return !_holder.activeSelf;
        }
        set
        {
            _holder.SetActive(value);
        }
    }

    public void showBingo(long coin)
    {

        iTween.ScaleFrom(gameObject, iTween.Hash(
            "scale", Vector3.one / 10, 
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutBack
        ));

        _holder.SetActive(true);
        _coinLabel.text = coin.ToString();
        int index = 0;
        // Headline tier by amount: up to 500000 gives 0, up to 1000000 gives 1, anything above
        // gives 2; e.g. 750000 picks index 1, and zero or negative amounts pick 0.
        if (coin <= 500000L)
        {
            index = 0;
        }
        else if (coin <= 1000000L)
        {
            index = 1;
        }
        else
        {
            index = 2;
        }
        Singleton<AtlasMaster>.Instance.AssignSprite(_spriteFont, spriteFontSprite[index], false);


        // Any earlier hideBingo coroutine is not stopped and still hides the holder on its own
        // timer; UIBingoControl checks isCanShow before calling.
        StartCoroutine(hideBingo());
        soundManager.Instance.playNormalSound(soundEffectType.BingoSound,0.8f);
    }

    IEnumerator hideBingo()
    {
        // Rotation is rewound and held off while the rays grow, and is enabled only after the
        // first wait below.
        _blueRotation.ResetToBeginning();
        _blueRotation.enabled = false;
        for (var i = 0; i < _num; i++)
        {
            _blueScales[i].ResetToBeginning();
            _blueScales[i].enabled = true;
        }
        yield return new WaitForSeconds(_buleAllTime + 0.5f);
        _blueRotation.enabled = true;
        // The holder stays visible for 0.8 + 5.7 = 6.5 seconds after showBingo before it is
        // hidden.
        yield return new WaitForSeconds(6 - _buleAllTime);
        _holder.SetActive(false);
    }
}
