// The old KeJian lesson-UI test ("kejian-ui"): MainUIRoot makes a column of tag buttons from its test names and joins
// each to its brief panel (Briefs) with a line; the last button plays them all. A tag button plays its knowledge point on
// the lesson's GameManager, which the main scene's courseware book makes when the host opens a lesson, so the UI sits on
// the main scene.
using UnityEngine;
using UnityEngine.UI;

namespace DreamBookStart
{
    public static partial class DeveloperScenes
    {
        // The lesson's knowledge points and their briefs; the last name becomes the "play all" button.
        static readonly string[] k_Tags = { "Roots", "Stem", "Leaves", "" };
        static readonly string[] k_Briefs = { "Roots take water from the soil.", "The stem carries water up to the leaves.", "Leaves make food from sunlight." };

        public static void KeJianUI()
        {
            MainScene.Build();
            GameObject canvas = KjChild("Canvas", null);
            canvas.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            canvas.AddComponent<GraphicRaycaster>();

            // The tag button: its label (child 0) and the point its line starts from (child 1), on its right edge.
            GameObject prefabs = new GameObject("KeJianUIPrefabs");
            prefabs.SetActive(false);
            GameObject button = KjChild("TagButton", prefabs.transform);
            button.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 60);
            button.AddComponent<Image>();
            button.AddComponent<Button>();
            KjChild("Text", button.transform).AddComponent<Text>();
            KjChild("LinkPoint", button.transform).transform.localPosition = new Vector3(100, 0, 0);

            // The brief panels on the right, each with its text and the point its line ends at, on its left edge.
            GameObject briefs = KjChild("Briefs", canvas.transform);
            briefs.transform.localPosition = new Vector3(150, 0, 0);
            Briefs briefCtrl = briefs.AddComponent<Briefs>();
            briefCtrl.m_Briefs = new Briefs.Brief[k_Briefs.Length];
            for (int i = 0; i < k_Briefs.Length; i++)
            {
                GameObject panel = KjChild("Brief" + i, briefs.transform);
                panel.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 120);
                panel.transform.localPosition = new Vector3(150, 160 - 160 * i, 0);
                panel.AddComponent<Image>();
                KjChild("Text", panel.transform).AddComponent<Text>().text = k_Briefs[i];
                GameObject link = KjChild("LinkPoint", panel.transform);
                link.transform.localPosition = new Vector3(-150, 0, 0);
                briefCtrl.m_Briefs[i] = new Briefs.Brief { m_LinkPoint = link.transform };
            }

            GameObject root = KjChild("MainUIRoot", canvas.transform);
            root.transform.localPosition = new Vector3(-200, 0, 0);
            MainUIRoot mainUI = root.AddComponent<MainUIRoot>();
            mainUI.m_BtnPrefab = button;
            mainUI.m_BriefCtrl = briefCtrl;
            mainUI.m_LineMat = new Material(Shader.Find("Unlit/Color")) { name = "Line" };
            mainUI.m_LineWidth = 2;
            mainUI.m_Spacing = 20;
            mainUI.m_TestBtnNames = (string[])k_Tags.Clone();
        }

        static GameObject KjChild(string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            if (parent != null) go.transform.SetParent(parent, false);
            return go;
        }
    }
}
