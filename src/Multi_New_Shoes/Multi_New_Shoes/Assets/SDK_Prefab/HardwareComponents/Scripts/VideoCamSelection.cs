/*
 * Lets the user choose one of the cameras the plugin reports as a newline-separated list. Awake
 * marks whether no camera or several cameras exist and restores an earlier choice from a text file
 * whose entire content matches a listed name. OnGUI draws a camera dropdown and a Select Camera
 * button only while no camera is found, or while several are found and none is chosen. A single
 * camera is selected automatically. Pressing the button sets SelectionDone and, when
 * SaveCameraSelected is set, writes the chosen name to the file.
 */
using UnityEngine;

public class VideoCamSelection : MonoBehaviour
{
    [HideInInspector]
    public bool NoVideoCamDetected = false;

    [HideInInspector]
    public bool SeveralVideoCamsDetected = false;

    [HideInInspector]
    public int SelectionIndex = 0;

    [HideInInspector]
    public bool SelectionDone = false;

    public bool SaveCameraSelected = true; //Decides if to save the selected camera automatically in a file to reuse the next time the application starts.

    /// <summary>
    /// Relative path, so it resolves against the process working directory.
    /// </summary>
    private string VideoCamSelectionFile = "VideoCamSelection.txt";
    private bool ShowVideoCamSelection = false;
    private int LastSelection = 0;
    private Vector2 ScrollViewVector = Vector2.zero;
    private string SelectionString = string.Empty;
    private string CameraText = "Please choose a camera and click on the Select Camera button";

    private void Awake()
    {
        ADLog.Log("---------selection---------");
	    string VideoCamsSupported = GameUtils.VecUChar2String(milpc.MILThread_GetAvailableCameras());
	    // Splitting an empty list yields one empty entry, so an empty first entry means no camera.
	    string[] VideoCamsArray = VideoCamsSupported.Split('\n');
        SelectionString = VideoCamsArray[0];
        ADLog.Log("camera length ---------"+VideoCamsArray.Length);
        if (SelectionString == string.Empty)
        {
            NoVideoCamDetected = true;
            CameraText = "No camera detected! Please attach a camera to the computer.";
        }
        else if (VideoCamsArray.Length > 1)
        {
            SeveralVideoCamsDetected = true;
        }

        // The whole file content must equal a camera name exactly; if several entries match, the
        // last one wins.
        if (System.IO.File.Exists(VideoCamSelectionFile))
        {
            System.IO.TextReader sr = new System.IO.StreamReader(VideoCamSelectionFile);
            string Selected = sr.ReadToEnd();
            sr.Close();
            for (int i = 0; i < VideoCamsArray.Length; ++i)
            {
                if (Selected == VideoCamsArray[i])
                {
                    SelectionIndex = i;
                    SelectionDone = true;
                }
            }
        }
    }

    private void OnGUI()
    {
        // Rereads the camera list every GUI event, so cameras plugged in or removed while the
        // dialog is open are picked up.
        if (NoVideoCamDetected || (SeveralVideoCamsDetected && !SelectionDone))
        {
            string VideoCamsSupported = GameUtils.VecUChar2String(milpc.MILThread_GetAvailableCameras());
            string[] VideoCamsArray = VideoCamsSupported.Split('\n');
            // Each entry gets a 30-pixel row; for example, three cameras give a 90-pixel list.
            int ButtonLength = 30 * VideoCamsArray.Length;

            bool noMatch = false;
            // noMatch is set when the current selection is still in the list; when it is not, the
            // selection falls back to the first entry and the prompt text is refreshed.
            for (int i = 0; i < VideoCamsArray.Length; ++i)
                if (SelectionString == VideoCamsArray[i])
                    noMatch = true;
            if (!noMatch)
            {
                SelectionString = VideoCamsArray[0];
                SelectionIndex = LastSelection = 0;
                if (SelectionString == string.Empty)
                {
                    CameraText = "No camera detected! Please attach a camera to the computer.";
                }
                else
                {
                    CameraText = "Please choose a camera and click on the Select Camera button.";
                }
            }

            // With exactly one non-empty camera name, selection finishes without user input.
            if (VideoCamsArray.Length == 1 && SelectionString != string.Empty)
            {
                NoVideoCamDetected = false;
                SeveralVideoCamsDetected = false;
                SelectionIndex = 0;
                SelectionDone = true;
            }

            GUIStyle textStyle = new GUIStyle();
            textStyle.fontSize = 20;
            textStyle.normal.textColor = Color.black;
            GUI.Label(new Rect(100, 70, 700, 30), CameraText, textStyle);

            if (GUI.Button(new Rect(100, 100, 400, 30), SelectionString))
            {
                ShowVideoCamSelection = !ShowVideoCamSelection;
                LastSelection = SelectionIndex;
            }

            if (ShowVideoCamSelection)
            {
                ScrollViewVector = GUI.BeginScrollView(new Rect(100, 140, 400, ButtonLength), ScrollViewVector, new Rect(0, 0, 370, ButtonLength), false, true);
                // A click on a different row closes the dropdown and shows that camera's name on
                // the button.
                SelectionIndex = GUI.SelectionGrid(new Rect(0, 0, 370, ButtonLength), SelectionIndex, VideoCamsArray, 1);
                if (SelectionIndex != LastSelection)
                {
                    ShowVideoCamSelection = false;
                    SelectionString = VideoCamsArray[SelectionIndex];
                }
                GUI.EndScrollView();
            }

            // The Select Camera button is disabled while there is no camera name to choose.
            if (SelectionString == string.Empty)
                GUI.enabled = false;

            if (GUI.Button(new Rect(515, 100, 135, 30), "Select Camera"))
            {
                SelectionDone = true;
                if (SaveCameraSelected)
                    System.IO.File.WriteAllText(VideoCamSelectionFile, SelectionString);
            }
        }
    }
}
