/*
 * Base manager component built on Base, with empty Start and Update.
 */
using UnityEngine;

public class Manager : Base, IManager
{
    public Manager() : base()
	{
	}

    void Start() { }

    void Update() { }
}
