// The packs of the example books' page models and 4D items, as their bundle files hold them: the parts, settings and
// animation events the app's scripts find on a model it loads (ModelOperate.LoadUThreeDModel).
using System;
using UnityEngine;

namespace DreamBookStart
{
    public static partial class MainScene
    {
        // The example books' packs: page models and 4D items, book modes, the courseware lesson, the joystick game.
        static void BuildPacksBooks()
        {
            BuildPacksApp();
            BuildPacksBookModes();
            BuildPacksKeJian();
            BuildPacksJoystick();
        }

        static void BuildPacksApp()
        {
            // Each pack is registered under the bundle file name the app loads it by.
            AssetBundle.AddBundle("Parrot5x_android.unity3d", ParrotPack());
            AssetBundle.AddBundle("Dragon5x_android.unity3d", DragonPack());
            AssetBundle.AddBundle("Garden5x_android.unity3d", GardenPack());
            AssetBundle.AddBundle("Pond5x_android.unity3d", PondPack());
        }

        // A page model whose parts open touch-event groups (MHS_TOUCHEVENT): the wing flaps with feathers, a glow and a
        // chirp, the tail smokes; it is locked before the camera when its page is lost. It stands on a ground the host can hide, has two viewpoints, and the model helpers.
        static GameObject ParrotPack()
        {
            GameObject parrot = GameObject.CreatePrefab("Parrot");
            GameObject wing = PackChild(parrot, "Collider_Wing", typeof(BoxCollider));
            GameObject tail = PackChild(parrot, "Collider_Tail", typeof(BoxCollider));
            // Moved two units so the tail's default unit box does not overlap the wing's at the
            // origin.
            tail.transform.localPosition = new Vector3(2f, 0f, 0f);
            // Idle is passed first, which makes it the default clip.
            Animation animation = PackAnimation(parrot, PackClip("idle", 1f, WrapMode.Loop), PackClip("flap", 1f, WrapMode.Once));
            MHS_TOUCHEVENT touch = parrot.AddComponent<MHS_TOUCHEVENT>();
            touch.setting = new MHS_Setting { lockWhenLost = true, pos = new Vector3(0f, 0f, 5f) };
            touch.events = new[]
            {
                new Animation_Event_V101
                {
                    collider = wing.GetComponent<Collider>(), ani = animation, aniName = "flap",
                    pss = new[] { PackParticle(PackChild(wing, "Feathers")) },
                    render = new[] { PackRenderer(PackChild(wing, "Glow"), false) },
                    audioSource = new[] { PackSound(PackChild(wing, "Chirp"), "chirp", 1f) },
                },
                new Animation_Event_V101 { collider = tail.GetComponent<Collider>(), render = new[] { PackRenderer(PackChild(tail, "Smoke"), false) } },
            };

            GameObject ground = PackChild(parrot, "Ground");
            ground.transform.localPosition = new Vector3(0f, -1f, 0f);
            PackRenderer(ground, true);
            ground.AddComponent<QueueControl>();
            CtSet(parrot.AddComponent<CloseGround>(), "Grounds", new[] { ground });

            SetMultiViewGameobjects views = parrot.AddComponent<SetMultiViewGameobjects>();
            views.multiViewGameObjects = new[] { PackChild(parrot, "ViewFront"), PackChild(parrot, "ViewBack") };
            // The back viewpoint stands four units behind the front one.
            views.multiViewGameObjects[1].transform.localPosition = new Vector3(0f, 0f, -4f);

            // The body changes between its two textures; its shell draws after it; the sky is seen from inside; the name faces the camera.
            GameObject body = PackChild(parrot, "Body");
            PackRenderer(body, true);
            TextureSelect textures = body.AddComponent<TextureSelect>();
            textures.durationTime = 1f;
            // Both textures are 4×4 and apply to every material index.
            textures.allTs = new[] { new TSObject { tsIndex = TSMaterialIndex.All, texs = new Texture[] { new Texture2D(4, 4) { name = "feathersRed" }, new Texture2D(4, 4) { name = "feathersBlue" } } } };
            // 3000 is the queue value Unity uses for transparent geometry.
            body.AddComponent<Queue>().m_queue = 3000;
            GameObject shell = PackChild(body, "Shell");
            PackRenderer(shell, true);
            shell.AddComponent<SetREnderQueue>().queue = 1;
            GameObject sky = PackChild(parrot, "Sky");
            PackRenderer(sky, true);
            // new Vector3[3] leaves all three vertices at the origin, so the triangle has zero
            // area. It still has normals and triangles for ReverseNormals to act on.
            sky.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new Vector3[3], normals = new[] { Vector3.up, Vector3.up, Vector3.up }, triangles = new[] { 0, 1, 2 } };
            sky.AddComponent<ReverseNormals>();
            PackChild(parrot, "Label", typeof(LookAtCamera));
            return parrot;
        }

