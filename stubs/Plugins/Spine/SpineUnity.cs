// Stand-in for the Spine Unity runtime (namespace Spine.Unity): the Spine runtime is not in the repository; the assets hand out their data (a subclass may load it its own way) and SkeletonAnimation keeps the animation set and advances its time on the player loop, drawing nothing.
using UnityEngine;

namespace Spine.Unity
{
    public partial class AtlasAsset : ScriptableObject
    {
        public Material[] materials;
        protected Atlas atlas;

        // Forgets the atlas read, so that the next GetAtlas reads it again.
        public virtual void Reset() { atlas = null; }

        // The atlas read; an asset that reads its atlas from its own source overrides this.
        public virtual Atlas GetAtlas()
        {
            if (atlas == null) Debug.LogError("Atlas not loaded for atlas asset: " + name);
            return atlas;
        }
    }

    public partial class SkeletonDataAsset : ScriptableObject
    {
        public AtlasAsset[] atlasAssets = new AtlasAsset[0];
        protected SkeletonData skeletonData;

        // Forgets the data read, so that the next GetSkeletonData reads it again.
        public virtual void Reset() { skeletonData = null; }

        // The skeleton data read; an asset that reads its data from its own source (with SkeletonJson) overrides this.
        public virtual SkeletonData GetSkeletonData(bool quiet)
        {
            if (skeletonData == null && !quiet) Debug.LogError("Skeleton data not loaded for SkeletonData asset: " + name);
            return skeletonData;
        }
    }

    public partial class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public bool loop;
        public float timeScale = 1f;
        [SerializeField] string _animationName;

        public Skeleton skeleton;
        public AnimationState state;
        public bool valid;

        // The animation on track 0; setting it starts that animation there, with the current loop.
        public string AnimationName
        {
            get
            {
                if (!valid) return _animationName;
                TrackEntry entry = state.GetCurrent(0);
                return entry == null ? null : entry.animation.name;
            }
            set
            {
                if (_animationName == value) return;
                _animationName = value;
                if (!valid) return;
                if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
                else state.SetAnimation(0, value, loop);
            }
        }

        void Awake() { Initialize(false); }

        public void Initialize(bool overwrite)
        {
            if (valid && !overwrite) return;
            valid = false;
            skeleton = null;
            state = null;
            if (skeletonDataAsset == null) return;
            SkeletonData data = skeletonDataAsset.GetSkeletonData(false);
            if (data == null) return;
            skeleton = new Skeleton(data);
            state = new AnimationState(data);
            valid = true;
            if (!string.IsNullOrEmpty(_animationName)) state.SetAnimation(0, _animationName, loop);
        }

        void Update()
        {
            if (valid) state.Update(Time.deltaTime * timeScale);
        }
    }
}
