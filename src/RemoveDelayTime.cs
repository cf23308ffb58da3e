/*
 * Gives the attached TweenPosition a 0.5 second delay for its first run only. When that run
 * finishes, RemoveFinish clears the delay and unsubscribes itself, so later replays start at once.
 */
using System.Collections.Generic;
using UnityEngine;

public class RemoveDelayTime : MonoBehaviour
{
	private TweenPosition _tw;

	private void Start()
	{
		this._tw = base.transform.GetComponent<TweenPosition>();
		this._tw.delay = 0.5f;
		EventDelegate.Add(this._tw.onFinished, new EventDelegate.Callback(this.RemoveFinish));
	}

	public void RemoveFinish()
	{
		this._tw.delay = 0f;
		EventDelegate.Remove(this._tw.onFinished, new EventDelegate.Callback(this.RemoveFinish));
	}
}