        // A page model with touch animations (ModelAnimationTouchSetting_V103): the tapped head roars, and the roar's
        // events open the fire group (flickering fire, scrolling lava, dimmed lights), then switch to the sparks.
        static GameObject DragonPack()
        {
            GameObject dragon = GameObject.CreatePrefab("Dragon");
            PackChild(dragon, "Collider_Head", typeof(BoxCollider));
            Animation animation = PackAnimation(dragon, PackClip("idle", 1f, WrapMode.Loop),
                PackClip("roar", 2f, WrapMode.Once, PackEvent(0.5f, "IndexRun", 0), PackEvent(1.2f, "IndexStop", 0), PackEvent(1.2f, "IndexRun", 1)));
            ModelAnimationTouchSetting_V103 setting = dragon.AddComponent<ModelAnimationTouchSetting_V103>();
            setting.objIdle = PackAnim(animation, "idle", WrapMode.Loop);
            // An empty collider name.
            setting.objPath = new objPathClass_V103 { colliderName = string.Empty };
            setting.touchObjects = new[] { new MHS_TouchObject { colliderName = "Collider_Head", allAnimation = new[] { PackAnim(animation, "roar", WrapMode.Once) } } };

            GameObject fire = PackChild(dragon, "Fire");
            PackRenderer(fire, false);
            AdjustFlicker flicker = fire.AddComponent<AdjustFlicker>();
            flicker.obj = fire;
            GameObject lava = PackChild(dragon, "Lava");
            PackRenderer(lava, true);
            MoveUV scroll = lava.AddComponent<MoveUV>();
            GameObject lights = PackChild(dragon, "Lights");
            PackChild(lights, "Lamp", typeof(Light));
            AdjustLight dim = lights.AddComponent<AdjustLight>();
            GameObject sparks = PackChild(dragon, "Sparks");
            PackRenderer(sparks, false);
            dragon.AddComponent<AnimationEventWL_V103>().events = new[]
            {
                new Animation_Event_V103 { render = new[] { fire.GetComponent<Renderer>() }, adjustFlicker = flicker, moveUV = scroll, adjustLight = dim, per = 0.3f },
                new Animation_Event_V103 { render = new[] { sparks.GetComponent<Renderer>() } },
            };
            return dragon;
        }

        // A 4D item: a walker that goes where the ground is tapped (ObjGoToRayPoint_v1, its walk and rest as touch-event
        // groups Collider2 and Collider1), a photo frame, three coins to collect, and two viewpoints.
        static GameObject GardenPack()
        {
            GameObject garden = GameObject.CreatePrefab("Garden");
            garden.AddComponent<SetModelTransform>().pos = new Vector3(0f, -1f, 6f);
            GameObject plane = PackChild(garden, "ClickPlane");
            // A 20×20 plane, 0.1 thick, one unit below the garden's origin, catches the taps.
            plane.AddComponent<BoxCollider>().size = new Vector3(20f, 0.1f, 20f);
            plane.transform.localPosition = new Vector3(0f, -1f, 0f);
            GameObject marker = PackChild(garden, "FollowMoveToPointObj");
            ParticleSystem ripple = PackParticle(PackChild(marker, "Ripple"));
            GameObject walker = PackChild(garden, "Walker");
            Animation steps = PackAnimation(walker, PackClip("rest", 1f, WrapMode.Loop), PackClip("walk", 1f, WrapMode.Loop));
            garden.AddComponent<MHS_TOUCHEVENT>().events = new[]
            {
                new Animation_Event_V101 { collider = PackChild(walker, "Collider1", typeof(SphereCollider)).GetComponent<Collider>(), ani = steps, aniName = "rest" },
                new Animation_Event_V101 { collider = PackChild(walker, "Collider2", typeof(SphereCollider)).GetComponent<Collider>(), ani = steps, aniName = "walk" },
            };
            ObjGoToRayPoint_v1 goTo = garden.AddComponent<ObjGoToRayPoint_v1>();
            goTo.ChoosenObj = walker;
            goTo.clickEffects = new[] { new ObjGoToRayPoint_v1.ClickEffect { effect = ripple, size = 1f } };

            GameObject photo = PackChild(garden, "Photo", typeof(ImageFrame));
            photo.transform.localPosition = new Vector3(2f, 1f, 0f);
            PackRenderer(photo, true);

            // The coins are laid round the viewer's place (0, 25, 0): the app puts their holder at the world's origin.
            GameObject coins = PackChild(garden, "CollectPoint");
            // With i = 0, 1, 2 the coins sit at x = -1.2, 0 and 1.2, half a unit above the
            // viewer's height of 25 and six units ahead.
            for (int i = 0; i < 3; i++) PackChild(coins, "Coin" + i, typeof(BoxCollider)).transform.localPosition = new Vector3(1.2f * (i - 1), 25.5f, 6f);
            coins.AddComponent<CollectPoint>();

            SetMultiViewGameobjects views = garden.AddComponent<SetMultiViewGameobjects>();
            views.multiViewGameObjects = new[] { PackChild(garden, "ViewGate"), PackChild(garden, "ViewTree") };
            views.multiViewGameObjects[0].transform.localPosition = new Vector3(0f, 0f, -3f);
            views.multiViewGameObjects[1].transform.localPosition = new Vector3(4f, 1f, 2f);
            // The photo is ignored in the first view setting.
            views.multiViewSettings = new[] { new SetMultiViewGameobjects.MultiViewSetting { ignoreGameObjects = new[] { photo } } };
            return garden;
        }

