/*
 * While enabled, swaps this renderer's main texture to the next frame every frameTime seconds of
 * scaled time. On disable, it resets the counter and shows frames[0].
 */
using UnityEngine;

/// <summary>
/// 按钮上的帧动画（如音频按钮播放中的动画），启用时播放，停用时回到第一帧
/// </summary>
public class UIAnimation : MonoBehaviour
{
    public Texture[] frames;
    public float frameTime = 0.15f;

    private Renderer m_renderer;
    private int frameIndex = 0;
    private float timer = 0f;

    void Awake()
    {
        m_renderer = GetComponent<Renderer>();
    }

    void Update()
    {
        if (frames == null || frames.Length == 0 || m_renderer == null)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= frameTime)
        {
            timer = 0f;
            // With 4 frames the index runs 1, 2, 3, 0, …, so the first swap after enabling shows
            // frames[1].
            frameIndex = (frameIndex + 1) % frames.Length;
            m_renderer.material.mainTexture = frames[frameIndex];
        }
    }

    void OnDisable()
    {
        frameIndex = 0;
        timer = 0f;
        if (frames != null && frames.Length > 0 && m_renderer != null)
        {
            m_renderer.material.mainTexture = frames[0];
        }
    }
}
