/*
 * Data objects for model buttons, with one subclass per payload: an action line, an effect id or
 * an audio index. ToString writes the type's full name, a colon and the payload, while each static
 * Convert parses only the payload. For example, EffectModelBtnData with id 3 prints
 * "KeJian.Data.EffectModelBtnData:3", and Convert("3") restores it. The subclass Convert methods
 * hide the base one with new, so a call through BaseModelBtnData.Convert returns null. The Init
 * overrides add nothing to the empty base Init.
 */
using UnityEngine;
using System;

namespace KeJian.Data {
    public class BaseModelBtnData : ScriptableObject {
        public BaseModelBtnData() {
        }

        public virtual void Init(GameObject actor) {
        }


        public static BaseModelBtnData Convert(string value) {
            return null;
        }

        public override string ToString() {
            return base.ToString();
        }
    }

    public class AnimModelBtnData : BaseModelBtnData {
        public ActionData.Data m_Data;

        public AnimModelBtnData() {
        }

        public AnimModelBtnData(ActionData.Data data) {
            this.m_Data = data;
        }

        public override void Init(GameObject actor) {
            base.Init(actor);
        }

        public override string ToString() {
            string typeString = typeof(AnimModelBtnData).ToString();

            return typeString + ":" + m_Data.ToString();
        }

        public static new AnimModelBtnData Convert(string stringValue) {
            // ActionData.Data.Convert returns null unless the string has 3 or 4 tab-separated
            // fields, and m_Data is then null.
            return new AnimModelBtnData(ActionData.Data.Convert(stringValue));
        }
    }

    public class EffectModelBtnData : BaseModelBtnData {
        public int m_EffID;

        public EffectModelBtnData() {
        }

        public EffectModelBtnData(int index) {
            m_EffID = index;
        }

        public override void Init(GameObject actor) {
            base.Init(actor);
        }

        public override string ToString() {
            string typeString = typeof(EffectModelBtnData).ToString();
            return typeString + ":" + m_EffID.ToString();
        }

        public static new EffectModelBtnData Convert(string value) {
            // int.Parse throws on anything other than a plain integer, including the full ToString
            // output.
            return new EffectModelBtnData(int.Parse(value));
        }
    }

    public class AudioModelBtnData : BaseModelBtnData {
        public int m_AudioIndex;

        public AudioModelBtnData() {
        }

        public AudioModelBtnData(int audioIndex) {
            m_AudioIndex = audioIndex;
        }

        public override void Init(GameObject actor) {
            base.Init(actor);
        }

        public override string ToString() {
            string typeString = typeof(AudioModelBtnData).ToString();
            return typeString + ":" + m_AudioIndex.ToString();
        }

        public static new AudioModelBtnData Convert(string value) {
            // Takes only the index after the colon; the full ToString output makes int.Parse
            // throw.
            return new AudioModelBtnData(int.Parse(value));
        }
    }
}
