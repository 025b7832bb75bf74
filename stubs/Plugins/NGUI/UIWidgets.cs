// Stand-in for NGUI's widgets (UIWidget, UISprite, UITexture, UIAtlas, UIAnchor, UISpriteAnimation): NGUI is a paid Unity plug-in that is not in the repository; these keep the state the scripts set and read.
using System.Collections.Generic;
using UnityEngine;

// A widget's colour and alpha, which the tweens and the scripts set.
public partial class UIWidget : MonoBehaviour
{
    [SerializeField] Color mColor = Color.white;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }
}

// One sprite of an atlas, by name.
[System.Serializable]
public partial class UISpriteData
{
    public string name = "Sprite";
}

public partial class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    // The names of the atlas's sprites that contain the given text, in name order.
    public List<string> GetListOfSprites(string match)
    {
        List<string> names = new List<string>();
        foreach (UISpriteData sd in spriteList)
            if (sd != null && !string.IsNullOrEmpty(sd.name) && (string.IsNullOrEmpty(match) || sd.name.Contains(match))) names.Add(sd.name);
        names.Sort(System.StringComparer.Ordinal);
        return names;
    }
}

public partial class UISprite : UIWidget
{
    public UIAtlas atlas;
    [SerializeField] string mSpriteName;

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public partial class UITexture : UIWidget
{
    [SerializeField] float mFillAmount = 1f;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

// Places its object at a side of the UI camera's view each frame while enabled (or once, with runOnlyOnce).
public partial class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public Camera uiCamera;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;
    public Vector2 relativeOffset = Vector2.zero;
    public Vector2 pixelOffset = Vector2.zero;

    void Update()
    {
        Camera cam = uiCamera != null ? uiCamera : Camera.main;
        if (cam == null) return;
        Vector2 v = new Vector2(0.5f, 0.5f);
        switch (side)
        {
            case Side.BottomLeft: v = new Vector2(0f, 0f); break;
            case Side.Left: v = new Vector2(0f, 0.5f); break;
            case Side.TopLeft: v = new Vector2(0f, 1f); break;
            case Side.Top: v = new Vector2(0.5f, 1f); break;
            case Side.TopRight: v = new Vector2(1f, 1f); break;
            case Side.Right: v = new Vector2(1f, 0.5f); break;
            case Side.BottomRight: v = new Vector2(1f, 0f); break;
            case Side.Bottom: v = new Vector2(0.5f, 0f); break;
        }
        v += relativeOffset;
        if (Screen.width > 0 && Screen.height > 0) v += new Vector2(pixelOffset.x / Screen.width, pixelOffset.y / Screen.height);
        float depth = cam.transform.InverseTransformPoint(transform.position).z;
        Vector3 p = cam.ViewportToWorldPoint(new Vector3(v.x, v.y, depth));
        if (transform.position != p) transform.position = p;
        if (runOnlyOnce) enabled = false;
    }
}

// Plays the atlas sprites whose names start with namePrefix on the UISprite beside it, framesPerSecond at a time.
public partial class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;

    UISprite mSprite;
    List<string> mSpriteNames = new List<string>();
    int mIndex;
    float mDelta;
    bool mActive = true;

    void Start() { RebuildSpriteList(); }

    void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || framesPerSecond <= 0) return;
        mDelta += Time.unscaledDeltaTime;
        float rate = 1f / framesPerSecond;
        while (rate < mDelta && mActive)
        {
            mDelta -= rate;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = loop;
            }
            if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
        }
    }

    void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
            foreach (string n in mSprite.atlas.GetListOfSprites(namePrefix))
                if (string.IsNullOrEmpty(namePrefix) || n.StartsWith(namePrefix)) mSpriteNames.Add(n);
    }

    public void Play() { mActive = true; }
    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        RebuildSpriteList();
        if (mSprite != null && mSpriteNames.Count > 0) mSprite.spriteName = mSpriteNames[0];
    }
}
