/*
 * Copies renderQueue onto the renderer's material every frame, including in edit mode. With
 * runOnlyOnce set, it disables itself after the first update in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SZUIRenderQueue : MonoBehaviour
{
	private void Start()
	{
		this.Update();
	}

	private void Update()
	{
		if (base.GetComponent<Renderer>() != null && base.GetComponent<Renderer>().sharedMaterial != null)
		{
			base.GetComponent<Renderer>().sharedMaterial.renderQueue = this.renderQueue;
		}
		if (this.runOnlyOnce && Application.isPlaying)
		{
			base.enabled = false;
		}
	}

	public bool runOnlyOnce;

	/// <summary>
	/// Written to sharedMaterial, so every renderer using that material gets this queue value.
	/// </summary>
	public int renderQueue = 3100;
}
