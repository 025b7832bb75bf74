/*
 * Runs a scripted, level-by-level sequence of scene operations set up in the Inspector. Each level
 * holds operations tagged with a trigger, and the Message methods start every operation of the
 * current level whose trigger matches, each as its own coroutine. DoOneOperation waits the
 * operation's delay and then hands it to one handler coroutine, which acts on scene objects, audio
 * sources or sibling controllers on the same GameObject. Most handlers then start the operations
 * listed in Nextoperation, which may point into any level. levelindex is the state shared by every
 * Message method: a right answer advances it and replays Begin operations, and after the last
 * level the game exits.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class NormalGameController_v201 : MonoBehaviour
{
    /// <summary>
    /// levelindex starts at 0 unless something sets it before Start, so the first level's Begin
    /// operations run when the component starts.
    /// </summary>
    private void Start()
    {
        this.MessageBegin();
    }

    /// <summary>
    /// Each matching operation gets its own coroutine, so they run side by side and their DelayTime
    /// values all count from this call. For example, Begin operations with delays 1 and 3 fire 1 s
    /// and 3 s after it.
    /// </summary>
    public void MessageBegin()
    {
        for (int i = 0; i < this.Levels[this.levelindex].Operations.Length; i++)
        {
            bool flag = this.Levels[this.levelindex].Operations[i].OperateDoTime == NormalGameController_v201.DoTime.Begin;
            if (flag)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[i]));
            }
        }
    }

    /// <summary>
    /// Same scan as MessageBegin but for OnMouseDown operations; it starts them and returns without
    /// waiting for any of them.
    /// </summary>
    public void MessageOnPointerDown()
    {
        for (int i = 0; i < this.Levels[this.levelindex].Operations.Length; i++)
        {
            bool flag = this.Levels[this.levelindex].Operations[i].OperateDoTime == NormalGameController_v201.DoTime.OnMouseDown;
            if (flag)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[i]));
            }
        }
    }

    /// <summary>
    /// Same scan for OnMouseUp operations of the current level.
    /// </summary>
    public void MessageOnPointerUp()
    {
        for (int i = 0; i < this.Levels[this.levelindex].Operations.Length; i++)
        {
            bool flag = this.Levels[this.levelindex].Operations[i].OperateDoTime == NormalGameController_v201.DoTime.OnMouseUp;
            if (flag)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[i]));
            }
        }
    }

    /// <summary>
    /// Starts the Wrong operations of the current level; unlike MessageDoRight it never changes the
    /// level.
    /// </summary>
    public void MessageDoWrong()
    {
        for (int i = 0; i < this.Levels[this.levelindex].Operations.Length; i++)
        {
            bool flag = this.Levels[this.levelindex].Operations[i].OperateDoTime == NormalGameController_v201.DoTime.Wrong;
            if (flag)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[i]));
            }
        }
    }

    /// <summary>
    /// Must be run through StartCoroutine, because calling it directly only builds the iterator. It
    /// starts the Right operations, then waits without waiting for them. With Levels.Length 3 and
    /// levelindex 1, the test 1 &lt; 2 passes, so level 2 begins after the delay; at levelindex 2
    /// the else path runs instead.
    /// </summary>
    public IEnumerator MessageDoRight()
    {
        for (int i = 0; i < this.Levels[this.levelindex].Operations.Length; i++)
        {
            bool flag = this.Levels[this.levelindex].Operations[i].OperateDoTime == NormalGameController_v201.DoTime.Right;
            if (flag)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[i]));
            }
        }
        bool flag2 = this.levelindex < this.Levels.Length - 1;
        if (flag2)
        {
            // The delay is read before the increment, so each level's NextLevelDelayTime is the
            // pause after that level is solved.
            yield return new WaitForSeconds(this.Levels[this.levelindex].NextLevelDelayTime);
            // Until this increment, any Message call made during the wait still acts on the level
            // just solved.
            this.levelindex++;
            this.MessageBegin();
        }
        else
        {
            yield return new WaitForSeconds(this.ExitDelayTime);
            this.ExitGame();
        }
        yield break;
    }

    /// <summary>
    /// Waits DelayTime in scaled game time, then starts exactly one handler chosen by operateMode;
    /// fields meant for other modes are ignored. The handler runs as a separate coroutine, so this
    /// one ends right after dispatching.
    /// </summary>
    public IEnumerator DoOneOperation(NormalGameController_v201.OneOperation operation)
    {
        yield return new WaitForSeconds(operation.DelayTime);
        // Each Show/Hide, Enable/Disable or Open/Close pair shares one handler with a bool flag.
        // For the show/hide pairs the flag also picks which array is read, so a ShowImage
        // operation reads only ShowImage.
        switch (operation.operateMode)
        {
            case NormalGameController_v201.OperateMode.PlayAnimation:
                base.StartCoroutine(this.PlayAnimation(operation));
                break;
            case NormalGameController_v201.OperateMode.playMeshAnimation:
                base.StartCoroutine(this.PlayMeshAnimation(operation));
                break;
            case NormalGameController_v201.OperateMode.OpenMubu:
                base.StartCoroutine(this.OpenOrCloseMubu(operation, true));
                break;
            case NormalGameController_v201.OperateMode.CloseMubu:
                base.StartCoroutine(this.OpenOrCloseMubu(operation, false));
                break;
            case NormalGameController_v201.OperateMode.Move:
                base.StartCoroutine(this.DoMove(operation));
                break;
            case NormalGameController_v201.OperateMode.ScaleChange:
                base.StartCoroutine(this.DoScaleChange(operation));
                break;
            case NormalGameController_v201.OperateMode.ShowGameObject:
                base.StartCoroutine(this.DoShowOrHideObj(operation, true));
                break;
            case NormalGameController_v201.OperateMode.HideGameObject:
                base.StartCoroutine(this.DoShowOrHideObj(operation, false));
                break;
            case NormalGameController_v201.OperateMode.DestoryGameObject:
                base.StartCoroutine(this.DoDestoryGameObject(operation));
                break;
            case NormalGameController_v201.OperateMode.PlayPeiYin:
                base.StartCoroutine(this.DoPlayPeiyin(operation));
                break;
            case NormalGameController_v201.OperateMode.PlayYinXiao:
                base.StartCoroutine(this.DoPlayYinXiao(operation));
                break;
            case NormalGameController_v201.OperateMode.ShowImage:
                base.StartCoroutine(this.DoShowOrHideImage(operation, true));
                break;
            case NormalGameController_v201.OperateMode.HideImage:
                base.StartCoroutine(this.DoShowOrHideImage(operation, false));
                break;
            case NormalGameController_v201.OperateMode.ShowRawImage:
                base.StartCoroutine(this.DoShowOrHideRawImage(operation, true));
                break;
            case NormalGameController_v201.OperateMode.HideRawImage:
                base.StartCoroutine(this.DoShowOrHideRawImage(operation, false));
                break;
            case NormalGameController_v201.OperateMode.EnableNormalDrag:
                base.StartCoroutine(this.EnableOrDisableNormalDrag(operation, true));
                break;
            case NormalGameController_v201.OperateMode.DisableNormalDrag:
                base.StartCoroutine(this.EnableOrDisableNormalDrag(operation, false));
                break;
            case NormalGameController_v201.OperateMode.EnableNormalChoose:
                base.StartCoroutine(this.EnableOrDisableNormalChoose(operation, true));
                break;
            case NormalGameController_v201.OperateMode.DisableNormalChoose:
                base.StartCoroutine(this.EnableOrDisableNormalChoose(operation, false));
                break;
            case NormalGameController_v201.OperateMode.SetParent:
                base.StartCoroutine(this.DoSetParent(operation));
                break;
            case NormalGameController_v201.OperateMode.EnableNormalPainting:
                base.StartCoroutine(this.EnableOrDisableNormalPainting(operation, true));
                break;
            case NormalGameController_v201.OperateMode.DisableNormalPainting:
                base.StartCoroutine(this.EnableOrDisableNormalPainting(operation, false));
                break;
            case NormalGameController_v201.OperateMode.ClearPaint:
                base.StartCoroutine(this.Clearpint(operation));
                break;
        }
        yield break;
    }

    /// <summary>
    /// Plays or stops the PlayFlash on each entry. With isHasDragObj set, it acts on every object
    /// currently in the drag controller's HasDragObj list, found via GetComponentInChildren, and
    /// ignores AnimationObject. Otherwise PlayFlash must sit on AnimationObject itself.
    /// </summary>
    public IEnumerator PlayAnimation(NormalGameController_v201.OneOperation operation)
    {
        for (int i = 0; i < operation.PlayAnimation.Length; i++)
        {
            bool playOrStop = operation.PlayAnimation[i].PlayOrStop;
            if (playOrStop)
            {
                bool isHasDragObj = operation.PlayAnimation[i].isHasDragObj;
                if (isHasDragObj)
                {
                    foreach (GameObject g in base.GetComponent<NormalDargController>().HasDragObj)
                    {
                        g.GetComponentInChildren<PlayFlash>().Play();
                    }
                }
                else
                {
                    operation.PlayAnimation[i].AnimationObject.GetComponent<PlayFlash>().Play();
                }
            }
            else
            {
                bool isHasDragObj = operation.PlayAnimation[i].isHasDragObj;
                if (isHasDragObj)
                {
                    foreach (GameObject g in base.GetComponent<NormalDargController>().HasDragObj)
                    {
                        g.GetComponentInChildren<PlayFlash>().stop();
                    }
                }
                else
                {
                    operation.PlayAnimation[i].AnimationObject.GetComponent<PlayFlash>().stop();
                }
            }
        }
        // Same chaining as DoNextOperation, done inline. Chained operations are looked up by level
        // and operation index, so a chain can reach into another level, and each still waits its
        // own DelayTime.
        bool flag = operation.Nextoperation.Length != 0;
        if (flag)
        {
            foreach (NormalGameController_v201.Nextoperation next in operation.Nextoperation)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[next.LevelIndex].Operations[next.OperationIndex]));
            }
        }
        yield return null;
    }

    /// <summary>
    /// Plays or stops the MeshAnimationPlayer on each MeshGameObject, then chains at once without
    /// waiting for the animation.
    /// </summary>
    public IEnumerator PlayMeshAnimation(NormalGameController_v201.OneOperation operation)
    {
        for (int i = 0; i < operation.PlayMeshAnimations.Length; i++)
        {
            bool playOrStop = operation.PlayMeshAnimations[i].PlayOrStop;
            if (playOrStop)
            {
                operation.PlayMeshAnimations[i].MeshGameObject.GetComponent<MeshAnimationPlayer>().Play();
            }
            else
            {
                operation.PlayMeshAnimations[i].MeshGameObject.GetComponent<MeshAnimationPlayer>().Stop();
            }
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Calls MuBuController on this GameObject. The chain starts in the same frame, not after
    /// whatever the controller does next.
    /// </summary>
    public IEnumerator OpenOrCloseMubu(NormalGameController_v201.OneOperation operation, bool OpenOrClose)
    {
        bool openOrClose = OpenOrClose;
        if (openOrClose)
        {
            base.gameObject.GetComponent<MuBuController>().OpenMubu();
        }
        else
        {
            base.gameObject.GetComponent<MuBuController>().CloseMubu();
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// movetype picks Transform or RectTransform, and Moveto picks a fixed AimPos or AimObj's world
    /// position. Only RectTransform with Vector3 uses DOLocalMove, so there AimPos is relative to
    /// the parent. speed is passed as the DOTween duration in seconds, so a larger value means a
    /// slower move.
    /// </summary>
    public IEnumerator DoMove(NormalGameController_v201.OneOperation operation)
    {
        Tweener t = null;
        switch (operation.Move.movetype)
        {
            case NormalGameController_v201.Move.MoveType.Transform:
                switch (operation.Move.Moveto)
                {
                    case NormalGameController_v201.Move.MoveTo.Vector3:
                        t = operation.Move.MoveObj.transform.DOMove(operation.Move.AimPos, operation.Move.speed, false);
                        break;
                    case NormalGameController_v201.Move.MoveTo.AimObj:
                        t = operation.Move.MoveObj.transform.DOMove(operation.Move.AimObj.transform.position, operation.Move.speed, false);
                        break;
                }
                break;
            case NormalGameController_v201.Move.MoveType.RectTransform:
                switch (operation.Move.Moveto)
                {
                    case NormalGameController_v201.Move.MoveTo.Vector3:
                        t = operation.Move.MoveObj.GetComponent<RectTransform>().DOLocalMove(operation.Move.AimPos, operation.Move.speed, false);
                        break;
                    case NormalGameController_v201.Move.MoveTo.AimObj:
                        t = operation.Move.MoveObj.GetComponent<RectTransform>().DOMove(operation.Move.AimObj.GetComponent<RectTransform>().position, operation.Move.speed, false);
                        break;
                }
                break;
        }
        // Unlike most handlers, the chain starts only when the tween completes. For example, with
        // speed 2 the next operations start 2 s after the move begins.
        t.onComplete = delegate
        {
            base.StartCoroutine(this.DoNextOperation(operation));
        };
        yield return null;
    }

    public IEnumerator DoScaleChange(NormalGameController_v201.OneOperation operation)
    {
        // Scale is absolute, not relative, and Speed is the duration. A target of (2,2,2) with
        // Speed 0.5 reaches double size of a unit-scale object in half a second, and only then
        // chains.
        Tweener t = operation.ScaleChange.AimObj.transform.DOScale(operation.ScaleChange.scale, operation.ScaleChange.Speed);
        t.onComplete = delegate
        {
            base.StartCoroutine(this.DoNextOperation(operation));
        };
        yield return null;
        yield break;
    }

    /// <summary>
    /// Toggles SetActive on every object in the array chosen by the flag, then chains immediately.
    /// </summary>
    public IEnumerator DoShowOrHideObj(NormalGameController_v201.OneOperation operation, bool showorhide)
    {
        bool flag = showorhide;
        if (flag)
        {
            foreach (GameObject g in operation.ShowGameObject)
            {
                g.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject g in operation.HideGameObject)
            {
                g.SetActive(false);
            }
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// With IsDestoryHasDragObj, it destroys every dragged object and ignores objs. Otherwise it
    /// destroys objs when the array is not null. Unity's Destroy takes effect at the end of the
    /// frame, so the objects still exist while the chain starts.
    /// </summary>
    public IEnumerator DoDestoryGameObject(NormalGameController_v201.OneOperation operation)
    {
        bool isDestoryHasDragObj = operation.DestoryGameObject.IsDestoryHasDragObj;
        if (isDestoryHasDragObj)
        {
            foreach (GameObject a in base.GetComponent<NormalDargController>().HasDragObj)
            {
                UnityEngine.Object.Destroy(a);
            }
            // The lists are cleared after the loop, not inside it, because changing a List during
            // foreach throws. Clearing all three and setting CanSure leaves the drag controller
            // matching a scene with no dragged objects.
            base.GetComponent<NormalDargController>().HasDragObj.Clear();
            base.GetComponent<NormalDargController>().HasChooseAnswer.Clear();
            base.GetComponent<NormalDargController>().ObjPrePos.Clear();
            base.GetComponent<NormalDargController>().CanSure = true;
        }
        else
        {
            bool flag = operation.DestoryGameObject.objs != null;
            if (flag)
            {
                foreach (GameObject a2 in operation.DestoryGameObject.objs)
                {
                    UnityEngine.Object.Destroy(a2);
                }
            }
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Only the Image component's rendering is switched, so the GameObject and its children stay
    /// active.
    /// </summary>
    public IEnumerator DoShowOrHideImage(NormalGameController_v201.OneOperation operation, bool showorhide)
    {
        bool flag = showorhide;
        if (flag)
        {
            foreach (Image image in operation.ShowImage)
            {
                image.enabled = true;
            }
        }
        else
        {
            foreach (Image image2 in operation.HideImage)
            {
                image2.enabled = false;
            }
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Same as DoShowOrHideImage but for RawImage components.
    /// </summary>
    public IEnumerator DoShowOrHideRawImage(NormalGameController_v201.OneOperation operation, bool showorhide)
    {
        bool flag = showorhide;
        if (flag)
        {
            foreach (RawImage rawImage in operation.ShowRawImage)
            {
                rawImage.enabled = true;
            }
        }
        else
        {
            foreach (RawImage rawImage2 in operation.HideRawImage)
            {
                rawImage2.enabled = false;
            }
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Turns the NormalDargController component on this GameObject on or off, which in Unity stops
    /// or resumes its per-frame callbacks.
    /// </summary>
    public IEnumerator EnableOrDisableNormalDrag(NormalGameController_v201.OneOperation operation, bool EnableOrDisable)
    {
        bool flag = EnableOrDisable;
        if (flag)
        {
            base.gameObject.GetComponent<NormalDargController>().enabled = true;
        }
        else
        {
            base.gameObject.GetComponent<NormalDargController>().enabled = false;
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Enable sets NormalChooseController.isChooseing to false, and disable sets it to true, then
    /// chains.
    /// </summary>
    public IEnumerator EnableOrDisableNormalChoose(NormalGameController_v201.OneOperation operation, bool EnableOrDisable)
    {
        bool flag = EnableOrDisable;
        if (flag)
        {
            base.gameObject.GetComponent<NormalChooseController>().isChooseing = false;
        }
        else
        {
            base.gameObject.GetComponent<NormalChooseController>().isChooseing = true;
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Enable sets NormalPaintingController_v201.isdoing to false, and disable sets it to true,
    /// mirroring the choose handler.
    /// </summary>
    public IEnumerator EnableOrDisableNormalPainting(NormalGameController_v201.OneOperation operation, bool EnableOrDisable)
    {
        bool flag = EnableOrDisable;
        if (flag)
        {
            base.gameObject.GetComponent<NormalPaintingController_v201>().isdoing = false;
        }
        else
        {
            base.gameObject.GetComponent<NormalPaintingController_v201>().isdoing = true;
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    public IEnumerator DoSetParent(NormalGameController_v201.OneOperation operation)
    {
        for (int i = 0; i < operation.SetParent.Length; i++)
        {
            // Transform.SetParent with one argument keeps each child's world position, so objects
            // change hierarchy without jumping on screen.
            operation.SetParent[i].SonObj.transform.SetParent(operation.SetParent[i].ParentObj.transform);
        }
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Chaining step shared by most handlers. Each reference is resolved as
    /// Levels[LevelIndex].Operations[OperationIndex] and run regardless of its DoTime; an index
    /// outside either array throws inside this coroutine.
    /// </summary>
    public IEnumerator DoNextOperation(NormalGameController_v201.OneOperation operation)
    {
        bool flag = operation.Nextoperation.Length != 0;
        if (flag)
        {
            foreach (NormalGameController_v201.Nextoperation next in operation.Nextoperation)
            {
                base.StartCoroutine(this.DoOneOperation(this.Levels[next.LevelIndex].Operations[next.OperationIndex]));
            }
        }
        yield return null;
    }

    /// <summary>
    /// Replacing the clip and calling Play cuts off any voice clip still playing on PyObj, so voice
    /// lines never overlap each other.
    /// </summary>
    public IEnumerator DoPlayPeiyin(NormalGameController_v201.OneOperation operation)
    {
        this.PyObj.GetComponent<AudioSource>().clip = operation.PeiYin;
        this.PyObj.GetComponent<AudioSource>().Play();
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// YxObj is a separate source from PyObj, so effects can overlap voice. It is shared with
    /// PlayButtonYx, so a button click replaces a playing effect.
    /// </summary>
    public IEnumerator DoPlayYinXiao(NormalGameController_v201.OneOperation operation)
    {
        this.YxObj.GetComponent<AudioSource>().clip = operation.YinXiao;
        this.YxObj.GetComponent<AudioSource>().Play();
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    public IEnumerator Clearpint(NormalGameController_v201.OneOperation operation)
    {
        // Clears the painting through NormalPaintingController_v201 on this GameObject, then
        // chains.
        base.GetComponent<NormalPaintingController_v201>().Clear();
        base.StartCoroutine(this.DoNextOperation(operation));
        yield return null;
    }

    /// <summary>
    /// Steps the scroll page left. For example, with ObjPos length 3 and objindex 1, it moves to
    /// ObjPos[0], hides LeftButton and keeps RightButton shown.
    /// </summary>
    public void turnleft()
    {
        bool flag = this.objindex > 0;
        if (flag)
        {
            this.objindex--;
            // The Vector2 page position becomes a Vector3 with z 0, and the move always takes 0.5
            // s.
            Tweener t = this.scrollkuang.scrollrect.GetComponent<RectTransform>().DOLocalMove(this.scrollkuang.ObjPos[this.objindex], 0.5f, false);
            this.scrollkuang.RightButton.SetActive(true);
        }
        bool flag2 = this.objindex == 0;
        if (flag2)
        {
            this.scrollkuang.LeftButton.SetActive(false);
            this.scrollkuang.RightButton.SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of turnleft. With ObjPos length 3 and objindex 1, it moves to ObjPos[2] and hides
    /// RightButton because the last page is reached.
    /// </summary>
    public void turnright()
    {
        bool flag = this.objindex < this.scrollkuang.ObjPos.Length - 1;
        if (flag)
        {
            this.objindex++;
            Tweener t = this.scrollkuang.scrollrect.GetComponent<RectTransform>().DOLocalMove(this.scrollkuang.ObjPos[this.objindex], 0.5f, false);
            this.scrollkuang.LeftButton.SetActive(true);
        }
        bool flag2 = this.objindex == this.scrollkuang.ObjPos.Length - 1;
        if (flag2)
        {
            this.scrollkuang.LeftButton.SetActive(true);
            this.scrollkuang.RightButton.SetActive(false);
        }
    }

    /// <summary>
    /// Plays the button click sound on the effect source.
    /// </summary>
    public void PlayButtonYx()
    {
        this.YxObj.GetComponent<AudioSource>().clip = this.buttonYx;
        this.YxObj.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Reached from MessageDoRight after the last level; it logs and hands control back through
    /// GameGlobal.m_gamecontrol.
    /// </summary>
    public void ExitGame()
    {
        print("ExitGame");
        MDLog.Log("===ExitGame===");
        GameGlobal.m_gamecontrol.ResetParameterWhenBack();
    }

    public void ShowModel()
    {
        GameGlobal.m_gamecontrol.Gameshowmodel();
    }

    /// <summary>
    /// Runs one operation of the current level by index, whatever its DoTime; its DelayTime still
    /// applies.
    /// </summary>
    public void ButtonClickEvent(int index)
    {
        base.StartCoroutine(this.DoOneOperation(this.Levels[this.levelindex].Operations[index]));
    }

    /// <summary>
    /// Pushes the new index to the drag and choose controllers when they exist on this GameObject;
    /// the Component bool test is Unity's null check. Coroutines started for the previous level
    /// keep running.
    /// </summary>
    public void ChangeLevel(int levelindex)
    {
        this.levelindex = levelindex;
        bool flag = base.GetComponent<NormalDargController>();
        if (flag)
        {
            base.GetComponent<NormalDargController>().levelindex = levelindex;
        }
        bool flag2 = base.GetComponent<NormalChooseController>();
        if (flag2)
        {
            base.GetComponent<NormalChooseController>().levelindex = levelindex;
        }
        this.MessageBegin();
    }

    /// <summary>
    /// Voice source, whose clip is swapped by DoPlayPeiyin.
    /// </summary>
    public GameObject PyObj;

    /// <summary>
    /// Effect source, used by DoPlayYinXiao and PlayButtonYx.
    /// </summary>
    public GameObject YxObj;

    public AudioClip buttonYx;

    public NormalGameController_v201.ScrollKuang scrollkuang;

    /// <summary>
    /// Array order is play order. The same indices are used by Nextoperation, so inserting a level
    /// shifts every chain that points past it.
    /// </summary>
    public NormalGameController_v201.OneLevel[] Levels;

    /// <summary>
    /// Seconds waited after the last level's right answer before ExitGame.
    /// </summary>
    public float ExitDelayTime;

    /// <summary>
    /// Read by every Message method, and changed only by MessageDoRight and ChangeLevel.
    /// </summary>
    [HideInInspector]
    public int levelindex;

    /// <summary>
    /// Current page in scrollkuang.ObjPos; it starts at 0 and stays between 0 and ObjPos.Length -
    /// 1.
    /// </summary>
    private int objindex;

    [Serializable]
    public class OneLevel
    {
        /// <summary>
        /// Seconds between this level's right answer and the next level's Begin operations.
        /// </summary>
        public float NextLevelDelayTime;

        public NormalGameController_v201.OneOperation[] Operations;
    }

    /// <summary>
    /// One configurable step; only the fields read by the handler for operateMode matter.
    /// </summary>
    [Serializable]
    public class OneOperation
    {
        /// <summary>
        /// Selects which Message method fires this operation.
        /// </summary>
        public NormalGameController_v201.DoTime OperateDoTime;

        /// <summary>
        /// Seconds waited in DoOneOperation before the handler starts.
        /// </summary>
        public float DelayTime;

        public NormalGameController_v201.OperateMode operateMode;

        public NormalGameController_v201.PlayOneAnimation[] PlayAnimation;

        public NormalGameController_v201.PlayOneMeshAnimation[] PlayMeshAnimations;

        public NormalGameController_v201.Move Move;

        public NormalGameController_v201.ScaleChange ScaleChange;

        public GameObject[] ShowGameObject;

        public GameObject[] HideGameObject;

        public NormalGameController_v201.DestoryObj DestoryGameObject;

        public AudioClip PeiYin;

        public AudioClip YinXiao;

        public Image[] ShowImage;

        public Image[] HideImage;

        public RawImage[] ShowRawImage;

        public RawImage[] HideRawImage;

        public NormalGameController_v201.SetParent[] SetParent;

        /// <summary>
        /// Operations started after this one; an empty array ends the chain.
        /// </summary>
        public NormalGameController_v201.Nextoperation[] Nextoperation;
    }

    [Serializable]
    public class PlayOneAnimation
    {
        public bool isHasDragObj;

        public GameObject AnimationObject;

        /// <summary>
        /// True plays the animation and false stops it; it defaults to play.
        /// </summary>
        public bool PlayOrStop = true;
    }

    [Serializable]
    public class PlayOneMeshAnimation
    {
        public bool isHasDragObj;

        public int[] HasDragObjIndex;

        public bool PlayOrStop;

        public GameObject MeshGameObject;
    }

    [Serializable]
    public class Move
    {
        [Serializable]
        public enum MoveType
        {
            Transform,
            RectTransform
        }

        [Serializable]
        public enum MoveTo
        {
            Vector3,
            AimObj
        }

        public NormalGameController_v201.Move.MoveType movetype;

        public NormalGameController_v201.Move.MoveTo Moveto;

        public GameObject MoveObj;

        public GameObject AimObj;

        /// <summary>
        /// World position for Transform moves and local position for RectTransform moves.
        /// </summary>
        public Vector3 AimPos;

        /// <summary>
        /// Tween duration in seconds, not a rate.
        /// </summary>
        public float speed;
    }

    [Serializable]
    public class DestoryObj
    {
        public bool IsDestoryHasDragObj;

        /// <summary>
        /// Used only when IsDestoryHasDragObj is false; a null array is skipped.
        /// </summary>
        public GameObject[] objs;
    }

    [Serializable]
    public class ScaleChange
    {
        public GameObject AimObj;

        public Vector3 scale;

        /// <summary>
        /// Tween duration in seconds.
        /// </summary>
        public float Speed;
    }

    [Serializable]
    public class SetParent
    {
        public GameObject SonObj;

        public GameObject ParentObj;
    }

    [Serializable]
    public class Nextoperation
    {
        /// <summary>
        /// Index into Levels.
        /// </summary>
        public int LevelIndex;

        /// <summary>
        /// Index into that level's Operations.
        /// </summary>
        public int OperationIndex;
    }

    [Serializable]
    public class ScrollKuang
    {
        /// <summary>
        /// Local positions the scroll rect moves to, one per page.
        /// </summary>
        public Vector2[] ObjPos;

        public GameObject scrollrect;

        public GameObject LeftButton;

        public GameObject RightButton;
    }

    /// <summary>
    /// Null matches no Message method, so such operations run only through chaining or
    /// ButtonClickEvent.
    /// </summary>
    [Serializable]
    public enum DoTime
    {
        Null,
        Begin,
        OnMouseDown,
        OnMouseUp,
        Right,
        Wrong
    }

    /// <summary>
    /// Unity stores enum fields by their integer value, so reordering these entries would change
    /// the mode of operations already saved.
    /// </summary>
    [Serializable]
    public enum OperateMode
    {
        PlayAnimation,
        playMeshAnimation,
        OpenMubu,
        CloseMubu,
        Move,
        ScaleChange,
        ShowGameObject,
        HideGameObject,
        PlayPeiYin,
        PlayYinXiao,
        ShowImage,
        HideImage,
        ShowRawImage,
        HideRawImage,
        EnableNormalDrag,
        DisableNormalDrag,
        EnableNormalChoose,
        DisableNormalChoose,
        SetParent,
        DestoryGameObject,
        EnableNormalPainting,
        DisableNormalPainting,
        ClearPaint
    }
}
