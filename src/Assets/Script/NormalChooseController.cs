/*
 * Runs a pick-the-right-item quiz. A click is accepted only on an object tagged item, with at most
 * one touch and no choice in progress. It sends MessageOnPointerDown, then compares the number
 * after the last '-' in the object's name with the current level's Answer. A match sends
 * MessageDoRight, sets isChooseing, which blocks clicks until other code clears it, and moves to
 * the next level unless this is the last one. Otherwise it sends MessageDoWrong.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class NormalChooseController : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    #region 声明一个关卡数据
    [Serializable]
    public class OneLevel
    {
        public int Answer;//正确选项的编号（物体名"-N"中的N）
    }

    public OneLevel[] Levels;
    #endregion

    [HideInInspector]
    public int levelindex = 0;

    //为true时正在处理选择，不再响应点击
    [HideInInspector]
    public bool isChooseing = false;

    public int GetNum(string name)
    {
        string[] s = name.Split(new char[] { '-' });
        // "apple-3" gives 3; a name without '-' is parsed whole, and text that is not a number
        // throws a FormatException.
        return int.Parse(s[s.Length - 1]);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isChooseing || Input.touchCount > 1)
        {
            return;
        }
        GameObject nowItem = eventData.pointerCurrentRaycast.gameObject;
        if (nowItem == null || !nowItem.tag.Equals("item"))
        {
            return;
        }
        SendMessage("MessageOnPointerDown");
        if (GetNum(nowItem.name) == Levels[levelindex].Answer)
        {
            DoRight();
        }
        else
        {
            DoWrong();
        }
    }

    private void DoRight()
    {
        isChooseing = true;
        SendMessage("MessageDoRight");
        if (levelindex < Levels.Length - 1)
        {
            levelindex++;
        }
    }

    private void DoWrong()
    {
        SendMessage("MessageDoWrong");
    }
}
