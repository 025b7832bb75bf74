/*
 * Holds data only: inspector-set renderers and animations, both empty by default.
 */
using UnityEngine;

/// <summary>
/// 涂色书模型：要换成孩子涂色纹理的渲染器和点击时播放的动画
/// </summary>
public class ResetModelRenderer : MonoBehaviour
{
	public Renderer[] modelRenderers = new Renderer[0];

	public Animation[] animations = new Animation[0];
}
