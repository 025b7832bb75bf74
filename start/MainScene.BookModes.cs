// The book modes' part of the main scene: what their controllers hold from the Inspector (floor and touch-effect
// prefabs, the scan UI, the camera-mix image, the progress bar, the hint pictures) and the objects they find by name
// (the cognition-card pin on "AimATUI", the word cards' "WordUIBtn", "ModelTag" and the knowledge-point labels "modeltag<i>").
using UnityEngine;
using UnityEngine.UI;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        // The recognition hint overlays' pictures: three steps, and three more for books that ask for the other prompt.
        const int k_RecWordTipCount = 6;
        const int k_RecWordTipSteps = 3;
        const float k_RecWordTipStep = 2f;
        // The knowledge-point labels a courseware model's tags are joined to.
        const int k_ModelTagLabels = 4;
        // The cards of the class-schedule (silkworm) book the progress bar counts.
        const int k_CanBaoBaoCount = 10;

        public static void BuildBookModes()
        {
            GameObject aimAtUI = GameObject.Find("AimATUI");
            if (aimAtUI == null || aimAtUI.GetComponent<RenZhiKaAimAtControl>() != null) return;

            GameObject prefabs = new GameObject("BookModePrefabs");
            prefabs.SetActive(false);
            GameObject floor = BookModeQuad(prefabs, "Floor");
            floor.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Transparent/Diffuse")) { name = "Floor" };
            GameObject touchEffect = BookModeChild(prefabs, "TouchEffect");

            GameObject uiRoot = GameObject.Find("UI Root");

            // The cognition-card pin: the "AimATUI" picture in the scene, and its uGUI twin in the encyclopedia book.
            GameObject baiKeAimUI = BookModeChild(uiRoot, "BaiKeAimUI");
            baiKeAimUI.AddComponent<Image>().enabled = false;
            RenZhiKaAimAtControl renZhiKa = aimAtUI.AddComponent<RenZhiKaAimAtControl>();
            renZhiKa.aimAtUI = aimAtUI;
            renZhiKa.m_BaiKeAimUI = baiKeAimUI;
            renZhiKa.aimAtUITexs = BookModeTextures(3);
            renZhiKa.aimAtUITexs_Sprite = new Sprite[3];
            for (int i = 0; i < renZhiKa.aimAtUITexs_Sprite.Length; i++)
            {
                renZhiKa.aimAtUITexs_Sprite[i] = Sprite.Create(renZhiKa.aimAtUITexs[i], new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
            }
            renZhiKa.animationTextures = BookModeTextures(4);
            renZhiKa.resetTexture = new Texture2D(4, 4);
            aimAtUI.GetComponent<Renderer>().enabled = false;

            GameObject puzzle = GameObject.Find("Puzzle");
            puzzle.GetComponent<PuzzleControl>().floorPref = floor;
            // The puzzle page's and the TaoBao card's floor in their model holders, laid as PuzzleControl.ResetFloor lays it again after a book.
            foreach (int book in new[] { 2, 3 })
            {
                Transform bookLoadModel = GameObject.Find("Game").GetComponent<MXRSDKFunction>().singleBooks[book].transform.Find("LoadModel");
                GameObject bookFloor = Object.Instantiate(floor);
                bookFloor.name = "Floor";
                bookFloor.transform.SetParent(bookLoadModel, false);
                bookFloor.transform.localScale = new Vector3(0.345f, 0.3f, 0.18f + 0.05f);
            }
            GameObject drawBook = GameObject.Find("DrawBook");
            drawBook.GetComponent<DrawBookControl>().floorPref = floor;
            drawBook.GetComponent<TaoBaoCardModeControl>().floorPref = floor;

            // The encyclopedia book: touch effect and the camera picture mixed under the pin.
            BaiKeBookControl baiKe = GameObject.Find("BaiKeBook").GetComponent<BaiKeBookControl>();
            baiKe.touchEffect = touchEffect;
            GameObject cameraTexture = BookModeChild(uiRoot, "BaiKeCameraTexture");
            cameraTexture.AddComponent<RawImage>();
            baiKe.m_cameraTex = cameraTexture.AddComponent<CameraTextureControl>();

            // The class-schedule book: touch effect and the silkworm progress bar, shown once a card is chosen.
            ClassScheduleControl classSchedule = GameObject.Find("ClassSchedule").GetComponent<ClassScheduleControl>();
            classSchedule.touchEffect = touchEffect;
            classSchedule.canBaoBaoCount = k_CanBaoBaoCount;
            GameObject canBaoBao = BookModeChild(uiRoot, "CanBaoBao");
            GameObject progressBar = BookModeChild(canBaoBao, "ProgressBar");
            Image bar = progressBar.AddComponent<Image>();
            bar.type = Image.Type.Filled;
            CanBaoBaoControl canBaoBaoControl = canBaoBao.AddComponent<CanBaoBaoControl>();
            canBaoBaoControl.progressBar = bar;
            canBaoBaoControl.enabled = false;
            classSchedule.m_CanBaoBaoControl = canBaoBaoControl;

            // "Scan": the scan UI shown while covers, QR codes and barcodes are looked for.
            GameObject saoMiaoUI = BookModeChild(uiRoot, "SaoMiaoUI");
            saoMiaoUI.AddComponent<Image>();
            saoMiaoUI.SetActive(false);
            GameObject.Find("ScanCoverToBook").GetComponent<ScanCoverToBookControl>().saoMiao_UI = saoMiaoUI;

            // The recognition hint overlays: hidden until a book shows them, with their pictures, and the animation whose
            // events step through them.
            GameObject recWordTipUI = GameObject.Find("RecWordTipUI");
            recWordTipUI.GetComponent<Renderer>().enabled = false;
            BookModeTipAnimation(recWordTipUI.GetComponent<Animation>());
            UITipRecWordControl recWordTip = recWordTipUI.GetComponent<UITipRecWordControl>();
            recWordTip.recWordUITips = BookModeTextures(k_RecWordTipCount);
            recWordTip.recWordUITips_En = BookModeTextures(k_RecWordTipCount);
            recWordTip.recWordUISounds = new int[] { 10, 11, 12 };
            recWordTip.preRecWordTip = new Texture2D(4, 4);
            GameObject scheduleTipUI = GameObject.Find("ScheduleBookTipUI");
            scheduleTipUI.GetComponent<Renderer>().enabled = false;
            BookModeTipAnimation(scheduleTipUI.GetComponent<Animation>());
            UITipClassScheduleWordControl scheduleTip = scheduleTipUI.GetComponent<UITipClassScheduleWordControl>();
            scheduleTip.recWordUITips = BookModeTextures(k_RecWordTipCount);
            scheduleTip.recWordUITips_En = BookModeTextures(k_RecWordTipCount);
            scheduleTip.recWordUISounds = new int[] { 10, 11, 12 };
            scheduleTip.preRecWordTip = new Texture2D(4, 4);

            // The word cards' button list: the holder of a card's item buttons, in front of the camera.
            BookModeChild(GameObject.Find("Main Camera"), "WordUIBtn");

            // Courseware: the UI's holder of a model's knowledge-point tags, and the labels they are joined to by a line.
            // It is saved at scale 0, hidden: CourseWareControl scales it to 1 when a courseware model with tags loads.
            GameObject modelTag = BookModeChild(uiRoot, "ModelTag");
            modelTag.transform.localScale = Vector3.zero;
            // The labels stand in a column at the left of the screen (UI pixels).
            for (int i = 0; i < k_ModelTagLabels; i++)
            {
                int tagIndex = i;
                GameObject label = BookModeQuad(modelTag, "modeltag" + i);
                label.AddComponent<Image>();
                ((RectTransform)label.transform).sizeDelta = new Vector2(200f, 100f);
                label.transform.localPosition = new Vector3(-250f, 300f - 140f * i, 0f);
                label.AddComponent<Button>().onClick.AddListener(() => GameGlobal.m_courseWareControl.ModelTagClickEvent(tagIndex));
            }
        }

        static GameObject BookModeChild(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            return go;
        }

        static GameObject BookModeQuad(GameObject parent, string name)
        {
            GameObject go = BookModeChild(parent, name);
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }

        // A hint overlay's loop: one step every k_RecWordTipStep seconds, each shown by the event ShowRecWordUITips(step).
        static void BookModeTipAnimation(Animation animation)
        {
            AnimationClip clip = new AnimationClip();
            clip.name = "RecWordTip";
            clip.wrapMode = WrapMode.Loop;
            clip.length = k_RecWordTipSteps * k_RecWordTipStep;
            for (int step = 0; step < k_RecWordTipSteps; step++)
            {
                AnimationEvent show = new AnimationEvent();
                show.functionName = "ShowRecWordUITips";
                show.intParameter = step;
                show.time = step * k_RecWordTipStep;
                clip.AddEvent(show);
            }
            animation.clip = clip;
        }

        static Texture2D[] BookModeTextures(int count)
        {
            Texture2D[] textures = new Texture2D[count];
            for (int i = 0; i < count; i++) textures[i] = new Texture2D(4, 4);
            return textures;
        }
    }
}
