/*
 * Word-tag player that adds a pause state. Pause and UnPause forward to every tag currently
 * showing and record the state, so a tag shown later while paused is paused when it is added.
 */
using System.Collections.Generic;
using NetModel.Player;

namespace CustomTemplet
{
    public class CustomWordTagPlayer : BaseWordTagPlayer
    {
        private bool m_InPause;

        /// <summary>
        /// Init must have built the dictionary first. An unknown name, an out-of-range index or a
        /// tag that is already showing leaves the list unchanged.
        /// </summary>
        public override void ShowWordTag(string animName, int index)
        {
            List<WordTag_New> wordTags = null;

            if (m_Dic_WordTagNew.TryGetValue(animName, out wordTags))
            {
                if (index >= 0 && index < wordTags.Count)
                {
                    if (!m_ShowingWordTagsList.Contains(wordTags[index]))
                    {
                        m_ShowingWordTagsList.Add(wordTags[index]);

                        if (m_InPause)
                        {
                            wordTags[index].PauseTag();
                        }
                    }
                }
            }
        }

        public void Pause()
        {
            for (int i = 0; i < m_ShowingWordTagsList.Count; i++)
            {
                m_ShowingWordTagsList[i].PauseTag();
            }

            m_InPause = true;
        }

        public void UnPause()
        {
            for (int i = 0; i < m_ShowingWordTagsList.Count; i++)
            {
                m_ShowingWordTagsList[i].UnPauseTag();
            }

            m_InPause = false;
        }
    }
}
