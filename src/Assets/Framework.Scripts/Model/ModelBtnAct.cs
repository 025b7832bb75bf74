/*
 * Turns mouse clicks on tagged colliders into runs of BaseAct actions. Each Act ties a click
 * collider to its actions, an action index, a delay and hide and once flags. EnableCollider hides
 * every Act and, after each matching Act's delay, shows it again. Every LateUpdate checks for a
 * click, meaning a press and release no farther apart than m_MaxOffSet, then raycasts from the
 * main camera and runs the actions of the Act whose collider was hit. ResetActions resets all
 * actions against the GameManager's actor.
 */
using System;
using System.Collections;
using UnityEngine;
namespace KeJian
{
    public class ModelBtnAct : MonoBehaviour
    {
        [Serializable]
        public class Act
        {

            public BaseAct[] m_BaseActs;
            public int m_ActionIndex;
            public Collider m_ClickCollider;
            public float m_Delay;
            public bool m_Hide;
            public bool m_Once;
            public Act(BaseAct[] baseActs = null, int actionIndex = 0, Collider clickCollider = null, float delay = 0, bool hide = false, bool once = false)
            {
                m_BaseActs = baseActs;
                m_ActionIndex = actionIndex;
                m_ClickCollider = clickCollider;
                m_Delay = delay;
                m_Hide = hide;
                m_Once = once;
            }

            /// <summary>
            /// Turns the click collider and all renderers under it on or off together.
            /// </summary>
            public void Toggle(bool enable)
            {
                m_ClickCollider.enabled = enable;
                ToggleRender(enable, enable);
            }


            /// <summary>
            /// Every renderer under the click collider takes the value of the second argument, so
            /// passing true shows them.
            /// </summary>
            public void ToggleRender(bool enable, bool hide)
            {
                Renderer[] rs = m_ClickCollider.transform.GetComponentsInChildren<Renderer>();
                if (rs != null)
                {
                    for (int i = 0; i < rs.Length; i++)
                    {
                        rs[i].enabled = hide;
                    }
                }
            }

            /// <summary>
            /// Only Acts marked once are affected. Their collider is switched off, so they cannot
            /// be clicked again until EnableCollider turns them back on.
            /// </summary>
            public void ToggleCollider(bool enable)
            {
                if (m_Once)
                {
                    m_ClickCollider.enabled = false;
                }
            }
        }

        public Act[] m_Acts = new Act[0];

        /// <summary>
        /// Largest screen distance, in pixels, allowed between press and release for them to count
        /// as a click.
        /// </summary>
        public float m_MaxOffSet;

        /// <summary>
        /// Vector3.zero means no position has been recorded yet.
        /// </summary>
        Vector3 m_MouseDownPos;
        Vector3 m_MouseUpPos;

        private void Init()
        {
            m_MouseDownPos = m_MouseUpPos = Vector3.zero;
        }

        void LateUpdate()
        {
            GetActCollider();
        }


        public void EnableCollider(int actionIndex)
        {
            // Cancels any delayed enable still pending from an earlier call, so an old action
            // index cannot reappear after a newer one.
            StopCoroutine("OnToggleBtn");
            for (int i = 0; i < m_Acts.Length; i++)
            {
                m_Acts[i].Toggle(false);
                if (m_Acts[i].m_ActionIndex == actionIndex)
                {
                    // Several Acts can share an action index, and each gets its own delayed
                    // enable.
                    StartCoroutine("OnToggleBtn", i);
                }
            }
        }

        IEnumerator OnToggleBtn(int index)
        {
            yield return new WaitForSeconds(m_Acts[index].m_Delay);
            m_Acts[index].Toggle(true);
        }


        void GetActCollider()
        {
            if (GetMouseClick())
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                Debug.DrawRay(ray.origin, ray.direction);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    Collider col = hit.collider;
                    // Only the first collider hit is checked, and it must carry the action tag.
                    if (col.gameObject.tag == GenelDefine.ACTIONOBJTAG)
                    {
                        for (int i = 0; i < m_Acts.Length; i++)
                        {
                            if (col == m_Acts[i].m_ClickCollider)
                            {
                                for (int j = 0; j < m_Acts[i].m_BaseActs.Length; j++)
                                {
                                    m_Acts[i].m_BaseActs[j].OnAct();
                                }
                                // After a click, the renderers stay visible unless m_Hide is set.
                                m_Acts[i].ToggleRender(false, !m_Acts[i].m_Hide);
                                m_Acts[i].ToggleCollider(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Positions are recorded only while this object is active. For example, a press at
        /// (100,100) and a release at (103,104) are 5 pixels apart, so with m_MaxOffSet 10 this is
        /// a click and both positions reset to zero. A longer drag leaves both positions set until
        /// the next press or release replaces them.
        /// </summary>
        bool GetMouseClick()
        {
            if (gameObject.activeSelf)
            {
                GetMouseDownPos();
                GetMouseUpPos();
            }

            if (m_MouseDownPos != Vector3.zero && m_MouseUpPos != Vector3.zero)
            {
                float offset = Vector3.Distance(m_MouseUpPos, m_MouseDownPos);
                if (offset <= m_MaxOffSet)
                {
                    m_MouseUpPos = m_MouseDownPos = Vector3.zero;
                    return true;
                }
            }
            return false;

        }
        void GetMouseDownPos()
        {
            if (Input.GetMouseButtonDown(0))
            {
                m_MouseDownPos = Input.mousePosition;
            }
        }
        void GetMouseUpPos()
        {
            if (Input.GetMouseButtonUp(0))
            {
                m_MouseUpPos = Input.mousePosition;
            }
        }
        /// <summary>
        /// Passes the GameManager's actor to each action's Reset. Every Act must have a non-null
        /// m_BaseActs array.
        /// </summary>
        public void ResetActions()
        {
            for (int i = 0; i < m_Acts.Length; i++)
            {
                for (int j = 0; j < m_Acts[i].m_BaseActs.Length; j++)
                {
                    m_Acts[i].m_BaseActs[j].Reset(KeJian.Manager.GameManager._Instance.Actor);
                }
            }
        }


    }
}
