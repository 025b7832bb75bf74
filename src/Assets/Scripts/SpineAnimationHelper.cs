/*
 * Loads, plays, stops and destroys the 2D animations of pages, keeping one player per page folder.
 * PlayTwoDimension checks the folder for the JSON file and runs a coroutine. That coroutine
 * restarts an already loaded player, or creates a new one under the given parent and waits for its
 * LoadTwoDimensions; only then is the player added to m_LoadedPlayers. Stop halts pending loads
 * and hides loaded players, while ClearAll destroys every player and empties both collections.
 */
using QuaneLor;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 2D次元动画（Spine + 对话框）的管理：在识别图上加载并播放页面的二维动画，停止、清除
/// </summary>
public class SpineAnimationHelper : MonoBehaviour
{
    private static SpineAnimationHelper s_Instance;
    public static SpineAnimationHelper Instance
    {
        get
        {
            // Looks for a helper already in the scene before creating one. Awake takes the slot
            // only while it is still empty.
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType<SpineAnimationHelper>();
                if (s_Instance == null)
                {
                    s_Instance = new GameObject("SpineAnimationHelper").AddComponent<SpineAnimationHelper>();
                }
            }
            return s_Instance;
        }
    }

    /// <summary>
    /// Spine资源库目录（资源库中的角色 isResLib 从这里加载）
    /// </summary>
    public string SpineAnimationPath
    {
        get
        {
            // Built on first read, so a path set earlier wins. Setting null or empty brings the
            // default back on the next read.
            if (string.IsNullOrEmpty(m_SpineAnimationPath))
            {
                m_SpineAnimationPath = Application.persistentDataPath + "/" + TwoDimensionDefinitions.m_SpinePath;
            }
            return m_SpineAnimationPath;
        }
        set { m_SpineAnimationPath = value; }
    }
    private string m_SpineAnimationPath;

    /// <summary>
    /// 播放器模板（带对话框字体），为空时新建播放器
    /// </summary>
    [SerializeField]
    private TwoDimensionPlayer m_PlayerTemplate;

    /// <summary>
    /// 已加载的二维动画：页面目录 -> 播放器
    /// </summary>
    private Dictionary<string, TwoDimensionPlayer> m_Players = new Dictionary<string, TwoDimensionPlayer>();
    /// <summary>
    /// 资源已全部加载完毕的播放器
    /// </summary>
    private HashSet<TwoDimensionPlayer> m_LoadedPlayers = new HashSet<TwoDimensionPlayer>();

    void Awake()
    {
        if (s_Instance == null)
        {
            s_Instance = this;
        }
    }

    /// <summary>
    /// 外部设置Spine资源库目录
    /// </summary>
    public void SetSpineAnimationPath(string path)
    {
        SpineAnimationPath = path;
    }

    /// <summary>
    /// 页面目录下是否有二维动画
    /// </summary>
    public bool HasTwoDimension(string path)
    {
        return File.Exists(path + "/" + TwoDimensionDefinitions.m_JsonFileName);
    }

    /// <summary>
    /// 在parent（识别图）上加载并播放页面目录path的二维动画；已加载过则从头播放
    /// </summary>
    public void PlayTwoDimension(string path, Transform parent)
    {
        if (!HasTwoDimension(path))
        {
            Debug.Log("No Two Dimension Animation In : " + path);
            return;
        }
        StartCoroutine(OnPlayTwoDimension(path, parent));
    }

    private IEnumerator OnPlayTwoDimension(string path, Transform parent)
    {
        TwoDimensionPlayer player;
        // A player is rebuilt when the path is new, when its player was destroyed, or when its
        // load never finished, for example because Stop ended it early.
        if (!m_Players.TryGetValue(path, out player) || player == null || !m_LoadedPlayers.Contains(player))
        {
            if (player != null)
            {
                //上次加载未完成
                Destroy(player.gameObject);
            }
            player = CreatePlayer(path, parent);
            // Stored before loading so that a later call or ClearAll can reach a player that is
            // still loading.
            m_Players[path] = player;
            yield return StartCoroutine(player.LoadTwoDimensions(path));
            // A destroyed Unity object compares equal to null, so this catches a player destroyed
            // while loading.
            if (player == null)
            {
                //加载过程中被清除
                yield break;
            }
            m_LoadedPlayers.Add(player);
        }
        else
        {
            player.Stop();
        }
        // Reactivation is needed because Stop hides players.
        player.gameObject.SetActive(true);
        player.Play();
    }

    private TwoDimensionPlayer CreatePlayer(string path, Transform parent)
    {
        TwoDimensionPlayer player;
        if (m_PlayerTemplate != null)
        {
            player = Instantiate(m_PlayerTemplate);
        }
        else
        {
            player = new GameObject("TwoDimensionPlayer", typeof(RectTransform)).AddComponent<TwoDimensionPlayer>();
        }
        player.name = "TwoDimensionPlayer_" + Path.GetFileName(path);
        // Without a parent the player goes under this helper. Passing false keeps its local
        // values, so the pose set next is relative to the parent.
        player.transform.SetParent(parent != null ? parent : transform, false);
        player.transform.localPosition = Vector3.zero;
        // 平躺在识别图上、朝向观看者（同页面按钮的图标）
        player.transform.localEulerAngles = new Vector3(270f, 0f, 0f);
        return player;
    }

    /// <summary>
    /// 停止所有二维动画（保留已加载的资源）
    /// </summary>
    public void Stop()
    {
        // Ending coroutines cancels any load in progress. That player never enters
        // m_LoadedPlayers, so the next PlayTwoDimension for its path rebuilds it.
        StopAllCoroutines();
        foreach (TwoDimensionPlayer player in m_Players.Values)
        {
            if (player != null && m_LoadedPlayers.Contains(player) && player.gameObject.activeSelf)
            {
                player.StopAllCoroutines();
                player.Stop();
                player.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 停止二维动画中的所有声音
    /// </summary>
    public void StopSpineAnimaionAudio()
    {
        foreach (TwoDimensionPlayer player in m_Players.Values)
        {
            if (player == null)
            {
                continue;
            }
            // Passing true also reaches AudioSources on inactive objects, such as players hidden
            // by Stop.
            foreach (AudioSource audioSource in player.GetComponentsInChildren<AudioSource>(true))
            {
                audioSource.Stop();
            }
        }
    }

    /// <summary>
    /// 停止并销毁所有已加载的二维动画
    /// </summary>
    public void ClearAll()
    {
        StopAllCoroutines();
        foreach (TwoDimensionPlayer player in m_Players.Values)
        {
            if (player != null)
            {
                Destroy(player.gameObject);
            }
        }
        // Clearing after the loop avoids changing m_Players while its values are being enumerated.
        m_Players.Clear();
        m_LoadedPlayers.Clear();
    }
}
