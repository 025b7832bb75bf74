/*
 * Implements a drag-and-drop matching game on a UI canvas. Pressing an object tagged "item" makes
 * a copy that follows the pointer. Releasing it over an object tagged "itemp" does one of two
 * things. In DanGe mode the trailing numbers of the two names are compared at once. In DuoGe mode
 * the copy is parked on the target and recorded, and Sure later judges the collected numbers
 * against the current level's Answers. Missed or wrong drops tween the copy back to its start over
 * 0.5 seconds, destroy it and restore the source's look. The shared isBacking flag blocks new
 * drags while a drop or tween is in progress, and results are reported through SendMessage calls
 * on this GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class NormalDargController : MonoBehaviour, IPointerUpHandler, IDragHandler, IEventSystemHandler, IPointerDownHandler
{
	/// <summary>
	/// Supplies the rectangle and world camera used to turn the pointer position into a
	/// canvas-local point for the dragged copy.
	/// </summary>
	public Canvas canvas;
    /// <summary>
    /// Parent of the dragged copy while it follows the pointer, and again when DuoGe copies are
    /// sent back.
    /// </summary>
    public GameObject m_initCanvas;

    /// <summary>
    /// Applied to the dragged copy and to the "itemp" target under the pointer, then cleared to
    /// null when the pointer leaves or is released.
    /// </summary>
    public Material WhenDragMaterial;

    public bool NeedParticle;

    public Mode DragMode;
    public int[] NeedItemCount;

    #region 声明一个关卡数据
    [Serializable]
	public class OneLevel
	{
		/// <summary>
		/// Sure requires exactly this many parked copies, while MaxCount is the count at which
		/// OnPointerUp disables this component.
		/// </summary>
		public int Needitemcount;
		public int MaxCount;
        /// <summary>
        /// Compared with HasChooseAnswer as sets in both directions, so order and repeats are not
        /// checked. With Answers {2,5}, the choices {5,2} pass. With Needitemcount 3, the choices
        /// {2,5,5} also pass.
        /// </summary>
        public List<int> Answers = new List<int>();
    }

    [Serializable]
    public enum Mode
    {
        DanGe,
        DuoGe
    }
	
    public OneLevel[] Levels;

    //当前选择物体下落显示图片
    public GameObject[] nowItemSprite;

    #endregion
    #region 一些属性的判断
    //是否需要显示在最后交图上显示点击过的物体Item
    public bool NeedShowItemp;

    //是否将当前点击的物体设为要显示点击过的交图
    public bool SetNowItemToItemp;

    //是否在当前物体下落的时候显示虚影
    public bool ShowNowItemXuYing;

    //是否当选择物体的时候让下落物体变小
    public bool WhenChooseChangeScale;
    #endregion

    #region 声明一些局部变量
    public GameObject whenDragParticlePrefeb;
	private bool isallright = true;
    //粒子
    private GameObject whenDragParticle;
	//备份物体
    private GameObject m_instedGameobject;
	//被选中的物体
    private GameObject nowItem;
    /// <summary>
    /// When true every Image under the source is hidden during a drag; otherwise ShowNowItemXuYing
    /// can fade the source to alpha 0.3 instead.
    /// </summary>
    public bool isHideNowItem = true;
    private GameObject nowitemClone;
    private RectTransform rectTransform;
    /// <summary>
    /// True while a drop is being handled or a copy is tweening back; OnDrag, OnPointerDown and
    /// OnPointerUp do nothing while it is set.
    /// </summary>
    private bool isBacking = false;

    [HideInInspector]
    public int levelindex = 0;

    /// <summary>
    /// World position of the pressed source, used as the target of the return tween.
    /// </summary>
    private Vector3 PrePos = Vector3.zero;
    [HideInInspector]
    public List<GameObject> HasDragObj = new List<GameObject>();
    [HideInInspector]
    public List<int> HasChooseAnswer = new List<int>();
    [HideInInspector]
    public List<Vector2> ObjPrePos = new List<Vector2>();
    [HideInInspector]
    public List<GameObject> HasDragnowitem = new List<GameObject>();
    /// <summary>
    /// Last "itemp" target highlighted during a drag; it stays referenced after its material is
    /// cleared.
    /// </summary>
    GameObject LastItemp;

    #endregion
    [HideInInspector]
    public bool CanSure = true;
    /// <summary>
    /// Returns the number after the last '-', so "cup-12" gives 12. A name without '-' is parsed
    /// whole, and int.Parse throws if the text is not an integer.
    /// </summary>
    public int GetNum(string name)
    {
        string[] s = name.Split(new char[] {'-'});
        return int.Parse(s[s.Length - 1]);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isBacking)
        {
            return;
        }
        // 在这里处理当前正在等待用户的放下动作
        if (NeedShowItemp)
        {
            // Highlights the drop target under the pointer; this works because the copy's
            // CanvasGroup stops it from blocking the raycast.
            if (eventData.pointerCurrentRaycast.gameObject != null && eventData.pointerCurrentRaycast.gameObject.tag == "itemp")
            {
                LastItemp = eventData.pointerCurrentRaycast.gameObject;
                LastItemp.GetComponent<Image>().material = WhenDragMaterial;
            }
            else
            {
                if (LastItemp)
                {
                    LastItemp.GetComponent<Image>().material = null;
                }
            }
        }
        //跟以前的物体
        if (nowitemClone != null)
        {
            // A second touch cancels the drag and sends the copy home.
            if (Input.touchCount > 1)
            {
                BackPrepos();
                return;
            }
            nowitemClone.GetComponent<RectTransform>().pivot.Set(0,0);

            rectTransform = canvas.transform as RectTransform;
            Vector2 startPos;
            // Converts the screen-space mouse position into the canvas rectangle's local space so
            // the copy tracks the pointer under any canvas camera.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, Input.mousePosition, canvas.worldCamera, out startPos))
            {
                nowitemClone.GetComponent<RectTransform>().anchoredPosition = startPos;
            }
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Presses made while another finger is down are ignored entirely.
        if (Input.touchCount > 1)
        {
            return;
        }
        // 在这里处理用户点下时的动作
        if (isBacking == false)
        {
            nowItem = eventData.pointerCurrentRaycast.gameObject;
            if (nowItem.tag.Equals("item"))
            {
                // Receivers on this GameObject get the trailing number of the pressed item.
                SendMessage("MessageOnPointerDown", GetNum(nowItem.name));
                if (nowItemSprite.Length > 0)
                {
                    nowitemClone = Instantiate(nowItemSprite[GetNum(nowItem.name)]);
                    // The Image is enabled explicitly, so a template stored with its Image off
                    // still shows while dragged.
                    nowitemClone.GetComponent<Image>().enabled = true;
                    nowitemClone.transform.position = nowItem.transform.position;
                }
                else
                {

                    nowitemClone = Instantiate(nowItem);
                    nowitemClone.transform.position = nowItem.transform.position;
                }
                // Stops any animation on the copy so it does not fight the pointer-driven
                // position.
                if (nowitemClone.GetComponent<Animation>())
                {
                    nowitemClone.GetComponent<Animation>().Stop();
                }
                //是否在下落的时候将下落物体隐藏
                if (isHideNowItem)
                {
                    Image[] imgs = nowItem.GetComponentsInChildren<Image>();
                    foreach (var img in imgs)
                    {
                        img.enabled = false;
                    }
                }

                else if (ShowNowItemXuYing)
                {
                    // The fade only touches alpha; BackPrepos sets it back to 1.
                    if (nowItem.GetComponent<RawImage>())
                    {
                        Color raw = nowItem.GetComponent<RawImage>().color;
                        raw.a = 0.3f;
                        nowItem.GetComponent<RawImage>().color = raw;
                    }
                    else if(nowItem.GetComponent<Image>())
                    {
                        Color raw = nowItem.GetComponent<Image>().color;
                        raw.a = 0.3f;
                        nowItem.GetComponent<Image>().color = raw;
                    }

                }
                PrePos = nowItem.transform.position;

                m_instedGameobject = nowItem.transform.parent.gameObject;

                nowitemClone.name = nowItem.name;

                // Passing true keeps the copy's world position when it moves under m_initCanvas,
                // so it appears exactly over the source.
                nowitemClone.transform.SetParent(m_initCanvas.transform, true);
                if (WhenChooseChangeScale)
                {
                    nowitemClone.transform.localScale = Vector3.one *0.8f;
                }
                else
                {
                    nowitemClone.transform.localScale = Vector3.one;
                }
                
                // Lets the pointer raycast pass through the copy to the target beneath, which both
                // OnDrag and OnPointerUp rely on. This needs a CanvasGroup on the copy.
                nowitemClone.GetComponent<CanvasGroup>().blocksRaycasts = false;

                if (WhenDragMaterial)
                {
                    if (nowitemClone.GetComponent<RawImage>())
                    {
                        nowitemClone.GetComponent<RawImage>().material = WhenDragMaterial;
                    }
                    else if(nowitemClone.GetComponent<Image>())
                    {
                        nowitemClone.GetComponent<Image>().material = WhenDragMaterial;
                    }

                }
                if (NeedParticle)
                {
                    // The particle effect rides as a child of the copy, 10 units below its pivot,
                    // and is destroyed by DoRight or BackPrepos.
                    whenDragParticle = Instantiate(whenDragParticlePrefeb);
                    whenDragParticle.transform.SetParent(nowitemClone.transform);
                    whenDragParticle.transform.localScale = Vector3.one;
                    whenDragParticle.transform.localPosition = new Vector3(0, -10, 0);
                }
            }
            else
            {
                // Pressing anything not tagged "item" clears both references, so later drag and
                // release events do nothing.
                nowItem = null;
                nowitemClone = null;
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (Input.touchCount > 1)
        {
            BackPrepos();
            return;
        }
        if (isBacking)
        {
            return;
        }
        if (LastItemp)
        {
            // Removes the hover highlight before the drop is judged.
            LastItemp.GetComponent<Image>().material = null;
        }
		
        // 在这里处理用户松开鼠标时的动作
        if (nowItem != null)
        {
            // Set before any branch so re-entrant input is blocked. Every path below clears it
            // again before calling BackPrepos, because BackPrepos returns early while it is true.
            isBacking = true;
            SendMessage("MessageOnPointerUp", GetNum(nowItem.name));
            if (eventData.pointerCurrentRaycast.gameObject != null)
            {
                if (eventData.pointerCurrentRaycast.gameObject.tag == "itemp")
                {
                    if (DragMode == Mode.DanGe)
                    {
                        // A match is decided only by equal trailing numbers, such as "slot-4" with
                        // "apple-4". On a match the copy is destroyed and the source stays hidden
                        // or faded.
                        if (GetNum(eventData.pointerCurrentRaycast.gameObject.name) == GetNum(nowItem.name))
                        {
                            Destroy(nowitemClone);
                            DoRight();
                        }
                        else
                        {
                            DoWrong();
                        }
                    }
                    else if (DragMode == Mode.DuoGe)
                    {
                        // DuoGe drops are not judged here; the copy snaps to the target's center
                        // at full scale and waits for Sure.
                        nowitemClone.transform.SetParent(eventData.pointerCurrentRaycast.gameObject.transform);
                        nowitemClone.transform.localPosition = Vector3.zero;
                        nowitemClone.transform.localScale = Vector3.one;

                        if (!nowitemClone.GetComponent<Image>().enabled)
                        {
                            nowitemClone.GetComponent<Image>().material = null;
                        }
                        else
                        {
                            nowitemClone.GetComponent<Image>().material = null;
                        }

                        HasDragObj.Add(nowitemClone);
                        HasChooseAnswer.Add(GetNum(nowItem.name));
                        ObjPrePos.Add(PrePos);
                        HasDragnowitem.Add(nowItem);

                        // A disabled behaviour no longer receives pointer events, and Sure treats
                        // the disabled state as "all slots used".
                        if (HasDragObj.Count == Levels[levelindex].MaxCount)
                        {
                            gameObject.GetComponent<NormalDargController>().enabled = false;
                        }
                        // Clears the drag state so the next press can start a new copy while the
                        // parked one stays on its target.
                        nowItem = null;
                        nowitemClone = null;
                        isBacking = false;
                    }
                }
                else
                {
                    isBacking = false;
                    BackPrepos();
                }
            }
            else
            {
                isBacking = false;
                BackPrepos();

            } 
        }
    }

    /// <summary>
    /// Handles a correct DanGe drop; the copy has already been destroyed by the caller.
    /// </summary>
    private void DoRight()
    {
        nowItem = null;
        if (whenDragParticle)
        {
            Destroy(whenDragParticle);
        }
        isBacking = false;

        LevelComplete();
    }

    private void DoWrong()
    {
        SendMessage("MessageDoWrong");

        // Cleared first so BackPrepos, which refuses to run while isBacking is set, can start the
        // return tween.
        isBacking = false;
        if (DragMode == Mode.DanGe)
        {
            BackPrepos();
        }
        else if (DragMode == Mode.DuoGe)
        {
            if (HasDragObj.Count > 0)
            {
                // All tweens last 0.5 seconds, so cleanup is hooked only to the last one. The
                // copies are reparented to m_initCanvas with their world position kept while they
                // move.
                Tweener[] ti = new Tweener[HasDragObj.Count];
                for (int i = 0; i < HasDragObj.Count; i++)
                {
                    ti[i] = HasDragObj[i].GetComponent<RectTransform>().DOMove(ObjPrePos[i], 0.5f);
                    HasDragObj[i].transform.SetParent(m_initCanvas.transform, true);
                }
                // Once the copies arrive, the hidden sources are shown again, the copies are
                // destroyed, the records are cleared, and dragging and Sure are re-enabled.
                ti[ti.Length - 1].onComplete = () =>
                {
                    if (isHideNowItem)
                    {
                        foreach (var item in HasDragnowitem)
                        {
                            Image[] imgs = item.GetComponentsInChildren<Image>();
                            foreach (var img in imgs)
                            {
                                img.enabled = true;
                            }
                        }
                    }
                    foreach (var item in HasDragObj)
                    {
                        Destroy(item);
                    }

                    HasDragObj.Clear();
                    HasChooseAnswer.Clear();
                    ObjPrePos.Clear();
                    gameObject.GetComponent<NormalDargController>().enabled = true;
                    CanSure = true;
                };
            }
        }




    }

    private void LevelComplete()
    {
        SendMessage("MessageDoRight");



        // Stops at the last level; with three levels the index goes 0, 1, 2, 2.
        if (levelindex < Levels.Length - 1)
        {
            levelindex++;
        }

    }

    private void BackPrepos()
    {
        // Guards against starting a second return tween while one is already running.
        if (isBacking)
        {
            return;
        }
        // DOMove works in world space, matching PrePos, which was read from transform.position.
        Tweener ti = nowitemClone.GetComponent<RectTransform>().DOMove(PrePos, 0.5f);

        isBacking = true;

        ti.onComplete = () =>
        {
            if (isHideNowItem)
            {
                Image[] imgs = nowItem.GetComponentsInChildren<Image>();
                foreach (var img in imgs)
                {
                    img.enabled = true;
                }
            }
            else if (ShowNowItemXuYing)
            {
                if (nowItem.GetComponent<RawImage>())
                {
                    Color raw = nowItem.GetComponent<RawImage>().color;
                    raw.a = 1f;
                    nowItem.GetComponent<RawImage>().color = raw;
                }
                else if (nowItem.GetComponent<Image>())
                {
                    Color raw = nowItem.GetComponent<Image>().color;
                    raw.a = 1f;
                    nowItem.GetComponent<Image>().color = raw;
                }

            }
            
           
            // The copy, the source reference and the particle are released only after the tween
            // ends, and only then is input unblocked.
            Destroy(nowitemClone);
            nowItem = null;
            if (whenDragParticle)
            {
                Destroy(whenDragParticle);
            }
            isBacking = false;
        };

    }

    /// <summary>
    /// Judges the DuoGe selection for the current level: first the count, then the choices against
    /// Answers in both directions; any mismatch calls DoWrong.
    /// </summary>
    public void Sure()
    {
        if (!CanSure)
        {
            return;
        }
        // When dragging was disabled at MaxCount, a check is only accepted with exactly MaxCount
        // copies placed, and CanSure then blocks repeats until DoWrong sets it back.
        if (!gameObject.GetComponent<NormalDargController>().enabled)
        {
            if (Levels[levelindex].MaxCount != HasDragObj.Count)
            {
                return;
            }
           
            CanSure = false;
        }
      
        // A count mismatch fails before contents are looked at. With Needitemcount 2, three parked
        // copies call DoWrong even if all their numbers are in Answers.
        if (Levels[levelindex].Needitemcount != HasDragObj.Count)
        {
            DoWrong();
            return;
        }

        // Every chosen number must appear in Answers.
        foreach (int i in HasChooseAnswer)
        {
            if (!Levels[levelindex].Answers.Contains(i))
            {
                DoWrong();
                return;
            }
        }
        // Every answer must also have been chosen, so a selection that only covers part of Answers
        // fails here.
        foreach (var item in Levels[levelindex].Answers)
        {
            if (!HasChooseAnswer.Contains(item))
            {
                DoWrong();
                return;
            }
        }

        // Reached only after all three checks pass; it reports success and moves to the next
        // level.
        LevelComplete();
    }

    void Update()
    {
    }
}
