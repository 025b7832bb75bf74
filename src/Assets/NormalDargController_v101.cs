/*
 * Drag-and-drop controller for UI items: pressing an object tagged "item" spawns a copy that
 * follows the pointer, and releasing it over an object tagged "itemp" is judged by the numeric
 * suffixes of the two names. In DanGe mode a matching drop completes the level at once. In DuoGe
 * mode each drop is recorded in the parallel per-target lists, and Sure later checks those records
 * against the current OneLevel. The state nowItem, nowitemClone, isBacking and the per-target
 * lists is shared by every handler. Other components on the same GameObject are notified through
 * SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine.EventSystems;
using System.Linq;

/// <summary>
/// 通用拖拽
/// </summary>
public class NormalDargController_v101
:
MonoBehaviour,
IPointerUpHandler,
IDragHandler,
IPointerDownHandler
{
	/// <summary>
	/// 需要精确得到目标画布的transform
	/// itemcontent
	/// </summary>
	public Canvas canvas;

    /// <summary>
    /// Parent for the dragged copy and for placed copies being sent back; SetParent with
    /// worldPositionStays true keeps their on-screen position.
    /// </summary>
    public GameObject m_initCanvas;

    public Material WhenDragMaterial;

    public bool NeedParticle = false;

    public bool isHideNowItem = true;

    /// <summary>
    /// World position of the pressed item: the target of the return tween, and the value stored per
    /// placement in ObjPrePos.
    /// </summary>
    private Vector3 PrePos = Vector3.zero;

    private bool isallright = true;

    public Mode DragMode;

    [Serializable]
    public enum Mode
    {
    	DanGe,//单个
    	DuoGe,//多个
    }

    public OneLevel[] Levels;

    public GameObject[] nowItemSprite;

    public bool NeedShowItemp =false;

    public bool SetNowItemToItemp = true;

    public bool ShowNowItemXuYing =false;

    public bool WhenChooseChangeScale = true;

    public GameObject whenDragParticlePrefeb;

    private GameObject whenDragParticle;

    private GameObject m_instedGameobject;

    private GameObject nowItem;

    private GameObject nowitemClone;

    private RectTransform rectTransform;

    /// <summary>
    /// Set while a drop is being handled or a return tween runs; press, drag and release are
    /// ignored while it is true.
    /// </summary>
    private bool isBacking;

    /// <summary>
    /// Per target: Needitemcount is the exact number of placements Sure demands, MaxCount is the
    /// cap OnPointerUp enforces, and Answers is the set of item numbers the placements must equal.
    /// </summary>
    [Serializable]
	public class OneItemP
	{
		public int Needitemcount;

		public int MaxCount;

		public List<int> Answers = new List<int>();

	}
	[Serializable]
	public class OneLevel
	{	
		public List<OneItemP> ItemPs = new List<OneItemP>();
	}

	
    /// <summary>
    /// Parallel lists with one inner list per target, indexed by the target's name number; entry i
    /// of each inner list describes the same placement.
    /// </summary>
    [HideInInspector]
    public List<List<GameObject>> HasDragObj = new List<List<GameObject>>();

    [HideInInspector]
    public List<List<int>> HasChooseAnswer = new List<List<int>>();

    [HideInInspector]
    public List<List<Vector2>> ObjPrePos = new List<List<Vector2>>();

    [HideInInspector]
    public List<GameObject> HasDragnowitem = new List<GameObject>(); 

    int nowItemPIndex;

    [HideInInspector]
    public int levelindex;

    private GameObject LastItemp;

    /// <summary>
    /// Builds one empty list per target of the current level; it must run before any DuoGe drop,
    /// because OnPointerUp indexes these lists by target number.
    /// </summary>
    public void Start()
    {
        for (int i = 0; i < Levels[levelindex].ItemPs.Count; i++)
        {
	    	List<GameObject> tmp = new List<GameObject>();
	    	HasDragObj.Add (tmp);

	    	List<int> tmp1 = new List<int>();
	    	HasChooseAnswer.Add (tmp1);

	    	List<Vector2> tmp2 = new List<Vector2>();
	    	ObjPrePos.Add (tmp2);
        }
    }

    /// <summary>
    /// Takes the text after the last '-' as an integer, so "item-3" gives 3 and "a-b-12" gives 12;
    /// a name with no '-' is parsed whole.
    /// </summary>
    public int GetNum (string name)
    {
    	string[] nums = name.Split (new char[]{ '-' });
    	return int.Parse ( nums [nums.Length - 1]);
    }

    public void OnDrag (PointerEventData eventData)
    {
    	if (isBacking)
    		return;

		// While dragging, the "itemp" under the pointer gets WhenDragMaterial, and the last one is
		// reset when the pointer leaves it.
		if (NeedShowItemp) {
			
			if (eventData.pointerCurrentRaycast.gameObject != null) {
				if (eventData.pointerCurrentRaycast.gameObject.tag == "itemp") {
					LastItemp = eventData.pointerCurrentRaycast.gameObject;

					LastItemp.GetComponent<Image> ().material = WhenDragMaterial;
				} else {
					if (LastItemp) {
                    LastItemp.GetComponent<Image>().material = null;
				}	
				}
			} else {
				if (LastItemp) {
                    LastItemp.GetComponent<Image>().material = null;
				}
			}
		}
    	if (nowitemClone != null) {
    		
		    //当手指个数大于移动的数量
		    if (Input.touchCount > 1)
		    {
		        BackPrepos();

		        return;
		    }

			nowitemClone.GetComponent<RectTransform> ().pivot.Set (0, 0);

			rectTransform = canvas.transform as RectTransform;
			Vector2 pos;

            // Converts the mouse position into the canvas's local space and places the copy there,
            // so it tracks the pointer; if the conversion fails, the copy keeps its previous
            // position.
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, Input.mousePosition, canvas.worldCamera, out pos))
            {
                nowitemClone.GetComponent<RectTransform>().anchoredPosition = pos;
            }

    	}
    }

    //鼠标按下事件
    /// <summary>
    /// 1.拖动前的处理
    /// 2.拖动后的处理
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
    	if (Input.touchCount > 1)
        {
            return;
        }
    	
      	if (isBacking)
			return;

	    // Only a hit tagged "item" starts a drag; anything else clears both references, so the
	    // drag and release handlers then do nothing.
	    nowItem = eventData.pointerCurrentRaycast.gameObject;
    	
		if (nowItem.tag.Equals ("item")) {

			SendMessage ("MessageOnPointerDown",GetNum(nowItem.name));
			
			if (nowItemSprite.Length > 0) {

					// The copy's prefab is picked by the item's number: "item-2" instantiates
					// nowItemSprite[2].
					nowitemClone = Instantiate (nowItemSprite [GetNum (nowItem.name)]);

					nowitemClone.GetComponent<Image>().enabled = true;

					nowitemClone.transform.position = nowItem.transform.position ;

			} else {

                    nowitemClone = Instantiate(nowItem);
					nowitemClone.transform.position = nowItem.transform.position;
			}

			if (nowitemClone.GetComponent<Animation>()) {
				nowitemClone.GetComponent<Animation> ().Stop ();
			}

			if (isHideNowItem) {

				Image[] imags = nowItem.GetComponentsInChildren<Image> ();
				foreach (var item in imags) {
					item.enabled = false;
				}

			} else {
				if (ShowNowItemXuYing) {

					if (nowItem.GetComponent<RawImage> ()) {
						Color col = nowItem.GetComponent<RawImage> ().color;

						// Dims the original to a ghost at alpha 0.3; BackPrepos restores it to 1.
						col.a = 0.3f;

						nowItem.GetComponent<RawImage> ().color = col;
					} else if (nowItem.GetComponent<Image> ()) {
						Color col = nowItem.GetComponent<Image> ().color;

						col.a = 0.3f;

						nowItem.GetComponent<Image> ().color = col;
						
					}
				}
			}

			PrePos = nowItem.transform.position;

			m_instedGameobject = nowItem.transform.parent.gameObject;

    		nowitemClone.name = nowItem.name;

			nowitemClone.transform.SetParent (m_initCanvas.transform,true);

    		if (WhenChooseChangeScale) {
				nowitemClone.transform.localScale = Vector3.one * 0.8f;
    		} else {
    			nowitemClone.transform.localScale = Vector3.one;				
    		}

    		// Lets raycasts pass through the copy so that OnDrag and OnPointerUp see the target
    		// beneath it; the copy must carry a CanvasGroup.
    		nowitemClone.GetComponent<CanvasGroup> ().blocksRaycasts = false;

			if (WhenDragMaterial) {
				if (nowitemClone.GetComponent<RawImage> ()) {
					nowitemClone.GetComponent<RawImage> ().material = WhenDragMaterial;
				} else if (nowitemClone.GetComponent<Image> ()) {
					nowitemClone.GetComponent<Image> ().material = WhenDragMaterial;
				}
			}

			if (NeedParticle) {
			
				whenDragParticle = Instantiate (whenDragParticlePrefeb);
				whenDragParticle.transform.SetParent (nowitemClone.transform);
				whenDragParticle.transform.localScale = Vector3.one;
				whenDragParticle.transform.localPosition = 	new Vector3 (0,-10,0);
			}
    	}else{
    		nowItem = null;
    		nowitemClone = null;
    	}


    }

    //鼠标抬起事件
    public void OnPointerUp(PointerEventData eventData)
    {
    	if (Input.touchCount > 1)
        {
            BackPrepos();
            return;
        }

        if (isBacking)
			return;
    	
    	if (LastItemp) {
            LastItemp.GetComponent<Image>().material = null;
		}


		if (nowItem != null) {
			
			isBacking = true;

			SendMessage ("MessageOnPointerUp",GetNum(nowItem.name));

			if (eventData.pointerCurrentRaycast.gameObject != null) {
				if (eventData.pointerCurrentRaycast.gameObject.tag == "itemp") {

					nowItemPIndex = GetNum (eventData.pointerCurrentRaycast.gameObject.name);

					if (DragMode ==  Mode.DanGe) {

                        print ("11111");

						// Correct only when the target number equals the item number, e.g.
						// "item-2" onto "itemp-2".
						if (nowItemPIndex == GetNum (nowItem.name)) {
							Destroy (nowitemClone);

							DoRight ();

						} else {
							DoWrong ();
						}

					} else {

						// A drop is accepted while the target holds fewer than MaxCount copies;
						// with MaxCount 2, a third drop is sent back.
						if (HasDragObj[nowItemPIndex].Count < Levels[levelindex].ItemPs[nowItemPIndex].MaxCount) {
							
						nowitemClone.transform.SetParent (eventData.pointerCurrentRaycast.gameObject.transform);
						nowitemClone.transform.localPosition = Vector3.zero;
						nowitemClone.transform.localScale = Vector3.one;
						nowitemClone.GetComponent<Image>().material = null;

						HasDragObj [nowItemPIndex].Add (nowitemClone);

						HasChooseAnswer [nowItemPIndex].Add (GetNum (nowItem.name));

						ObjPrePos [nowItemPIndex].Add (PrePos);

						HasDragnowitem.Add (nowItem);
						
						// Clearing both references hands the copy over to HasDragObj, so a later
						// BackPrepos cannot move or destroy it.
						nowItem = null;
						nowitemClone = null;

						isBacking = false;
						} else {

							isBacking = false;

							BackPrepos ();

						}
					}

					return;
				}
			}

			// isBacking is cleared first because BackPrepos returns early while it is true.
			isBacking = false;

			BackPrepos ();
		}
    
	}

	/// <summary>
	/// 正确之后的处理
	/// </summary>
	private void DoRight()
	{

		nowItem = null;

		if (whenDragParticle)
			Destroy (whenDragParticle);

		isBacking = false;
        
		LevelComplete ();

	}

	/// <summary>
	/// 错误后还原
	/// </summary>
	private void DoWrong()
	{
		SendMessage ("MessageDoWrong");

		isBacking = false;

		if (DragMode == Mode.DanGe) {
			
			BackPrepos();

		} else {

		// Tweens every placed copy on every target back to its recorded position; only the last
		// tween gets the completion handler, since all of them last 0.5 s.
		if (HasDragObj[nowItemPIndex].Count > 0) {
			

			List<Tweener> tweeners = new List<Tweener> ();

			int zojishu = 0;

				for (int j = 0; j < HasDragObj.Count; j++) {

					for (int i = 0; i < HasDragObj [j].Count; i++) {

						tweeners.Add (HasDragObj [j] [i].GetComponent<RectTransform> ().DOMove (ObjPrePos [j] [i], 0.5f));

						zojishu++;

						// Moves each copy out of its target, keeping its world position, so the
						// tween runs in m_initCanvas space.
						HasDragObj [j] [i].transform.SetParent (m_initCanvas.transform, true);

					}
				}

			// When the tweens finish, hidden originals are shown again, all placed copies are
			// destroyed and every target's records are emptied.
			tweeners [tweeners.Count - 1].onComplete = delegate() {
					if (isHideNowItem) {
						foreach (var item in HasDragnowitem) {

						Image[] imags = item.GetComponentsInChildren<Image> ();
						foreach (var image in imags) {
							image.enabled = true;
						}
						}
					}

					//1.首先删除gameobject
					foreach (var item in HasDragObj) {
						foreach (var cloneItem in item) {
							Destroy (cloneItem);
						}
					}

					//2.清除所有记录
					for (int i = 0; i < Levels[levelindex].ItemPs.Count; i++) {
						HasDragObj [i].Clear ();
						HasChooseAnswer [i].Clear ();
						ObjPrePos [i].Clear ();
					}

					CanSure = true;

					};

		}
		}
	}

	/// <summary>
	/// 本次关卡结束
	/// </summary>
	private void LevelComplete()
	{
		SendMessage ("MessageDoRight");

		// The index stops at the last level: with 3 levels, index 2 stays 2 and the records are
		// rebuilt for that same level.
		if (levelindex < Levels.Length -1) {
			levelindex ++;
		}

		HasDragObj.Clear ();
		HasChooseAnswer.Clear ();
		ObjPrePos.Clear ();
		HasDragnowitem.Clear ();
		// Rebuilds one empty list per target for the new level, as Start does.
		for (int i = 0; i < Levels[levelindex].ItemPs.Count; i++) {
	    	List<GameObject> tmp = new List<GameObject>();
	    	HasDragObj.Add (tmp);

	    	List<int> tmp1 = new List<int>();
	    	HasChooseAnswer.Add (tmp1);

	    	List<Vector2> tmp2 = new List<Vector2>();
	    	ObjPrePos.Add (tmp2);
        }

	}

	/// <summary>
	/// 还原拖拽物体位置
	/// </summary>
	private void BackPrepos()
	{
		// Skips if a return is already running or there is no copy, so callers that set isBacking
		// must clear it first.
		if (isBacking || nowitemClone == null)
		return;

		Tweener tweener = nowitemClone.GetComponent<RectTransform> ().DOMove (PrePos, 0.5f);

		isBacking = true;

		// After the 0.5 s return, the original's look is restored, the copy and its particle are
		// destroyed, and the controller accepts input again.
		tweener.onComplete = delegate() {
			
			if (isHideNowItem) {
				
				Image[] imags = nowItem.GetComponentsInChildren<Image> ();
				foreach (var item in imags) {
					item.enabled = true;
				}
			} else {
				if (ShowNowItemXuYing) {
					if (nowItem.GetComponent<RawImage> ()) {
						Color col = nowItem.GetComponent<RawImage> ().color;

						col.a = 1f;

						nowItem.GetComponent<RawImage> ().color = col;
					} else if (nowItem.GetComponent<Image> ()) {
						Color col = nowItem.GetComponent<Image> ().color;

						col.a = 1f;

						nowItem.GetComponent<Image> ().color = col;
					}
				}
			}


			Destroy (nowitemClone);
			nowItem = null;
			if (whenDragParticle)
				Destroy (whenDragParticle);

			isBacking = false;

			};
	}

    [HideInInspector]
    public bool CanSure = true;
    
    public void Sure()
    {
    	#region 点击确定判断正误
		
		if (!GetComponent<NormalDargController_v101> ().enabled) {
			return;
		}

		if (!CanSure)
			return;

		// A target passes only if it has exactly Needitemcount placements, each placed number is
		// in Answers, and each answer was placed. With Answers {1,3} and Needitemcount 2,
		// placements [3,1] pass, while [1,1] fail because 3 is missing.
		for (int i = 0; i < Levels[levelindex].ItemPs.Count; i++) {
			if (Levels [levelindex].ItemPs [i].Needitemcount != HasDragObj [i].Count) {
				DoWrong ();
				return;
			}

			foreach (var num in HasChooseAnswer[i]) {
				if (!Levels[levelindex].ItemPs[i].Answers.Contains(num)) {
					DoWrong ();
					return;
				}
			}

			foreach (var num in Levels[levelindex].ItemPs[i].Answers) {
				if (!HasChooseAnswer[i].Contains(num)) {
					DoWrong ();
					return;
				}
			}
		}

		// Reached only when every target passes.
		LevelComplete ();
		
    	#endregion
    }

	// Update is called once per frame
	void Update () {
		
	}
}
