/*
 * Builds the on-screen joystick controls at runtime and skins them with optional custom images.
 * LoadUI first runs LoadImages, which reads up to six image files from an Images folder under a
 * given path and stores them as sprites in GameManager's joystick data. It then instantiates the
 * UIPlane prefab, finds its buttons and joysticks by child name, applies any loaded sprites, and
 * shows either button B or the right joystick depending on the data's type. ButtonBindingEvent
 * then connects those controls to MovementManager handlers, so it must run after LoadUI has filled
 * the control fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

namespace JoystickTemplet
{
    public class UIImageManager : MonoBehaviour
    {
        /// <summary>
        /// These control fields are overwritten by LoadUI with children of the instantiated prefab,
        /// so any object assigned in the Inspector is replaced.
        /// </summary>
        public GameObject mButton_A;
        public GameObject mButton_B;

        public GameObject mJoystick_Left;
        public GameObject mJoystick_Right;

        public GameObject mButton_Reset;
        public GameObject mButton_Back;

        /// <summary>
        /// Set in Awake so other scripts can reach this component; if several instances wake, the
        /// last one to do so is kept.
        /// </summary>
        public static UIImageManager _Instance { get; private set; }

        void Awake()
        {
            Init();
        }

        void Start()
        {
        }

        void Update()
        {

        }

        void Init() {
            _Instance = this;
        }

        /// <summary>
        /// Handles left joystick, left thumb, A, B, right joystick and right thumb in that order,
        /// skipping any whose name is empty. The first failed request logs its error and ends the
        /// coroutine, so later images are never requested and their sprites stay as the data
        /// already held them.
        /// </summary>
        IEnumerator LoadImages(string tempPath, JoyStickData joyStickData)
        {
            // For example, a tempPath of "C:/data" gives "C:/data/Images/", and a name of "a.png"
            // is then requested as "C:/data/Images/a.png".
            string imageFolder = tempPath + "/Images/";
            if (!string.IsNullOrEmpty(joyStickData.imageName_LeftJoyStick))
            {
                Debug.Log("file:///" + imageFolder + joyStickData.imageName_LeftJoyStick);
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_LeftJoyStick);
                // Yielding the wrapped request suspends the coroutine until it completes.
                yield return www.www;
                // A non-empty error means no usable texture, so the request is released before the
                // coroutine stops.
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }

                Texture2D texture = www.www.texture;
                // The rect spans the whole texture, so a 128x64 image gives Rect(0, 0, 128, 64); a
                // pivot of Vector2.zero places the sprite's origin at its bottom-left corner.
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_LeftJoyStick(sprite);
                www.Dispose();
            }

            if (!string.IsNullOrEmpty(joyStickData.imageName_LeftThumb))
            {
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_LeftThumb);
                yield return www.www;
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }
                Texture2D texture = www.www.texture;
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_LeftThumb(sprite);
                www.Dispose();
            }

            if (!string.IsNullOrEmpty(joyStickData.imageName_A))
            {
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_A);
                yield return www.www;
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }

                Texture2D texture = www.www.texture;
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_A(sprite);
                www.Dispose();
            }
      
            if (!string.IsNullOrEmpty(joyStickData.imageName_B))
            {
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_B);
                yield return www.www;
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }

                Texture2D texture = www.www.texture;
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_B(sprite);
                www.Dispose();
            }

            // Same request, error and conversion steps as the blocks above, applied here to the
            // right-hand joystick images.
            if (!string.IsNullOrEmpty(joyStickData.imageName_RightJoyStick))
            {
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_RightJoyStick);
                yield return www.www;
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }

                Texture2D texture = www.www.texture;
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_RightJoyStick(sprite);
                www.Dispose();
            }

            if (!string.IsNullOrEmpty(joyStickData.imageName_RightThumb))
            {
                Common.CustomWWW www = new Common.CustomWWW(imageFolder + joyStickData.imageName_RightThumb);
                yield return www.www;
                if (!string.IsNullOrEmpty(www.www.error))
                {
                    Debug.LogError(www.www.error);
                    www.Dispose();
                    yield break;
                }

                Texture2D texture = www.www.texture;
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                joyStickData.SetImage_RightThumb(sprite);
                www.Dispose();
            }
		}

        /// <summary>
        /// A null sprite leaves the prefab's own image showing. overrideSprite is drawn in place of
        /// Image.sprite without replacing it, and the target must carry an Image component.
        /// </summary>
        public void LoadSprite(GameObject go, Sprite sprite) {
            if (sprite == null) {
                return;
            }
            go.GetComponent<Image>().overrideSprite = sprite;
        }

        public IEnumerator LoadUI(string tempPath)
        {
            // Waiting here ensures every image that will load has done so before the sprites are
            // read back below; an early error stop still lets construction continue.
            yield return StartCoroutine(LoadImages(tempPath, GameManager._Instance.m_JoyStickData));

            GameObject uiPlane = Instantiate(Resources.Load("Joystick/UIPlane")) as GameObject;
            uiPlane.transform.SetParent(this.transform);
            // Waits one frame after instantiating before the child lookups below.
            yield return 1;
            // Lookups use exact child names; a missing child makes FindChild return null, and the
            // .gameObject access then throws.
            mButton_A = uiPlane.transform.FindChild("Button_A").gameObject;

            Debug.Log("===uiPlane===");

            mButton_B = uiPlane.transform.FindChild("Button_B").gameObject;
            mButton_Reset = uiPlane.transform.FindChild("Button_Reset").gameObject;
            mButton_Back = uiPlane.transform.FindChild("Button_Back").gameObject;

            mJoystick_Left = uiPlane.transform.FindChild("Joystick_Left").gameObject;
            GameObject Joystick_Left_BackGround = mJoystick_Left.transform.FindChild("BackGround").gameObject;
            GameObject Joystick_Left_Thumb = mJoystick_Left.transform.FindChild("Thumb").gameObject;

            mJoystick_Right = uiPlane.transform.FindChild("Joystick_Right").gameObject;
            // Resolves the same objects as a lookup through mJoystick_Right, by walking again from
            // the plane's root.
            GameObject Joystick_Right_BackGround = uiPlane.transform.FindChild("Joystick_Right").FindChild("BackGround").gameObject;
            GameObject Joystick_Right_Thumb = uiPlane.transform.FindChild("Joystick_Right").FindChild("Thumb").gameObject;
                
            LoadSprite(mButton_A, GameManager._Instance.m_JoyStickData.GetImage_A());
            LoadSprite(mButton_B, GameManager._Instance.m_JoyStickData.GetImage_B());
            LoadSprite(Joystick_Left_BackGround ,GameManager._Instance.m_JoyStickData.GetImage_LeftJoyStick());
            LoadSprite(Joystick_Left_Thumb ,GameManager._Instance.m_JoyStickData.GetImage_LeftThumb());
            LoadSprite(Joystick_Right_BackGround, GameManager._Instance.m_JoyStickData.GetImage_RightJoyStick());
            LoadSprite(Joystick_Right_Thumb, GameManager._Instance.m_JoyStickData.GetImage_RightThumb());

            // Must come after the field assignments above, since switchUIMode toggles mButton_B
            // and mJoystick_Right.
            switchUIMode(GameManager._Instance.m_JoyStickData.b_Type);
        }

        /// <summary>
        /// Auto and Hand show button B and hide the right joystick, JoyStick does the reverse, and
        /// any other value leaves both as they are.
        /// </summary>
        public void switchUIMode(B_Type b_Type)  {
            switch (b_Type)
            {
                case B_Type.Auto:
                case B_Type.Hand:
                    mButton_B.SetActive(true);
                    mJoystick_Right.SetActive(false);
                    break;
                case B_Type.JoyStick:
                    mButton_B.SetActive(false);
                    mJoystick_Right.SetActive(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Requires LoadUI to have finished and MovementManager._Instance to be set. Each call adds
        /// another set of listeners, so calling it twice makes every control fire its handler
        /// twice.
        /// </summary>
        public void ButtonBindingEvent()
        {
            TELLALORJoyStick leftJoystickUI = mJoystick_Left.GetComponent<TELLALORJoyStick>();
            // A method-group listener binds to the MovementManager instance current at this
            // moment, not to whichever instance exists when the event fires.
            leftJoystickUI.m_OnMove.AddListener(MovementManager._Instance.onMoveLeftJoystick);
            leftJoystickUI.m_OnEndMove.AddListener(MovementManager._Instance.onMoveEndLeftJoystick);
            leftJoystickUI.m_OnStartMove.AddListener(MovementManager._Instance.onStartMoveLeftJoystick);

            TELLALORJoyStick rightJoystickUI = mJoystick_Right.GetComponent<TELLALORJoyStick>();
            rightJoystickUI.m_OnMove.AddListener(MovementManager._Instance.onMoveRightJoystick);
            rightJoystickUI.m_OnEndMove.AddListener(MovementManager._Instance.onMoveEndRightJoystick);

            // Unlike the joystick listeners, these delegates read MovementManager._Instance when
            // the click happens, so they follow a replaced instance.
            mButton_A.GetComponent<Button>().onClick.AddListener(delegate
            {
                MovementManager._Instance.OnClickA();
            });

            mButton_B.GetComponent<Button>().onClick.AddListener(delegate
            {
                MovementManager._Instance.OnClickB();
            });
            mButton_Reset.GetComponent<Button>().onClick.AddListener(delegate
            {
                MovementManager._Instance.OnClickReset();
            });
            mButton_Back.GetComponent<Button>().onClick.AddListener(delegate
            {
                MovementManager._Instance.ExitGame();
            });
        }
    }
}
