/*
 * Holds data only, set in the inspector; all three arrays start empty rather than null.
 */
using UnityEngine;

/// <summary>
/// 涂色书模型（头部不换纹理）：每个渲染器只换 modelRendererInt 指定序号的材质
/// </summary>
public class ResetModelRendererWithoutHead : MonoBehaviour
{
	public Renderer[] modelRenderer = new Renderer[0];

	public int[] modelRendererInt = new int[0];

	public Animation[] drawBookAnimation = new Animation[0];
}
