using UnityEngine;

/// <summary>
/// Pushes the inspector's tracking and debug flags, filter weight and color mode into
/// milpc.Options.
/// </summary>
public class TrackerOptions : MonoBehaviour {
    public TrackOptions trackOptions;
    public DebugOptions debugOptions;
    private tellalorTrackOptions Options;
    public double FilterWeight = 0.5;
    int colorARIndex = 1;

    [System.Serializable]
    public class TrackOptions
    {
        /// <summary>
        /// Will Detect mirror Markers by flipping the image over the x-axis.
        /// </summary>
        public bool MIRROR;
        /// <summary>
        /// Will sometime increase detection, should have no other visual impact
        /// </summary>
        public bool ADAPTIVETHRESHOLD;
        /// <summary>
        /// Will sometime improve detection, hisotgram equalization, should have no other visual impact
        /// </summary>
        public bool HIST_EQUALIZE;
        /// <summary>
        /// Will sometime improve detection, hisotgram based model thresholding, should have no other visual impact
        /// </summary>
        public bool MODEL_BASED_THRESH;
        /// <summary>
        /// will sometimes improve detection in low light by modeling background color, threshold image and then uses silhouette of object to find the marker
        /// </summary>
        public bool TRACK_FINGER;
        public bool TRACK_OPTICAL_FLOW;
        /// <summary>
        /// improves accuracy by using linefit to find exact outline of the marker, causes mixxy jitter
        /// </summary>
        public bool LINEFIT;
        public bool PT;
        /// <summary>
        /// Calibrate a camera using the known dimensions from detecting a markert to get 3D position.
        /// </summary>
        [HideInInspector]
        public bool CAMCALIBFROMMARKER;
        public bool FINDDISTORTEDMARKER;
        public bool INVERTMARKERCOLOR;
    }

