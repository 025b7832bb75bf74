/*
 * Holds the configuration model for 2D animation entries and the folder and file names that locate
 * their resources. Each TwoDimensionData pairs an optional Spine character with an optional dialog
 * box. Public fields come from the entry's JSON, while the GameObjects, audio clips and text
 * created at load time are kept in private fields behind Set/Get methods for the player to use
 * during playback. Either part may be null, and the player skips whichever is missing.
 */
using QuaneLor;
using UnityEngine;
using UnityEngine.UI;

namespace QuaneLor
{
    /// <summary>
    /// Names relative to the root folder given to the player: the JSON file sits directly in it,
    /// and Spine and dialog resources live in these subfolders, one folder per spineName or
    /// dialogImageName.
    /// </summary>
    public static class TwoDimensionDefinitions
    {
        /// <summary>
        /// 动画储存Json文件的名字
        /// </summary>
        public static readonly string m_JsonFileName = "2DAnimJson.txt";
        /// <summary>
        /// Spine的储存路径
        /// </summary>
        public static readonly string m_SpinePath = "SpineResource";
        /// <summary>
        /// 对话框的储存路径
        /// </summary>
        public static readonly string m_DialogPath = "DialogReource";
    }
    /// <summary>
    /// One entry of the JSON array after its first element; entries are played in array order.
    /// </summary>
    public class TwoDimensionData
    {

        /// <summary>
        /// Spine数据
        /// </summary>
        public SpineData spineData;
        /// <summary>
        /// 对话框数据
        /// </summary>
        public DialogData dialogData;
        /// <summary>
        /// Spine数据
        /// </summary>
        public class SpineData
        {
            /// <summary>
            /// 是否是资源库内的Spine文件
            /// </summary>
            public bool isResLib;

            /// <summary>
            /// Unity端用的Spine名字，可显示中文
            /// </summary>
            public string showName;

            /// <summary>
            /// Spine本身的名字，可不为空，为空表示没有Spine
            /// </summary>
            public string spineName;

            /// <summary>
            /// Spine的位置信息
            /// </summary>
            public CVector3 spinePos;

            /// <summary>
            /// Spine的配音文件名
            /// </summary>
            public string audioName;

            /// <summary>
            /// Spine渲染对象
            /// </summary>
            private GameObject m_SpineObj;

            /// <summary>
            /// Spine生成的AudioClip
            /// </summary>
            private AudioClip m_AudioClip;

            /// <summary>
            /// spinePos is created up front so a JSON entry that omits it still leaves a default
            /// CVector3 rather than null.
            /// </summary>
            public SpineData()
            {
                spinePos = new CVector3();
            }
            /// <summary>
            /// Same defaults as the parameterless constructor, with the library flag set; when
            /// true, the player reads the Spine files from the shared library path and only the
            /// audio from the local Spine folder.
            /// </summary>
            public SpineData(bool isResLib)
            {
                this.isResLib = isResLib;
                spinePos = new CVector3();
            }

            /// <summary>
            /// Set by the player after loading; until then GetSpineObj returns null.
            /// </summary>
            public void SetSpineObj(GameObject spineObj)
            {
                this.m_SpineObj = spineObj;
            }
            public GameObject GetSpineObj()
            {
                return this.m_SpineObj;
            }

            /// <summary>
            /// Stays null when audioName is empty or its request fails.
            /// </summary>
            public void SetAudioClip(AudioClip audioClip)
            {
                this.m_AudioClip = audioClip;
            }
            public AudioClip GetAudioClip()
            {
                return this.m_AudioClip;
            }
        }

        /// <summary>
        /// 对话框数据
        /// </summary>
        public class DialogData
        {
            /// <summary>
            /// 对话框文件夹的名字
            /// </summary>
            public string dialogImageName;

            /// <summary>
            /// 对话框位置信息
            /// </summary>
            public CVector3 dialogPos;

            /// <summary>
            /// 对话框的缩放
            /// </summary>
            public CVector3 dialogScale;

            /// <summary>
            /// 对话框的文字内容
            /// </summary>
            public string dialogContent;

            /// <summary>
            /// 字体大小
            /// </summary>
            public int fontSize;

            /// <summary>
            /// 文字的位置信息
            /// </summary>
            public CVector3 contentPos;

            /// <summary>
            /// 文字的缩放
            /// </summary>
            public CVector3 contentScale;

            /// <summary>
            /// 文字渐现动画速度
            /// </summary>
            public int contentSpeed;

            /// <summary>
            /// 对话框出现时的配音
            /// </summary>
            public string audioName;

            /// <summary>
            /// 对话框的渲染对象
            /// </summary>
            private GameObject m_DialogImgObj;

            /// <summary>
            /// 对话框配音
            /// </summary>
            private AudioClip m_AudioClip;

            /// <summary>
            /// 对话文字
            /// </summary>
            private Text m_DialogText;

            /// <summary>
            /// All four vectors start as fresh CVector3 instances so missing JSON fields are not
            /// null; fontSize and contentSpeed stay 0 unless given.
            /// </summary>
            public DialogData()
            {
                dialogPos = new CVector3();
                dialogScale = new CVector3();
                contentPos = new CVector3();
                contentScale = new CVector3();
            }
            public void SetDialogImgObj(GameObject dialogImgObj)
            {
                this.m_DialogImgObj = dialogImgObj;
            }
            public GameObject GetDialogImgObj()
            {
                return this.m_DialogImgObj;
            }
            public void SetAudioClip(AudioClip audioClip)
            {
                this.m_AudioClip = audioClip;
            }
            public AudioClip GetAudioClip()
            {
                return this.m_AudioClip;
            }
            /// <summary>
            /// The Text is created under the dialog image object and is emptied by the player's
            /// Stop.
            /// </summary>
            public void SetDialogText(Text dialogText)
            {
                this.m_DialogText = dialogText;
            }
            public Text GetDialogText()
            {
                return this.m_DialogText;
            }
        }
    }
}
