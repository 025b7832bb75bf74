// Stand-in for Unity's lightmap settings and 3D text mesh as the VR and panorama scripts use them: there is no
// renderer here, so lightmaps and texts are only kept for the scripts to read back.
namespace UnityEngine
{
    public sealed partial class LightmapData
    {
        public Texture2D lightmapFar { get; set; }
        public Texture2D lightmapNear { get; set; }
    }

    public sealed partial class LightmapSettings : Object
    {
        private static LightmapData[] s_Lightmaps = new LightmapData[0];
        public static LightmapData[] lightmaps { get { return s_Lightmaps; } set { s_Lightmaps = value ?? new LightmapData[0]; } }
    }

    [RequireComponent(typeof(MeshRenderer))]
    public sealed partial class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }
}
