/*
 * Creates UI word tags from per-state model data, binds each one to anchor transforms found on an
 * avatar, and on every physics step projects the shown tags onto a screen-space panel and spreads
 * overlapping tags apart vertically. Init must run first: it stores the panel and the reference
 * resolution in static properties shared by all instances, then fills m_Dic_WordTagNew, keyed by
 * state animation name. ShowWordTag and HideWordTag choose which list m_ShowingWordTagsList refers
 * to, and FixedUpdate reads that list to place the tags. A single shown tag is only clamped to the
 * screen; several are sorted by anchor height and pushed outward from the middle one.
 */
using System.Collections;
using System.Collections.Generic;
using TaltaVel;
using RensaVex.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RensaVex.Player
{
    public class BaseWordTagPlayer : MonoBehaviour
    {
        /// <summary>
        /// Static, so the most recent Init on any instance decides the panel and screen size that
        /// every instance uses for layout.
        /// </summary>
        public static RectTransform panel_WordTags { get; protected set; }
        public static float screenWidth { get; protected set; }
        public static float screenHeight { get; protected set; }

        private Transform m_AvatarTransform;
        [SerializeField]
        protected GameObject m_Prefab_WordTag;

        /// <summary>
        /// Maps each state animation name to its tags in the order of that state's word tag data,
        /// leaving out entries whose anchors were not found.
        /// </summary>
        protected Dictionary<string, List<WordTag_New>> m_Dic_WordTagNew;
        /// <summary>
        /// The tags laid out each FixedUpdate; null or empty means nothing is positioned. It may be
        /// the very list stored in m_Dic_WordTagNew, which the layout then sorts in place.
        /// </summary>
        protected List<WordTag_New> m_ShowingWordTagsList = new List<WordTag_New>();
        /// <summary>
        /// Vertical gap in panel units kept between overlapping tags, and also the edge margin: a
        /// tag's y is clamped to half this value from the bottom and top, 30 to screenHeight - 30
        /// with the default of 60.
        /// </summary>
        [SerializeField]
        protected float m_WordTagSpacing = 60.0f;

        public virtual IEnumerator Init(List<ModelStateData> modelStateDatas,
            Transform avatarTransform, UnityAction<WordTag> clickAction)
        {
            m_AvatarTransform = avatarTransform;

            panel_WordTags = this.GetComponent<RectTransform>();
            CanvasScaler canvasScaler = transform.parent.GetComponent<CanvasScaler>();
            // Setting the reference resolution to the canvas's current size makes screenWidth and
            // screenHeight match the panel, so the clamping works in the same units as the local
            // positions.
            canvasScaler.referenceResolution = canvasScaler.GetComponent<RectTransform>().sizeDelta;
            screenWidth = canvasScaler.referenceResolution.x;
            screenHeight = canvasScaler.referenceResolution.y;

            m_Dic_WordTagNew = new Dictionary<string, List<WordTag_New>>();
            for (var i = 0; i < modelStateDatas.Count; i++)
            {
                // States are handled one at a time; each nested coroutine finishes before the next
                // one starts.
                yield return StartCoroutine(InitWordTags(modelStateDatas[i], avatarTransform, clickAction));
            }
        }

        protected IEnumerator InitWordTags(ModelStateData modelSateData, Transform avatarTransform, UnityAction<WordTag> clickAction)
        {
            string animName = modelSateData.stateAnimName;
            // A repeated animation name is rejected, so the first state's tags are kept and the
            // second state's tags are never created.
            if (m_Dic_WordTagNew.ContainsKey(animName))
            {
                Debug.LogError("Word Tag Dic has existed Key : " + animName);
                yield break;
            }
            var wordTagsList = new List<WordTag_New>();

            List<WordTag> wordTags = modelSateData.wordTags;
            for (int i = 0; i < wordTags.Count; i++)
            {
                var wordTagData = wordTags[i];

                // 读取 UIWord
                var wordTagObj = Instantiate(m_Prefab_WordTag, Vector3.zero, Quaternion.identity) as GameObject;
                // Yielding the new object waits a frame before it is set up.
                yield return wordTagObj;
                wordTagObj.name = string.Format("{0}_{1}", m_Prefab_WordTag.name, i);
                // Parented to the panel and placed at its origin with unit scale; the real
                // position comes from the layout in FixedUpdate.
                wordTagObj.transform.SetParent(panel_WordTags);
                wordTagObj.transform.localPosition = Vector3.zero;
                wordTagObj.transform.localScale = Vector3.one;

                // 找到biaoz标注模型连接节点和字体节点
                Transform pointTrans = avatarTransform.FindChild(wordTagData.lineTarget);
                Transform wordTrans = avatarTransform.FindChild(wordTagData.textTarget);
                // 找不到节点则跳过
                if (pointTrans == null || wordTrans == null)
                {
                    // Skipping makes the state's list shorter than its word tag data, so list
                    // positions need not match data positions.
                    Debug.LogError(string.Format("无法找到连接点或者字体空节点_{0}_{1}", i, wordTagData.textString));
                    continue;
                }

                // One slot per highlight target name; a name that is not found, or has no
                // MeshRenderer, leaves a null slot instead of shortening the array, so the slots
                // stay aligned with m_HighlightRenderTargets.
                MeshRenderer[] meshRenders = new MeshRenderer[wordTagData.m_HighlightRenderTargets.Length];
                for (int j = 0; j < wordTagData.m_HighlightRenderTargets.Length; j++)
                {
                    Transform highlightTrans = avatarTransform.FindChild(wordTagData.m_HighlightRenderTargets[j]);
                    meshRenders[j] = highlightTrans != null ? highlightTrans.GetComponent<MeshRenderer>() : null;
                    if (meshRenders[j] == null)
                    {
                        Debug.LogError(string.Format("获取高亮面片失败：{0}", wordTagData.m_HighlightRenderTargets[j]));
                    }
                }
                wordTagData.SetMeshRenderers(meshRenders);

                var wordTag_New = wordTagObj.GetComponent<WordTag_New>();
                wordTag_New.Init(pointTrans, wordTrans, wordTagData, clickAction);
                // Links the data back to its UI tag; ShowWordTag(animName, wordTag) reaches the
                // tag through GetWordTag_New.
                wordTagData.SetWordTag_New(wordTag_New);
                wordTagsList.Add(wordTag_New);
            }
            // Stored even when empty, so the name counts as registered.
            m_Dic_WordTagNew.Add(animName, wordTagsList);
        }


        public void ShowWordTag(string animName)
        {
            List<WordTag_New> wordTags;
            if (m_Dic_WordTagNew.TryGetValue(animName, out wordTags))
            {
                // Points the shown list at the stored list itself, not a copy. An unknown name
                // leaves the current selection unchanged.
                m_ShowingWordTagsList = wordTags;
            }
        }

        public void ShowWordTag(string animName, WordTag wordTag)
        {
            // Hides every tag of the state first, then shows only the given tag through a new
            // one-item list, which takes the single-tag path of the layout.
            HideWordTag(animName);
            wordTag.GetWordTag_New().ToggleVisible(true);
            m_ShowingWordTagsList = new List<WordTag_New>{
                wordTag.GetWordTag_New(),
            };
        }

        public void HideWordTag(string animName)
        {
            List<WordTag_New> wordTags;
            if (m_Dic_WordTagNew.TryGetValue(animName, out wordTags))
            {
                for (var i = 0; i < wordTags.Count; i++)
                {
                    wordTags[i].ToggleVisible(false);
                }

                // Cleared only when the name is known; an unknown name changes nothing.
                m_ShowingWordTagsList = null;
            }
        }

        public virtual void ClearWordTags()
        {
            // Destroys every stored tag object; the dictionary keys are left as they are.
            m_ShowingWordTagsList = null;
            foreach (KeyValuePair<string, List<WordTag_New>> wordTagsPair in m_Dic_WordTagNew)
            {
                List<WordTag_New> wordTags = wordTagsPair.Value;
                for (int i = 0; i < wordTags.Count; i++)
                {
                    Destroy(wordTags[i].gameObject);
                }
            }
        }

        private void FixedUpdate()
        {
            // Runs on the physics step rather than every rendered frame; inside FixedUpdate
            // Time.deltaTime returns the fixed step, and that is what UpdatePosition receives.
            UpdateWordTagPositions();
        }

        private void UpdateWordTagPositions()
        {
            if (m_ShowingWordTagsList == null) return;
            if (m_ShowingWordTagsList.Count == 0) return;
            // With one tag there is nothing to overlap, so it is only projected, clamped inside
            // the screen and shown.
            if (m_ShowingWordTagsList.Count == 1)
            {
                var wordTag = m_ShowingWordTagsList[0];

                Vector3 screenPos_Word = Camera.main.WorldToScreenPoint(wordTag.m_WordTrans.position);
                Vector3 screenPos_Point = Camera.main.WorldToScreenPoint(wordTag.m_PoinTrans.position);
                // The depths from WorldToScreenPoint go to TweenColor before z is zeroed for the
                // 2D conversion.
                wordTag.TweenColor(screenPos_Word.z, screenPos_Point.z);
                screenPos_Word.z = 0;
                screenPos_Point.z = 0;
                // Passing a null camera is how RectTransformUtility handles a screen-space overlay
                // canvas; the results are written straight into the tag's public fields.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, screenPos_Word, null, out wordTag.m_UIPosition_Word);
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, screenPos_Point, null, out wordTag.m_UIPosition_Point);
                // The horizontal clamp keeps the whole tag on screen: with a tag width of 200 and
                // a screenWidth of 1920, x stays between 100 and 1820.
                wordTag.m_UIPosition_Word.x = Mathf.Clamp(wordTag.m_UIPosition_Word.x, m_ShowingWordTagsList[0].m_TagWidth / 2.0f,
                   screenWidth - m_ShowingWordTagsList[0].m_TagWidth / 2.0f);
                wordTag.m_UIPosition_Word.y = Mathf.Clamp(wordTag.m_UIPosition_Word.y, m_WordTagSpacing / 2.0f, screenHeight - m_WordTagSpacing / 2.0f);

                m_ShowingWordTagsList[0].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[0].ToggleVisible(true);
                return;
            }

            //更新字体框的的两个位置
            for (int i = 0; i < m_ShowingWordTagsList.Count; i++)
            {
                var wordTag = m_ShowingWordTagsList[i];

                Vector3 screenPos_Word = Camera.main.WorldToScreenPoint(wordTag.m_WordTrans.position);
                Vector3 screenPos_Point = Camera.main.WorldToScreenPoint(wordTag.m_PoinTrans.position);
                wordTag.TweenColor(screenPos_Word.z, screenPos_Point.z);
                screenPos_Word.z = 0;
                screenPos_Point.z = 0;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, screenPos_Word, null, out wordTag.m_UIPosition_Word);
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, screenPos_Point, null, out wordTag.m_UIPosition_Point);
            }


            // Sorts by anchor point y, highest first, so index 0 is the tag whose anchor is
            // nearest the top. List.Sort is not stable, so tags with equal y may swap order
            // between steps.
            m_ShowingWordTagsList.Sort(PosCompare);

            //首先刷新位于中间的一个WordTag
            int baseIndex = m_ShowingWordTagsList.Count / 2;
            // The middle tag (index 2 of 5, and also index 2 of 4) anchors the layout: it is only
            // clamped, and the tags before and after it are pushed away from it.
            m_ShowingWordTagsList[baseIndex].m_UIPosition_Word.x = Mathf.Clamp(m_ShowingWordTagsList[baseIndex].m_UIPosition_Word.x,
                m_ShowingWordTagsList[baseIndex].m_TagWidth / 2.0f, screenWidth - m_ShowingWordTagsList[baseIndex].m_TagWidth / 2.0f);
            m_ShowingWordTagsList[baseIndex].m_UIPosition_Word.y = Mathf.Clamp(m_ShowingWordTagsList[baseIndex].m_UIPosition_Word.y,
                m_WordTagSpacing / 2.0f, screenHeight - m_WordTagSpacing / 2.0f);

            m_ShowingWordTagsList[baseIndex].UpdatePosition(Time.deltaTime);
            m_ShowingWordTagsList[baseIndex].transform.SetSiblingIndex(baseIndex);
            m_ShowingWordTagsList[baseIndex].ToggleVisible(true);
            // Walks from the middle toward index 0, comparing each tag with every tag after it in
            // the sorted list.
            for (int i = baseIndex - 1; i >= 0; i--)
            {
                // A tag that is not showing still moves toward its position, but it takes no part
                // in spacing and is not made visible here.
                if (!m_ShowingWordTagsList[i].m_isShowing)
                {
                    m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                    continue;
                }

                Vector2 pos = m_ShowingWordTagsList[i].m_UIPosition_Word;
                int j = i + 1;
                for (int k = j; k < m_ShowingWordTagsList.Count; k++)
                {
                    // Two tags overlap horizontally when their centres are closer than half their
                    // combined widths: widths of 200 and 160 give a threshold of 180.
                    if (Mathf.Abs(pos.x - m_ShowingWordTagsList[k].m_UIPosition_Word.x) <= (m_ShowingWordTagsList[i].m_TagWidth +
                        m_ShowingWordTagsList[k].m_TagWidth) / 2.0f)
                    {
                        if (!m_ShowingWordTagsList[k].m_isShowing)
                        {
                            continue;
                        }

                        // If this tag sits less than one spacing above the other, it is lifted to
                        // exactly one spacing above it. With a spacing of 60, a tag at y 500 over
                        // one at 470 moves to 530. Only the first such tag found is used.
                        if (pos.y - m_ShowingWordTagsList[k].m_UIPosition_Word.y < m_WordTagSpacing)
                        {
                            pos.y = m_ShowingWordTagsList[k].m_UIPosition_Word.y + m_WordTagSpacing;
                            break;
                        }
                    }
                }

                // Clamping comes after the push, so a tag near the top edge is held inside the
                // screen even if that brings back some overlap.
                pos.x = Mathf.Clamp(pos.x, m_ShowingWordTagsList[i].m_TagWidth / 2.0f,
                    screenWidth - m_ShowingWordTagsList[i].m_TagWidth / 2.0f);
                pos.y = Mathf.Clamp(pos.y, m_WordTagSpacing / 2.0f, screenHeight - m_WordTagSpacing / 2.0f);
                m_ShowingWordTagsList[i].m_UIPosition_Word = pos;
                m_ShowingWordTagsList[i].transform.SetSiblingIndex(i);
                m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[i].ToggleVisible(true);
            }

            //刷新排在中间之后的WordTag
            for (int i = baseIndex + 1; i < m_ShowingWordTagsList.Count; i++)
            {
                if (!m_ShowingWordTagsList[i].m_isShowing)
                {
                    m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                    continue;
                }

                // Tags after the middle are pushed downward. The nearest earlier showing tag that
                // overlaps horizontally, and is less than one spacing higher, moves this tag to
                // one spacing below it: with a spacing of 60, a tag at 380 under one at 400 moves
                // to 340.
                Vector2 pos = m_ShowingWordTagsList[i].m_UIPosition_Word;
                int j = i - 1;
                for (int k = j; k > 0; k--)
                {
                    if (!m_ShowingWordTagsList[k].m_isShowing)
                    {
                        continue;
                    }
                    if (Mathf.Abs(pos.x - m_ShowingWordTagsList[k].m_UIPosition_Word.x) <= (m_ShowingWordTagsList[i].m_TagWidth +
                        m_ShowingWordTagsList[k].m_TagWidth) / 2.0f && pos.y - m_ShowingWordTagsList[k].m_UIPosition_Word.y > -1.0f * m_WordTagSpacing)
                    {
                        pos.y = m_ShowingWordTagsList[k].m_UIPosition_Word.y - m_WordTagSpacing;
                        break;
                    }
                }

                pos.x = Mathf.Clamp(pos.x, m_ShowingWordTagsList[i].m_TagWidth / 2.0f,
                    screenWidth - m_ShowingWordTagsList[i].m_TagWidth / 2.0f);
                pos.y = Mathf.Clamp(pos.y, m_WordTagSpacing / 2.0f, screenHeight - m_WordTagSpacing / 2.0f);
                m_ShowingWordTagsList[i].m_UIPosition_Word = pos;
                m_ShowingWordTagsList[i].transform.SetSiblingIndex(m_ShowingWordTagsList.Count - i);
                m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[i].ToggleVisible(true);
            }
        }

        /// <summary>
        /// 排序函数
        /// </summary>
        /// <param name="wordTag1"></param>
        /// <param name="wordTag2"></param>
        /// <returns></returns>
        private static int PosCompare(WordTag_New wordTag1, WordTag_New wordTag2)
        {
            // Orders by anchor height, descending: y 300 sorts before y 120, and equal heights
            // return 0.
            float pos1 = wordTag1.m_UIPosition_Point.y;
            float pos2 = wordTag2.m_UIPosition_Point.y;
            if (pos1 > pos2)
            {
                return -1;
            }
            else if (pos1 < pos2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
