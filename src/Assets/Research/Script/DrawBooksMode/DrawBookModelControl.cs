/*
 * Applies a captured texture to a model's renderers and plays the model's animations on touch,
 * then tells GameGlobal.m_drawbookcontrol once every animation has stopped. Renderer and animation
 * lists are read once from ResetModelRenderer and/or ResetModelRendererWithoutHead on the same
 * object, in Start or in the first ResetRendererMaterial call, whichever runs first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;

public class DrawBookModelControl : MonoBehaviour
{
	private ResetModelRenderer m_resetmodelrenderer;

	private ResetModelRendererWithoutHead m_resetmodelrendererWithoutHead;

	private Renderer[] modelRenderers;

	private Animation[] animations;

	private bool isInit = false;

	private Renderer[] modelRenderer;

	private int[] modelRendererInt;

	void Start()
	{
		if (!isInit)
		{
			m_resetmodelrenderer = transform.GetComponent<ResetModelRenderer>();
			if (m_resetmodelrenderer != null)
			{
				modelRenderers = m_resetmodelrenderer.modelRenderers;
				animations = m_resetmodelrenderer.animations;
			}
			m_resetmodelrendererWithoutHead = transform.GetComponent<ResetModelRendererWithoutHead>();
			if (m_resetmodelrendererWithoutHead != null)
			{
				modelRenderer = m_resetmodelrendererWithoutHead.modelRenderer;
				modelRendererInt = m_resetmodelrendererWithoutHead.modelRendererInt;
				// When both components exist, the animations of ResetModelRendererWithoutHead
				// replace those of ResetModelRenderer.
				animations = m_resetmodelrendererWithoutHead.drawBookAnimation;
			}
			isInit = true;
		}
	}

	public void ResetRendererMaterial(Texture2D newTexture)
	{
		// Repeats the Start setup because this method can be called right after AddComponent,
		// before Start has run.
		if (!isInit)
		{
			m_resetmodelrenderer = transform.GetComponent<ResetModelRenderer>();
			if (m_resetmodelrenderer != null)
			{
				modelRenderers = m_resetmodelrenderer.modelRenderers;
				animations = m_resetmodelrenderer.animations;
			}
			m_resetmodelrendererWithoutHead = transform.GetComponent<ResetModelRendererWithoutHead>();
			if (m_resetmodelrendererWithoutHead != null)
			{
				modelRenderer = m_resetmodelrendererWithoutHead.modelRenderer;
				animations = m_resetmodelrendererWithoutHead.drawBookAnimation;
				modelRendererInt = m_resetmodelrendererWithoutHead.modelRendererInt;
			}
			isInit = true;
		}
		if (m_resetmodelrenderer != null && modelRenderers.Length > 0)
		{
			for (int i = 0; i < modelRenderers.Length; i++)
			{
				// A renderer with several materials gets the texture on every material; a
				// single-material renderer uses its material directly.
				if (modelRenderers[i].materials.Length > 1)
				{
					foreach (Material element in modelRenderers[i].materials)
					{
						element.mainTexture = newTexture;
					}
				}
				else
				{
					modelRenderers[i].material.mainTexture = newTexture;
				}
			}
		}
		if (m_resetmodelrendererWithoutHead != null && modelRenderer.Length > 0)
		{
			for (int i = 0; i < modelRenderer.Length; i++)
			{
				// modelRendererInt[i] selects the one material of renderer i to retexture, so it
				// needs an entry for every renderer.
				modelRenderer[i].materials[modelRendererInt[i]].mainTexture = newTexture;
			}
		}
	}

	public void TouchModelEvent()
	{
		if (animations.Length > 0)
		{
			for (int i = 0; i < animations.Length; i++)
			{
				if (!animations[i].isPlaying)
				{
					animations[i].Play();
				}
			}
		}
		StartCoroutine(ListenToAnimationStop());
	}

	/// <summary>
	/// Checks one frame after the touch. If any animation is playing, it waits another frame and
	/// starts a new check. When none are playing, it reports all stopped; with no animations it
	/// reports after the first frame.
	/// </summary>
	public IEnumerator ListenToAnimationStop()
	{
		yield return 10;
		bool animationAllStop = true;
		for (int i = 0; i < animations.Length; i++)
		{
			if (animations[i].isPlaying)
			{
				animationAllStop = false;
				break;
			}
			animationAllStop = true;
		}
		if (!animationAllStop)
		{
			yield return 10;
			StartCoroutine(ListenToAnimationStop());
		}
		else
		{
			GameGlobal.m_drawbookcontrol.SetIsAnimationAllStop();
		}
	}
}
