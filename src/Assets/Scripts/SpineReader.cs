/*
 * Builds a playable Spine object at runtime from loose files in one folder whose contents are
 * scrambled with a repeating XOR key. LoadSpineAnimation is a coroutine that first turns every
 * .png into a material. It then reads the skeleton as binary .skel or, failing that, as .json, and
 * then reads the .atlas.txt text, unscrambling each with SpineHelper.DeEnCodeBytes before use. The
 * results are wrapped in custom atlas and skeleton-data ScriptableObjects, attached to a
 * SkeletonAnimation, and the first animation is started looping. CheckSpinePathLegal separately
 * checks that a folder holds enough of the expected files.
 */
using Common;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Events;

namespace QuaneLor
{
    public class SpineReader
    {
        /// <summary>
        /// 加载Spine方法
        /// </summary>
        /// <param name="path">spine根目录</param>
        /// <param name="assetName">spine文件名字</param>
        /// <param name="actorObject">spine生成的GameObject</param>
        /// <param name="endLoadAction">加载完毕后的回调方法</param>
        /// <returns></returns>
        public static IEnumerator LoadSpineAnimation(string path, string assetName, GameObject actorObject, UnityAction<GameObject> endLoadAction = null)
        {
            
		#region 获取资源路径
		MDLog.Log("=="+"path"+"=="+path);
		DirectoryInfo dir = new DirectoryInfo(path);
		// GetFiles does not recurse, and the order it returns decides the order of materials
		// handed to the atlas asset.
		FileInfo[] allPaths = dir.GetFiles();
		List<string> textruePaths = new List<string>();
		for (int i = 0; i < allPaths.Length; i++)
		{
			if (allPaths[i].Extension == ".png")
			{
				textruePaths.Add(allPaths[i].FullName);
			}
		}
		MDLog.Log("=="+"textruePaths"+"=="+textruePaths.Count);
		string jsonPath = string.Format("file:///{0}/{1}.json", path, assetName);
		string bytesPath = string.Format("file:///{0}/{1}.skel", path, assetName);
		string atlasPath = string.Format("file:///{0}/{1}.atlas.txt", path, assetName);
		#endregion

		#region 获取Texture2D
		Material[] materials = new Material[textruePaths.Count];
		for (int i = 0; i < textruePaths.Count; i++)
		{
			string texturePath = "file:///" + textruePaths[i];
			CustomWWW textureWWW = new CustomWWW(texturePath);
			yield return textureWWW.www;
			if (!string.IsNullOrEmpty(textureWWW.error))
			{
				Debug.LogError(textureWWW.error);
				textureWWW.Dispose();
				// Any texture that fails to load ends the whole coroutine without touching
				// actorObject or calling endLoadAction.
				yield break;
			}
			byte[] texturebytes = textureWWW.www.bytes;
			SpineHelper.DeEnCodeBytes(ref texturebytes);
			// The 0x0 size is only a placeholder; LoadImage replaces it with the decoded image's
			// dimensions.
			Texture2D texture = new Texture2D(0, 0);
			texture.LoadImage(texturebytes);
			texture.name = Path.GetFileNameWithoutExtension(texturePath);
            Material material = new Material(Shader.Find("Spine/SkeletonGhostNolight"));
		MDLog.Log("=="+"material"+"=="+material);
			material.mainTexture = texture;
			material.name = texture.name + "_Material";
			materials[i] = material;
		}
		#endregion

		byte[] jsonBytes = null;
		string jsonString = null;
		CustomWWW bytesWWW = new CustomWWW(bytesPath);
		yield return bytesWWW.www;
		// Binary data wins: jsonBytes is filled from .skel, and only if that request fails is
		// .json read into jsonString, so on success exactly one of the two is non-null.
		if (string.IsNullOrEmpty(bytesWWW.error))
		{
			jsonBytes = bytesWWW.www.bytes;
			SpineHelper.DeEnCodeBytes(ref jsonBytes);
		}
		else
		{
			CustomWWW jsonWWW = new CustomWWW(jsonPath);
			yield return jsonWWW.www;
			if (!string.IsNullOrEmpty(jsonWWW.error))
			{
				Debug.LogError(string.Format("Not Found Json or Bytes!! \r\n{0}\r\n{1}", bytesWWW.error, jsonWWW.error));
				jsonWWW.Dispose();
				yield break;
			}
			byte[] bytes = jsonWWW.www.bytes;
			SpineHelper.DeEnCodeBytes(ref bytes);
			jsonString = new UTF8Encoding(false).GetString(bytes);
			jsonWWW.Dispose();
		}
		bytesWWW.Dispose();

		#region Atals信息
		CustomWWW atlasWWW = new CustomWWW(atlasPath);
		yield return atlasWWW.www;
		if (!string.IsNullOrEmpty(atlasWWW.error))
		{
			Debug.LogError(atlasWWW.error);
			atlasWWW.Dispose();
			yield break;
		}
		byte[] atlasBytes = atlasWWW.www.bytes;
		SpineHelper.DeEnCodeBytes(ref atlasBytes);
		string atlasString = new UTF8Encoding(false).GetString(atlasBytes);
		atlasWWW.Dispose();
		#endregion

		AtlasAsset_Custom atlaAsset_Custom = ScriptableObject.CreateInstance<AtlasAsset_Custom>();
		atlaAsset_Custom.materials = materials;
		atlaAsset_Custom.m_AtlasString = atlasString;

		#region 初始化Spine
		//创建一个SkeletonDataAsset_Custom对象,存储该Spine的JSON信息.
		SkeletonDataAsset_Custom skeletonData_Custom = ScriptableObject.CreateInstance<SkeletonDataAsset_Custom>();
		skeletonData_Custom.m_SkeletonJsonDataName = assetName;
		skeletonData_Custom.m_SkeletonJsonBytes = jsonBytes;
		skeletonData_Custom.m_SkeletonJsonString = jsonString;

		skeletonData_Custom.atlasAssets = new AtlasAsset[] { atlaAsset_Custom };


		// actorObject is a value parameter, so a GameObject created here reaches the caller only
		// through endLoadAction.
		if (!actorObject)
		{
			actorObject = new GameObject(assetName, typeof(MeshRenderer), typeof(MeshFilter), typeof(SkeletonAnimation));
		}
		if (!actorObject.GetComponent<MeshRenderer>())
		{
			actorObject.AddComponent<MeshRenderer>();
		}
		if (!actorObject.GetComponent<MeshFilter>())
		{
			actorObject.AddComponent<MeshFilter>();
		}
		SkeletonAnimation skeletonAnimation = actorObject.GetComponent<SkeletonAnimation>();
		if (!skeletonAnimation)
		{
			skeletonAnimation = actorObject.AddComponent<SkeletonAnimation>();
		}
		skeletonAnimation.skeletonDataAsset = skeletonData_Custom;
		// Resetting the atlas assets and then the skeleton data asset before Initialize(true)
		// drops anything built earlier, so the skeleton is rebuilt from the fields just assigned.
		foreach (var item in skeletonAnimation.skeletonDataAsset.atlasAssets)
		{
			if (item != null)
			{
				item.Reset();
			}
		}
		skeletonAnimation.skeletonDataAsset.Reset();
		skeletonAnimation.Initialize(true);

		Spine.ExposedList<Spine.Animation> animations = skeletonAnimation.skeleton.data.animations;
		// The first animation in the skeleton data plays looping; with none, an error is logged
		// but endLoadAction still runs.
		if (animations.Count > 0)
		{
			skeletonAnimation.loop = true;
			skeletonAnimation.AnimationName = animations.ToArray()[0].name;
		}
		else
		{
			Debug.LogError("No Animation On This Spine!!!");
		}
		if (endLoadAction != null)
		{
			endLoadAction.Invoke(actorObject);
		}
		#endregion
	}
	}

