/*
 * Sorts the children of btnParent into reading order and lays them out as a grid under NewPar.
 * InitBtnArray tilts btnParent, copies its children into m_Objs, and clears m_ObjsNewList.
 * ChangePos then drains m_Objs into m_ObjsNewList row by row: highest local y first, and lowest x
 * first within a row. SortBtn reparents each entry and places it four to a row, one unit apart.
 * After a pass m_Objs is empty and m_ObjsNewList holds the final order.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;

public class BTNManager : MonoBehaviour
{
    public List<GameObject> m_Objs;
    //按钮的父对象
    public Transform btnParent;
    //新的队列顺序
    private List<GameObject> m_ObjsNewList;
    //新按钮的父对象
    public Transform NewPar;
    /// <summary>
    /// Grid origin in NewPar's local space: the first button sits at (-1.5, 1.5, 4), each column
    /// adds 1 to x and each row takes 1 from y.
    /// </summary>
    private float LockBornX = -1.5f;
    private float LockBornY = 1.5f;
    private float LockBornZ = 4;
    // Use this for initialization
    void Start()
    {
      
    }
    //按钮排序
    public void InitBtnArray()
    {
        // The tilt is the negated btnRotateAngle about z; rotating the parent leaves the
        // children's localPosition values, and so the sort below, unchanged.
        btnParent.localEulerAngles = new Vector3(0, 0, -GameGlobal.m_mxrsdkfunction.btnRotateAngle);
        if (m_Objs == null)
        {
            m_Objs = new List<GameObject>();
        }
        m_Objs.Clear();
        // Children are gathered in hierarchy order, but ChangePos reorders them by position, so
        // sibling order does not decide the result.
        foreach (Transform var in btnParent)
        {
            m_Objs.Add(var.gameObject);
        }
        if (m_ObjsNewList == null)
        { m_ObjsNewList = new List<GameObject>(); }
        m_ObjsNewList.Clear();
        ChangePos();
        SortBtn();
    }
    #region   //多个按钮，排序
    private void ChangePos()
    {
        List<float> CurObjsListY = new List<float>();
        for (int i = 0; i < m_Objs.Count; i++)
        {
            CurObjsListY.Add(m_Objs[i].transform.localPosition.y);
        }
        if (CurObjsListY == null || CurObjsListY.Count==0)
        { return; }
        // Each pass takes the top row: every remaining object whose local y equals the maximum
        // exactly, so objects differing even slightly in y fall into separate rows.
        float CurPosY = CurObjsListY.Max();
        List<GameObject> FindGamObjs = m_Objs.FindAll(delegate(GameObject Value)
        {
            return Value.transform.localPosition.y == CurPosY;
        });
        bool isTrue = FindGamObjs.Count == 1 ? true : false;
        if (isTrue)
        {
            if (!m_ObjsNewList.Contains(FindGamObjs[0]))
            {
                m_ObjsNewList.Add(FindGamObjs[0]);
            }
            m_Objs.Remove(FindGamObjs[0]);
        }
        else
        {
            FindMinX(FindGamObjs);
        }
        // FindMinX removes entries from FindGamObjs as it goes and leaves only the last one, so
        // only that object leaves m_Objs here. The others are met again on later passes, where the
        // Contains checks stop them being appended twice. Example: row A(x=0), B(x=1), C(x=2)
        // appends A, B, C on the first pass, then B and A leave m_Objs on the next two passes.
        for (int i = 0; i < FindGamObjs.Count; i++)
        {
            m_Objs.Remove(FindGamObjs[i]);
        }
        if (m_Objs.Count > 0)
        {
            ChangePos();
        }
        else
        {
            for (int i = 0; i < m_ObjsNewList.Count; i++)
            {
                Debug.Log(m_ObjsNewList[i].name);
            }
        }
    }
      /// <summary>
      /// Appends the given objects to m_ObjsNewList from smallest to largest local x by taking the
      /// minimum, removing it from the caller's list and recursing; on equal x, Find returns the
      /// earliest match first.
      /// </summary>
      private void FindMinX(List<GameObject> CurObjs)
        {
            if (CurObjs.Count == 0)
            { return; }
            if (CurObjs.Count == 1)
            {
                if (!m_ObjsNewList.Contains(CurObjs[0]))
                {
                    m_ObjsNewList.Add(CurObjs[0]);
                }
            }
            else if (CurObjs.Count > 1)
            {
                List<float> onlyX = new List<float>();
                for (int i = 0; i < CurObjs.Count; i++)
                {
                    onlyX.Add(CurObjs[i].transform.localPosition.x);
                }
                float CurMinX = onlyX.Min();//得到最小X值
                GameObject curObjTemp = CurObjs.Find(delegate(GameObject Value)
                {
                    return Value.transform.localPosition.x == CurMinX;
                });//找到X为最小值的物体
                if (!m_ObjsNewList.Contains(curObjTemp))
                {
                    m_ObjsNewList.Add(curObjTemp);
                }
                CurObjs.Remove(curObjTemp);//把当前物体从集合里移除，然后递归
                FindMinX(CurObjs);
            }
        }
        #endregion

        #region //新的排序方式
        public void SortBtn()
        {
            if (m_ObjsNewList == null || m_ObjsNewList.Count == 0) { return; }
                // Up to four buttons form a single row at y=1.5, with x = -1.5, -0.5, 0.5, 1.5.
                if (m_ObjsNewList.Count <= 4)
                {
                    for (int i = 0; i < m_ObjsNewList.Count; i++)
                    {
                        m_ObjsNewList[i].transform.SetParent(NewPar);
                        m_ObjsNewList[i].transform.localPosition = new Vector3(LockBornX + i * 1f, LockBornY, LockBornZ);
                    }
                }
                else if (m_ObjsNewList.Count > 4)
                {
                    for (int i = 0; i < m_ObjsNewList.Count; i++)
                    {
                        m_ObjsNewList[i].transform.SetParent(NewPar);
                    }
                    // dd counts full rows of four. Example: 6 buttons gives dd=1, and since 6 > 4
                    // the loop runs rows i=0 (kk=4) and i=1 (kk=6-4=2), so the fifth button lands
                    // at (-1.5, 0.5, 4).
                    int dd = m_ObjsNewList.Count / 4;

                    if (m_ObjsNewList.Count > dd * 4)
                    {
                        for (int i = 0; i < dd + 1; i++)
                        {
                            int kk = 0;
                            if (i >= dd)
                            {
                                kk = m_ObjsNewList.Count - dd * 4;
                            }
                            else
                            {
                                kk = 4;
                            }
                            for (int j = 0; j < kk; j++)
                            {
                                m_ObjsNewList[i * 4 + j].transform.localPosition = new Vector3(LockBornX + 1 * j, LockBornY - i * 1f, LockBornZ);
                            }
                        }
                    }
                    else if (m_ObjsNewList.Count <= 4)
                    {
                        for (int i = 0; i < m_ObjsNewList.Count; i++)
                        {
                            m_ObjsNewList[i].transform.localPosition = new Vector3(LockBornX + 1 * i, LockBornY, LockBornZ);
                        }
                    }
                    else if (m_ObjsNewList.Count == dd * 4)
                    {
                        // An exact multiple of four, such as 8, fills dd rows completely.
                        for (int i = 0; i < dd; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                m_ObjsNewList[i * 4 + j].transform.localPosition = new Vector3(LockBornX + 1 * j, LockBornY - i * 1f, LockBornZ);
                            }
                        }
                    }
                }
            }
        #endregion
}
