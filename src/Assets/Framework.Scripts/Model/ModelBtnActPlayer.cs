/*
 * Spawns one clickable button per ActBtnData from m_BtnPrefab under this object, placed by the
 * data's local position and scale. Each button gets a ModelBtnTrigger that calls Play with that
 * button's index. Init also initializes every data entry against this object and then hides all
 * buttons. Play hands each entry to GameManager's matching model-button method based on its type.
 * Buttons not marked multi hide themselves after one press.
 */
using KeJian.Data;
using KeJian.Manager;
using UnityEngine;

namespace KeJian
{
    public class ModelBtnActPlayer : MonoBehaviour
    {
        public GameObject m_BtnPrefab;
        ModelBtnDatas m_ModelBtnDatas;
        ModelBtnTrigger[] m_Triggers;

        public void Init(ModelBtnDatas datas)
        {
            m_ModelBtnDatas = datas;
            m_Triggers = new ModelBtnTrigger[datas.m_ActBtnDatas.Length];
            for (int i = 0; i < datas.m_ActBtnDatas.Length; i++)
            {
                int index = i;
                ModelBtnDatas.ActBtnData data = datas.m_ActBtnDatas[index];

                GameObject obj = Instantiate(m_BtnPrefab) as GameObject;
                obj.name = m_BtnPrefab.name + index;
                obj.transform.SetParent(transform);
                obj.transform.localScale = Vector3.one * 0.3f;
                obj.transform.localPosition = data.m_BtnLocalPos;
                obj.transform.localScale = data.m_BtnLocalScale;
                obj.transform.localEulerAngles = Vector3.zero;
                m_Triggers[index] = obj.AddComponent<ModelBtnTrigger>();
                // The trigger stores Play together with its own index, so a press reports which
                // button was pressed.
                m_Triggers[index].Init(Play, index);

                for (int j = 0; j < data.m_Datas.Length; j++)
                {
                    data.m_Datas[j].Init(gameObject);
                }
            }
            // Every button starts hidden and becomes visible only through OpenBtn.
            Reset();
        }

        public void OpenBtn(int index)
        {
            m_Triggers[index].gameObject.SetActive(true);
        }

        public void CloseBtn(int index)
        {
            m_Triggers[index].gameObject.SetActive(false);
        }

        /// <summary>
        /// Does nothing when called before Init.
        /// </summary>
        public void Reset()
        {
            if (m_Triggers != null)
            {
                for (int i = 0; i < m_Triggers.Length; i++)
                {
                    m_Triggers[i].gameObject.SetActive(false);
                }
            }
        }


        public void Play(int index)
        {
            // An index at or past the button count does nothing. Only the upper bound is checked.
            if (index < m_ModelBtnDatas.m_ActBtnDatas.Length)
            {
                ModelBtnDatas.ActBtnData data = m_ModelBtnDatas.m_ActBtnDatas[index];
                if (!data.m_IsMuti)
                {
                    m_Triggers[index].gameObject.SetActive(false);
                }
                for (int j = 0; j < data.m_Datas.Length; j++)
                {
                    BaseModelBtnData temp = data.m_Datas[j];
                    OnPlay(temp);
                }
            }
        }
        /// <summary>
        /// Entries of any other data type are skipped without an error.
        /// </summary>
        void OnPlay(BaseModelBtnData data)
        {
            if (data is AnimModelBtnData)
            {
                GameManager._Instance.PlayAnim_ModelBtn(((AnimModelBtnData)data).m_Data);
            }
            else if (data is EffectModelBtnData)
            {
                GameManager._Instance.PlayEff_ModelBtn(((EffectModelBtnData)data).m_EffID);
            }
            else if (data is AudioModelBtnData)
            {
                GameManager._Instance.PlayAudio_ModelBtn(((AudioModelBtnData)data).m_AudioIndex);
            }
            else if (data is SoundModelBtnData)
            {
                GameManager._Instance.PlaySound_ModelBtn(((SoundModelBtnData)data).m_SoundIndex);
            }
        }
    }
}
