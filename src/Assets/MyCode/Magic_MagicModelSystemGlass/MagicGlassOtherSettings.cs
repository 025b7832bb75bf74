/*
 * Rebuilds the scene's lightmap list from the two inspector arrays. It creates one LightmapData
 * per far texture and adds the near texture at the same index when one exists; extra near textures
 * are ignored. The coroutine ends one frame after the assignment.
 */
using UnityEngine;
using System.Collections;

//魔镜场景的其他设置：场景包里的光照贴图，相机初始朝向的修正角度
public class MagicGlassOtherSettings : MonoBehaviour {
	public float FixEulerAngles;
	public Texture2D[] LightmapFar = new Texture2D[0];
	public Texture2D[] LightmapNear = new Texture2D[0];

	//把场景包带来的光照贴图设置回去
	public IEnumerator LoadLightmapList(){
		LightmapData[] lightmaps = new LightmapData[LightmapFar.Length];
		for(int i = 0; i < LightmapFar.Length; i++){
			lightmaps[i] = new LightmapData();
			lightmaps[i].lightmapFar = LightmapFar[i];
			if(i < LightmapNear.Length){
				lightmaps[i].lightmapNear = LightmapNear[i];
			}
		}
		LightmapSettings.lightmaps = lightmaps;
		yield return null;
	}
}
