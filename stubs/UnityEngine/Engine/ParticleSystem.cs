// Stand-in for Unity's ParticleSystem: Unity is not available here; no particles are drawn, but the system keeps its play state, time and settings.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each system's play, pause and time state from Time.time, but no particles ever exist:
    /// particleCount is fixed at 0, and Clear and Emit have empty bodies, whereas Unity counts the
    /// live particles, removes them on Clear and spawns count of them on Emit.
    /// </summary>
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
    public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }

    public partial class ParticleSystem : Component
    {
        bool m_Playing, m_Paused;
        float m_Start, m_PausedAt, m_Simulated;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float startDelay { get; set; }
        public float startRotation { get; set; }
        public Color startColor { get; set; } = Color.white;
        public float gravityModifier { get; set; }
        public int maxParticles { get; set; } = 1000;
        public bool enableEmission { get; set; } = true;
        public float emissionRate { get; set; } = 10f;
        public ParticleSystemSimulationSpace simulationSpace { get; set; }
        public uint randomSeed { get; set; }
        public int particleCount { get { return 0; } }

        // Seconds since Play, scaled by playbackSpeed (or the time set by Simulate).
        public float time
        {
            get
            {
                if (!m_Playing) return m_Simulated;
                float t = ((m_Paused ? m_PausedAt : Time.time) - m_Start) * playbackSpeed + m_Simulated;
                return loop && duration > 0f ? t % duration : Mathf.Min(t, duration);
            }
            set { m_Simulated = value; m_Start = m_Paused ? m_PausedAt : Time.time; }
        }
        // A non-looping system stops after its duration plus the particles' lifetime.
        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused) return false;
                if (!loop && ((Time.time - m_Start) * playbackSpeed + m_Simulated) > duration + startLifetime) { m_Playing = false; return false; }
                return true;
            }
        }
        public bool isPaused { get { return m_Playing && m_Paused; } }
        public bool isStopped { get { return !isPlaying && !m_Paused; } }
        public bool isEmitting { get { return isPlaying && enableEmission; } }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren) { return isPlaying || (withChildren && Children(s => s.isPlaying)); }

        bool Children(Func<ParticleSystem, bool> test)
        {
            foreach (ParticleSystem ps in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (ps != this && test(ps)) return true;
            return false;
        }
        void ForEach(bool withChildren, Action<ParticleSystem> act)
        {
            if (withChildren) foreach (ParticleSystem ps in gameObject.GetComponentsInChildren<ParticleSystem>(true)) act(ps);
            else act(this);
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            ForEach(withChildren, ps =>
            {
                if (ps.m_Paused) { ps.m_Start += Time.time - ps.m_PausedAt; ps.m_Paused = false; return; }
                if (ps.m_Playing && ps.isPlaying) return;
                ps.m_Playing = true; ps.m_Start = Time.time + ps.startDelay; ps.m_Simulated = 0f;
            });
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { ForEach(withChildren, ps => { ps.m_Playing = false; ps.m_Paused = false; }); }
        /// <summary>
        /// The stop behavior is ignored here; in Unity, StopEmittingAndClear also removes the
        /// particles already alive.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { ForEach(withChildren, ps => { if (ps.m_Playing && !ps.m_Paused) { ps.m_Paused = true; ps.m_PausedAt = Time.time; } }); }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        public void Emit(int count) { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            ForEach(withChildren, ps =>
            {
                ps.m_Simulated = restart ? t : ps.time + t;
                ps.m_Playing = true; ps.m_Paused = true; ps.m_Start = Time.time; ps.m_PausedAt = Time.time;
            });
        }
    }

    public partial class ParticleSystemRenderer : Renderer { }
}
