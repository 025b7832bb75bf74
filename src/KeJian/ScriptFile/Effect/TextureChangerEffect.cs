/*
 * Blends through m_Textures in pairs with a shader that mixes _MainTex and _Tex by _Progress.
 * PlayEff resets the effect and starts the SetTexture coroutine. For each neighbouring pair,
 * SetTexture runs OnChange, which raises the progress to m_MaxProgress and then sets it back to
 * zero; with m_IsLoop, SetTexture then starts itself again. Play and stop do nothing when the
 * material lacks any of the three properties.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace KeJian.Effect
{
    [AddComponentMenu("4D课件脚本/特效脚本/贴图切换特效")]
    /// <summary>
    /// 贴图切换特效
    /// </summary>
    public class TextureChangerEffect : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "贴图切换特效";
            }
        }

        public Texture[] m_Textures;
        /// <summary>
        /// 切换时间
        /// </summary>
        public float m_Duration;
        /// <summary>
        /// 最大程度
        /// </summary>
        public float m_MaxProgress;
        /// <summary>
        /// 是否循环播放
        /// </summary>
        public bool m_IsLoop;
        /// <summary> ■材质球对象 </summary>
        private Material m_Material;

        /// <summary> ●每帧进度 </summary>
        private float m_TimePreFrame;

        /// <summary> ●进度条 </summary>
        private float m_Progress;

        /// <summary>
        /// 是否支持Shader
        /// </summary>
        private bool m_IsShaderSupport;

        // Shader字符串定义
        private string m_ProgressName = "_Progress";
        private string m_Texture0Name = "_MainTex";
        private string m_Texture1Name = "_Tex";

        public override void Init()
        {
            base.Init();
            // Renderer.material gives this renderer its own material instance, so the blend does
            // not touch other objects.
            m_Material = gameObject.GetComponent<Renderer>().material;
            m_IsShaderSupport = DefineShader();
            Debug.Log(m_Material);
            // This is the progress gained per second: a duration of 2 gives 0.5, so going from 0
            // to an m_MaxProgress of 1 takes 2 seconds.
            m_TimePreFrame = 1.0F / m_Duration;

            // 贴图初始值
            m_Progress = 0;
            StopEff();
        }

        private bool DefineShader()
        {
            if (
                !m_Material.HasProperty(m_ProgressName)
                || !m_Material.HasProperty(m_Texture0Name)
                || !m_Material.HasProperty(m_Texture1Name))
            {
                Debug.Log("m_Material.shader.name" + m_Material.shader.name);

                return false;
            }

            return true;
        }

        public override void PlayEff()
        {
            if (!m_IsShaderSupport)
            {
                return;
            }
            // Stopping first puts back the default texture and zero progress before a new run
            // starts.
            StopEff();
            base.PlayEff();
            // The coroutine is started by name so that StopEff can end it with
            // StopCoroutine(string), which only matches coroutines started by name.
            StartCoroutine("SetTexture");
        }

        IEnumerator SetTexture()
        {
            // With N textures this runs N-1 blends, from texture 0 into 1 up to N-2 into N-1; one
            // texture or none gives no blend.
            for (int i = 0; i < m_Textures.Length - 1; i++)
            {
                int index = i;

                m_Material.mainTexture = m_Textures[index];
                m_Material.SetTexture(m_Texture0Name, m_Textures[index]);
                m_Material.SetTexture(m_Texture1Name, m_Textures[index + 1]);

                yield return StartCoroutine("OnChange");
            }

            if (m_IsLoop)
            {
                StartCoroutine("SetTexture");
            }
        }

        /// <summary>
        /// 展示动画
        /// </summary>
        private IEnumerator OnChange()
        {
            while (m_Progress < m_MaxProgress)
            {
                // 时间累加
                m_Progress += Time.deltaTime * m_TimePreFrame;

                // The clamp keeps the last step from overshooting, so the shader receives exactly
                // m_MaxProgress.
                m_Progress = Mathf.Clamp(m_Progress, 0.0f, m_MaxProgress);

                // 设置当前的进度
                m_Material.SetFloat(m_ProgressName, m_Progress);

                // Yielding any value waits one frame.
                yield return 1;
            }

            // 进度归零
            m_Progress = 0;
        }

        public override void StopEff()
        {
            if (!m_IsShaderSupport)
            {
                return;
            }

            StopCoroutine("SetTexture");
            StopCoroutine("OnChange");


            Debug.Log(m_Material);
            // m_DefultTexIndex must be a valid index into m_Textures.
            m_Material.mainTexture = m_Textures[m_DefultTexIndex];
            m_Progress = 0;
            m_Material.SetFloat(m_ProgressName, m_Progress);
            base.StopEff();
        }

        public int m_DefultTexIndex;
    }
}
