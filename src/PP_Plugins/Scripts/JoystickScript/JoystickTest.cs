/*
 * Starts joystick mode from a test folder under the data path: on Start it initializes
 * GameManager, waits for PreProcessData to load from that folder, then runs GameManager's
 * TestLoad.
 */
using System.Collections;
using GloBalScript;
using UnityEngine;

public class JoystickTest : MonoBehaviour 
{
    void Start()
    {
        StartCoroutine(TestLoad());
    }

    // Update is called once per frame
    void Update () 
    {
	
	}


    public IEnumerator TestLoad()
    {
        string configPath = string.Format(@"{0}/{1}", Application.dataPath, "Joy_Test");
        Debug.Log("==modelPath==" + configPath);
        JoystickTemplet.GameManager._Instance.Init();

        yield return StartCoroutine(PreProcessData.LoadPreProcessData(configPath));

        yield return StartCoroutine(JoystickTemplet.GameManager._Instance.TestLoad());
    }
}