    [System.Serializable]
    public class DebugOptions
    {
        public bool DEBUG_ADAPTIVETHRESHOLD;
        public bool DEBUG_HIST_EQUALIZE;
        public bool DEBUG_MODEL_BASED_THRESH;
        public bool DEBUG_TRACK_NORMAL;
        public bool DEBUG_TRACK_NFT_BASED;
        public bool DEBUG_TRACK_FINGER;
        public bool DEBUG_TRACK_OPTICAL_FLOW;
        public bool DEBUG_LINEFIT;
        [HideInInspector]
        public bool DEBUG_CAMCALIBFROMMARKER;
        public bool DEBUG_FINDDISTORTEDMARKER;
        public bool DEBUG_CONTOURS;
        public bool DEBUG_CUBE_FACES;
    } 
    /// <summary>
    /// Applying the options here means they are set before the first frame runs.
    /// </summary>
    private void Awake()
    {
        UpdateTrackerOptions();
    }
    // Update is called once per frame
    void Update () {
        UpdateTrackerOptions();
    }
    /// <summary>
    /// Only 0 and 1 change anything on the next update: 0 turns IsColAR off and 1 turns it on.
    /// </summary>
    public void EnableIsColorAR(int index)
    {
        colorARIndex = index;
        
    }
    /// <summary>
    /// Options is fetched again on every call, so the field always holds the object that was last
    /// written.
    /// </summary>
    public void UpdateTrackerOptions()
    {
        Options = milpc.Options;
        // One weight drives both the rotation filter and the translation filter.
        Options.FilterRotWeight = FilterWeight;
        Options.FilterTransWeight = FilterWeight;
        // Any index other than 0 or 1 leaves IsColAR at whatever value Options already holds.
        if (colorARIndex == 0)
        {
            Options.IsColAR = false;
        }
        else if (colorARIndex == 1)
        {
            Options.IsColAR = true;
        }
        // These two bits are read back from the current Options, not from the inspector, so
        // whatever state they had is kept.
        var ptBased = Options.TRACKOPT_IS_TRACK_NORMAL();
        var nftBased = Options.TRACKOPT_IS_TRACK_NFT_BASED();

        // Tracking flags go only in the first mask. For example, with MIRROR and LINEFIT checked
        // and both read-back bits false, the mask is TRACKOPT_ENABLE_MIRROR |
        // TRACKOPT_ENABLE_LINEFIT.
        int optionsmask1 = (ptBased ? milpc.TRACKOPT_ENABLE_TRACK_NORMAL : 0) |
        						(nftBased ? milpc.TRACKOPT_ENABLE_TRACK_NFT_BASED : 0) |
                                (trackOptions.MIRROR ? milpc.TRACKOPT_ENABLE_MIRROR : 0) |
                                (trackOptions.ADAPTIVETHRESHOLD ? milpc.TRACKOPT_ENABLE_ADAPTIVETHRESHOLD : 0) |
                                (trackOptions.HIST_EQUALIZE ? milpc.TRACKOPT_ENABLE_HIST_EQUALIZE : 0) |
                                (trackOptions.MODEL_BASED_THRESH ? milpc.TRACKOPT_ENABLE_MODEL_BASED_THRESH : 0) |
                                (trackOptions.TRACK_FINGER ? milpc.TRACKOPT_ENABLE_TRACK_FINGER : 0) |
                                (trackOptions.TRACK_OPTICAL_FLOW ? milpc.TRACKOPT_ENABLE_TRACK_OPTICAL_FLOW : 0) |
                                (trackOptions.LINEFIT ? milpc.TRACKOPT_ENABLE_LINEFIT : 0) |
                                	(trackOptions.CAMCALIBFROMMARKER ? milpc.TRACKOPT_ENABLE_CAMCALIBFROMMARKER : 0) |
                                (trackOptions.FINDDISTORTEDMARKER ? milpc.TRACKOPT_ENABLE_FINDDISTORTEDMARKER : 0) |
                                (trackOptions.INVERTMARKERCOLOR ? milpc.TRACKOPT_ENABLE_INVERT_MARKER_COLOR : 0) |
								0;
        // Debug flags go only in the second mask. A constant placed in the wrong mask reaches the
        // wrong argument.
        int optionsmask2 = (debugOptions.DEBUG_ADAPTIVETHRESHOLD ? milpc.TRACKOPT_ENABLE_DEBUG_ADAPTIVETHRESHOLD : 0) |
                            (debugOptions.DEBUG_HIST_EQUALIZE ? milpc.TRACKOPT_ENABLE_DEBUG_HIST_EQUALIZE : 0) |
                            (debugOptions.DEBUG_MODEL_BASED_THRESH ? milpc.TRACKOPT_ENABLE_DEBUG_MODEL_BASED_THRESH : 0) |
                            (debugOptions.DEBUG_TRACK_NORMAL ? milpc.TRACKOPT_ENABLE_DEBUG_TRACK_NORMAL : 0) |
                            (debugOptions.DEBUG_TRACK_NFT_BASED ? milpc.TRACKOPT_ENABLE_DEBUG_TRACK_NFT_BASED : 0) |
                            (debugOptions.DEBUG_TRACK_FINGER ? milpc.TRACKOPT_ENABLE_DEBUG_TRACK_FINGER : 0) |
                            (debugOptions.DEBUG_TRACK_OPTICAL_FLOW ? milpc.TRACKOPT_ENABLE_DEBUG_TRACK_OPTICAL_FLOW : 0) |
                            (debugOptions.DEBUG_LINEFIT ? milpc.TRACKOPT_ENABLE_DEBUG_LINEFIT : 0) |
                            (debugOptions.DEBUG_CAMCALIBFROMMARKER ? milpc.TRACKOPT_ENABLE_DEBUG_CAMCALIBFROMMARKER : 0) |
                            (debugOptions.DEBUG_FINDDISTORTEDMARKER ? milpc.TRACKOPT_ENABLE_DEBUG_FINDDISTORTEDMARKER : 0) |
                            (debugOptions.DEBUG_CONTOURS ? milpc.TRACKOPT_ENABLE_DEBUG_CONTOURS : 0) |
                            (debugOptions.DEBUG_CUBE_FACES ? milpc.TRACKOPT_ENABLE_DEBUG_CUBE_FACES : 0) |
                            0;
        Options.UpdateTrackOptions(optionsmask1, optionsmask2);
    }
}
