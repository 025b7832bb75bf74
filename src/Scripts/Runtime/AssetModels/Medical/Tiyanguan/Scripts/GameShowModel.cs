/*
 * Passes UI events to the NormalGameController on the same GameObject: it runs one operation of
 * the current level as a coroutine, or sets the level index and calls MessageBegin, or asks the
 * global game control to show the model. Start must run first so norgame is set.
 */
using UnityEngine;
using NormalGameController = NormalGameController_v201;
using UnityEngine.UI;
public class GameShowModel : MonoBehaviour
{
    NormalGameController norgame;
    // Use this for initialization
    void Start()
    {
        Debug.Log("====Start====");
        norgame = GetComponent<NormalGameController>();
    }
    public void ShowModel()
    {
        GameGlobal.m_gamecontrol.Gameshowmodel();
    }
    public void ButtonClickEvent(int index)
    {
        Debug.Log("====ButtonClickEvent====");
        
        StartCoroutine(norgame.DoOneOperation(norgame.Levels[norgame.levelindex].Operations[index]));
    }
    public void ChangeLevel(int levelindex)
    {
        norgame.levelindex = levelindex;
        norgame.MessageBegin();
    }
}
