/*
 * A singleton UI root that builds a centred column of tag buttons from names. Each button is wired
 * to GameManager.PlayAction. Each button is joined by a Vectrosity line to the link point of the
 * brief with the same index. Start creates the buttons before the lines, because InitLines reads
 * m_Btns. LateUpdate recomputes the lines only when the screen size changes while the brief panel
 * is active.
 */
using UnityEngine;
using KeJian.Data;
using KeJian.Manager;
using UnityEngine.UI;
using Vectrosity;

public class MainUIRoot : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last instance to wake wins.
    /// </summary>
    public static MainUIRoot _Instance;

    public Sprite m_NotClickImg;
    public Sprite m_ClickImg;
    public GameObject m_BtnPrefab;
    public Briefs m_BriefCtrl;
    public Material m_LineMat;
    public float m_LineWidth = 1;
    public float m_Spacing;

    private Button[] m_Btns;
    public string[] m_TestBtnNames;

    public string[] TestBtnNames
    {
        get { return m_TestBtnNames; }
        set { m_TestBtnNames = value; }
    }

    void Awake()
    {
        _Instance = this;
    }

    void Start()
    {
        InitBtns(m_TestBtnNames);
        InitLines(m_Btns, m_BriefCtrl.m_Briefs);
    }

    /// <summary>
    /// Start at zero, so the first LateUpdate with an active brief panel always redraws.
    /// </summary>
    int m_ScreenWidth;
    int m_ScreenHeight;
    void LateUpdate()
    {
        UpdateLine(m_Btns, m_BriefCtrl.m_Briefs);
    }

	#region 标签按钮部分

	public void OnClickBtn(int index)
	{
		GameManager._Instance.PlayAction (index );
	}

	public void InitBtns(string[] btnNames = null)
    {
        // With no names, m_Btns is empty and no lines get drawn.
        if (btnNames == null)
        {
            m_Btns = new Button[0];
            return;
        }

        // Overwrites the last entry of the caller's array in place; an empty array makes this
        // index -1 and throws.
        btnNames[btnNames.Length - 1] = GenelDefine.AUTOPLAYBTNNAME;
        
        m_Btns = new Button[btnNames.Length];
        for (int i = 0; i < btnNames.Length; i++)
		{
            var btnObj = Instantiate(m_BtnPrefab, Vector3.zero, Quaternion.identity) as GameObject;
            btnObj.name = "TagButton" + i;
            btnObj.transform.SetParent(transform);
            btnObj.transform.localScale = Vector3.one;
            
            var btnText = btnObj.GetComponentInChildren<Text>(); 
            btnText.text = btnNames[i];
            
            // A per-iteration copy, so each lambda captures its own index instead of the shared
            // loop variable.
            int actionIndex = i;
            Button thisBtn = btnObj.gameObject.GetComponent<Button>();
            m_Btns[i] = thisBtn;
            thisBtn.onClick.RemoveAllListeners();
            // Every button but the last plays its own index; the last plays action 0.
            if (actionIndex<btnNames.Length - 1)
            {
                thisBtn.onClick.AddListener(() => { OnClickBtn(actionIndex);});
            }
            else
            {
                thisBtn.onClick.AddListener(() => { OnClickBtn(0); });
            }
        }
        
        SetBtnPos(btnNames.Length);
    }

    /// <summary>
    /// Centres the column: height 40 plus spacing 10 for 3 buttons gives y = 50, 0, -50; it
    /// positions children by order, not through m_Btns.
    /// </summary>
    void SetBtnPos(int length)
    {
        float maxIndex = length-1;
        float btnHeight = m_BtnPrefab.GetComponent<RectTransform>().rect.height + m_Spacing;
        float offset = btnHeight * maxIndex / 2;

        for (int i = 0; i <= maxIndex; i++)
        {
            transform.GetChild(i).localPosition = new Vector3(0, offset - i * btnHeight, 0);
        }
    }

    public void ToggleBtn(bool enable)
    {
        for (int i = 0; i < m_Btns.Length; i++)
		{
            m_Btns[i].gameObject.SetActive(enable);
        }

        m_BriefCtrl.gameObject.SetActive(enable);
    }
	#endregion

	#region 线段部分
    VectorLine[] m_Lines;
    void InitLines(Button[] btns,Briefs.Brief[] briefs)
    {
        // Sized by brief count; only indexes below both counts receive a line.
        m_Lines = new VectorLine[briefs.Length];
        for (int i = 0; i < btns.Length; i++)
        {
            if (i < briefs.Length)
            {
                int index = i;
                // The button's second child is where the line starts.
                Transform trans1 = btns[index].transform.GetChild(1);

                Vector3[] positions = GetLinePostions(trans1, briefs[index].m_LinkPoint, index, btns.Length - 1);
                m_Lines[index] = new VectorLine("line" + index, positions, m_LineMat, m_LineWidth, Vectrosity.LineType.Continuous, Joins.Fill);
                DrawLine(positions, m_Lines[index]);
            }
        }
    }

    /// <summary>
    /// Copies only as many points as both arrays hold, then redraws in 3D.
    /// </summary>
    void DrawLine(Vector3[] postions,VectorLine vl)
    {
        for (int i = 0; i < postions.Length && i < vl.points3.Length; i++)
        {
            vl.points3[i] = postions[i];
        }
        vl.Draw3D();
    }

    /// <summary>
    /// The middle points share one x: p1.x 0, p2.x 10 and break 0.3 give 3 and 10-7 = 3. This
    /// yields horizontal, vertical and horizontal segments, all at p1's z.
    /// </summary>
    Vector3[] GetLinePostions(Transform trans1, Transform trans2, int index, int length)
    {
        Vector3 p1 = trans1.position;
        Vector3 p2 = trans2.position;
        float A = GetLineBreakPoint(index, length);
        float xOffset = (p2.x - p1.x) * A;
        float xOffset2 = (p2.x - p1.x) * (1 - A);
        Vector3 p3 = new Vector3(p1.x + xOffset, p1.y, p1.z);
        Vector3 p4 = new Vector3(p2.x - xOffset2, p2.y, p1.z);
        return new Vector3[] { p1, p3, p4, p2 };
    }

    /// <summary>
    /// Folds the index ratio so middle buttons break furthest: length 3 becomes 4. Indexes 1, 2 and
    /// 3 then give 0.25, 0.5 and 0.25, doubled to 0.5, 1 and 0.5 of the min-max range.
    /// </summary>
    float GetLineBreakPoint(int index,int length)
    {
        if (length%2==1)
        {
            length++;
        }
        float scope = m_BriefCtrl.m_MaxOffSet - m_BriefCtrl.m_MinOffSet;
        float percent = (float)index/(float) length;

        if (percent > 0.5f)
        {
            percent = 1 - percent;
        }

        return m_BriefCtrl.m_MinOffSet + scope * percent * 2;

    }

    void UpdateLine(Button[] btns, Briefs.Brief[] briefs)
    {
        if (m_BriefCtrl.gameObject.activeInHierarchy)
        {
            // Button positions shift when the resolution changes, so lines are recomputed only
            // then.
            if (Screen.width != m_ScreenWidth || Screen.height != m_ScreenHeight)
            {
                for (int i = 0; i < m_Lines.Length && i < btns.Length; i++)
                {
                    int index = i;
                    Transform trans1 = btns[index].transform.GetChild(1);

                    Vector3[] positions = GetLinePostions(trans1, briefs[index].m_LinkPoint, index, btns.Length - 1);

                    DrawLine(positions, m_Lines[index]);
                }
                m_ScreenWidth = Screen.width;
                m_ScreenHeight = Screen.height;
            }
        }
    }
	#endregion
}
