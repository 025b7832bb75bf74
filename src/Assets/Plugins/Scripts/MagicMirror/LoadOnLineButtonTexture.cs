/*
 * Loads an image file from local disk into a texture, shows it on this object's renderer, and
 * sizes the object and its parent's box collider to the image's aspect ratio. LoadTexture has to
 * run as a coroutine. The texture it creates is kept so that OnDestroy can destroy it and release
 * unused assets.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using DG.Tweening;


public class LoadOnLineButtonTexture : MonoBehaviour
{
    private Texture2D selfTexture;

    // Use this for initialization
    void Start()
    {
    }

    private void OnDestroy()
    {
        DestroyMemory();
    }

    public IEnumerator LoadTexture(string imagePath, int buttonType/*1表示背景图片*/)
    {

        if(buttonType != 1)
        {
            if (transform.childCount > 0)
            {
                GameObject m_VRChildBack = transform.GetChild(0).gameObject;
                Destroy(m_VRChildBack);
            }
        }

        if (File.Exists(imagePath))
        {
            imagePath = "file://" + imagePath;
            WWW wwwTexture = new WWW(imagePath);
            yield return wwwTexture;
            Texture2D texture = new Texture2D(1024, 1024, TextureFormat.ARGB32, false);
            wwwTexture.LoadImageIntoTexture(texture);
            selfTexture = texture;
            GetComponent<Renderer>().material.mainTexture = texture;
            ResetSelfScaleAndColliderScale(texture.width, texture.height);
            
        }
    }

    //重置自身的scale和父物体的碰撞体
    private void ResetSelfScaleAndColliderScale(int width,int height)
    {
        float pos_Z = 0.45f;

        // Width is fixed at 0.45 and height follows the aspect ratio. For example, a 1024x512
        // image gives a scale of (0.45, 0.225, 1) and a collider size of (0.45, 0.225, 0.225).
        float pos_Y = pos_Z * (height / (float)width);

        transform.localScale = new Vector3(pos_Z, pos_Y, 1f);

        GameObject mObj = transform.parent.gameObject;
        BoxCollider mCollider = mObj.GetComponent<BoxCollider>();
        mCollider.size = new Vector3(pos_Z,pos_Y,pos_Y);
    }

    private void DestroyMemory()
    {
        if(selfTexture != null)
        {
            Destroy(selfTexture);
            selfTexture = null;
        }

        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

}
