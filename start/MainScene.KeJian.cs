// The 4D courseware's part of the main scene: the prefabs NewCourseWareBook instantiates for a lesson (the actor with its
// players, the lesson UI with its home desk, player bar and picture callouts) and the frosted glass on the main camera.
using System;
using KeJian;
using KeJian.Manager;
using Others;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        public static void BuildKeJian()
        {
            GameObject book = GameObject.Find("NewCourseWareBook");
            NewCourseWareControl control = book != null ? book.GetComponent<NewCourseWareControl>() : null;
            if (control == null) return;

            if (control.m_PrefabDatas[0] == null) control.m_PrefabDatas[0] = new NewCourseWareControl.KeJianPrefabData();
            control.m_PrefabDatas[0].actorPrefab = KeJianActorPrefab();
            control.m_PrefabDatas[0].UIPrefab = KeJianUIPrefab();
            control.actorPrefab = control.m_PrefabDatas[0].actorPrefab;
            control.fourDModelPrefab = KeJianUIPrefab();

            if (control.maoboli == null && Camera.main != null) control.maoboli = Camera.main.gameObject;
            if (control.maoboli != null && control.maoboli.GetComponent<Blur>() == null) control.maoboli.AddComponent<Blur>().enabled = false;
        }

        // A child added under a prefab (or a prefab's child) before its components, so that no script of it runs.
        static GameObject KeJianChild(GameObject parent, string name, params Type[] components)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        static UnityEngine.Sprite KeJianSprite(string name)
        {
            return UnityEngine.Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0, 0, 1, 1), Vector2.zero);
        }

        static RectTransform KeJianRect(GameObject go, float width, float height)
        {
            RectTransform rt = go.GetComponent<RectTransform>() ?? go.AddComponent<RectTransform>();
            rt.sizeDelta = new Vector2(width, height);
            return rt;
        }

        // The actor: the model goes under it; its players are found by name.
        static GameObject KeJianActorPrefab()
        {
            GameObject actor = GameObject.CreatePrefab("Actor");
            actor.AddComponent<BaseActor>();
            KeJianChild(actor, "AudioPlayer", typeof(AudioSource), typeof(AudioClipPlayer));
            KeJianChild(actor, "SoundPlayer", typeof(AudioSource), typeof(AudioClipPlayer));
            KeJianChild(actor, "BGM", typeof(AudioSource));
            KeJianChild(actor, "EffectPlayer", typeof(EffectPlayer));
            KeJianChild(actor, "UIImgPlayer", typeof(UIImgPlayer));

            GameObject modelBtn = GameObject.CreatePrefab("ModelBtn");
            modelBtn.tag = "ActorBtn";
            modelBtn.AddComponent<MeshRenderer>();
            modelBtn.AddComponent<BoxCollider>();
            KeJianChild(actor, "ModelBtnPlayer", typeof(ModelBtnActPlayer)).GetComponent<ModelBtnActPlayer>().m_BtnPrefab = modelBtn;
            return actor;
        }

        // One screen layout (portrait or landscape) of the lesson page: the home desk and the knowledge page.
        class KeJianScreen
        {
            public GameObject root, homePage, knowledgePage, btnList, switchBtn, viewList;
            public Button exit, home, itemBank, seePoint, seePointSelect, voice, bgm, trigger, play, fast, slow, next, previous;
            public Text bookName;
            public Transform playCtrl, rate;
        }

        static KeJianScreen KeJianScreenLayout(GameObject page, string name)
        {
            KeJianScreen s = new KeJianScreen();
            s.root = KeJianChild(page, name);
            KeJianRect(s.root, 720, 1280);
            s.homePage = KeJianChild(s.root, "HomePage");
            s.btnList = KeJianChild(s.homePage, "BtnList");
            KeJianRect(s.btnList, 100, 100);
            s.exit = KeJianChild(s.homePage, "Exit", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.switchBtn = KeJianChild(s.homePage, "Switch", typeof(Image));
            KeJianRect(s.switchBtn, 80, 80);
            s.bookName = KeJianChild(s.homePage, "BookName", typeof(Text)).GetComponent<Text>();

            s.knowledgePage = KeJianChild(s.root, "KnowledgePage");
            s.home = KeJianChild(s.knowledgePage, "Home", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.itemBank = KeJianChild(s.knowledgePage, "ItemBank", typeof(Image), typeof(Button)).GetComponent<Button>();
            KeJianRect(s.itemBank.gameObject, 80, 80);
            s.seePoint = KeJianChild(s.knowledgePage, "SeePoint", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.seePointSelect = KeJianChild(s.knowledgePage, "SeePointSelect", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.seePointSelect.transform.localScale = Vector3.zero;
            s.viewList = KeJianChild(s.seePointSelect.gameObject, "ViewList");
            KeJianRect(s.viewList, 100, 0);
            s.voice = KeJianChild(s.knowledgePage, "Voice", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.bgm = KeJianChild(s.knowledgePage, "BGM", typeof(Image), typeof(Button)).GetComponent<Button>();
            GameObject playBar = KeJianChild(s.knowledgePage, "PlayBar");
            s.trigger = KeJianChild(playBar, "Trigger", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.playCtrl = KeJianChild(playBar, "Play_Ctrl", typeof(CanvasGroup)).transform;
            s.playCtrl.localScale = Vector3.zero;
            s.play = KeJianChild(s.playCtrl.gameObject, "Play", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.fast = KeJianChild(s.playCtrl.gameObject, "Fast", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.slow = KeJianChild(s.playCtrl.gameObject, "Slow", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.next = KeJianChild(s.playCtrl.gameObject, "Next", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.previous = KeJianChild(s.playCtrl.gameObject, "Previous", typeof(Image), typeof(Button)).GetComponent<Button>();
            s.rate = KeJianChild(s.playCtrl.gameObject, "Rate").transform;
            KeJianChild(s.rate.gameObject, "Text", typeof(Text));
            s.knowledgePage.SetActive(false);
            return s;
        }

        // The lesson UI: the lesson runtime (GameManager) on its root, the page "NewCourseWarePage" and the picture callouts.
        static GameObject KeJianUIPrefab()
        {
            GameObject ui = GameObject.CreatePrefab("NewCourseWareUI");
            KeJianRect(ui, 720, 1280);
            ui.AddComponent<Canvas>();
            KeJianChild(ui, "UICamera", typeof(Camera)).GetComponent<Camera>().cullingMask = 1 << 5;

            // Picture callouts: four corners upright, four sideways, each with its connector's end "point".
            GameObject panel = KeJianChild(ui, "ImagePanel");
            GameObject images = KeJianChild(panel, "UIImageManager");
            foreach (string group in new[] { "Vertical", "Horizontal" })
            {
                GameObject g = KeJianChild(images, group);
                for (int i = 0; i < 4; i++)
                {
                    GameObject img = KeJianChild(g, "Img" + i, typeof(Image));
                    KeJianRect(img, 200, 150);
                    KeJianChild(img, "point");
                }
            }
            images.AddComponent<UIImageManager>().m_LineMat = new Material(Shader.Find("Unlit/Color"));

            GameObject page = KeJianChild(ui, "NewCourseWarePage");
            KeJianRect(page, 720, 1280);
            GameObject mask = KeJianChild(page, "Mask", typeof(Image));
            KeJianScreen v = KeJianScreenLayout(page, "Screen_V");
            KeJianScreen h = KeJianScreenLayout(page, "Screen_H");
            h.root.SetActive(false);
            KeJianScreen[] screens = { v, h };

            GameObject knowBtn = GameObject.CreatePrefab("KnowBtn");
            KeJianRect(knowBtn, 100, 100);
            KeJianChild(knowBtn, "Image", typeof(Image));
            GameObject linkPoint = GameObject.CreatePrefab("LinkPoint");
            linkPoint.AddComponent<MeshRenderer>();
            GameObject viewBtn = GameObject.CreatePrefab("ViewBtn");
            KeJianRect(viewBtn, 100, 60);
            viewBtn.AddComponent<Image>();
            viewBtn.AddComponent<SeeViewData>();
            KeJianChild(viewBtn, "Image", typeof(Image));
            KeJianChild(viewBtn, "Text", typeof(Text));

            HomePageControl home = page.AddComponent<HomePageControl>();
            home.m_MaskObj = mask;
            home.m_LinkPointPrefab = linkPoint;
            home.knowBtnDatas = Array.ConvertAll(screens, s => new HomePageControl.KnowButtonData { buttonParent = s.btnList.transform, buttonHeight = 100, buttonPrefab = knowBtn });
            home.Exit_Btns = Array.ConvertAll(screens, s => s.exit);
            home.switchDatas = new[]
            {
                new HomePageControl.ScreenSwitchData { switchBtns = new[] { v.switchBtn }, openScreen = h.root.transform, closeScreen = v.root.transform },
                new HomePageControl.ScreenSwitchData { switchBtns = new[] { h.switchBtn }, openScreen = v.root.transform, closeScreen = h.root.transform },
            };
            home.swicthBtnPosxs = new HomePageControl.switchbtnposx { PosxHaveSeePoint = -200, PosxNoSeePoint = -100 };
            home.Bookname = Array.ConvertAll(screens, s => s.bookName);
            home.homePage = v.homePage.transform;
            home.knowledgePage = v.knowledgePage.transform;

            KnowledgeButtonControl bar = page.AddComponent<KnowledgeButtonControl>();
            bar.home_Btns = Array.ConvertAll(screens, s => s.home);
            bar.itemBank_Btns = Array.ConvertAll(screens, s => s.itemBank);
            bar.seePoint_Btns = Array.ConvertAll(screens, s => s.seePoint);
            bar.seePointSelects = Array.ConvertAll(screens, s => s.seePointSelect.transform);
            bar.tikuPosx = new KnowledgeButtonControl.itemBankPosx { PosxHaveSeePoint = -200, PosxNoSeePoint = -100 };
            bar.voice_Btns = Array.ConvertAll(screens, s => s.voice);
            bar.BGM_Btns = Array.ConvertAll(screens, s => s.bgm);
            bar.m_Sprite_muteVoice = KeJianSprite("voice_mute");
            bar.m_Sprite_soundVoice = KeJianSprite("voice_sound");
            bar.m_Sprite_muteBGM = KeJianSprite("bgm_mute");
            bar.m_Sprite_soundBGM = KeJianSprite("bgm_sound");
            bar.play_Btns = Array.ConvertAll(screens, s => s.play);
            bar.play_Spr = KeJianSprite("play");
            bar.pause_Spr = KeJianSprite("pause");
            bar.fast_Btns = Array.ConvertAll(screens, s => s.fast);
            bar.slow_Btns = Array.ConvertAll(screens, s => s.slow);
            bar.next_Btns = Array.ConvertAll(screens, s => s.next);
            bar.previous_Btns = Array.ConvertAll(screens, s => s.previous);
            bar.rateShows = Array.ConvertAll(screens, s => s.rate);
            bar.trigger_Btn = Array.ConvertAll(screens, s => s.trigger);
            bar.play_Ctrls = Array.ConvertAll(screens, s => s.playCtrl);
            bar.m_BtnDatas = Array.ConvertAll(screens, s => new KnowledgeButtonControl.ModelViewData { btnParent = s.viewList.transform, btnHeight = 60, btnPrefab = viewBtn });
            bar.tip = "已经没有了";
            bar.tip_En = "No more";

            // Word labels on the model and their leader lines.
            GameObject word = GameObject.CreatePrefab("WordTag");
            GameObject wordInner = KeJianChild(word, "Word", typeof(TextMesh), typeof(MeshRenderer));
            KeJianChild(wordInner, "BG", typeof(MeshRenderer));
            GameObject line = GameObject.CreatePrefab("WordLine");
            line.AddComponent<LineRenderer>();
            line.AddComponent<ModelTagLine>();

            GameManager manager = ui.AddComponent<GameManager>();
            manager.KnowledgePages = new[] { page };
            manager.m_WordPrefab = word;
            manager.m_LineObjPrefab = line;
            return ui;
        }
    }
}
