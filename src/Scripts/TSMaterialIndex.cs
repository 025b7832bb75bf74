/// <summary>
/// TextureSelect 切换的材质：All 为渲染器上的全部材质，其余为材质序号
/// </summary>
[System.Serializable]
public enum TSMaterialIndex
{
    All = -1,
    Material0 = 0,
    Material1 = 1,
    Material2 = 2,
    Material3 = 3
}
