/*
 * Trigger whose click opens a fan of menu buttons beside it. InitTrigger makes a NodeParent holder
 * and wires the click to OpenSubTrigger, and each InitNodeTrigger call adds one hidden button a
 * row below the previous one. A static field records the open holder, so opening one menu closes
 * any other. A second click on the trigger, picking a button, or Close hides the buttons.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace CustomTemplet
{
    public class SubTrigger : Trigger_Base
    {
        public static GameObject s_CurrentSubTrigger;

        GameObject NodeParent;
        [System.NonSerialized]
        private List<GameObject> m_NodeMenus = new List<GameObject>();

        float nodeDisY = 0.4f;
        float lineDisX = 1.2f;

        protected override void InitTrigger(Vector3 size)
        {
            base.InitTrigger(size);

            if (NodeParent == null)
            {
                NodeParent = new GameObject("NodeParent");
                NodeParent.transform.SetParent(transform);
                NodeParent.transform.localPosition = Vector3.zero;
                // The inverse scale cancels this trigger's own scale, so the menu buttons keep
                // their prefab size.
                NodeParent.transform.localScale = new Vector3(1 / transform.localScale.x, 1 / transform.localScale.y, 1 / transform.localScale.z);
            }

            AddAction(OpenSubTrigger);
        }

        public void InitNodeTrigger(int nodeCount, System.Type dataType, string showName, UnityAction clickAction)
        {
            int index = m_NodeMenus.Count;

            float addHeight = 0;
            if (nodeCount > 1)
            {
                // This is the first row's height, which centres the stack: integer halving, minus
                // half a step for even counts. For 3 nodes it is 1*0.4 - 0 = 0.4, giving rows 0.4,
                // 0 and -0.4. For 2 nodes it is 0.4 - 0.2 = 0.2, giving rows 0.2 and -0.2.
                addHeight = nodeCount / 2 * nodeDisY - (nodeCount + 1) % 2 * nodeDisY * 0.5f;
            }

            GameObject selectMenu = (Instantiate(Resources.Load("NodePrefab/NodeButton")) as GameObject);

            selectMenu.name = showName;
            selectMenu.transform.SetParent(NodeParent.transform);
            selectMenu.transform.localPosition = Vector3.zero;
            selectMenu.transform.localScale = Vector3.one;

            foreach (TextMesh item in selectMenu.transform.GetComponentsInChildren<TextMesh>())
            {
                item.text = showName;
            }

            Transform m_button = selectMenu.transform.Find("Button");
            m_button.transform.localPosition = new Vector3(lineDisX, addHeight - index * nodeDisY, 0);

            LineRenderer m_LineRenderer = selectMenu.GetComponentInChildren<LineRenderer>();
            m_LineRenderer.SetPosition(0, Vector3.zero);
            // The line starts at the trigger centre, bends halfway across, and ends at the
            // button's left edge at the button's row height.
            m_LineRenderer.SetPosition(1, new Vector3(lineDisX / 2, addHeight - index * nodeDisY, 0));
            m_LineRenderer.SetPosition(2, new Vector3(lineDisX - m_button.localScale.x / 2, addHeight - index * nodeDisY, 0));

            NodeTrigger nodeTrigger = m_button.gameObject.AddComponent<NodeTrigger>();
            // Appending CloseSubTrigger makes any button click also hide the whole menu.
            clickAction += CloseSubTrigger;

            nodeTrigger.InitAction(clickAction);

            m_NodeMenus.Add(selectMenu);

            BoxCollider childCollider = selectMenu.GetComponentInChildren<BoxCollider>();
            childCollider.enabled = false;
            // Buttons start hidden, with the collider off and scale zero, until
            // ShowOrHideSubTrigger opens them.
            selectMenu.transform.localScale = Vector3.zero;
        }

        public void OpenSubTrigger()
        {
            // Clicking the trigger whose menu is already open closes it.
            if (NodeParent.Equals(s_CurrentSubTrigger))
            {
                CloseSubTrigger();
                return;
            }

            if (s_CurrentSubTrigger != null)
            {
                // Another trigger's menu is closed first, through the SubTrigger on its holder's
                // parent, so at most one stays open.
                s_CurrentSubTrigger.transform.parent.GetComponent<SubTrigger>().CloseSubTrigger();
            }

            // Copying the camera rotation turns the menu to face the viewer.
            NodeParent.transform.rotation = Camera.main.transform.rotation;

            ShowOrHideSubTrigger(true, Vector3.one);

            s_CurrentSubTrigger = NodeParent;
        }

        public void CloseSubTrigger()
        {
            ShowOrHideSubTrigger(false, Vector3.zero);
            s_CurrentSubTrigger = null;
        }

        protected void ShowOrHideSubTrigger(bool isTrue, Vector3 m_Scale)
        {
            foreach (GameObject obj in m_NodeMenus)
            {
                BoxCollider childCollider = obj.GetComponentInChildren<BoxCollider>();
                childCollider.enabled = isTrue;
                obj.transform.localScale = m_Scale;
            }
        }

        public override void Open(float overTime = 0)
        {
            StartCoroutine("OnOpen", Mathf.Clamp(m_OpenTime - overTime, 0, float.PositiveInfinity));
        }

        private IEnumerator OnOpen(float time)
        {
            yield return new WaitForSeconds(time);

            m_Collider.enabled = true;
            m_FlashPoint.SetActive(true);
        }

        public override void Close()
        {
            base.Close();

            CloseSubTrigger();

            m_Collider.enabled = false;
            m_FlashPoint.SetActive(false);
        }

        protected void OnMouseUpAsButton()
        {
            if (m_ClickEvent != null)
                m_ClickEvent.Invoke();
        }
    }
}
