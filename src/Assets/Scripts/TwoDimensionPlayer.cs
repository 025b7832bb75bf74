/*
 * Loads a set of 2D animation entries from a folder and plays them one after another under this
 * RectTransform. LoadTwoDimensions reads the configuration JSON, whose first element is the marker
 * size and whose remaining elements are entries. It then loads every entry's Spine character,
 * audio and dialog box at once and waits for all of them. Loaded objects start inactive and are
 * stored back into each entry's data. Play shows each entry in turn, plays its audio, types out
 * its dialog and hides it once the audio ends; Stop cancels this and resets the objects.
 */
using Common;
using LitJson;
using QuaneLor;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace QuaneLor
{
    public class TwoDimensionPlayer : MonoBehaviour
    {
        /// <summary>
        /// Set from the first JSON element; its x and y also become this RectTransform's size.
        /// </summary>
        public Vector3 markerSize { get; protected set; }
        [SerializeField]
        protected Font m_Font_Dialog;

        /// <summary>
        /// 2D次元的数据
        /// </summary>
        protected TwoDimensionData[] m_TwoDimensionDatas;

        /// <summary>
        /// 加载次元数据的方法
        /// </summary>
        public IEnumerator LoadTwoDimensions(string path)
        {
            // The root is shrunk to 0.01 and LoadSpine scales Spine children by 100, so they end
            // up at a net scale of 1 relative to this object's parent.
            this.transform.localScale = Vector3.one * 0.01f;
            string jsonPath = path + "/" + TwoDimensionDefinitions.m_JsonFileName;
            CustomWWW jsonFileWWW = new CustomWWW("file:///" + jsonPath);
            yield return jsonFileWWW.www;
            if (!string.IsNullOrEmpty(jsonFileWWW.error))
            {
                Debug.LogError("Load Two Dimension Animation Json File Error : " + jsonFileWWW.error);
                jsonFileWWW.Dispose();
                yield break;
            }
            string jsonString = jsonFileWWW.www.text;
            JsonData jsonData = JsonMapper.ToObject(jsonString);
            // 获取 Marker 数据信息
            JsonData markerSizeJsonData = jsonData[0];
            this.markerSize = JsonMapper.ToObject<CVector3>(markerSizeJsonData.ToJson()).GetVector();
            // 获取 Spine 数据信息
            m_TwoDimensionDatas = new TwoDimensionData[jsonData.Count - 1];
            for (int i = 0; i < m_TwoDimensionDatas.Length; i++)
            {
                m_TwoDimensionDatas[i] = JsonMapper.ToObject<TwoDimensionData>(jsonData[i + 1].ToJson());
            }
            jsonFileWWW.Dispose();
            GetComponent<RectTransform>().sizeDelta = this.markerSize;
            // 加载所有动画资源
            Coroutine[] loadEnumerators = new Coroutine[m_TwoDimensionDatas.Length];
            for (int i = 0; i < m_TwoDimensionDatas.Length; i++)
            {
                TwoDimensionData data = m_TwoDimensionDatas[i];
                // Every load is started before any is awaited, so their file requests interleave;
                // the loop below returns once the last one has finished.
                loadEnumerators[i] = StartCoroutine(LoadTwoDimensionRes(path, data));
            }
            for (int i = 0; i < loadEnumerators.Length; i++)
            {
                yield return loadEnumerators[i];
            }
        }

        /// <summary>
        /// 加载二维资源
        /// </summary>
        /// <param name="path"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerator LoadTwoDimensionRes(string path, TwoDimensionData data)
        {
            // 创建 Spine 对象

            if (data.spineData != null)
            {
                // Local Spine files and their audio share one folder under the root; library Spine
                // files come from the shared library path while the audio still comes from the
                // local folder.
                if (!data.spineData.isResLib)
                {
                    string spineFolder = path + "/" + TwoDimensionDefinitions.m_SpinePath + "/" + data.spineData.spineName;
                    Debug.Log("==LoadTwoDimensionRes=spineFolder==="+spineFolder);
                    yield return StartCoroutine(LoadSpine(spineFolder, spineFolder, data.spineData));
                }
                else
                {
                    Debug.Log ("===is res===");
                    string spineFolder = SpineAnimationHelper.Instance.SpineAnimationPath + "/" + data.spineData.spineName;
                    Debug.Log("==spineFolder="+spineFolder);
                    string audioFolder = path + "/" + TwoDimensionDefinitions.m_SpinePath + "/" + data.spineData.spineName;
                    Debug.Log("==audioFolder="+audioFolder);
                    yield return StartCoroutine(LoadSpine(spineFolder, audioFolder, data.spineData));
                }
            }
            // 创建 Dialog 对象
            if (data.dialogData != null)
            {
                string dialogFolder = path + "/" + TwoDimensionDefinitions.m_DialogPath + "/" + data.dialogData.dialogImageName;
                yield return StartCoroutine(LoadDialog(dialogFolder, data.dialogData));
            }
        }

        private IEnumerator LoadSpine(string spineFolder, string audioFolder, TwoDimensionData.SpineData spineData)
        {
            // Created with only RectTransform and AudioSource; SpineReader adds the renderer, mesh
            // filter and SkeletonAnimation to this same object.
            GameObject spineObj = new GameObject(spineData.spineName, typeof(RectTransform), typeof(AudioSource));
            spineObj.transform.SetParent(this.transform, false);
            RectTransform rectTransform = spineObj.GetComponent<RectTransform>();
			rectTransform.anchoredPosition = spineData.spinePos.GetVector();
			rectTransform.localEulerAngles = Vector3.zero;
            // Scale 100 cancels the root's 0.01; the shift of 5 along -z below is in the root's
            // space, which is 0.05 in the root parent's space.
            rectTransform.localScale = Vector3.one * 100;
            rectTransform.sizeDelta = Vector2.zero;
			rectTransform.localPosition += Vector3.back * 5;
            spineObj.GetComponent<AudioSource>().playOnAwake = false;
            // Kept inactive until OnPlay2DAnim shows it.
            spineObj.SetActive(false);
            yield return StartCoroutine(SpineReader.LoadSpineAnimation(spineFolder, spineData.spineName, spineObj));
            spineData.SetSpineObj(spineObj);
            // An audio failure only skips the clip; the Spine object has already been registered
            // above.
            if (!string.IsNullOrEmpty(spineData.audioName))
            {
                CustomWWW audioWWW = new CustomWWW("file:///" + audioFolder + "/" + spineData.audioName);
                yield return audioWWW.www;
                if (!string.IsNullOrEmpty(audioWWW.error))
                {
                    Debug.LogError("Load Spine Audio Error: " + audioWWW.error);
                    audioWWW.Dispose();
                    yield break;
                }
                spineData.SetAudioClip(audioWWW.www.audioClip);
                audioWWW.Dispose();
            }
        }
        private IEnumerator LoadDialog(string dialogFolder, TwoDimensionData.DialogData dialogData)
        {
            // Without an image name no objects are created, so this entry's dialog getters stay
            // null.
            if (string.IsNullOrEmpty(dialogData.dialogImageName))
            {
                Debug.LogError("未指定对话框背景图片");
                yield break;
            }
            GameObject dialogImgObj = new GameObject(dialogData.dialogImageName, typeof(RectTransform), typeof(AudioSource), typeof(Image));
            dialogImgObj.transform.SetParent(this.transform, false);
            dialogImgObj.transform.localEulerAngles = Vector3.zero;
            dialogImgObj.transform.localScale = Vector3.one;
            RectTransform dialogImgRect = dialogImgObj.GetComponent<RectTransform>();
            // With anchors and pivot at the bottom-left, anchoredPosition is the offset of the
            // image's corner from the root's bottom-left corner, and sizeDelta is its actual size,
            // so dialogScale is read as width and height in UI units.
            dialogImgRect.anchorMax = Vector2.zero;
            dialogImgRect.anchorMin = Vector2.zero;
            dialogImgRect.pivot = Vector2.zero;
            dialogImgRect.anchoredPosition = dialogData.dialogPos.GetVector();
            dialogImgRect.sizeDelta = dialogData.dialogScale.GetVector();
            // A nested Canvas with overrideSorting and order 1 draws the dialog above canvas
            // content at the default order 0; the GraphicRaycaster lets this nested canvas receive
            // UI raycasts.
            Canvas canvas = dialogImgObj.AddComponent<Canvas>();
            canvas.overrideSorting = true;
            canvas.sortingOrder = 1;
            dialogImgObj.AddComponent<GraphicRaycaster>();

            dialogImgObj.GetComponent<AudioSource>().playOnAwake = false;
            dialogImgObj.SetActive(false);
            CustomWWW dialogTexWWW = new CustomWWW("file:///" + dialogFolder + "/" + dialogData.dialogImageName + ".png");
            yield return dialogTexWWW.www;
            // A missing image is logged but the object is still registered, only without a sprite;
            // a failed audio request below is handled the same way.
            if (!string.IsNullOrEmpty(dialogTexWWW.error))
            {
                Debug.LogError("Load Dialog Image Error: " + dialogTexWWW.error);
            }
            else
            {
                Texture2D dialogTexture = dialogTexWWW.www.texture;
                dialogImgObj.GetComponent<Image>().sprite = Sprite.Create(dialogTexture, new Rect(0, 0, dialogTexture.width, dialogTexture.height), Vector2.zero);
            }
            dialogData.SetDialogImgObj(dialogImgObj);
            dialogTexWWW.Dispose();
            if (!string.IsNullOrEmpty(dialogData.audioName))
            {
                CustomWWW dialogAudioWWW = new CustomWWW("file:///" + dialogFolder + "/" + dialogData.audioName);
                yield return dialogAudioWWW.www;
                if (!string.IsNullOrEmpty(dialogAudioWWW.error))
                {
                    Debug.LogError("Load Dialog Audio Error : " + dialogAudioWWW.error);
                }
                else
                {
                    dialogData.SetAudioClip(dialogAudioWWW.www.audioClip);
                }
                dialogAudioWWW.Dispose();
            }

            // The text is first laid out under the root, with the same bottom-left anchoring as
            // the image.
            GameObject dialogTextObj = new GameObject(dialogData.dialogImageName + "_Text", typeof(RectTransform), typeof(Text));
            dialogTextObj.transform.SetParent(this.transform, false);
            dialogTextObj.transform.localEulerAngles = Vector3.zero;
            dialogTextObj.transform.localScale = Vector3.one;
            RectTransform dialogTextRect = dialogTextObj.GetComponent<RectTransform>();
            dialogTextRect.anchorMax = Vector2.zero;
            dialogTextRect.anchorMin = Vector2.zero;
            dialogTextRect.pivot = Vector2.zero;
            dialogTextRect.anchoredPosition = dialogData.contentPos.GetVector();
            dialogTextRect.sizeDelta = dialogData.contentScale.GetVector();
            // SetParent keeps the world position by default, so contentPos stays measured from the
            // root's bottom-left corner, not the image's. As a child of the inactive image, the
            // text is hidden until the dialog is shown.
            dialogTextRect.SetParent(dialogImgRect);
            Text dialogText = dialogTextObj.GetComponent<Text>();
            Debug.Log("==fontSize=="+dialogData.fontSize);
            dialogText.fontSize = dialogData.fontSize;
            dialogText.lineSpacing = 1.005f;
            dialogText.font = m_Font_Dialog;
            dialogText.color = Color.black;
            dialogData.SetDialogText(dialogText);
            // Yielding any ordinary value waits one frame before the diagnostic child counts are
            // logged.
            yield return 1;
            Debug.Log("===dialogText tttttttttttttt==zzz=");
            Debug.Log("==GetComponentsInChildren<Transform>()=="+GetComponentsInChildren<Transform>().Length);
            Debug.Log("==GetComponentsInChildren<RectTransform>()=="+GetComponentsInChildren<RectTransform>().Length);
        }

        public void Play()
        {
            // Started by name so that the string overload of StopCoroutine in Stop can cancel it.
            StartCoroutine("OnPlay");
        }
        public void Stop()
        {
            // Cancels both the sequence and the entry in progress by name, then resets every
            // entry: Spine track 0 goes back to time 0, audio clips are cleared, the Spine object
            // is hidden, and the dialog text is emptied.
            StopCoroutine("OnPlay");
            StopCoroutine("OnPlay2DAnim");
            for (int i = 0; i < m_TwoDimensionDatas.Length; i++)
            {
                TwoDimensionData data = m_TwoDimensionDatas[i];
                if (data.spineData!=null)
                {
                    GameObject spineObj = data.spineData.GetSpineObj();
                    spineObj.GetComponent<Spine.Unity.SkeletonAnimation>().state.GetCurrent(0).time = 0;
                    spineObj.GetComponent<AudioSource>().clip = null;
                    spineObj.SetActive(false);
                }
                if (data.dialogData!=null)
                {
                    GameObject dialogObj = data.dialogData.GetDialogImgObj();
                    dialogObj.GetComponent<AudioSource>().clip = null;
                    data.dialogData.GetDialogText().text = string.Empty;
                }
            }
        }
        private IEnumerator OnPlay()
        {
            // Each entry runs to completion before the next starts, because yielding the nested
            // StartCoroutine waits for it.
            for (int i = 0; i < m_TwoDimensionDatas.Length; i++)
            {
                yield return StartCoroutine("OnPlay2DAnim", m_TwoDimensionDatas[i]);
            }
        }
        private IEnumerator OnPlay2DAnim(TwoDimensionData data)
        {
            AudioSource spineAudioSource = null;

            if (data.spineData!=null)
            {
                GameObject spineObj = data.spineData.GetSpineObj();
                spineObj.SetActive(true);
                spineAudioSource = spineObj.GetComponent<AudioSource>();
                // A null clip, from an empty audioName or a failed request, leaves isPlaying
                // false, so the wait below ends at once.
                spineAudioSource.clip = data.spineData.GetAudioClip();
                spineAudioSource.Play();
            }

            AudioSource dialogAudioSource = null;
            if (data.dialogData!=null)
            {
                GameObject dialogImgObj = data.dialogData.GetDialogImgObj();
                dialogImgObj.SetActive(true);
                dialogAudioSource = dialogImgObj.GetComponent<AudioSource>();
                dialogAudioSource.clip = data.dialogData.GetAudioClip();
                dialogAudioSource.Play();

                // 播放对话框文字动画
                Text dialogText = data.dialogData.GetDialogText();

                string dialogContent = data.dialogData.dialogContent;
                // contentSpeed is characters per second: 20 gives 0.05 s per character, so a
                // 40-character line takes about 2 s.
                float timeDelta = 1.0f / data.dialogData.contentSpeed;
                for (int i = 0; i < dialogContent.Length; i++)
                {
                    // Characters are appended to the Text's current content; Stop is what empties
                    // it, so replaying without Stop continues after the earlier text.
                    dialogText.text += dialogContent[i];
                    yield return new WaitForSeconds(timeDelta);
                }
            }


            // Waiting for audio starts only after typing ends, so an entry lasts until both its
            // typing and its clips have finished.
            if (spineAudioSource && !dialogAudioSource)
            {
                while (spineAudioSource.isPlaying)
                {
                    yield return null;
                }
            }
            else if (!spineAudioSource && dialogAudioSource)
            {
                while (dialogAudioSource.isPlaying)
                {
                    yield return null;
                }
            }
            else
            {
                while (spineAudioSource.isPlaying || dialogAudioSource.isPlaying)
                {
                    yield return null;
                }
            }
            // Hiding here lets the next entry appear on its own; the typed text stays on the Text
            // object.
            if (data.spineData!=null)
            {
                data.spineData.GetSpineObj().SetActive(false);
            }
            if (data.dialogData!=null)
            {
                data.dialogData.GetDialogImgObj().SetActive(false);
            }
        }
    }
}
