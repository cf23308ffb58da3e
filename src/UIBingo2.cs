/*
 * Simpler coin-win popup on the child Holder2. Start finds it and hides it, showBingo activates it
 * and writes the amount, and a coroutine hides it 6 seconds later. isCanShow pairs its getter and
 * setter the same way as in UIBingo.
 */
using UnityEngine;
using System.Collections;

public class UIBingo2 : MonoBehaviour
{
    private GameObject _holder;
    private UILabel _coinLabel;

    void Start ()
	{
        _holder = transform.Find("Holder2").gameObject;
        _holder.SetActive(false);
	    var label = _holder.transform.Find("Label").gameObject;
        _coinLabel = label.GetComponent<UILabel>();
	}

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
        _holder.SetActive(true);
        _coinLabel.text = coin.ToString();
        

        StartCoroutine(hideBingo());
    }

    IEnumerator hideBingo()
    {
        yield return new WaitForSeconds(6);
        _holder.SetActive(false);
    }
}
