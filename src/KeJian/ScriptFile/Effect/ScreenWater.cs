/*
 * Screen-space water effect. While the effect is playing, each rendered frame is drawn through
 * m_Mat; otherwise it is copied unchanged. Every update moves the material's wave value at
 * m_LerpSpeed per second, whether or not the effect is playing. The value rises toward
 * m_MaxWaveSize while the object is outside m_WaterPlant's trigger and falls toward zero while
 * inside it.
 */
using UnityEngine;

namespace KeJian.Effect
{
    public class ScreenWater : BaseEffect
    {
        public override string m_ChineseName
        {
            get
            {
                return "屏幕水特效";
            }
        }

        public string m_WaveName = "_WaveSize";
        public Material m_Mat;
        public float m_LerpSpeed = 1;
        public GameObject m_WaterPlant;

        bool m_IsOnWater;
        bool m_IsPlay;
        public float m_MaxWaveSize = 0.2f;
        float m_WaveSize;

        public override void Init()
        {
            base.Init();
            m_IsPlay = false;
            m_IsOnWater = false;
            m_WaveSize = 0f;
            // The shader starts at full wave size while m_WaveSize starts at 0, so the first
            // updates outside the water write values that rise from zero.
            m_Mat.SetFloat(m_WaveName, m_MaxWaveSize);
        }

        public override void PlayEff()
        {
            base.PlayEff();
            m_IsPlay = true;
        }

        public override void StopEff()
        {
            m_IsPlay = false;
            base.StopEff();
        }

        protected override void OnUpdate(float delta)
        {
            base.OnUpdate(delta);
            LerpWave(delta);
        }

        void LerpWave(float delta)
        {
            if (m_IsOnWater)
            {
                if (m_WaveSize > 0)
                {
                    // Example: a speed of 1 and a delta of 0.05 lower 0.2 to 0.15; the clamp stops
                    // the value at 0, and later frames then skip the write.
                    m_WaveSize -= delta * m_LerpSpeed;
                    if (m_WaveSize < 0)
                    {
                        m_WaveSize = 0;
                    }

                    m_Mat.SetFloat(m_WaveName, m_WaveSize);
                }
            }
            else
            {
                if (m_WaveSize < m_MaxWaveSize)
                {
                    m_WaveSize += delta * m_LerpSpeed;
                    if (m_WaveSize > m_MaxWaveSize)
                    {
                        m_WaveSize = m_MaxWaveSize;
                    }

                    m_Mat.SetFloat(m_WaveName, m_WaveSize);
                }
            }

        }

        /// <summary>
        /// Unity calls OnRenderImage on components attached to a camera, so the blit only has an
        /// effect when this script sits on one.
        /// </summary>
        void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
        {
            if (!m_IsPlay)
            {
                Graphics.Blit(sourceTexture, destTexture);
            }
            else
            {
                Graphics.Blit(sourceTexture, destTexture, m_Mat);
            }


        }
        void OnTriggerEnter(Collider coll)
        {
            if (coll.gameObject == m_WaterPlant)
            {
                m_IsOnWater = true;
            }
        }

        void OnTriggerExit(Collider coll)
        {
            if (coll.gameObject == m_WaterPlant)
            {
                m_IsOnWater = false;
            }
        }
    }
}
