// The Spine test scene ("spine-test"): SpinePlayer on a Spine character, whose keys run it left (A) and right (D),
// attack (J) and turn it red (S).
using QuaneLor;
using Spine.Unity;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        // The character's skeleton (Spine's JSON export) and atlas.
        const string k_HeroSkeleton = "{\"skeleton\":{\"name\":\"hero\"},\"bones\":[{\"name\":\"root\"}],\"animations\":{"
            + "\"Idle\":{\"bones\":{\"root\":{\"translate\":[{\"time\":0,\"x\":0,\"y\":0},{\"time\":1.2,\"x\":0,\"y\":4}]}}},"
            + "\"Run\":{\"bones\":{\"root\":{\"rotate\":[{\"time\":0,\"angle\":0},{\"time\":0.6,\"angle\":8}]}}},"
            + "\"Attack\":{\"bones\":{\"root\":{\"rotate\":[{\"time\":0,\"angle\":0},{\"time\":0.8,\"angle\":-30}]}}}}}";
        /// <summary>
        /// The atlas text lists one page, hero.png of 256 by 256 pixels, with a single region,
        /// body, of 128 by 256 at the page's origin.
        /// </summary>
        const string k_HeroAtlas = "\nhero.png\nsize: 256,256\nformat: RGBA8888\nfilter: Linear,Linear\nrepeat: none\nbody\n  rotate: false\n  xy: 0, 0\n  size: 128, 256\n";

        public static void SpineTest()
        {
            // This one material goes both into the atlas asset below and onto the hero's
            // MeshRenderer, so the atlas and the renderer share it.
            Material material = new Material(Shader.Find("Spine/Skeleton")) { name = "hero_Material" };
            AtlasAsset_Custom atlas = ScriptableObject.CreateInstance<AtlasAsset_Custom>();
            atlas.name = "hero_Atlas";
            atlas.materials = new[] { material };
            atlas.m_AtlasString = k_HeroAtlas;
            SkeletonDataAsset_Custom data = ScriptableObject.CreateInstance<SkeletonDataAsset_Custom>();
            data.name = "hero_SkeletonData";
            data.atlasAssets = new AtlasAsset[] { atlas };
            data.m_SkeletonJsonDataName = "hero";
            data.m_SkeletonJsonString = k_HeroSkeleton;

            // The character, woken once its Spine data is set.
            GameObject hero = new GameObject("hero");
            // AddComponent on an active object runs the new component's Awake at once, so the
            // object stays inactive until skeletonDataAsset is set. SkeletonAnimation and
            // SpinePlayer then wake together at SetActive(true), with the data already in place.
            hero.SetActive(false);
            hero.AddComponent<MeshFilter>();
            hero.AddComponent<MeshRenderer>().sharedMaterial = material;
            hero.AddComponent<SkeletonAnimation>().skeletonDataAsset = data;
            hero.AddComponent<SpinePlayer>();
            hero.SetActive(true);

            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            // The camera stands 10 units back on -z and looks along +z, so the hero at the origin
            // is in front of it.
            cam.transform.position = new Vector3(0, 0, -10);
            Camera camera = cam.AddComponent<Camera>();
            // An orthographic size of 5 gives a view 10 world units tall, whatever the distance.
            camera.orthographic = true;
            camera.orthographicSize = 5;
        }
    }
}
