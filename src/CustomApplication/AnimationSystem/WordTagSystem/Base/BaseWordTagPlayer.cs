/*
 * Screen-space labels tied to points on a 3D avatar. Init runs as a coroutine: it detaches the
 * canvas, publishes it and its panel through statics and the game manager, then builds one list of
 * tags per animation clip name. ShowWordTag and HideWordTag move tags in and out of the showing
 * list. Each FixedUpdate projects the showing tags' anchor points into the panel, sorts them by
 * anchor height and pushes overlapping labels apart, working out from the middle one. Each tag
 * then animates toward its position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace NetModel.Player
{
    public class BaseWordTagPlayer : MonoBehaviour
    {
        /// <summary>
        /// Shared by all players and set by the latest Init.
        /// </summary>
        public static RectTransform panel_WordTags { get; protected set; }

        /// <summary>
        /// Canvas reference resolution, used as the clamping bounds in panel units.
        /// </summary>
        public static float screenWidth { get; protected set; }
        public static float screenHeight { get; protected set; }

        [SerializeField]
        protected GameObject m_Prefab_WordTag;

        protected Dictionary<string, List<WordTag_New>> m_Dic_WordTagNew;
        /// <summary>
        /// Tags laid out each FixedUpdate; ShowWordTag keeps duplicates out.
        /// </summary>
        protected List<WordTag_New> m_ShowingWordTagsList = new List<WordTag_New>();

        /// <summary>
        /// Minimum vertical gap between overlapping labels; half of it is also the top and bottom
        /// margin.
        /// </summary>
        [SerializeField]
        protected float m_WordTagSpacing = 60f;

        private Transform m_AvatarTransform;

        public virtual IEnumerator Init(List<NetModel.Data.BaseAnimClipInfoData> animClipInfoDatas, Transform avatarTransform)
        {
            transform.SetParent(null);

            GameGlobal.m_NewCourseWareControl.wordTagObj = gameObject;

            panel_WordTags = transform.FindChild("Panel_WordTags").GetComponent<RectTransform>();

            CanvasScaler cs = GetComponent<CanvasScaler>();
            // The reference resolution is set to the canvas rect's current size, so screenWidth
            // and screenHeight describe that size.
            cs.referenceResolution = cs.GetComponent<RectTransform>().sizeDelta;

            screenWidth = cs.referenceResolution.x;
            screenHeight = cs.referenceResolution.y;

            CustomTemplet.GameManager._Instance.m_WordTagDragControl = this.transform.GetComponent<WordTagDragControl>();

            m_Dic_WordTagNew = new Dictionary<string, List<WordTag_New>>();

            for (int i = 0; i < animClipInfoDatas.Count; i++)
            {
                // Clips are built one after another; a clip starts only when every tag of the
                // previous clip has been created.
                yield return StartCoroutine(InitWordTags(animClipInfoDatas[i], avatarTransform));
            }
        }

        protected IEnumerator InitWordTags(NetModel.Data.BaseAnimClipInfoData animClipInfoData, Transform avatarTransform)
        {
            string animName = animClipInfoData.animClipName;

            // A duplicate clip name logs an error and keeps the first clip's tags.
            if (m_Dic_WordTagNew.ContainsKey(animName))
            {
                Debug.LogError("Word Tag Dic has existed Key : " + animName);
                yield break;
            }

            List<WordTag_New> wordTagsList = new List<WordTag_New>();

            List<NetModel.Data.WordTag> wordTags = animClipInfoData.wordTags;

            if (wordTags.Count > 1)
            {
                GameInteraction.MsgShowBuiltInGameBtn();
            }

            for (int i = 0; i < wordTags.Count; i++)
            {
                NetModel.Data.WordTag wordTagData = wordTags[i];
                GameObject wordTagObj = Instantiate(m_Prefab_WordTag, Vector3.zero, Quaternion.identity) as GameObject;
                // Yielding a plain object resumes on the next frame, so one tag is created per
                // frame.
                yield return wordTagObj;

                wordTagObj.name = string.Format("{0}_{1}", m_Prefab_WordTag.name, i);
                wordTagObj.transform.SetParent(panel_WordTags);
                wordTagObj.transform.localPosition = Vector3.zero;
                wordTagObj.transform.localScale = Vector3.one;

                // Both anchors are found by child name or path under the avatar transform.
                Transform pointTrans = avatarTransform.FindChild(wordTagData.lineTarget);
                Transform wordTrans = avatarTransform.FindChild(wordTagData.textTarget);
                string content = wordTagData.GetText(NetModel.Data.WordTag.LanguageType.Chinese);

                // If either anchor is missing, the object stays in the panel but is left out of
                // the list, so the indexes of later tags shift down by one.
                if (!pointTrans || !wordTrans)
                {
                    Debug.LogError(string.Format("无法找到连接点或者字体空节点_{0}_{1}", i, wordTagData.GetText(NetModel.Data.WordTag.LanguageType.Chinese)));
                }
                else
                {
                    WordTag_New wordTag_New = wordTagObj.GetComponent<WordTag_New>();

                    // The drag control receives the text and the tag before the tag itself is
                    // initialised.
                    if (CustomTemplet.GameManager._Instance.m_WordTagDragControl != null)
                    {
                        CustomTemplet.GameManager._Instance.m_WordTagDragControl.Init(content, wordTag_New);
                    }
                    wordTag_New.Init(pointTrans, wordTrans, content);
                    wordTagsList.Add(wordTag_New);
                }
            }

            // The clip is registered only after all its tags exist, so a Show call for this clip
            // before then finds nothing.
            m_Dic_WordTagNew.Add(animName, wordTagsList);
        }

        void FixedUpdate()
        {
            UpdateWordTagPositions();
        }

        private void UpdateWordTagPositions()
        {
            if (m_ShowingWordTagsList.Count == 0)
            {
                return;
            }

            // A single tag only needs clamping, with no sorting or overlap checks.
            if (m_ShowingWordTagsList.Count == 1)
            {
                WordTag_New wordTag_New = m_ShowingWordTagsList[0];

                Vector3 wordPosition = Camera.main.WorldToScreenPoint(wordTag_New.m_WordTrans.position);
                Vector3 pointPosition = Camera.main.WorldToScreenPoint(wordTag_New.m_PoinTrans.position);

                // The depths of both projected points go to TweenColor before z is dropped for the
                // 2D conversion.
                wordTag_New.TweenColor(wordPosition.z, pointPosition.z);

                wordPosition.z = 0;
                pointPosition.z = 0;

                // A null camera treats the canvas as Screen Space Overlay; the results are written
                // straight into the tag's fields.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, wordPosition, null, out wordTag_New.m_UIPosition_Word);
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, pointPosition, null, out wordTag_New.m_UIPosition_Point);

                // The label centre is kept in bounds: x lies between half its width and
                // screenWidth minus that, and y lies within half the spacing of each edge. With
                // width 200 and screenWidth 1920, x stays in [100, 1820].
                wordTag_New.m_UIPosition_Word.x = Mathf.Clamp(wordTag_New.m_UIPosition_Word.x, m_ShowingWordTagsList[0].m_TagWidth / 2f, screenWidth - m_ShowingWordTagsList[0].m_TagWidth / 2f);
                wordTag_New.m_UIPosition_Word.y = Mathf.Clamp(wordTag_New.m_UIPosition_Word.y, m_WordTagSpacing / 2f, screenHeight - m_WordTagSpacing / 2f);

                m_ShowingWordTagsList[0].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[0].ToggleVisible(true);

                return;
            }

            for (int i = 0; i < m_ShowingWordTagsList.Count; i++)
            {
                WordTag_New wordTag_New = m_ShowingWordTagsList[i];

                Vector3 wordPosition = Camera.main.WorldToScreenPoint(wordTag_New.m_WordTrans.position);
                Vector3 pointPosition = Camera.main.WorldToScreenPoint(wordTag_New.m_PoinTrans.position);

                wordTag_New.TweenColor(wordPosition.z, pointPosition.z);

                wordPosition.z = 0;
                pointPosition.z = 0;

                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, wordPosition, null, out wordTag_New.m_UIPosition_Word);
                RectTransformUtility.ScreenPointToLocalPointInRectangle(panel_WordTags, pointPosition, null, out wordTag_New.m_UIPosition_Point);
            }

            // PosCompare sorts by anchor height, highest first, so the middle index holds the
            // median anchor.
            m_ShowingWordTagsList.Sort(PosCompare);

            // The middle tag is the fixed reference; for both 5 and 4 tags this is index 2.
            int firstIndex = m_ShowingWordTagsList.Count / 2;

            //将UI钳制在屏幕中间，防止错乱
            m_ShowingWordTagsList[firstIndex].m_UIPosition_Word.x = Mathf.Clamp(m_ShowingWordTagsList[firstIndex].m_UIPosition_Word.x, m_ShowingWordTagsList[firstIndex].m_TagWidth / 2f, screenWidth - m_ShowingWordTagsList[firstIndex].m_TagWidth / 2f);
            m_ShowingWordTagsList[firstIndex].m_UIPosition_Word.y = Mathf.Clamp(m_ShowingWordTagsList[firstIndex].m_UIPosition_Word.y, m_WordTagSpacing / 2f, screenHeight - m_WordTagSpacing / 2f);

            //update position
            m_ShowingWordTagsList[firstIndex].UpdatePosition(Time.deltaTime);
            // Sibling order sets drawing order within the panel, and later siblings draw on top.
            m_ShowingWordTagsList[firstIndex].transform.SetSiblingIndex(firstIndex);
            m_ShowingWordTagsList[firstIndex].ToggleVisible(true);

            // Upward pass over the tags with higher anchors, from the middle outwards; each is
            // compared with every later tag in the list.
            for (int i = firstIndex - 1; i >= 0; i--)
            {
                //未开始动画的无需计算其逻辑坐标
                if (!m_ShowingWordTagsList[i].m_isShowing)
                {
                    m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                    continue;
                }

                Vector2 tempUIPos = m_ShowingWordTagsList[i].m_UIPosition_Word;

                for (int j = i + 1; j < m_ShowingWordTagsList.Count; j++)
                {
                    // Two labels overlap horizontally when their centres are closer than half the
                    // sum of their widths; widths 100 and 120 overlap when the centres are within
                    // 110.
                    if (Mathf.Abs(tempUIPos.x - m_ShowingWordTagsList[j].m_UIPosition_Word.x) <= (m_ShowingWordTagsList[i].m_TagWidth + m_ShowingWordTagsList[j].m_TagWidth) / 2f)
                    {
                        if (!m_ShowingWordTagsList[j].m_isShowing)
                        {
                            continue;
                        }

                        // A label less than one spacing above the other is lifted to exactly one
                        // spacing above it, and the search stops at the first such tag. With
                        // spacing 60 and the other label at y 300, a label at 330 moves to 360.
                        if ((tempUIPos.y - m_ShowingWordTagsList[j].m_UIPosition_Word.y) < m_WordTagSpacing)
                        {
                            tempUIPos.y = m_ShowingWordTagsList[j].m_UIPosition_Word.y + m_WordTagSpacing;
                            break;
                        }
                    }
                }

                tempUIPos.x = Mathf.Clamp(tempUIPos.x, m_ShowingWordTagsList[i].m_TagWidth / 2f, screenWidth - m_ShowingWordTagsList[i].m_TagWidth / 2f);
                tempUIPos.y = Mathf.Clamp(tempUIPos.y, m_WordTagSpacing / 2f, screenHeight - m_WordTagSpacing / 2f);

                m_ShowingWordTagsList[i].m_UIPosition_Word = tempUIPos;

                m_ShowingWordTagsList[i].transform.SetSiblingIndex(i);
                m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[i].ToggleVisible(true);
            }

            // Downward pass for the lower-anchored tags, mirroring the upward pass: a label is
            // pushed to one spacing below an overlapping earlier tag.
            for (int i = firstIndex + 1; i < m_ShowingWordTagsList.Count; i++)
            {
                //未开始动画的无需计算其逻辑坐标
                if (!m_ShowingWordTagsList[i].m_isShowing)
                {
                    continue;
                }

                Vector2 tempUIPos = m_ShowingWordTagsList[i].m_UIPosition_Word;

                for (int j = i - 1; j > 0; j--)
                {
                    if (!m_ShowingWordTagsList[j].m_isShowing)
                    {
                        continue;
                    }
                    if (Mathf.Abs(tempUIPos.x - m_ShowingWordTagsList[j].m_UIPosition_Word.x) <= (m_ShowingWordTagsList[i].m_TagWidth + m_ShowingWordTagsList[j].m_TagWidth) / 2f)
                    {
                        // This triggers when the label is not at least one spacing below the
                        // other. With spacing 60 and the other label at 300, a label at 250 moves
                        // to 240.
                        if ((tempUIPos.y - m_ShowingWordTagsList[j].m_UIPosition_Word.y) > -m_WordTagSpacing)
                        {
                            tempUIPos.y = m_ShowingWordTagsList[j].m_UIPosition_Word.y - m_WordTagSpacing;
                            break;
                        }
                    }
                }

                tempUIPos.x = Mathf.Clamp(tempUIPos.x, m_ShowingWordTagsList[i].m_TagWidth / 2f, screenWidth - m_ShowingWordTagsList[i].m_TagWidth / 2f);
                tempUIPos.y = Mathf.Clamp(tempUIPos.y, m_WordTagSpacing / 2f, screenHeight - m_WordTagSpacing / 2f);

                m_ShowingWordTagsList[i].m_UIPosition_Word = tempUIPos;

                // Sibling indices fall as i grows, so lower labels move earlier in draw order.
                m_ShowingWordTagsList[i].transform.SetSiblingIndex(m_ShowingWordTagsList.Count - i);
                m_ShowingWordTagsList[i].UpdatePosition(Time.deltaTime);
                m_ShowingWordTagsList[i].ToggleVisible(true);
            }
        }

        /// <summary>
        /// 根据Y轴坐标进行排序，如果Y轴相同，则不排序。
        /// 由内至外逐步添加计算
        /// </summary>
        static int PosCompare(WordTag_New wordTag1, WordTag_New wordTag2)
        {
            // Compares anchor heights, not label heights, and higher y sorts first. List.Sort is
            // not stable, so tags at equal heights may swap order between frames.
            float a = wordTag1.m_UIPosition_Point.y;
            float b = wordTag2.m_UIPosition_Point.y;

            if (a > b)
            {
                return -1;
            }
            else if (a < b)
            {
                return 1;
            }

            return 0;
        }

        #region 外部调用

        /// <summary>
        /// 隐藏词条
        /// </summary>
        public virtual void HideWordTag(string animName, int index)
        {
            // Show, hide and clear do nothing until Init has built the dictionary.
            if (m_Dic_WordTagNew == null)
            {
                return;
            }

            List<WordTag_New> wordTags = null;

            if (m_Dic_WordTagNew.TryGetValue(animName, out wordTags))
            {
                if (index >= 0 && index < wordTags.Count)
                {
                    // The tag is hidden even if it was not in the showing list; removing it stops
                    // its layout updates.
                    wordTags[index].ToggleVisible(false);

                    if (m_ShowingWordTagsList.Contains(wordTags[index]))
                    {
                        m_ShowingWordTagsList.Remove(wordTags[index]);
                    }
                }
            }
        }

        /// <summary>
        /// 展示词条
        /// </summary>
        public virtual void ShowWordTag(string animName, int index)
        {
            if (m_Dic_WordTagNew == null)
            {
                return;
            }

            List<WordTag_New> wordTags = null;

            if (m_Dic_WordTagNew.TryGetValue(animName, out wordTags))
            {
                if (index >= 0 && index < wordTags.Count)
                {
                    // Adding only queues the tag; the next FixedUpdate places it and makes it
                    // visible.
                    if (!m_ShowingWordTagsList.Contains(wordTags[index]))
                    {
                        m_ShowingWordTagsList.Add(wordTags[index]);
                    }
                }
            }
        }

        /// <summary>
        /// 清除所有词条
        /// </summary>
        public virtual void ClearWordTags()
        {
            if (m_Dic_WordTagNew == null)
            {
                return;
            }

            // Every tag of every clip is hidden, not only those showing, and the dictionary is
            // kept, so tags can be shown again.
            foreach (var pair in m_Dic_WordTagNew)
            {
                List<WordTag_New> wordTags = pair.Value;
                for (int i = 0; i < wordTags.Count; i++)
                {
                    wordTags[i].ToggleVisible(false);
                }
            }

            m_ShowingWordTagsList.Clear();
        }

        #endregion
    }
}
