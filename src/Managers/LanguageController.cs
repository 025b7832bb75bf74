/*
 * Gives one lazily created instance that maps the device's system language to Chinese or English.
 * GetLanguageType detects the type on its first call and caches it in the instance.
 * isNeedChangeEnglish reports whether that cached type is English.
 */
using UnityEngine;


public class LanguageController : MonoBehaviour {

    /// <summary>
    /// 語系類型以及默認
    /// </summary>
    public enum LANGUAGE_TYPE
    {
        CHINESE,
        ENGLISH,
        DEFAULT
    }

    private LANGUAGE_TYPE m_LanguageType = LANGUAGE_TYPE.DEFAULT;

    private const string CHINESE = "Chinese";
    private const string ENGHISH = "English";

    private static LanguageController languageController;
    private LanguageController()//禁止直接產生物件
    {

    }

    /// <summary>
    /// 透過 Instant()取的物件 而 Instance 執行所需的method
    /// 例如 LanguageController.Instant().GetLanguageType()
    /// </summary>
    /// <returns>The instant.</returns>
    public static LanguageController Instant()
    {
        // Created on first request and reused by every later call.
        if (languageController == null)
        {
            languageController = new LanguageController();
        }
        return languageController;
    }
    /// <summary>
    /// 取得這台手機的語言,判斷需要進入的語言系統
    /// </summary>
    /// <returns>The language type.</returns>
    public LANGUAGE_TYPE GetLanguageType()
    {
        // DEFAULT means not yet detected, so the system language is read only once and then
        // reused.
        if (m_LanguageType == LANGUAGE_TYPE.DEFAULT)
        {
            Debug.Log(Application.systemLanguage.ToString());

            // The match is on the enum's name string, so the constants must spell the
            // SystemLanguage member names exactly.
            switch (Application.systemLanguage.ToString())
            {
                case CHINESE:
                    m_LanguageType = LANGUAGE_TYPE.CHINESE;
                    break;
                case ENGHISH:
                    m_LanguageType = LANGUAGE_TYPE.ENGLISH;
                    break;
                // Every other language, for example Japanese, falls back to Chinese, so after the
                // first call the type is never DEFAULT.
                default:
                    m_LanguageType = LANGUAGE_TYPE.CHINESE;
                    break;
            }
        }

        return m_LanguageType;
    }
    /// <summary>
    /// 判断语言类型是否会用到英语版，防止以后加多一种语言
    /// </summary>
    /// <returns></returns>
    public bool isNeedChangeEnglish()
    {
        bool state = false;

        if (GetLanguageType() == LANGUAGE_TYPE.ENGLISH)
        {
            state = true;
        }

        return state;
    }
}
