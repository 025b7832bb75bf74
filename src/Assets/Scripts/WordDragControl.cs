/*
 * Runs a word drag-and-drop game. Init adds one tile per word under m_GameParent and records the
 * target slots. StartGame hides each slot's text and shuffles the slots' words onto the tiles.
 * Pressing an "item" tile floats a copy on m_initCanvas, and dragging moves the copy. Releasing it
 * over an empty "itemp" slot fills that slot; otherwise the copy tweens back. isBacking locks
 * every pointer handler until a drop or return has finished.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using NetModel.Player;
using DG.Tweening;

public class WordTagDragControl : MonoBehaviour, IPointerUpHandler, IDragHandler,IPointerDownHandler
{
    public Canvas m_Canvas;
    public GameObject m_initCanvas;
    public GameObject m_GameParent;
    public GameObject tagPrefab;
    /// <summary>
    /// nowTag is the tile hit on pointer down, and nowTagClone is its floating copy; both are
    /// cleared once a drop or return completes.
    /// </summary>
    GameObject nowTagClone;
    GameObject nowTag;
    /// <summary>
    /// Set while a drop is handled or the copy is tweening back, so a new press cannot start over
    /// an unfinished drag.
    /// </summary>
    bool isBacking;
    /// <summary>
    /// World position of the pressed tile, used as the return tween's target.
    /// </summary>
    private Vector3 PrePos = Vector3.zero;
    List<WordTag_New> wordTag_News;
    int wordTagCount;
    /// <summary>
    /// Counts filled slots during play; SubmitSelect reuses it as the score.
    /// </summary>
    int currentSelectCount;
    [SerializeField]
    public Text m_ProgressRate;
    [SerializeField]
    public GameObject m_Panel_Btn;
    [SerializeField]
    public GameObject m_Btn_Submit;
    [SerializeField]
    private GameObject m_Tip;

    // Use this for initialization
    void Start()
    {
        // When isHeng is set, the grid gets one more column and its parent grows 230 units wide to
        // fit it.
        if (GameGlobal.m_gamecontrol.isHeng)
        {
            this.m_GameParent.GetComponent<GridLayoutGroup>().constraintCount++;
            RectTransform root = this.m_GameParent.transform.parent.GetComponent<RectTransform>();
            root.sizeDelta += new Vector2(230, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Init(string wordString, WordTag_New wordTag_New)
    {
        // An empty word creates no tile, and its slot is not registered either.
        if (wordString == string.Empty)
        {
            return;
        }

        if (wordTag_News == null)
            wordTag_News = new List<WordTag_New>();

        if (wordTag_New != null)
            wordTag_News.Add(wordTag_New);

        // The tile is parented under m_GameParent, and its scale is reset to one after SetParent.
        var tag = GameObject.Instantiate(tagPrefab);
        tag.GetComponentInChildren<Text>().text = wordString;
        tag.name = tagPrefab.name;
        tag.transform.SetParent(m_GameParent.transform);
        tag.transform.localScale = Vector3.one;
    }

    public void StartGame()
    {
        if (wordTag_News != null)
        {
            wordTagCount = wordTag_News.Count;
            List<string> hadWord = new List<string>();
            wordTagCount = wordTag_News.Count;
            currentSelectCount = 0;
            // Collects each slot's expected content into hadWord, the pool of words dealt to the
            // tiles.
            foreach (var item in wordTag_News)
            {
                item.GetTagText().enabled = false;
                item.ResetTagContent();
                hadWord.Add(item.content);
            }

            if (m_GameParent != null)
            {
                m_GameParent.SetActive(true);
                foreach (Transform tran in m_GameParent.transform)
                {
                    // Tiles left over once the pool is empty are hidden.
                    if (hadWord.Count == 0)
                    {
                        tran.gameObject.SetActive(false);
                        continue;
                    }
                    tran.gameObject.SetActive(true);
                    // Random.Range excludes its max, so with 3 words it returns 0..299, and
                    // dividing by 100 gives an index from 0 to 2. Removing the picked word stops
                    // it being dealt twice.
                    int rd = (Random.Range(0, hadWord.Count * 100) / 100);
                    tran.GetComponent<CanvasGroup>().blocksRaycasts = true;
                    tran.GetComponentInChildren<Text>().enabled = true;
                    tran.GetComponentInChildren<Text>().text = hadWord[rd];
                    hadWord.RemoveAt(rd);
                }
            }
            m_Panel_Btn.SetActive(true);
            m_Tip.SetActive(true);
            m_ProgressRate.text = "已完成 " + currentSelectCount.ToString() + "/" + wordTagCount.ToString();
        }
    }

    public void ExitGame()
    {
        if (m_GameParent != null)
        {
            m_GameParent.SetActive(false);
        }
        CustomTemplet.GameManager._Instance.ExitGame();
        m_Panel_Btn.SetActive(false);
        if (wordTag_News != null)
        {
            foreach (var item in wordTag_News)
            {
                item.GetTagText().enabled = true;
                item.ResetTagContent();
            }
        }
    }

    /// <summary>
    /// Subtracts each slot's JudgeTagContent result from the filled count, e.g. 5 filled and two
    /// slots returning 1 shows 3/5.
    /// </summary>
    public void SubmitSelect()
    {
        if (wordTag_News != null)
        {
            foreach (var item in wordTag_News)
            {
                var result = item.JudgeTagContent();
                currentSelectCount -= result;
            }
            m_ProgressRate.text = "正确率: <color=#00D2FF>" + currentSelectCount.ToString() + "</color>/" + wordTagCount.ToString();
        }
    }
    public void OnPointerDown(PointerEventData eventData)
    {
        if (isBacking)
        {
            return;
        }
        // Only a raycast hit tagged "item" starts a drag; any other hit clears both references.
        nowTag = eventData.pointerCurrentRaycast.gameObject;

        if (nowTag.tag.Equals("item"))
        {
            // The copy is centre-anchored at 0.8 scale, and the original's text is hidden so the
            // tile looks empty while dragging.
            nowTagClone = GameObject.Instantiate(nowTag, nowTag.transform.position, Quaternion.identity) as GameObject;
            nowTagClone.transform.SetParent(m_initCanvas.transform);
            nowTagClone.GetComponent<RectTransform>().sizeDelta = nowTag.GetComponent<RectTransform>().sizeDelta;
            nowTagClone.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            nowTagClone.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            nowTagClone.transform.localScale = Vector3.one * 0.8f;
            nowTag.GetComponentInChildren<Text>().enabled = false;
            PrePos = nowTag.transform.position;
            // Lets the pointer-up raycast hit the slot under the copy instead of the copy itself.
            nowTagClone.GetComponent<CanvasGroup>().blocksRaycasts = false;
            // Turned off for the drag and turned back on by every release path.
            CustomTemplet.GameManager._Instance.ChangeModelState(false);
        }
        else
        {
            nowTag = null;
            nowTagClone = null;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isBacking)
        {
            return;
        }

        if (nowTagClone != null)
        {
            // With a zero pivot, the copy's bottom-left corner follows the mouse position.
            nowTagClone.GetComponent<RectTransform>().pivot = Vector2.zero;

            RectTransform canvasRectTransform = m_Canvas.transform as RectTransform;

            Vector2 localPoint;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRectTransform, Input.mousePosition, m_Canvas.worldCamera, out localPoint))
            {
                nowTagClone.GetComponent<RectTransform>().anchoredPosition = localPoint;
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (isBacking)
        {
            return;
        }
        if (nowTag != null)
        {
            isBacking = true;
            if (eventData.pointerCurrentRaycast.gameObject != null)
            {
                // A drop counts only on an "itemp" object whose Text is disabled, meaning an
                // unfilled slot.
                if (eventData.pointerCurrentRaycast.gameObject.tag.Equals("itemp"))
                {
                    if (!eventData.pointerCurrentRaycast.gameObject.GetComponentInChildren<Text>().enabled)
                    {
                        GameObject target = eventData.pointerCurrentRaycast.gameObject;
                        // The slot takes the word whether or not it matches; a match only stops
                        // the tile from receiving raycasts.
                        if (target.GetComponentInParent<WordTag_New>().content.Equals(nowTagClone.GetComponentInChildren<Text>().text))
                            nowTag.GetComponent<CanvasGroup>().blocksRaycasts = false;
                        target.GetComponentInChildren<Text>().enabled = true;
                        target.GetComponentInChildren<Text>().text = nowTagClone.GetComponentInChildren<Text>().text;
                        Destroy(nowTagClone);
                        currentSelectCount++;
                        m_ProgressRate.text = "已完成 " + currentSelectCount.ToString() + "/" + wordTagCount.ToString();
                        // Once every slot is filled, the submit button replaces the tip.
                        if (currentSelectCount >= wordTagCount)
                        {
                            m_Btn_Submit.SetActive(true);
                            m_Tip.SetActive(false);
                        }
                        DoRight();
                        CustomTemplet.GameManager._Instance.ChangeModelState(true);
                        return;
                    }
                }
            }
            // Cleared first so BackPrepos does not return at its own guard.
            isBacking = false;
            BackPrepos();
            CustomTemplet.GameManager._Instance.ChangeModelState(true);
        }
    }

    public void DoRight()
    {
        // The used tile is hidden and its text re-enabled, and input is released.
        nowTag.GetComponentInChildren<Text>().enabled = true;
        nowTag.SetActive(false);
        nowTag = null;
        isBacking = false;

    }
    public void DoWrong()
    {
        isBacking = false;
        BackPrepos();
    }

    public void BackPrepos()
    {
        if (isBacking)
        {
            return;
        }
        if (nowTagClone != null)
        {
            isBacking = true;
            // Moves the copy back to PrePos over 0.4 s. When the tween ends, the copy is
            // destroyed, the original's text reappears and input unlocks.
            Tweener t = nowTagClone.GetComponent<RectTransform>().DOMove(PrePos, 0.4f);
            t.onComplete = () =>
                {
                    Destroy(nowTagClone);
                    nowTag.GetComponentInChildren<Text>().enabled = true;
                    nowTag = null;
                    isBacking = false;
                };
        }
    }





}
