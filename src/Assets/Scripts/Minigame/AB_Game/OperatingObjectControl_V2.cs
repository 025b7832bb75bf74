/*
 * Flies an actor from touch input. The left joystick moves and turns it level, relative to the
 * camera's yaw. The right joystick raises or lowers it, or launches it off the ground. The buttons
 * fire a "Shoot" trigger, respawn the actor in front of the camera, or exit. Input handlers only
 * change m_Position_Actor, which Update writes to the actor every frame before placing, shrinking
 * and fading its shadow by height. Ground contact arrives as OnLand/OffLand messages that set the
 * flags FlyY reads. Sounds and pooled particle effects are played by index from animation
 * messages.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class OperatingObjectControl_V2 : MonoBehaviour
{
    [SerializeField] AudioClip[] m_AudioClips;
    [SerializeField] CustomParticleSystem[] m_CustomParticleSystems;
    [SerializeField] float m_Speed;
    [SerializeField] ETCJoystick m_JoyStick_Left;
    [SerializeField] ETCJoystick m_JoyStick_Right;
    [SerializeField] AudioSource m_AudioSource_State;
    [SerializeField] Button m_Button_A;
    [SerializeField] Button m_Button_Reset;
    [SerializeField] Button m_Button_Back;
    [SerializeField] Transform m_ActorTransform;
    [SerializeField] Collider m_Collider_Ground;
    [SerializeField] Transform m_Transform_Shadow;
    [SerializeField] float m_Speed_AnimOffset;

    Animator m_Animator;
    Vector3 m_Angle;
    /// <summary>
    /// Update copies this into localPosition every frame, so any other code that moves the actor
    /// directly is overwritten on the next frame.
    /// </summary>
    Vector3 m_Position_Actor;
    Vector3 m_StartScale_Shadow;
    Renderer m_Renderer_Shadow;
    Color m_StartColor_Shadow;

    GameObject m_ResetParentPointForABGame;
    GameObject m_ResetPointForABGame;

    /// <summary>
    /// While true, FlyY ignores downward input and turns upward input into a launch. OffLand clears
    /// it, together with m_InLaunch.
    /// </summary>
    public bool m_IsLanding;
    public bool m_InLaunch;

    readonly float m_Offset_ShadowScale = 0.007f;
    readonly float m_Offset_ShadowColor = 0.01f;

    public float m_DistanceFromCamera = 8;

    void Start()
    {
        // The starting scale and tint are the baselines UpdateShadow subtracts from, so they must
        // be read before the actor changes height.
        m_StartScale_Shadow = m_Transform_Shadow.localScale;
        m_Renderer_Shadow = m_Transform_Shadow.GetComponent<Renderer>();
        m_StartColor_Shadow = m_Renderer_Shadow.material.GetColor("_TintColor");

        // Both are found by object name. If either is missing, Find returns null and Reset throws.
        m_ResetParentPointForABGame = GameObject.Find("ResetParentPointForABGame");
        m_ResetPointForABGame = GameObject.Find("ResetPointForABGame");

        m_Animator = m_ActorTransform.GetComponentInChildren<Animator>();

        m_Button_A.onClick.RemoveAllListeners();
        m_Button_A.onClick.AddListener(() => PlayAnimation("Shoot"));

        m_Button_Reset.onClick.RemoveAllListeners();
        m_Button_Reset.onClick.AddListener(Reset);

        m_Button_Back.onClick.RemoveAllListeners();
        m_Button_Back.onClick.AddListener(ExitGame);

        m_JoyStick_Left.onMove.RemoveAllListeners();
        m_JoyStick_Left.onMove.AddListener(FlyXZ);

        m_JoyStick_Right.onMoveEnd.RemoveAllListeners();
        m_JoyStick_Right.onMoveEnd.AddListener( () => 
        {
            if (m_IsLanding)
            {
                m_InLaunch = false;
            }
        } );

        m_JoyStick_Right.onMove.RemoveAllListeners();
        m_JoyStick_Right.onMove.AddListener(FlyY);

        m_Angle = m_ActorTransform.forward;
        m_Position_Actor = m_ActorTransform.localPosition;

        m_Angle.y = 0;

        // Reset is called here by its name as a string, so renaming the method breaks this call
        // without a compile error.
        Invoke("Reset", 0.25f);
    }

    void Update()
    {
        m_ActorTransform.localPosition = m_Position_Actor;

        AdjustAnimSpeed(Time.deltaTime);
        UpdateShadow();
   
    }


    void PlayAnimation(string triggerName)
    {
        m_Animator.SetTrigger(triggerName);
    }

    /// <summary>
    /// Stick x/y becomes world x/z, turned by the camera's yaw. Example: with yaw 90° and stick (0,
    /// 1), (0,0,1) becomes (1,0,0), so the actor moves along +x at m_Speed times the stick amount.
    /// The facing eases in with a Slerp fraction of 6 × frame time, about 0.1 at 60 fps.
    /// </summary>
    void FlyXZ(Vector2 value)
    {
        m_Angle.x = value.x;
        m_Angle.z = value.y;

        m_Angle = Quaternion.AngleAxis(Camera.main.transform.eulerAngles.y, Vector3.up) * m_Angle;

        m_ActorTransform.forward = Vector3.Slerp(m_ActorTransform.forward, m_Angle, Time.deltaTime * 6f);

        m_Position_Actor.x += m_Angle.x * m_Speed * Time.deltaTime;
        m_Position_Actor.z += m_Angle.z * m_Speed * Time.deltaTime;
    }

    /// <summary>
    /// While landed, upward input only switches to launching and does not move the actor that
    /// frame. In the air, the stick's y changes height, with no limit set here.
    /// </summary>
    void FlyY(Vector2 value)
    {
        if (m_IsLanding)
        {
            if (value.y > 0)
            {
                m_InLaunch = true;
                m_IsLanding = false;
            }
        }
        else
        {
            m_Position_Actor.y += value.y * m_Speed * Time.deltaTime;
        }
    }
    
    /// <summary>
    /// Sent by name from the trigger child in OperationgObjectAnimationEvent_V2. Contact with any
    /// collider other than m_Collider_Ground is ignored.
    /// </summary>
    void OnLand(Collider other)
    {
        if (other == m_Collider_Ground)
        {
            Land();
        }
    }
    
    void OffLand(Collider other)
    {
        if (other == m_Collider_Ground)
        {
            m_IsLanding = false;
            m_InLaunch = false;
        }
    }

    
    void Land()
    {
        m_IsLanding = true;
    }

    void AdjustAnimSpeed(float delta)
    {
    }

    void PlayAudioClip(int index)
    {
        if (index >= 0 && index < m_AudioClips.Length)
        {
            m_AudioSource_State.PlayOneShot(m_AudioClips[index]);
        }
    }

    void PlayEffect(int index)
    {
        if (index >= 0 && index < m_CustomParticleSystems.Length)
        {
            m_CustomParticleSystems[index].Play(transform);
        }
    }

    void UpdateShadow()
    {
        Vector3 shadowPos = m_Collider_Ground.transform.InverseTransformPoint(m_ActorTransform.position);
        shadowPos.y = 0;
        m_Transform_Shadow.localPosition = shadowPos;

        // Height above the ground. Example: at 100 units with a start scale of 1, the scale
        // becomes 1 − 100 × 0.007 = 0.3.
        float deltaDistance = m_Position_Actor.y - m_Collider_Ground.transform.localPosition.y;

        Vector3 shadowScale = m_StartScale_Shadow - Vector3.one * deltaDistance * m_Offset_ShadowScale;
        // The clamp stops the scale going negative, which for a start scale of 1 would happen
        // above about 143 units.
        shadowScale = Vector3.Max(Vector3.zero, shadowScale);
        m_Transform_Shadow.localScale = shadowScale;

        Color shadowColor = m_StartColor_Shadow;
        shadowColor.a = m_StartColor_Shadow.a - deltaDistance * m_Offset_ShadowColor;
        m_Renderer_Shadow.material.SetColor("_TintColor", shadowColor);
    }

    /// <summary>
    /// Assumes the reset point is a child of the reset parent, as the end of this method leaves it.
    /// The parent's pitch is removed, so the point lies level at m_DistanceFromCamera ahead. The
    /// actor is placed there at height 12, facing the parent with only yaw kept. Finally both
    /// points are reattached to the camera for the next call.
    /// </summary>
    void Reset()
    {
        m_ResetPointForABGame.transform.localPosition = new Vector3(0, 0, m_DistanceFromCamera);

        // SetParent keeps the world pose by default, so detaching does not move the parent.
        // Zeroing its x angle then swings the child point level.
        m_ResetParentPointForABGame.transform.SetParent(null);
        Vector3 pEuler = m_ResetParentPointForABGame.transform.eulerAngles;
        pEuler.x = 0f;
        m_ResetParentPointForABGame.transform.eulerAngles = pEuler;
        
        m_ResetPointForABGame.transform.SetParent(null);
        Vector3 pos = m_ResetPointForABGame.transform.localPosition;
        pos.y = 12f;
        Debug.Log(pos);
        m_Position_Actor = pos;
        m_ActorTransform.localPosition = m_Position_Actor;
        m_ActorTransform.LookAt(m_ResetParentPointForABGame.transform);
        Debug.Log(m_ActorTransform.localEulerAngles);
        Vector3 angle = m_ActorTransform.localEulerAngles;
        angle.x = 0f;
        angle.z = 0f;
        m_ActorTransform.localEulerAngles = angle;
        m_Angle = m_ActorTransform.forward;

        m_ResetParentPointForABGame.transform.SetParent(Camera.main.transform);
        m_ResetParentPointForABGame.transform.localPosition = Vector3.zero;
        m_ResetParentPointForABGame.transform.localEulerAngles = Vector3.zero;
        m_ResetPointForABGame.transform.SetParent(m_ResetParentPointForABGame.transform);
        m_ResetPointForABGame.transform.localPosition = new Vector3(0, 0, m_DistanceFromCamera);
        
        m_ResetParentPointForABGame.transform.localEulerAngles = Vector3.zero;
    }

    void ExitGame()
    {
        print("ExitGame");
        MDLog.Log("===ExitGame===");
        GameGlobal.m_gamecontrol.ResetParameterWhenBack();
    }

    [Serializable]
    public class CustomParticleSystem
    {
        public bool m_IsMuti;
        public bool m_FollowMove;
        public ParticleSystem m_particleEffect;

        List<ParticleSystem> m_ParticleInstances = new List<ParticleSystem>();

        /// <summary>
        /// In multi mode, the first copy that is no longer alive is moved to the template's pose
        /// and reused. If every copy is alive, a new one is instantiated and added, so the pool
        /// grows to the largest number alive at once.
        /// </summary>
        public void Play(Transform thisTransform)
        {
            if (m_IsMuti)
            {
                ParticleSystem particleInstance = null;
                for (int i = 0; i < m_ParticleInstances.Count; i++)
                {
                    if (!m_ParticleInstances[i].IsAlive())
                    {
                        particleInstance = m_ParticleInstances[i];
                        particleInstance.transform.position = m_particleEffect.transform.position;
                        particleInstance.transform.eulerAngles = m_particleEffect.transform.eulerAngles;
                        break;
                    }
                }

                if (particleInstance == null)
                {
                    GameObject particleObject = Instantiate(m_particleEffect.gameObject, m_particleEffect.transform.position, m_particleEffect.transform.rotation) as GameObject;
                    particleInstance = particleObject.GetComponent<ParticleSystem>();

                    m_ParticleInstances.Add(particleInstance);
                }

                if (m_FollowMove)
                {
                    // Following copies go under the template's parent so they move with it. Others
                    // go under the passed transform. Either way the world pose is kept.
                    particleInstance.transform.SetParent(m_particleEffect.transform.parent);
                }
                else
                {
                    particleInstance.transform.SetParent(thisTransform);
                }
                particleInstance.Play();
            }
            else
            {
                m_particleEffect.Play();
            }
        }
    }
}
