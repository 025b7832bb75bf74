/*
 * Loads one model from a local asset bundle file and keeps the single instance in modelGameObject.
 * LoadUThreeDModel reads the file through WWW and picks one of three routes. A plain bundle whose
 * main asset is a GameObject is instantiated directly. A bundle whose main asset is a TextAsset
 * has its last byte stripped by Decryption and is loaded again from memory. Non-bundle bytes go
 * through the RSADecode check and decode. DestroyModelMemory releases the instance and bundle
 * memory and must run before another load, and stopLoadModel halts controller threads and this
 * component's coroutines.
 */
using System.Collections;
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 模型加载及操作管理类
/// </summary>
public class ModelOperate : MonoBehaviour
{
    private static ModelOperate instance;

    private string BundleURL;

    public GameObject modelGameObject;

    private AssetBundle modelAssetBundle;

    private string AssetName = "DC368705D1381DF3B80E11ED84B228BF";

    /// <summary>
    /// Cached lookup; Unity's null check also re-finds the component after the cached one is
    /// destroyed.
    /// </summary>
    public static ModelOperate Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<ModelOperate>();
            }

            return instance;
        }
    }

    /// <summary>
    /// Setting the parameter to null only clears the local copy; the caller's reference still
    /// points at the destroyed object.
    /// </summary>
    public void DestroyModelMemory(GameObject model)
    {
        if (model != null)
        {
            GameObject.Destroy(model);
            model = null;
        }
        if (modelGameObject != null)
        {
            GameObject.Destroy(modelGameObject);
            modelGameObject = null;
        }
        if (modelAssetBundle != null)
        {
            modelAssetBundle.Unload(true);
            modelAssetBundle = null;
        }
        // Run after the destroys and the bundle unload so the assets they used are no longer
        // referenced.
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public void stopLoadModel()
    {
        GameGlobal.m_baikebookcontrol.stopAllThread();
        GameGlobal.m_classschedulecontrol.stopAllThread();
        GameGlobal.m_drawbookcontrol.stopAllThread();
        GameGlobal.m_fourdexperiencecontrol.stopAllThread();
        GameGlobal.m_puzzlecontrol.stopAllThread();
        GameGlobal.m_taobaocardmodelcontrol.stopAllThread();
        GameGlobal.m_mxrsdkfunction.stopAllThread();
        // Stops only coroutines started on this component, which includes LoadUThreeDModel when
        // started here.
        StopAllCoroutines();
    }

    public static string m_PrivateKey = @"<RSAKeyValue>YOUR_RSA_PRIVATE_KEY</RSAKeyValue>";

    public static string m_PublicKey = @"<RSAKeyValue><Modulus>qFTRvlnyZxMCUj449sYngdHaFI2wE1TlTVyDuWDaS5kcSYb/J6eW8hcsRQwwa9d2BOi2ypShaHhHLaEseEuAuFuLo9yAe4iat85JJoPAoqvaHFBZlXQiwXcQS5P/bEdkGGOeC1JMbVLeZtByPz9xoZvn0X6d1GixePtA1CMzTyc=</Modulus><Exponent>EQ==</Exponent></RSAKeyValue>";


    private static string s_DefineKey = "RSAEnCode";
    private static int encryptedDigit = 32;
    private static int encryptedDigitOriginal = 128;


    /// <summary>
    /// Returns a copy without the final byte, so 5 input bytes give 4; an empty array requests a
    /// negative length and throws.
    /// </summary>
    private byte[] Decryption(byte[] data)
    {
        byte[] arrayData = new byte[data.Length - 1];
        for (int i = 0; i < data.Length - 1; i++)
        {
            arrayData[i] = data[i];
        }

        return arrayData;
    }

    /// <summary>
    /// 加载unity3d模型
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadUThreeDModel(string modelPathTemp)
    {

        lock (this)
        {
            if (GameGlobal.handleChinesePath)
            {
            }

            // Loads only when the file exists and no model is held; otherwise the field is just
            // set to null without destroying anything.
            if (File.Exists(modelPathTemp) && modelGameObject == null)//检查该模型地址的文件是否存在
            {
                string temppath = modelPathTemp;
                modelPathTemp = "file://" + modelPathTemp;
                BundleURL = modelPathTemp;
                WWW www = new WWW(BundleURL);
                yield return www;
                // A non-null assetBundle means the file is a plain bundle; otherwise its raw bytes
                // go to the RSA route.
                if (www.assetBundle)
                {
                    Debug.Log("原始模型 未加密");
                    if (www.assetBundle.mainAsset.GetType().ToString().Equals("UnityEngine.GameObject"))
                    {
                        AssetBundle m_AssetBundle = www.assetBundle;
                        modelGameObject = (Instantiate(m_AssetBundle.mainAsset) as GameObject);
                        yield return new WaitForSeconds(0.01F);


                        m_AssetBundle = null;
                    }
                    else if (www.assetBundle.mainAsset.GetType().ToString().Equals("UnityEngine.TextAsset"))
                    {
                        TextAsset text2 = (TextAsset)www.assetBundle.mainAsset;
                        byte[] data = text2.bytes;
                        // The TextAsset holds another bundle followed by one extra byte, which
                        // Decryption removes before CreateFromMemory.
                        byte[] decryptedData = Decryption(data);

                        AssetBundleCreateRequest acr = AssetBundle.CreateFromMemory(decryptedData);
                        yield return acr;

                        AssetBundle m_AssetBundle = acr.assetBundle;

                        // This route loads the fixed AssetName instead of mainAsset; Unload(false)
                        // then frees the inner bundle but keeps the assets the instance uses.
                        modelGameObject = (Instantiate(m_AssetBundle.LoadAsset(AssetName)) as GameObject);

                        m_AssetBundle = null;
                        acr.assetBundle.Unload(false);
                        acr = null;
                    }
                    // Ground messages are skipped in panorama and mirror modes. Otherwise the show
                    // message goes out only when a CloseGround exists and reports ground, and a
                    // missing CloseGround or any exception sends hide.
                    if (!GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.PanoramaBookMode) &&
                        !GameGlobal.m_gamecontrol.dreamBookMode.Equals(DreamBookModes.MagicMirrorMode))
                    {
                        try
                        {
                            if (GameObject.FindObjectOfType<CloseGround>() != null)
                            {
                                if (GameObject.FindObjectOfType<CloseGround>().IsHavaGround())
                                {

                                    GameInteraction.MsgUnityHideGroudShow();
                                }
                                else
                                {

                                    GameInteraction.MsgUnityHideGroudHide();
                                }
                            }
                            else
                            {

                                GameInteraction.MsgUnityHideGroudHide();
                            }
                        }
                        catch
                        {
                            GameInteraction.MsgUnityHideGroudHide();
                        }
                    }

                    // Unload(false) releases the outer bundle while keeping assets already in use
                    // by the instance.
                    www.assetBundle.Unload(false);
                    www = null;
                    GC.Collect();
                }
                else
                {
                    byte[] TPbytes = www.bytes;

                    // The bytes are passed by ref, so the check may change them before decoding;
                    // on failure only an error is logged and modelGameObject stays null.
                    if (RSADecode.DefineIsRSA(ref TPbytes))
                    {
                        TPbytes = RSADecode.RSADecodePares(TPbytes);

                        AssetBundleCreateRequest abcr = AssetBundle.CreateFromMemory(TPbytes);
                        yield return abcr;

                        AssetBundle m_AssetBundle = abcr.assetBundle;

                        modelGameObject = (Instantiate(m_AssetBundle.mainAsset) as GameObject);

                        yield return new WaitForSeconds(0.01F);

                        m_AssetBundle.Unload(false);
                        m_AssetBundle = null;
                        www = null;
                        GC.Collect();
                    }
                    else
                    {
                        Debug.LogError("RSA  error");
                    }
                }
                Debug.Log("==GameGlobal.m_gamecontrol.dreamBookMode==" + GameGlobal.m_gamecontrol.dreamBookMode);
                // Runs after every route, including a failed decode.
                if (GameGlobal.m_gamecontrol.dreamBookMode.Equals(
                    DreamBookModes.WordRecognitionModeForBtnList))
                {
                    GameInteraction.MsgActiveResetButton();
                }
                //模型
                if (modelGameObject != null && modelGameObject.transform.FindChild("TrueColorUI") != null)
                {
                    // The TrueColorUI child's Canvas/Camera camera gets orthographic size 10; a
                    // missing Canvas or Camera child makes the lookup throw.
                    GameObject zhenCaiUi = modelGameObject.transform.FindChild("TrueColorUI").gameObject;
                    if (zhenCaiUi != null)
                    {
                        zhenCaiUi.transform.FindChild("Canvas").FindChild("Camera").GetComponent<Camera>().orthographicSize = 10;
                    }
                }
            }
            else
            {
                modelGameObject = null;
            }
        }
    }
}
