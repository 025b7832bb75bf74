// Stand-in for Unity's Text: Unity is not available here; a text keeps its string, font and layout settings, and measures itself roughly by its characters.
using System;

namespace UnityEngine.UI
{
    public partial class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        Font m_Font;
        int m_FontSize = 14;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get; set; } = FontStyle.Normal;
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public bool alignByGeometry { get; set; }
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public HorizontalWrapMode horizontalOverflow { get; set; } = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow { get; set; } = VerticalWrapMode.Truncate;
        public override Texture mainTexture { get { return null; } }

        // No glyphs exist here: a character is taken as wide as the font size, a line as high as the size times the spacing.
        public virtual float preferredWidth
        {
            get
            {
                float w = 0f;
                foreach (string line in m_Text.Split('\n')) w = Mathf.Max(w, line.Length * m_FontSize);
                return w;
            }
        }
        public virtual float preferredHeight
        {
            get
            {
                int lines = m_Text.Length == 0 ? 1 : m_Text.Split('\n').Length;
                if (horizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null)
                {
                    float width = rectTransform.rect.width;
                    if (width > 0f)
                    {
                        lines = 0;
                        foreach (string line in m_Text.Split('\n')) lines += Mathf.Max(1, Mathf.CeilToInt(line.Length * m_FontSize / width));
                    }
                }
                return lines * m_FontSize * lineSpacing;
            }
        }
    }
}
