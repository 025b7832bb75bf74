/*
 * Read-only file names, folder names and name patterns for the joystick and custom data. The
 * patterns containing {0} or {1} expect format arguments, e.g. "btnpoint_{0}" with 3 gives
 * "btnpoint_3". Both DataName_Custom and s_DataName_Custom hold the same file name.
 */
namespace Common
{
    /// <summary> 一些自定义常量的集合 </summary>
    public static class GenelDefine
    {
        #region Joystcik
        public static readonly string DataName_Joystick = "Joystick.nml";

        public static readonly string s_JoyStickDubbingPath = "Dubbings";
        public static readonly string s_JoyStickImagePath = "Images";
        #endregion

        public static readonly string DataName_Custom = "CustomData.nml";

        public static readonly string s_DataName_Custom = "CustomData.nml";

        public static readonly string s_CustomDubbingPath = "Audio";
        public static readonly string s_CustomImagePath = "UIImage";
        public static readonly string s_CustomVideoPath = "Video";
        
        public static readonly string ArtResPath_Interaction = "InteractionRes";
        public static readonly string BornEffectName = "BornEffect_Android.unity3d";
        public static readonly string m_WordCtrlName = "Text_Ctrl";
        public static readonly string m_WordName = "Text_{0}";
        
        public static readonly string m_BtnPointName = "btnpoint_{0}";
        public static readonly string m_ImgPointName = "uiimgpoint_{0}_{1}";
    }
}
