// Stand-in for the project's own prefabs under a Resources folder: Unity and the project's prefab files are not available here,
// so the start builds those whose components the scripts take (a hotspot's particle, ...) and hands them here.
namespace UnityEngine
{
    public static partial class Resources
    {
        // From now on Resources.Load(path) gives this prefab; it leaves the scene and becomes an asset (only its copies run).
        public static void AddPrefab(string path, GameObject prefab)
        {
            prefab.transform.SetParent(null);
            MakeAsset(prefab);
            s_Loaded[typeof(GameObject).FullName + ":" + path] = prefab;
        }

        internal static void MakeAsset(GameObject go)
        {
            go.m_IsAsset = true;
            PlayerLoop.Unregister(go);
            foreach (Transform child in go.transform) MakeAsset(child.gameObject);
        }
    }
}
