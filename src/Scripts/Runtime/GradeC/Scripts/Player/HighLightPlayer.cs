/*
 * Pulses a highlight by moving the _Transparent float on the materials of a set of mesh renderers
 * between 0 and 0.9 at one unit per second. Play captures the renderers' materials and resets the
 * pulse, Update advances it every frame, and Stop writes 0 back and drops the materials. A
 * positive highLightTimes sets how many pulses run before the highlight stops on its own; zero or
 * less keeps it pulsing until Stop is called.
 */
using UnityEngine;

namespace LormeTec
{
    /// <summary>
    /// 本类用于高亮显示
    /// </summary>
    public class HighLightPlayer : MonoBehaviour
    {
        static readonly float s_Speed = 1f;

        MeshRenderer[] m_PlayingMeshRenderers;
        Material[] m_Materials;

        int m_HighLightTimes;
        float m_Alpha;
        float m_CurrentSpeed;

        public void Play(MeshRenderer[] m_MeshRenderers, int highLightTimes)
        {
            if (m_MeshRenderers == null)
            {
                return;
            }

            if (m_MeshRenderers == m_PlayingMeshRenderers)
            {
                return;
            }

            if (m_Materials != null)
            {
                Stop();
            }

            m_Materials = new Material[m_MeshRenderers.Length];
            for (int i = 0; i < m_MeshRenderers.Length; i++)
            {
                // Renderer.material gives each renderer its own material instance, so the fade
                // affects only these renderers and not others that share the material.
                m_Materials[i] = m_MeshRenderers[i].material;
            }

            m_Alpha = 0.0f;
            m_CurrentSpeed = s_Speed;

            m_HighLightTimes = highLightTimes;
        }

        public void Stop()
        {
            if (m_Materials != null)
            {
                m_Alpha = 0.0f;
                m_CurrentSpeed = s_Speed;

                for (int i = 0; i < m_Materials.Length; i++)
                {
                    m_Materials[i].SetFloat("_Transparent", m_Alpha);
                }

                m_Materials = null;
            }
        }

        private void Update()
        {
            UpdateMaterial(Time.deltaTime);
        }

        private void UpdateMaterial(float delta)
        {
            if (m_Materials != null)
            {
                m_Alpha += delta * m_CurrentSpeed;
                // Clamped to 0..0.9; reaching either bound reverses the direction below, so one
                // rise and fall takes about 1.8 seconds at speed 1.
                m_Alpha = Mathf.Clamp(m_Alpha, 0f, 0.9f);

                for (int i = 0; i < m_Materials.Length; i++)
                {
                    m_Materials[i].SetFloat("_Transparent", m_Alpha);
                }

                if (m_Alpha <= 0.0f)
                {
                    m_CurrentSpeed = s_Speed;

                    // Counted each time the value returns to zero: with highLightTimes 2, the
                    // highlight rises and falls twice and then stops.
                    if (m_HighLightTimes > 0)
                    {
                        m_HighLightTimes--;
                        if (m_HighLightTimes == 0)
                        {
                            Stop();
                        }
                    }
                }
                else if (m_Alpha >= 0.9f)
                {
                    m_CurrentSpeed = s_Speed * -1;
                }
            }
        }

    }
}