        // A 4D item with the older walker (ObjGoToRayPoint): a duck swims where the pond is tapped.
        static GameObject PondPack()
        {
            GameObject pond = GameObject.CreatePrefab("Pond");
            GameObject water = PackChild(pond, "Water");
            water.AddComponent<BoxCollider>().size = new Vector3(20f, 0.1f, 20f);
            water.transform.localPosition = new Vector3(0f, -1f, 0f);
            GameObject duck = PackChild(pond, "Duck");
            ObjGoToRayPoint goTo = pond.AddComponent<ObjGoToRayPoint>();
            goTo.ChoosenObj = duck;
            goTo.Space_Plane = water;
            goTo.FollowMoveToPointObj = PackChild(pond, "Ring");
            // The old walker is given the water as its plane and the ring as its follow object.
            goTo.IsUpdate = true;
            return pond;
        }

        // A child of a pack's object, its components added once it is under the pack (out of the scene).
        static GameObject PackChild(GameObject parent, string name, params Type[] components)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        static Renderer PackRenderer(GameObject go, bool shown)
        {
            go.AddComponent<MeshFilter>();
            MeshRenderer renderer = go.AddComponent<MeshRenderer>();
            // The material is named after its object, so each pack renderer's material can be told
            // apart.
            renderer.sharedMaterial = new Material(Shader.Find("Standard")) { name = go.name };
            // Parts passed false start hidden; the shown code leaves them to their touch or
            // animation events.
            renderer.enabled = shown;
            return renderer;
        }

        // A particle system with its renderer, as every one in a pack has.
        static ParticleSystem PackParticle(GameObject go)
        {
            go.AddComponent<ParticleSystemRenderer>();
            return go.AddComponent<ParticleSystem>();
        }

        static AudioSource PackSound(GameObject go, string clip, float seconds)
        {
            AudioSource source = go.AddComponent<AudioSource>();
            source.playOnAwake = false;
            // Sample count is 44100 × seconds, truncated to an int, so 1 s gives 44100 samples.
            source.clip = AudioClip.Create(clip, (int)(44100 * seconds), 1, 44100, false);
            return source;
        }

        static AnimationClip PackClip(string name, float length, WrapMode wrap, params AnimationEvent[] events)
        {
            // The legacy Animation component plays only clips marked legacy.
            AnimationClip clip = new AnimationClip { name = name, length = length, wrapMode = wrap, legacy = true };
            foreach (AnimationEvent e in events) clip.AddEvent(e);
            return clip;
        }

        static AnimationEvent PackEvent(float time, string function, int parameter)
        {
            return new AnimationEvent { time = time, functionName = function, intParameter = parameter };
        }

        // A legacy Animation with these clips, the first its default.
        static Animation PackAnimation(GameObject go, params AnimationClip[] clips)
        {
            Animation animation = go.AddComponent<Animation>();
            foreach (AnimationClip clip in clips) animation.AddClip(clip, clip.name);
            // clips must not be empty, or indexing clips[0] throws.
            animation.clip = clips[0];
            return animation;
        }

        static Animation_obj PackAnim(Animation ani, string name, WrapMode wrap)
        {
            return new Animation_obj { ani = ani, name = name, speed = 1f, wrapMode = wrap };
        }
    }
}
