/*
 * Reports whether the app was scanned in portrait or landscape, asking GameInteraction once and
 * caching the answer. GetInstace lazily creates one shared instance. GetOritationTYPE queries only
 * while the cached value is None, maps "Portrait" and "Landscape" to the enum, and for landscape
 * also sets the game control's isHeng flag.
 */
using UnityEngine;

public class OritationController : MonoBehaviour {
    const string Landscape = "Landscape";
    const string Portrait = "Portrait";
    static OritationController m_OritationController;

	private Oritation_TYPE m_Oritation_TYPE = Oritation_TYPE.None;
    OritationController() 
	{
    }

    public static OritationController GetInstace() 
	{
        if (m_OritationController == null)
		{
            m_OritationController = new OritationController();
        }
        return m_OritationController;
    }

    public Oritation_TYPE GetOritationTYPE()
    {
        if (m_Oritation_TYPE == Oritation_TYPE.None)
		{
            string str = GameInteraction.GetScanOritation();
            // Any other string leaves the value None, so the next call asks again.
            switch (str) 
			{
                case Portrait:
                    
                    m_Oritation_TYPE = Oritation_TYPE.Portrait;
                   
                    break;
                case Landscape:
                    
                    m_Oritation_TYPE = Oritation_TYPE.Landscape;
                    GameGlobal.m_gamecontrol.isHeng = true;
                    break;
            }
        }

        Debug.Log("===m_Oritation_TYPE==="+ m_Oritation_TYPE);
        return m_Oritation_TYPE;
    }

    void Start ()
    {
	}

	void Update () 
	{
	}
}
