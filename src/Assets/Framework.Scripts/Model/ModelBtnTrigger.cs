/*
 * Forwards a press and release on this object's collider to the callback given to Init, passing
 * the index given there; before Init is called, clicks do nothing.
 */
using System;
using UnityEngine;

namespace KeJian
{
    /// <summary>
    /// 模型按钮点击触发
    /// </summary>
    public class ModelBtnTrigger : MonoBehaviour
    {
        private Action<int> m_OnClick;

        //按钮索引
        private int m_Index;

        public void Init(Action<int> onClick, int index)
        {
            m_OnClick = onClick;
            m_Index = index;
        }

        void OnMouseUpAsButton()
        {
            if (m_OnClick != null)
            {
                m_OnClick(m_Index);
            }
        }
    }
}
