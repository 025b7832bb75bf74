/*
 * Coordinates a list of MagicModelSystem_v1 models so that only the touched one runs its touch
 * event. Every touch first calls StartMoveToObj on the model, then stops all rotations and idles
 * the pausable models. The touch event fires unless the same model is touched again while a listed
 * model of that name has not finished. Touched car models replace LastCar after the previous car
 * is sent back. Every few frames, Update toggles particle objects by their distance to a named
 * object.
 */
using UnityEngine;

public class MagicModelSystemControl_v1 : MonoBehaviour
{
    public MagicModelSystem_v1[] MagicModelSystemList;
    GameObject TempCheckObj;
    public GameObject LastCar;

    int MagicModelSystemListLength;
    public GameObject FollowCameraObj;
    GameObject ShowOrCloseCheckObj;
    public GameObject[] ShowOrCloseObjList;
    public float Distance;
    public string ShowOrCloseCheckObjName = string.Empty;
    public float ShowOrCloseObjTime = 3f;


    void Start()
    {
        Application.targetFrameRate = 60;

        // StopAllEvent and ColliderEventControl loop over this cached count, so Start must run
        // before a touch is handled.
        MagicModelSystemListLength = MagicModelSystemList.Length;

        if (FollowCameraObj != null)
        {
            FollowCameraObj.transform.parent = GameObject.Find("Main Camera").transform;
        }
    }



    void Update()
    {
        // With the default ShowOrCloseObjTime of 3, the float remainder is zero on frames 3, 6 and
        // 9, so the distance check runs every third frame.
        if (Time.frameCount % ShowOrCloseObjTime == 0)
        {
            // An empty name turns off the whole show-or-hide pass.
            if (ShowOrCloseCheckObjName == string.Empty)
                return;

            ShowOrCloseCheckObj = GameObject.Find(ShowOrCloseCheckObjName);

            for (int i = 0; i < ShowOrCloseObjList.Length; i++)
            {
                // Strictly inside Distance the object is activated before Play; otherwise its
                // particles stop before it is deactivated.
                if(Vector3.Distance(ShowOrCloseCheckObj.transform.position, ShowOrCloseObjList[i].transform.position) < Distance)
                {
                    ShowOrCloseObjList[i].gameObject.SetActive(true);
                    ShowOrCloseObjList[i].GetComponent<ParticleSystem>().Play();
                }              
                else
                {
                    ShowOrCloseObjList[i].GetComponent<ParticleSystem>().Stop();
                    ShowOrCloseObjList[i].gameObject.SetActive(false);
                }                   
            }
        } 
    }


    public void RestParameter()
    {
        FollowCameraObj.transform.parent = transform.parent;
    }


    public void ColliderEventControl(GameObject model)
    {
        // This runs before the duplicate check below, so StartMoveToObj happens even when the
        // touch event is skipped.
        model.GetComponent<MagicModelSystem_v1>().StartMoveToObj();

        StopAllEvent();

        if (TempCheckObj == null)
        {
            model.GetComponent<MagicModelSystem_v1>().TouchEvent(LastCar);
        }
        else if (model.name != TempCheckObj.name)
        {
            model.GetComponent<MagicModelSystem_v1>().TouchEvent(LastCar);
        }
        else
        {
            for (int i = 0; i < MagicModelSystemListLength; i++)
            {
                // If the same model is still unfinished, the method returns here, leaving
                // TempCheckObj and LastCar unchanged.
                if (MagicModelSystemList[i].gameObject.name.Equals(model.name) && !MagicModelSystemList[i].TestIsPlayFinal)
                    return;
            }

            model.GetComponent<MagicModelSystem_v1>().TouchEvent(LastCar);
        }

        TempCheckObj = model;

        if (model.GetComponent<MagicModelSystem_v1>().AnimalSystem_v1.IsCar)
        {
            // The old car is sent back before the touched car becomes LastCar.
            LastCar.GetComponent<MagicModelSystem_v1>().DidMoveBackCar();
            LastCar = model;
        }
    }


    void StopAllEvent()
    {

        for (int i = 0; i < MagicModelSystemListLength; i++)
        {
            MagicModelSystemList[i].StopRotateAround();

            if (MagicModelSystemList[i].PathSystem_v1.IsCanPause)
                MagicModelSystemList[i].PlayIdleAni();
        }
    }

    void OnDisable()
    {
        if (FollowCameraObj != null)
        {
            // After Start the follower is a child of the camera, so it is not removed along with
            // this object and must be destroyed here.
            Destroy(FollowCameraObj);
        }
    }
}
