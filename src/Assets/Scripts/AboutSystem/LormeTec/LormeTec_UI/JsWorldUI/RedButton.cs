/*
 * Init stores a red button's index, a state index and a click callback. When Unity reports a mouse
 * release over this object's collider, the button flags the click on the actor and invokes the
 * callback with both indices, so Init must run first.
 */
using UnityEngine;
using UnityEngine.Events;

namespace LormeTec
{
    public class RedButton : MonoBehaviour
    {
        #region Variables

        private UnityAction<int, int> m_ClickAction;

        //记录点击优先级
        private int m_StateIndex = 0;
        //记录该按钮是哪个红点
        private int m_redBtnsIndex = 0;

        #endregion

        #region UnityRegion
        public void Init(int btn_index,int index, UnityAction<int,int> clickAction)
        {
            m_StateIndex = index;
            m_redBtnsIndex = btn_index;
            m_ClickAction = clickAction;
        }

        void OnMouseUpAsButton()
        {
            GameManager._Instance.m_Actor.SetOnClickRedButton(true);
          m_ClickAction(m_redBtnsIndex,m_StateIndex);
        }
        #endregion
    }
}
