// Stand-in for Unity's animation: Unity is not available here; clips move no bones, but states keep time, speed and length, advance with game time, end, and fire their events; an animator's clip sets the fields its curves name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

    public sealed partial class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public string stringParameter { get; set; } = "";
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public float time { get; set; }
        public SendMessageOptions messageOptions { get; set; } = SendMessageOptions.RequireReceiver;
        public AnimationState animationState { get; internal set; }
        // The value the receiving method gets, as Unity picks it: object, then string, float, int.
        internal object Argument
        {
            get
            {
                if (objectReferenceParameter != null) return objectReferenceParameter;
                if (!string.IsNullOrEmpty(stringParameter)) return stringParameter;
                if (floatParameter != 0f) return floatParameter;
                if (intParameter != 0) return intParameter;
                return this;
            }
        }
    }

    public partial class Motion : Object { }

    public sealed partial class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        public AnimationClip() { }
        internal AnimationClip(string name) { this.name = name; }
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
        public bool isLooping { get { return wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong; } }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events
        {
            get { return m_Events.ToArray(); }
            set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); m_Events.Sort((a, b) => a.time.CompareTo(b.time)); }
        }
        public void AddEvent(AnimationEvent evt)
        {
            if (evt == null) throw new ArgumentNullException("evt");
            m_Events.Add(evt);
            m_Events.Sort((a, b) => a.time.CompareTo(b.time));
        }
        // Fires the events whose time lies in (from, to] on the object's scripts.
        internal void Fire(GameObject target, AnimationState state, float from, float to)
        {
            foreach (AnimationEvent e in m_Events.ToArray())
            {
                bool inRange = e.time > from && e.time <= to || (from <= 0f && e.time == 0f && to >= 0f && from < to);
                if (!inRange || target == null) continue;
                e.animationState = state;
                target.SendMessage(e.functionName, e.ArgumentFor(target), e.messageOptions);
            }
        }

        // A curve that moves a float field of a component on the object at a path under the animated one.
        sealed class Binding { internal string path; internal Type type; internal string property; internal AnimationCurve curve; }
        readonly List<Binding> m_Curves = new List<Binding>();
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            m_Curves.RemoveAll(b => b.path == relativePath && b.type == type && b.property == propertyName);
            if (curve != null) m_Curves.Add(new Binding { path = relativePath, type = type, property = propertyName, curve = curve });
        }
        // Sets each curve's field to the curve's value at this time.
        public void SampleAnimation(GameObject go, float time)
        {
            foreach (Binding b in m_Curves)
            {
                Transform t = string.IsNullOrEmpty(b.path) ? go.transform : go.transform.Find(b.path);
                Component c = t != null ? t.GetComponent(b.type) : null;
                System.Reflection.FieldInfo f = null;
                for (Type ct = b.type; c != null && f == null && ct != null; ct = ct.BaseType)
                    f = ct.GetField(b.property, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                // Only a float field with exactly the curve's name is set. A curve that names a
                // property, or a value that is not a float field, changes nothing here, where
                // Unity would animate it.
                if (f != null && f.FieldType == typeof(float)) f.SetValue(c, b.curve.Evaluate(time));
            }
        }
    }

    public sealed partial class AnimationState : TrackedReference
    {
        internal Animation m_Owner;
        float m_Time;
        internal AnimationState(Animation owner, AnimationClip clip, string name)
        {
            m_Owner = owner; this.clip = clip; this.name = name;
            wrapMode = clip != null && clip.wrapMode != WrapMode.Default ? clip.wrapMode : WrapMode.Default;
        }
        internal AnimationState CopyFor(Animation owner)
        {
            return new AnimationState(owner, clip, name) { enabled = enabled, weight = weight, layer = layer, speed = speed, wrapMode = wrapMode, blendMode = blendMode, m_Time = m_Time };
        }
        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; }
        public int layer { get; set; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float time { get { return m_Time; } set { m_Time = value; } }
        public float normalizedTime { get { return length > 0f ? m_Time / length : 0f; } set { m_Time = value * length; } }
        public float normalizedSpeed { get { return length > 0f ? speed / length : 0f; } set { speed = value * length; } }
        internal WrapMode EffectiveWrap { get { return wrapMode != WrapMode.Default ? wrapMode : m_Owner != null && m_Owner.wrapMode != WrapMode.Default ? m_Owner.wrapMode : WrapMode.Once; } }

        // One frame of play: time moves by dt * speed; a non-looping state stops at its end (ClampForever holds).
        internal void Advance(GameObject target, float dt)
        {
            if (!enabled) return;
            float from = m_Time;
            m_Time += dt * speed;
            WrapMode wrap = EffectiveWrap;
            if (clip != null)
            {
                if ((wrap == WrapMode.Loop || wrap == WrapMode.PingPong) && length > 0f)
                {
                    float to = m_Time;
                    if (to > length)
                    {
                        clip.Fire(target, this, from, length);
                        // PingPong wraps back to the start just like Loop here. Unity plays a
                        // PingPong clip backwards after each end instead.
                        m_Time = to % length;
                        clip.Fire(target, this, -1f, m_Time);
                    }
                    else clip.Fire(target, this, from, to);
                }
                else clip.Fire(target, this, from, Mathf.Min(m_Time, length));
            }
            if (wrap != WrapMode.Loop && wrap != WrapMode.PingPong && wrap != WrapMode.ClampForever && speed >= 0f && m_Time >= length)
            {
                m_Time = 0f;
                enabled = false;
            }
        }
    }

    public partial class TrackedReference { }

    public sealed partial class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_StateList = new List<AnimationState>();
        List<string> m_QueueList = new List<string>();
        int m_StatesFor;
        AnimationClip m_Clip;
        // This component's states (a copy made by Instantiate gets its own, with the same clips and settings).
        List<AnimationState> m_States
        {
            get
            {
                if (m_StatesFor != GetInstanceID())
                {
                    m_StateList = m_StateList.Select(s => s.CopyFor(this)).ToList();
                    m_QueueList = new List<string>(m_QueueList);
                    m_StatesFor = GetInstanceID();
                }
                return m_StateList;
            }
        }
        List<string> m_Queue { get { List<AnimationState> own = m_States; return m_QueueList; } }

        public AnimationClip clip { get { return m_Clip; } set { m_Clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); } }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public bool isPlaying { get { return m_States.Any(s => s.enabled); } }
        public AnimationState this[string name] { get { return m_States.FirstOrDefault(s => s.name == name); } }
        public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }
        public int GetClipCount() { return m_States.Count; }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            RemoveClip(newName);
            m_States.Add(new AnimationState(this, clip, newName));
        }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName, firstFrame, lastFrame, false); }
        /// <summary>
        /// The part made here has only a length, taken from the frame range: frames 10 to 40 at 30
        /// frames per second give 1 second. It has none of the source clip's curves or events,
        /// where Unity copies that range of the clip, and addLoopFrame is ignored.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame)
        {
            if (clip == null) return;
            AnimationClip part = new AnimationClip(newName) { frameRate = clip.frameRate, wrapMode = clip.wrapMode };
            part.length = Mathf.Max(0f, (lastFrame - firstFrame) / Mathf.Max(1f, clip.frameRate));
            RemoveClip(newName);
            m_States.Add(new AnimationState(this, part, newName));
        }
        public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { m_States.RemoveAll(s => s.clip == clip); }

        public bool Play() { return Play(PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode) { return m_Clip != null && Play(m_Clip.name, mode); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            if (state == null)
            {
                Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            foreach (AnimationState s in m_States)
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) { s.enabled = false; s.time = 0f; }
            if (!state.enabled) state.time = state.speed < 0f ? state.length : 0f;
            state.enabled = true;
            state.weight = 1f;
            EngineTicker.Track(this);
            return true;
        }
        /// <summary>
        /// The fade length is ignored. The state starts at full weight at once and the others on
        /// its layer stop, where Unity fades the weights over fadeLength.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public void Blend(string animation) { Blend(animation, 1f, 0.3f); }
        public void Blend(string animation, float targetWeight) { Blend(animation, targetWeight, 0.3f); }
        /// <summary>
        /// fadeLength is ignored and the weight is set at once. Unity moves the weight towards
        /// targetWeight over that time.
        /// </summary>
        public void Blend(string animation, float targetWeight, float fadeLength)
        {
            AnimationState state = this[animation];
            if (state == null) return;
            state.enabled = true; state.weight = targetWeight;
            EngineTicker.Track(this);
        }
        public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers); }
        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            if (queue == QueueMode.PlayNow || !isPlaying) { Play(animation); return this[animation]; }
            m_Queue.Add(animation);
            EngineTicker.Track(this);
            return this[animation];
        }
        public AnimationState CrossFadeQueued(string animation) { return PlayQueued(animation); }
        /// <summary>
        /// The fade length is ignored here too, so the queued state starts at full weight when it
        /// comes up.
        /// </summary>
        public AnimationState CrossFadeQueued(string animation, float fadeLength) { return PlayQueued(animation); }

        public void Stop() { foreach (AnimationState s in m_States) { s.enabled = false; s.time = 0f; } m_Queue.Clear(); }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
        public void Rewind() { foreach (AnimationState s in m_States) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
        /// <summary>
        /// Sample does nothing here. In Unity it applies the current states' values to the object
        /// at once.
        /// </summary>
        public void Sample() { }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        internal void Tick(float dt)
        {
            if (!enabled || gameObject == null || !gameObject.activeInHierarchy) return;
            foreach (AnimationState s in m_States.ToArray()) s.Advance(gameObject, dt);
            if (!isPlaying && m_Queue.Count > 0) { string next = m_Queue[0]; m_Queue.RemoveAt(0); Play(next); }
        }
    }

    public partial class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }
    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }
    public partial class Avatar : Object
    {
        public bool isHuman { get; set; }
        /// <summary>
        /// Always true here. Unity reports false for an avatar that is not set up correctly.
        /// </summary>
        public bool isValid { get { return true; } }
    }

    public partial struct AnimatorStateInfo
    {
        internal int m_Name, m_Path, m_Tag;
        internal float m_NormalizedTime, m_Length, m_Speed;
        internal bool m_Loop;
        public int shortNameHash { get { return m_Name; } }
        public int fullPathHash { get { return m_Path; } }
        public int nameHash { get { return m_Path; } }
        public int tagHash { get { return m_Tag; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float length { get { return m_Length; } }
        public float speed { get { return m_Speed; } }
        /// <summary>
        /// Fixed at 1 here. Unity gives the value of the state's speed multiplier parameter.
        /// </summary>
        public float speedMultiplier { get { return 1f; } }
        public bool loop { get { return m_Loop; } }
        public bool IsName(string name) { int h = Animator.StringToHash(name); return h == m_Name || h == m_Path; }
        public bool IsTag(string tag) { return Animator.StringToHash(tag) == m_Tag; }
    }
    public partial struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;
        internal float m_Weight;
        public AnimationClip clip { get { return m_Clip; } }
        public float weight { get { return m_Weight; } }
    }

    // An animator without a state machine graph: its current state is the last one played or triggered (at first the controller's first clip); parameters are kept.
    public partial class Animator : Behaviour
    {
        Dictionary<int, object> m_ParamTable = new Dictionary<int, object>();
        int m_ParamsFor;
        // This animator's parameters (a copy made by Instantiate starts from the same values).
        Dictionary<int, object> m_Params
        {
            get
            {
                if (m_ParamsFor != GetInstanceID()) { m_ParamTable = new Dictionary<int, object>(m_ParamTable); m_ParamsFor = GetInstanceID(); }
                return m_ParamTable;
            }
        }
        RuntimeAnimatorController m_Controller;
        int m_State;
        AnimationClip m_StateClip;
        float m_Time;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set { m_Controller = value; ResetState(); }
        }
        public Avatar avatar { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public int layerCount { get { return m_Controller != null ? 1 : 0; } }
        public bool isInitialized { get { return m_Controller != null; } }
        public bool hasBoundPlayables { get { return m_Controller != null; } }

        // Hashes as Unity's: a stable 32-bit hash of the name.
        public static int StringToHash(string name)
        {
            if (name == null) return 0;
            uint h = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                h ^= b;
                for (int k = 0; k < 8; k++) h = (h & 1) != 0 ? (h >> 1) ^ 0xEDB88320u : h >> 1;
            }
            return (int)~h;
        }

        void ResetState()
        {
            m_Time = 0f;
            AnimationClip first = m_Controller != null ? m_Controller.animationClips.FirstOrDefault() : null;
            m_StateClip = first;
            m_State = first != null ? StringToHash(first.name) : 0;
            if (m_Controller != null) EngineTicker.Track(this);
        }
        AnimationClip ClipFor(int hash)
        {
            return m_Controller == null ? null : m_Controller.animationClips.FirstOrDefault(c => c != null && StringToHash(c.name) == hash);
        }
        float StateLength { get { return m_StateClip != null ? m_StateClip.length : 1f; } }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            // A hash with no matching clip still becomes the current state, with no clip and a
            // length of 1. Unity instead warns that the state could not be found. The layer
            // argument is not used.
            if (stateNameHash != m_State) { m_State = stateNameHash; m_StateClip = ClipFor(stateNameHash); m_Time = 0f; }
            if (!float.IsNegativeInfinity(normalizedTime)) m_Time = normalizedTime * StateLength;
            EngineTicker.Track(this);
        }
        /// <summary>
        /// The transition duration is ignored and the state switches at once.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration) { Play(stateNameHash); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            bool loop = m_StateClip != null && m_StateClip.isLooping;
            return new AnimatorStateInfo
            {
                m_Name = m_State, m_Path = m_State, m_NormalizedTime = m_Time / StateLength,
                m_Length = StateLength, m_Speed = speed, m_Loop = loop
            };
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        /// <summary>
        /// Always false here, and the next state's info is always empty, because CrossFade switches
        /// at once. Unity reports true while a transition is blending.
        /// </summary>
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return m_StateClip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { m_Clip = m_StateClip, m_Weight = 1f } };
        }
        public float GetLayerWeight(int layerIndex) { return layerIndex == 0 ? 1f : 0f; }
        /// <summary>
        /// The weight is dropped: GetLayerWeight gives 1 for layer 0 and 0 for any other. Unity
        /// keeps the weight set for each layer.
        /// </summary>
        public void SetLayerWeight(int layerIndex, float weight) { }

        public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
        // The plainest controller: a trigger moves to the state of its name (its clip from the start), else it waits set.
        public void SetTrigger(int id)
        {
            if (ClipFor(id) != null) Play(id, 0, 0f);
            else m_Params[id] = true;
        }
        public void ResetTrigger(string name) { m_Params[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { m_Params[id] = false; }
        public void SetBool(string name, bool value) { m_Params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Params[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { object v; return m_Params.TryGetValue(id, out v) && v is bool && (bool)v; }
        public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Params[id] = value; }
        /// <summary>
        /// The damping is ignored and the value is set at once. Unity moves the parameter towards
        /// it over dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { object v; return m_Params.TryGetValue(id, out v) && v is float ? (float)v : 0f; }
        public void SetInteger(string name, int value) { m_Params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Params[id] = value; }
        public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
        public int GetInteger(int id) { object v; return m_Params.TryGetValue(id, out v) && v is int ? (int)v : 0; }

        public void Rebind() { ResetState(); }
        public void Update(float deltaTime) { Tick(deltaTime); }
        internal void Tick(float dt)
        {
            if (!enabled || gameObject == null || !gameObject.activeInHierarchy || m_Controller == null) return;
            float from = m_Time;
            m_Time += dt * speed;
            if (m_StateClip == null) return;
            float length = m_StateClip.length;
            m_StateClip.SampleAnimation(gameObject, m_StateClip.isLooping && length > 0f ? m_Time % length : Mathf.Min(m_Time, length));
            if (!m_StateClip.isLooping || length <= 0f) { m_StateClip.Fire(gameObject, null, from, m_Time); return; }
            // A looping clip fires its events on each pass the frame crosses.
            for (int pass = Mathf.FloorToInt(from / length); pass < Mathf.CeilToInt(m_Time / length); pass++)
            {
                float start = pass * length;
                m_StateClip.Fire(gameObject, null, Mathf.Max(from, start) - start, Mathf.Min(m_Time, start + length) - start);
            }
        }
    }

    // Advances the animation components each frame after the scripts' Update, as Unity's animation step does.
    internal sealed partial class EngineTicker : MonoBehaviour
    {
        static EngineTicker s_Instance;
        static readonly List<Component> s_Tracked = new List<Component>();

        internal static void Track(Component c)
        {
            if (s_Instance == null)
            {
                s_Tracked.RemoveAll(x => x == null);
                GameObject go = new GameObject("[engine]");
                go.hideFlags = HideFlags.HideAndDontSave;
                s_Instance = go.AddComponent<EngineTicker>();
            }
            if (!s_Tracked.Contains(c)) s_Tracked.Add(c);
        }
        /// <summary>
        /// This is an ordinary script Update, so it runs inside the scripts' Update pass in its
        /// object's place among the others. Scripts that come after it in that pass update after
        /// the animation step, whereas Unity evaluates animation after every script's Update.
        /// </summary>
        void Update()
        {
            float dt = Time.deltaTime;
            foreach (Component c in s_Tracked.ToArray())
            {
                if (c == null) { s_Tracked.Remove(c); continue; }
                Animation a = c as Animation;
                if (a != null) a.Tick(dt);
                Animator an = c as Animator;
                if (an != null) an.Tick(dt);
            }
        }
    }

    public partial struct Keyframe
    {
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    // A curve through keys, evaluated with cubic Hermite segments as Unity does.
    [Serializable]
    public partial class AnimationCurve
    {
        [SerializeField] List<Keyframe> m_Keys = new List<Keyframe>();
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { m_Keys.AddRange(keys); Sort(); }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd - timeStart == 0f ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
        public Keyframe[] keys { get { return m_Keys.ToArray(); } set { m_Keys = new List<Keyframe>(value ?? new Keyframe[0]); Sort(); } }
        public int length { get { return m_Keys.Count; } }
        public Keyframe this[int index] { get { return m_Keys[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
        void Sort() { m_Keys.Sort((a, b) => a.time.CompareTo(b.time)); }
        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public int AddKey(Keyframe key) { m_Keys.Add(key); Sort(); return m_Keys.IndexOf(key); }
        public void RemoveKey(int index) { m_Keys.RemoveAt(index); }
        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            Keyframe last = m_Keys[m_Keys.Count - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < m_Keys.Count - 1; i++)
            {
                Keyframe a = m_Keys[i], b = m_Keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                float h00 = 2 * t3 - 3 * t2 + 1, h10 = t3 - 2 * t2 + t, h01 = -2 * t3 + 3 * t2, h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }
    }
}
