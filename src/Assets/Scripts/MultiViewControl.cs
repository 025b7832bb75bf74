/*
 * Switches the camera between preset viewpoints by pulling the camGrandparent object toward the
 * selected viewpoint object every frame. ReadMultiViewObjectsCount must run first: it caches the
 * viewpoint objects and per-view settings from SetMultiViewGameobjects on this object, then
 * reports the count through GameInteraction.MsgShowMultiViewButton. SwitchAndUpdateCameraPosition
 * takes a 1-based view number as a string. Entering a view removes gyro control, stops model
 * updates and puts that view's listed objects on layer 10; leaving it puts them back on layer 0.
 * "0" exits, resets the camera parent and adds gyro control back.
 */
using UnityEngine;

public class MultiViewControl : MonoBehaviour
{
    private SetMultiViewGameobjects      m_setmultiviewgameobjects;
	private GameObject[]				 multiViewGameObjects;
	private int      					 multiViewObjectsCount;
    private int                          multiViewSettingsCount;
	/// <summary>
	/// 1-based number of the active view; 0 means no view is active.
	/// </summary>
	private int                          multiViewIndex;
    private bool                         isUpdateCameraPos;
    private GameObject                   camGrandparentObject;
    private GyroGameUpdate               m_gyrogameupdate;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isUpdateCameraPos == true)
            UpdateCameraPosition();
    }

    public void ReadMultiViewObjectsCount()
    {
        m_gyrogameupdate = Camera.main.GetComponent<GyroGameUpdate>();
        m_setmultiviewgameobjects = transform.GetComponent<SetMultiViewGameobjects>();

        camGrandparentObject = GameObject.Find("camGrandparent");
        // Without the component, or with an empty list, the counts stay 0 and no button message is
        // sent.
        if (m_setmultiviewgameobjects != null && m_setmultiviewgameobjects.multiViewGameObjects.Length > 0)
            {
                multiViewObjectsCount     = m_setmultiviewgameobjects.multiViewGameObjects.Length;
                multiViewGameObjects      = m_setmultiviewgameobjects.multiViewGameObjects;
                // There can be fewer settings than viewpoint objects; views past the end of the
                // settings have no ignore list.
                multiViewSettingsCount    = m_setmultiviewgameobjects.multiViewSettings.Length;

                GameInteraction.MsgShowMultiViewButton(multiViewObjectsCount);
            }

    }

    public void SwitchAndUpdateCameraPosition(string index)
    {
        // restore ignore objects layer before switch
        if (multiViewIndex !=0 && multiViewIndex-1 < multiViewSettingsCount)
        {
            // Runs before multiViewIndex is replaced, so it puts the previous view's ignored
            // objects back on layer 0.
            int ignoreGameObjectscount = m_setmultiviewgameobjects.multiViewSettings[multiViewIndex-1].ignoreGameObjects.Length;
            if (ignoreGameObjectscount > 0)
                for (int j = 0; j < ignoreGameObjectscount; j++)
                {
                    m_setmultiviewgameobjects.multiViewSettings[multiViewIndex - 1].ignoreGameObjects[j].layer = 0;
                }
        }

        // The view number is parsed with int.Parse, which throws on text that is not a number.
        int iIndex = int.Parse(index);

        // exit multiview
        if (iIndex == 0)
        {
            multiViewIndex = iIndex;
            isUpdateCameraPos = false;

            ResetCameraPosAndIgnoreObjectsLayer();
        }
        // goto multiview    
        else 
        {
            // remove Gyro
            GestureControlForARGyro gestureControlForARGyro = transform.GetComponent<GestureControlForARGyro>();
            if (gestureControlForARGyro != null)
            {
                Destroy(gestureControlForARGyro);
            }
            
            // remove Auto rotation or rotation directioon control	
            FourDExperienceModelControl model = transform.GetComponent<FourDExperienceModelControl>();
            if (model != null)
                model.StopUpdateModelTransformPos();

            multiViewIndex = iIndex;
            // if objectsignore
            if (multiViewIndex-1 < multiViewSettingsCount)
            {
                int ignoreGameObjectscount = m_setmultiviewgameobjects.multiViewSettings[multiViewIndex - 1].ignoreGameObjects.Length;
                if (ignoreGameObjectscount > 0)
                    for (int j = 0; j < ignoreGameObjectscount; j++)
                    {
                        // Objects ignored by the selected view go to layer 10 until the next
                        // switch or exit puts them back on 0.
                        m_setmultiviewgameobjects.multiViewSettings[multiViewIndex - 1].ignoreGameObjects[j].layer = 10;
                    }
            }

            if (camGrandparentObject != null)
            {
                // Jumps straight to the viewpoint; Update then keeps lerping toward the same
                // point.
                camGrandparentObject.transform.position = multiViewGameObjects[multiViewIndex - 1].transform.position;
            }

            // Keeps Update pulling the camera parent toward the view every frame, which holds it
            // there.
            isUpdateCameraPos = true;
        }
        
    }

    private void ResetCameraPosAndIgnoreObjectsLayer()
    {
        if (camGrandparentObject != null)
        {
            // Detaches the camera parent and places it at (0, 25, 0).
            camGrandparentObject.transform.parent = null;
            // reset pos
            camGrandparentObject.transform.position = new UnityEngine.Vector3(0, 25, 0);
        }   
        // restore object layers
        if (multiViewSettingsCount > 0)
            for (int i = 0; i < multiViewSettingsCount; i++)
            {
                int ignoreGameObjectscount = m_setmultiviewgameobjects.multiViewSettings[i].ignoreGameObjects.Length;
                if (ignoreGameObjectscount > 0)
                    for (int j = 0; j < ignoreGameObjectscount; j++)
                    {
                        m_setmultiviewgameobjects.multiViewSettings[i].ignoreGameObjects[j].layer = 0;
                    }
            }

        // Restores the model's rotation and scale, then a new GestureControlForARGyro is added to
        // replace the one removed on entry.
        FourDExperienceModelControl model = transform.GetComponent<FourDExperienceModelControl>();
        if (model != null)
            model.InitModelTransformRotAndScale();

        // reset Gyro
	   	transform.gameObject.AddComponent<GestureControlForARGyro>();	
    }

    private void  UpdateCameraPosition()
    {
        if (multiViewIndex - 1 < multiViewObjectsCount && camGrandparentObject!=null)
        {
            UnityEngine.Vector3 endPos = multiViewGameObjects[multiViewIndex - 1].transform.position;
            // t = deltaTime × 10; at 60 fps that is about 0.17, so each frame covers roughly 17%
            // of the remaining distance and eases in without snapping.
            camGrandparentObject.transform.position = UnityEngine.Vector3.Lerp(camGrandparentObject.transform.position, endPos,
                                                       UnityEngine.Time.deltaTime * 10.0f);
        }
    }
}