    public static class SpineHelper
    {
        /// <summary>
        /// XORs each byte in place with the key characters, cycling back to the first key character
        /// after a full pass of the key. Applying it twice restores the input, so the same call
        /// both encodes and decodes. An empty array is left unchanged.
        /// </summary>
        public static void DeEnCodeBytes(ref byte[] bytes)
        {
            string tempKey = "SPINE_XOR_KEY";
            int tempKeyIndex = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] ^= (byte)tempKey[tempKeyIndex++];
                if (tempKeyIndex >= tempKey.Length)
                {
                    tempKeyIndex = 0;
                }
            }
        }
        /// <summary>
        /// Reports whether at least three of the four files named after the folder exist. For
        /// example, folder Hero passes with Hero.png, Hero.skel and Hero.atlas.txt even without
        /// Hero.json. Names are compared exactly, so each extension counts at most once.
        /// </summary>
        public static bool CheckSpinePathLegal(string spinePath)
        {
            spinePath = spinePath.Replace('\\', '/');
            string[] allPaths = Directory.GetFiles(spinePath);
            string folderName = Path.GetFileName(spinePath);
            int legalPathNum = 0;
            for (int i = 0; i < allPaths.Length; i++)
            {
                string tempFileName = Path.GetFileName(allPaths[i]);
                if (tempFileName == folderName + ".png")
                {
                    legalPathNum++;
                }
                else if (tempFileName == folderName + ".json")
                {
                    legalPathNum++;
                }
                else if (tempFileName == folderName + ".skel")
                {
                    legalPathNum++;
                }
                else if (tempFileName == folderName + ".atlas.txt")
                {
                    legalPathNum++;
                }
            }
            return legalPathNum >= 3;
        }
    }
}
