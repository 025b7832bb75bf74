/*
 * Holds one tracked object's marker settings: its type, an array of named markers with region, QR
 * text and GPS coordinates, and inspector-hidden runtime state such as screen position, tracking
 * and visibility flags, a timer with a maximum of 20, and face or magnifier indices.
 */
using UnityEngine;

using System;

public class TrackerMarker : MonoBehaviour
{
    /// <summary>
    /// TEMPLATE is pinned to 1, so later members count up from 2 and CUBE is 9; reordering or
    /// inserting members changes these numbers.
    /// </summary>
    public enum Marker_Type { TEMPLATE =1, BARCODE_BORDER, QR_CODE, NFT_SINGLE_BOOK, NFT_POSTER, NFT_BASED_DB, NFT_BASED_QR, NFT_BASED_GPS, CUBE};

	[System.Serializable]
	public class GPS{
		public float LatDD;
		public float LonDD ;
	}
    
	[System.Serializable]
    public class Marker
    {    
        public string Name;        
        public string Region;
        public string QR;
        public GPS GPS;
        public bool Asset = true;


        public bool IsAsset(){ return Asset;}
    }
    public Marker_Type MarkerType = Marker_Type.TEMPLATE;
    public bool TrackCubeTopFace = true;
    public Marker[] Markers;
    [HideInInspector]
    public Vector2 Pos2D = new Vector2(0f, 0f);
    [HideInInspector]
    public bool Track;
    [HideInInspector]
    public int TrackTimer;
    public int TrackTimerMax = 20;
    [HideInInspector]
    public bool Visible;
    public bool LoadMarker = true;
    [HideInInspector]
    public bool Collided;
    [HideInInspector]
    public bool TopFaceLocked;
    [HideInInspector]
    public bool IsInMagnifier;
    [HideInInspector]
    public int TopFace = -1;
    [HideInInspector]
    public int InMagnifierIndex = -1;
    [HideInInspector]
    public bool PlayMovie;
    [HideInInspector]
    public int Index = -1;

    public bool SamePlaneAndMarkerSize = true;
}
