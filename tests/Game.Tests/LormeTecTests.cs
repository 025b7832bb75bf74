/*
 * Tests the classroom model packs by driving the start the way the Android app does: each test
 * writes a pack into its own temp folder, sends the host's messages through Program.Execute and
 * then checks GameManager._Instance, its actor and the controls under "UIPanel". For a running
 * classroom, Classroom builds the models by hand (Heart) and repeats the setup StartLormeTec
 * performs, in a fixed order: open a pack, Init the actor, place it, fill KeTangController, reset
 * it, go to idle. Time moves only through PlayerLoop.Run steps and "wait" commands, so most
 * expectations depend on how many steps run between a tap and an assert. The tests share one
 * engine scene and its singletons, so they join the "Scene" collection, which runs them one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DreamBookStart;
using LormeTec;
using ToggleAbleEffData = NetModel.Data.ToggleAbleEffData;
using RensaVex.Data;
using RensaVex.Effect;
using RensaVex.Player;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Classroom model packs (RensaVex / LormeTec): the pack check, model placing, red buttons, word labels,
    // the classroom panel, animation-timed effects and the touch rotation of ModelRotate.
    [Collection("Scene")]
    public class LormeTecTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder under the
        /// temp path.
        /// </summary>
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "lormetec-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The folder must exist before Open writes the pack into it.
        /// </summary>
        public LormeTecTests() { Directory.CreateDirectory(m_Dir); }
        /// <summary>
        /// Any IOException from the recursive delete is swallowed so that cleanup cannot fail a
        /// test; other exceptions still propagate.
        /// </summary>
        public void Dispose() { try { Directory.Delete(m_Dir, true); } catch (IOException) { } }

        // ---- the pack, as the Android app opens it ----

        // The app's "click to show the model" message with the pack's path; the pack is opened by NewCourseWareBook.
        GameManager Open(byte[] pack)
        {
            // The file name is fixed; the music test builds the same path again to reopen and
            // restart the pack.
            string path = Path.Combine(m_Dir, "RensaVex.unity3d");
            File.WriteAllBytes(path, pack);
            // Fresh comes before the message, so the GameManager that is returned belongs to this
            // open alone.
            TestScene.Fresh();
            Program.Execute("send Game ShowJSXFModelForClick " + path);
            Program.Execute("wait 29");
            return GameManager._Instance;
        }

        /// <summary>
        /// Puts the ASCII bytes "RSAEnCode" in front of the body; the theory below shows that only
        /// packs with this prefix reach a "Cryptographic" log.
        /// </summary>
        static byte[] Marked(byte[] body) { return Encoding.ASCII.GetBytes("RSAEnCode").Concat(body).ToArray(); }

        /// <summary>
        /// Paths are relative to UIPanel, for example "KeTang/Shu/Button_Back".
        /// </summary>
        static Transform Find(string path) { return GameObject.Find("UIPanel").transform.FindChild(path); }

        /// <summary>
        /// Both cases use bytes that do not decode: no data, no avatar, a dead back button and no
        /// reset-button request to the host; only the marked pack logs a cryptographic error.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PackThatTheKeyCannotDecodeIsRefused(bool marked)
        {
            byte[] body = new byte[300];
            // The seed of 1 makes the 300 bytes the same on every run, so the outcome is
            // repeatable.
            new System.Random(1).NextBytes(body);
            GameManager manager = Open(marked ? Marked(body) : body);

            Assert.NotNull(manager);
            Assert.Null(manager.m_LormeTecData);
            Assert.Null(manager.m_Actor.GetComponentInChildren<BaseAvatar>());
            Assert.False(Find("KeTang/Shu/Button_Back").GetComponent<Button>().interactable);
            Assert.False(TestScene.HostWasAsked("MsgActiveResetButton"));
            Assert.Equal(marked, TestScene.Logs.Any(l => l.Contains("Cryptographic")));
        }

        // ---- a classroom model, as StartLormeTec sets it up once its pack has decoded ----

        static AudioClip Clip(string name, float seconds) { return AudioClip.Create(name, (int)(8000 * seconds), 1, 8000, false); }

        /// <summary>
        /// With worldPositionStays false, pos is taken as a position relative to the parent, so the
        /// part offsets stay the same wherever the model sits.
        /// </summary>
        static GameObject Part(GameObject parent, string name, Vector3 pos, params Type[] components)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = pos;
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>
        /// Writes a private instance field through reflection; a wrong field name makes GetField
        /// return null and SetValue throw.
        /// </summary>
        static void Serialized(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        // A heart: idle "root0" (its valve is a red button to "open", its lid hides at 0.5 s, a label on the valve),
        // and "open" that goes back to idle when it ends (its end event).
        static Data_Nml Heart(string name = "Heart", bool main = true)
        {
            GameObject model = GameObject.CreatePrefab(name);
            model.AddComponent<CapsuleCollider>();
            // The Animator is what the tests later read to check the current state and its speed.
            model.AddComponent<Animator>();
            // The BoxCollider lets a screen tap hit the valve, and the "Highlight" material
            // carries the _Transparent value that the label test checks.
            Part(model, "Valve", new Vector3(0f, 0f, 0f), typeof(BoxCollider), typeof(MeshRenderer)).GetComponent<MeshRenderer>().material = new Material(Shader.Find("Highlight"));
            Part(model, "Lid", new Vector3(0f, 1f, 0f), typeof(MeshRenderer));
            Part(model, "Point0", new Vector3(0.2f, 0f, 0f));
            Part(model, "Word0", new Vector3(1f, 1f, 0f));
            Part(model, "Word1", new Vector3(-1f, -1f, 0f));

            // The looping 2 s idle clip fires PlayEff 0 at 0.5 s and PlaySnd 0 at 0.6 s, and the
            // index 0 picks the first entry of root0's effectDatas (hide the lid) and soundDatas
            // (the 1 s "beat").
            AnimationClip idle = new AnimationClip { name = "root0", length = 2f, wrapMode = WrapMode.Loop };
            idle.AddEvent(new AnimationEvent { time = 0.5f, functionName = "PlayEff", intParameter = 0 });
            idle.AddEvent(new AnimationEvent { time = 0.6f, functionName = "PlaySnd", intParameter = 0 });
            AnimationClip open = new AnimationClip { name = "open", length = 1f };
            // PlayNext fires at the clip's end; the state's ToIdle back type then returns the
            // model to root0.
            open.AddEvent(new AnimationEvent { time = 1f, functionName = "PlayNext" });

            Data_Nml data = ScriptableObject.CreateInstance<Data_Nml>();
            data.modelName = name;
            data.m_IsMainKnowledgePoint = main;
            // m_Prefab_Model and m_AnimCtrl are private serialized fields, so they are set through
            // reflection.
            Serialized(data, "m_Prefab_Model", model);
            Serialized(data, "m_AnimCtrl", new RuntimeAnimatorController { animationClips = new[] { idle, open } });
            ToggleAbleEffData hideLid = ScriptableObject.CreateInstance<ToggleAbleEffData>();
            // The path starts with the model name because the actor holds the model as a child of
            // that name ("Heart/Lid"); Heart("Lung") therefore targets "Lung/Lid".
            hideLid.m_ToggleObjPath = name + "/Lid";
            hideLid.m_AbleType = ToggleDisAbleEffect.AbleType.Disable;
            // Clip info is matched by clip name; "open" has no sounds or effects, so a change to
            // it stops nothing new.
            data.animClipInfoDatas = new List<BaseAnimClipInfoData>
            {
                new BaseAnimClipInfoData("root0") { soundDatas = { new AudioClipData(Clip("beat", 1f)) }, effectDatas = { new EffectData(hideLid) } },
                new BaseAnimClipInfoData("open"),
            };
            // The text stands at Word0 with its line drawn to Point0, and the click highlights the
            // Valve renderer.
            RensaVex.Data.WordTag label = new RensaVex.Data.WordTag
            {
                textTarget = "Word0", lineTarget = "Point0", textString = "Valve", m_AudioClip = Clip("valve", 1f),
                m_DialogText = "The valve lets blood through.", m_HighlightRenderTargets = new[] { "Valve" },
            };
            // Its empty highlight list keeps the lid tag from highlighting anything when it is
            // clicked.
            RensaVex.Data.WordTag lid = new RensaVex.Data.WordTag
            {
                textTarget = "Word1", lineTarget = "Lid", textString = "Lid", m_AudioClip = Clip("lid", 1f), m_DialogText = "The lid.",
                m_HighlightRenderTargets = new string[0],
            };
            // State 0 is the looping idle whose red button on Valve leads to state 1 (its position
            // in this list); state 1 has no tags or buttons and ends back at idle.
            data.modelStateDatas = new List<ModelStateData>
            {
                new ModelStateData { m_AniBackType = AnimBackType.ToLoop, stateAnimName = "root0", defaultAudio = Clip("intro", 0.5f),
                    wordTags = new List<RensaVex.Data.WordTag> { label, lid }, redButtonDatas = new List<RedButtonData> { new RedButtonData { redButtonTarget = "Valve", targetStateID = 1 } } },
                new ModelStateData { m_AniBackType = AnimBackType.ToIdle, stateAnimName = "open", defaultAudio = Clip("opening", 0.5f),
                    wordTags = new List<RensaVex.Data.WordTag>(), redButtonDatas = new List<RedButtonData>() },
            };
            return data;
        }

        // What StartLormeTec does with a decoded pack: the actor takes the first model, the model is placed in front of
        // the camera, the panel gets the model list, the idle state and its narration start.
        BaseActor Classroom(params Data_Nml[] models)
        {
            // The marked zero-filled pack gives an opened GameManager with an actor but no model,
            // so the models are handed over below.
            GameManager manager = Open(Marked(new byte[300]));
            BaseActor actor = manager.m_Actor;
            // ProcessStateEnter is private, so it is bound to this manager as the
            // UnityAction<ModelStateData, AudioClip> callback Init takes.
            MethodInfo enter = typeof(GameManager).GetMethod("ProcessStateEnter", BindingFlags.Instance | BindingFlags.NonPublic);
            manager.StartCoroutine(actor.Init<BaseAvatar>(models[0], (UnityAction<ModelStateData, AudioClip>)enter.CreateDelegate(typeof(UnityAction<ModelStateData, AudioClip>), manager)));
            // Thirty steps let the Init coroutine finish loading the avatar before the model is
            // placed.
            PlayerLoop.Run(30);
            // Placing works on the actor's parent, which is what gets SetModelTransform and the
            // gesture components.
            GameGlobal.m_NewCourseWareControl.Init_ModelTransform(actor.transform.parent.gameObject);
            PlayerLoop.Run(5);
            // The controller needs the whole model list before ResetController selects the first
            // model; BackToIdle then starts state 0 and its narration.
            KeTangController._Instance.Init(models.ToList());
            KeTangController._Instance.ResetController(models[0]);
            actor.BackToIdle();
            PlayerLoop.Run(2);
            return actor;
        }

        static AudioSource DefaultAudio()
        {
            // m_DefaultAudioPlayer is the private source that the state narration (defaultAudio)
            // plays on.
            return (AudioSource)typeof(GameManager).GetField("m_DefaultAudioPlayer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(GameManager._Instance);
        }

        static void TapOn(Transform part)
        {
            // Taps go through screen space, so a part is hit only if the camera and the collider
            // put it under that point.
            Vector3 p = Camera.main.WorldToScreenPoint(part.position);
            // Invariant formatting keeps '.' as the decimal separator in every culture, so the
            // command parses.
            Program.Execute(FormattableString.Invariant($"tap {p.x} {p.y}"));
        }

        // Once a pack has decoded (its data stands in for the key's work), StartLormeTec loads its first model and plays its
        // music, which loops; leaving the classroom ends it and the narration.
        [Fact]
        public void TheClassroomsMusicPlaysOnceItsModelHasLoaded()
        {
            LormeTecData data = ScriptableObject.CreateInstance<LormeTecData>();
            data.m_BGM = Clip("bgm", 5f);
            data.m_BornEffData = new LormeTecData.BornEffData();
            data.m_ModelDatas = new List<Data_Nml> { Heart() };
            // The narration is stretched to 10 s so that it is still playing after the 6 s loop
            // check below, which makes its stopping on leave observable.
            AudioClip intro = data.m_ModelDatas[0].modelStateDatas[0].defaultAudio = Clip("intro", 10f);
            // Returns the number of sources playing the BGM; the test expects exactly 1, both for
            // the first start and for the second classroom.
            Func<GameManager, int> start = opened =>
            {
                // Setting the data by reflection lets StartLormeTec run without a pack the key can
                // decode.
                typeof(GameManager).GetProperty("m_LormeTecData").SetValue(opened, data);
                opened.StartCoroutine(opened.StartLormeTec(Path.Combine(m_Dir, "RensaVex.unity3d")));
                PlayerLoop.Run(30);
                return UnityEngine.Object.FindObjectsOfType<AudioSource>().Count(a => a.isPlaying && a.clip == data.m_BGM);
            };
            GameManager manager = Open(Marked(new byte[300]));
            Assert.Equal(1, start(manager));

            Assert.NotNull(manager.m_Actor.GetComponentInChildren<BaseAvatar>());
            AudioSource bgm = (AudioSource)typeof(GameManager).GetField("m_BGMPlayer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
            Assert.Same(data.m_BGM, bgm.clip);
            Assert.True(bgm.isPlaying);
            // it loops: still playing after its five seconds
            PlayerLoop.Run((int)(6f / Time.frameStep));
            Assert.True(bgm.isPlaying);

            // The host leaves the classroom: its music and narration end with it; a second classroom plays its own only.
            Assert.True(DefaultAudio().isPlaying);
            Program.Execute("send Game ResetCWModel");
            Program.Execute("wait 2");
            // After ResetCWModel neither the BGM nor the 10 s intro may still play anywhere in the
            // scene.
            Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<AudioSource>(), a => a.isPlaying && (a.clip == data.m_BGM || a.clip == intro));
            Program.Execute("send Game ShowJSXFModelForClick " + Path.Combine(m_Dir, "RensaVex.unity3d"));
            Program.Execute("wait 29");
            // Reopening the same file and starting again must give a single playing BGM, not the
            // old one plus the new one.
            Assert.Equal(1, start(GameManager._Instance));
        }

        [Fact]
        public void ModelIsPlacedInFrontOfTheCameraForGyroViewing()
        {
            BaseActor actor = Classroom(Heart());
            GameObject placed = actor.transform.parent.gameObject;

            SetModelTransform place = placed.GetComponent<SetModelTransform>();
            // The model sits 5 units in front of the camera and 0.5 below, turned 180° about y.
            Assert.Equal(new Vector3(0f, -0.5f, 5f), place.pos);
            Assert.Equal(new Vector3(0f, 180f, 0f), place.rot);
            Assert.NotNull(placed.GetComponent<GestureControlForARGyro>());
            Assert.NotNull(placed.GetComponent<FourDExperienceModelControl>());
        }

        [Fact]
        public void NarrationEndsThenRedButtonChangesState()
        {
            BaseActor actor = Classroom(Heart());
            Transform valve = actor.transform.FindChild("Heart/Valve");
            // The 0.5 s intro narration is playing, and the red button stays hidden until it ends.
            Assert.Equal("intro", DefaultAudio().clip.name);
            Assert.False(valve.gameObject.activeSelf);

            // Twenty steps outlast the intro, so the valve shows.
            PlayerLoop.Run(20);
            Assert.True(valve.gameObject.activeSelf);
            TapOn(valve);

            // Tapping the valve enters state 1: its animation and its "opening" narration, while
            // the button hides and the back sprite shows.
            Assert.Equal("open", actor.m_CurrentAnimName);
            Assert.True(actor.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("open"));
            Assert.True(actor.m_RedButtonClick);
            Assert.False(valve.gameObject.activeSelf);
            Assert.Equal("opening", DefaultAudio().clip.name);
            Assert.Equal("btn_back", Find("KeTang/Shu/Button_Back").GetComponent<Image>().sprite.name);
        }

        [Fact]
        public void StateThatEndsToIdleGoesBackToTheIdleNarration()
        {
            BaseActor actor = Classroom(Heart());
            PlayerLoop.Run(20);
            TapOn(actor.transform.FindChild("Heart/Valve"));

            // Thirty steps outlast the 1 s "open" clip, so PlayNext has run and the ToIdle state
            // has returned to root0 with its intro.
            PlayerLoop.Run(30);

            Assert.Equal("root0", actor.m_CurrentAnimName);
            Assert.True(actor.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("root0"));
            Assert.Equal("intro", DefaultAudio().clip.name);
        }

        [Fact]
        public void LabelClickPlaysVoiceSubtitleAndHighlight()
        {
            BaseActor actor = Classroom(Heart());
            PlayerLoop.Run(20);
            Toggle labels = Find("KeTang/Shu/Toggle_BiaoZhu").GetComponent<Toggle>();
            Assert.True(labels.interactable);
            Controls.Tap(labels.gameObject);
            PlayerLoop.Run(3);
            Transform tags = Find("Panel_WordTags");
            // One tag per WordTag of the idle state, named WordTag_ plus its index in the list.
            Assert.Equal(2, tags.childCount);
            GameObject tag = tags.FindChild("WordTag_0").gameObject, other = tags.FindChild("WordTag_1").gameObject;
            Assert.True(tag.activeSelf && other.activeSelf);

            // Clicking a tag plays its voice on the actor's AudioPlayer, shows the subtitle and
            // the text-box toggle, raises the valve's _Transparent and hides every other tag.
            Controls.Tap(tag);
            PlayerLoop.Run(10);

            Assert.Equal("valve", actor.transform.FindChild("AudioPlayer").GetComponent<AudioSource>().clip.name);
            Text subTitle = Find("SubTitle/Shu/TextShow/Text").GetComponent<Text>();
            Assert.Equal("The valve lets blood through.", subTitle.text);
            Assert.True(subTitle.transform.parent.gameObject.activeInHierarchy);
            Assert.True(Find("KeTang/Shu/Toggle_WenBenKuang").gameObject.activeSelf);
            Material valve = actor.transform.FindChild("Heart/Valve").GetComponent<MeshRenderer>().material;
            Assert.True(valve.GetFloat("_Transparent") > 0f);
            Assert.True(actor.m_WordTagClicked);
            Assert.False(other.activeSelf);
        }

        [Fact]
        public void BackButtonStepsBackFromAStateThenLeavesTheModel()
        {
            BaseActor actor = Classroom(Heart());
            PlayerLoop.Run(20);
            TapOn(actor.transform.FindChild("Heart/Valve"));
            GameObject back = Find("KeTang/Shu/Button_Back").gameObject;

            Controls.Tap(back);
            // The first tap leaves the state the red button entered and turns the back button into
            // the exit button.
            Assert.Equal("root0", actor.m_CurrentAnimName);
            Assert.False(actor.m_RedButtonClick);
            Assert.Equal("btn_exit", back.GetComponent<Image>().sprite.name);

            Controls.Tap(back);
            // From idle, back leaves the model, which the log shows as ExitModel.
            Assert.Contains(TestScene.Logs, l => l.Contains("ExitModel"));
        }

        [Fact]
        public void PanelListsModelsAndSwitchesToTheChosenOne()
        {
            BaseActor actor = Classroom(Heart("Heart", true), Heart("Lung", false));
            Transform list = Find("KeTang/Shu/Panel_Models");
            Assert.Equal(2, list.childCount);
            // The list entry of the main knowledge point is 200×200 and the other one 160×160.
            Assert.Equal(new Vector2(200f, 200f), ((RectTransform)list.GetChild(0)).sizeDelta);
            Assert.Equal(new Vector2(160f, 160f), ((RectTransform)list.GetChild(1)).sizeDelta);

            Controls.Tap(list.GetChild(1).gameObject);
            // Forty steps let the switch unload Heart and load Lung under the same actor.
            PlayerLoop.Run(40);

            Assert.NotNull(actor.transform.FindChild("Lung"));
            Assert.Null(actor.transform.FindChild("Heart"));
            Assert.Equal("Lung", actor.m_Data_Nml.modelName);
            Assert.True(list.GetChild(0).GetComponent<Toggle>().interactable);

            // the toggles lie in a row: the first can be tapped again
            Controls.Tap(list.GetChild(0).gameObject);
            PlayerLoop.Run(40);
            // Tapping the first toggle again switches back, so a toggle becomes usable once it is
            // not the current one.
            Assert.Equal("Heart", actor.m_Data_Nml.modelName);
        }

        // Settings opens the play controls: pause stops the animation, and a tap or a drag along the seek slider
        // moves it to that point.
        [Fact]
        public void PlayControlsPauseAndSeekTheAnimation()
        {
            BaseActor actor = Classroom(Heart());
            Animator animator = actor.GetComponentInChildren<Animator>();
            // Settings has to be opened before Toggle_Play and the slider are tapped.
            Controls.Tap(Find("KeTang/Shu/Button_SheZhi").gameObject);

            Controls.Tap(Find("KeTang/Shu/Panel_Controller/Toggle_Play").gameObject);
            // Pausing sets the animator speed to 0 rather than stopping the clip, so seeking still
            // moves it.
            Assert.Equal(0f, animator.speed);

            Vector2 p = Controls.Place(Find("KeTang/Shu/Panel_Slider/Slider").gameObject);
            Program.Execute(FormattableString.Invariant($"tap {p.x + 120f} {p.y}"));
            // The expected times fit a slider 600 pixels wide with 0.5 at its centre: 0.5 +
            // 120/600 = 0.7, and the drag to −180 gives 0.5 − 180/600 = 0.2.
            Assert.Equal(0.7f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 2);
            Program.Execute(FormattableString.Invariant($"drag {p.x + 120f} {p.y} {p.x - 180f} {p.y} 5"));
            Assert.Equal(0.2f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 2);
        }

        [Fact]
        public void VoiceToggleMutesTheNarration()
        {
            Classroom(Heart());
            Find("KeTang/Shu/Toggle_YinPin").GetComponent<Toggle>().isOn = false;
            // The toggle mutes everything through AudioListener.volume, switching it between 0 and
            // 1.
            Assert.Equal(0f, AudioListener.volume);
            Find("KeTang/Shu/Toggle_YinPin").GetComponent<Toggle>().isOn = true;
            Assert.Equal(1f, AudioListener.volume);
        }

        [Fact]
        public void AnimationEventsPlayTheStateEffectAndSoundAndAStateChangeStopsThem()
        {
            BaseActor actor = Classroom(Heart());
            GameObject lid = actor.transform.FindChild("Heart/Lid").gameObject;
            Assert.True(lid.activeSelf);

            PlayerLoop.Run(20);
            // The 0.5 s event has hidden the lid and the 0.6 s event has set "beat" on the actor's
            // SoundPlayer.
            Assert.False(lid.activeSelf);
            AudioSource sound = actor.transform.FindChild("SoundPlayer").GetComponent<AudioSource>();
            Assert.Equal("beat", sound.clip.name);
            // The 1 s beat ends before the 2 s loop comes back round to 0.6 s; the next fifteen
            // steps reach that point, and it plays again.
            PlayerLoop.Run(45);
            Assert.False(sound.isPlaying);
            PlayerLoop.Run(15);
            Assert.True(sound.isPlaying);

            TapOn(actor.transform.FindChild("Heart/Valve"));
            // Leaving root0 for "open" turns the lid's disable effect back off.
            Assert.True(lid.activeSelf);
        }

        // ---- touch rotation ----

        // A model on a turntable (its parent) that one finger turns once the turntable is set.
        static ModelRotate OnTurntable()
        {
            // Only a fresh scene with a bare model under a "Turntable" parent: no pack, no actor.
            TestScene.Fresh();
            GameObject model = new GameObject("Model");
            model.transform.SetParent(new GameObject("Turntable").transform, false);
            ModelRotate rotate = model.AddComponent<ModelRotate>();
            // One step lets ModelRotate initialise before the first drag.
            PlayerLoop.Run(1);
            return rotate;
        }

        [Fact]
        public void OneFingerDragTurnsTheModelAroundItsParent()
        {
            ModelRotate rotate = OnTurntable();
            Program.Execute("drag 500 500 600 500 2");
            // Until nowParent is set, a drag leaves the model unturned.
            Assert.Equal(0f, rotate.transform.localEulerAngles.y);

            rotate.nowParent = rotate.transform.parent;
            Program.Execute("drag 500 500 600 500 2");
            Assert.NotEqual(0f, rotate.transform.localEulerAngles.y);
        }

        [Fact]
        public void ADragOfAHundredPixelsTurnsTheModelAHundredDegrees()
        {
            ModelRotate rotate = OnTurntable();
            rotate.nowParent = rotate.transform.parent;
            Program.Execute("drag 500 500 600 500 4");
            // The 100-pixel drag to the right shows as 260°, which is −100° wrapped into 0–360:
            // one degree per pixel, turning negatively about y.
            Assert.Equal(260f, rotate.transform.localEulerAngles.y, 1);
        }
    }
}
