/*
 * Adds a RedButton component to each avatar child named in a model state's redButtonDatas, and
 * groups the buttons by state so they can be shown or hidden together. Init must run as a
 * coroutine before ToggleRedButtons. The dictionary key is the state's position in the list given
 * to Init, and each button is initialised with that position, its target state ID and the shared
 * click action.
 */
using System.Collections;
using System.Collections.Generic;
using LormeTec;
using RensaVex.Data;
using UnityEngine;
using UnityEngine.Events;

namespace RensaVex.Player
{
    public class RedButtonPlayer : MonoBehaviour
    {
        protected Dictionary<int, List<RedButton>> m_Dic_RedButtons;

        public IEnumerator Init(List<ModelStateData> m_ModelStateDatas, 
            Transform avatarTransform, UnityAction<int, int> clickAction)
        {
            m_Dic_RedButtons = new Dictionary<int, List<RedButton>>();
            for (int stateId = 0; stateId < m_ModelStateDatas.Count; stateId++)
            {
                List<RedButtonData> redButtonDatas = m_ModelStateDatas[stateId].redButtonDatas;
                List<RedButton> redButtonList = new List<RedButton>();
                for (int i = 0; i < redButtonDatas.Count; i++)
                {
                    // A target name that is not found is logged and skipped, so a state's list may
                    // hold fewer buttons than its data.
                    Transform redButtonObj = avatarTransform.FindChild(redButtonDatas[i].redButtonTarget);
                    if (redButtonObj == null)
                    {
                        Debug.LogError("Not Found RedButton:" + redButtonDatas[i].redButtonTarget);
                        continue;
                    }
                    RedButton redButton = redButtonObj.gameObject.AddComponent<RedButton>();
                    // Yields once per added button, which spreads the setup across frames.
                    yield return redButton;
                    redButton.Init(stateId, redButtonDatas[i].targetStateID, clickAction);
                    // Buttons start inactive; ToggleRedButtons turns on the buttons of one state.
                    redButton.gameObject.SetActive(false);
                    redButtonList.Add(redButton);
                }
                // Stored even when empty. A second Init replaces the whole dictionary instead of
                // adding to it.
                m_Dic_RedButtons.Add(stateId, redButtonList);
            }
        }
        public void ToggleRedButtons(int id, bool able)
        {
            // Unknown ids are ignored.
            if (m_Dic_RedButtons.ContainsKey(id))
            {
                List<RedButton> redButtons = m_Dic_RedButtons[id];
                for (int i = 0; i < redButtons.Count; i++)
                {
                    redButtons[i].gameObject.SetActive(able);
                }
            }
        }

        public void ClearRedButtons()
        {
            // Only forgets the buttons; the RedButton components stay on the avatar objects and
            // keep their current active state.
            m_Dic_RedButtons.Clear();
        }
    }
}
