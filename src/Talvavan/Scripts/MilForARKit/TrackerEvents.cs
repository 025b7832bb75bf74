/*
 * Relays tracking results to subscribers through static events: each instance method checks its
 * event for subscribers and, if there are any, invokes it with the same arguments. Because the
 * events are static, every TrackerEvents instance raises the same events, and a handler attached
 * once hears calls made through any instance. Raising an event with no subscribers does nothing.
 */
using UnityEngine;
using System;

/// <summary>
/// The tracking events. TrackerManager and VideoCam raise them through Globals.TrackEvents,
/// the book modes subscribe to the static events.
/// </summary>
public class TrackerEvents
{
	/// <summary>
	/// Handler shapes: marker events carry one marker, magnifier events add the magnifier index,
	/// recognition events carry an int ID, decode events the decoded text, and video-region events
	/// a sequence index, a region index and a Dir value.
	/// </summary>
	public delegate void MarkerEvent(TrackerMarker Marker);
	public delegate void MagnifierEvent(TrackerMarker Marker, int MagnifierIndex);
	public delegate void RecognitionEvent(int RecognitionID);
	public delegate void DecodeEvent(string Decoded);
	public delegate void VideoRegionActivatedEvent(int SequenceIdx, int RegionIdx, int Dir);
	
	public static event MarkerEvent WhenMarkerAppear;
	public static event MarkerEvent WhenMarkerDisappear;
	public static event MarkerEvent WhenMarkerPreAppear;
	public static event MarkerEvent WhenMarkerRotationChanged;
	public static event MarkerEvent WhenMarkerCollision;
	public static event MarkerEvent WhenCubeCollision;
	public static event MarkerEvent WhenCubeTopFaceChanged;
	public static event MarkerEvent WhenFingerAppear;
	public static event MagnifierEvent WhenMarkerEnterMagnifier;
	public static event MagnifierEvent WhenMarkerLeaveMagnifier;
	public static event RecognitionEvent WhenReadRecognitionEvent;
	public static event RecognitionEvent WhenReadRecognitionLostEvent;
	public static event RecognitionEvent WhenPreReadRecognitionEvent;
	public static event DecodeEvent WhenQRDecod;
	public static event DecodeEvent WhenBarcodeDecode;
	public static event VideoRegionActivatedEvent WhenVideoRegion;
	
	/// <summary>
	/// A screen area; a marker whose centre enters it is "in the magnifier".
	/// </summary>
	[Serializable]
	public class Magnifier
	{
		public Rect Rect;
		public int Index;
	}
	
	/// <summary>
	/// Starts as an empty array rather than null, so code that loops over Magnifiers needs no null
	/// check.
	/// </summary>
	public Magnifier[] Magnifiers = new Magnifier[0];
	
	/// <summary>
	/// The marker is taken by ref but never reassigned here, so handlers receive the caller's
	/// current value; the null check skips the call when no handler is attached, since invoking a
	/// null delegate would throw.
	/// </summary>
	public void MarkerAppearEvent(ref TrackerMarker Marker)
	{
		if(WhenMarkerAppear != null)
			WhenMarkerAppear(Marker);
	}
	
	public void MarkerDisappearEvent(ref TrackerMarker Marker)
	{
		if(WhenMarkerDisappear != null)
			WhenMarkerDisappear(Marker);
	}
	
	public void MarkerPreAppearEvent(ref TrackerMarker Marker)
	{
		if(WhenMarkerPreAppear != null)
			WhenMarkerPreAppear(Marker);
	}
	
	public void MarkerRotationChangedEvent(ref TrackerMarker Marker)
	{
		if(WhenMarkerRotationChanged != null)
			WhenMarkerRotationChanged(Marker);
	}
	
	public void MarkerCollisionEvent(ref TrackerMarker Marker)
	{
		if(WhenMarkerCollision != null)
			WhenMarkerCollision(Marker);
	}
	
	public void CubeCollisionEvent(ref TrackerMarker Marker)
	{
		if(WhenCubeCollision != null)
			WhenCubeCollision(Marker);
	}
	
	public void CubeTopFaceChangedEvent(ref TrackerMarker Marker)
	{
		if(WhenCubeTopFaceChanged != null)
			WhenCubeTopFaceChanged(Marker);
	}
	
	public void FingerAppearEvent(ref TrackerMarker Marker)
	{
		if(WhenFingerAppear != null)
			WhenFingerAppear(Marker);
	}
	
	/// <summary>
	/// Enter and leave share the MagnifierEvent shape, so one handler method can subscribe to both.
	/// </summary>
	public void MarkerEnterMagnifierEvent(ref TrackerMarker Marker, int MagnifierIndex)
	{
		if(WhenMarkerEnterMagnifier != null)
			WhenMarkerEnterMagnifier(Marker, MagnifierIndex);
	}
	
	public void MarkerLeaveMagnifierEvent(ref TrackerMarker Marker, int MagnifierIndex)
	{
		if(WhenMarkerLeaveMagnifier != null)
			WhenMarkerLeaveMagnifier(Marker, MagnifierIndex);
	}
	
	/// <summary>
	/// Recognition events take the ID by value, with no TrackerMarker involved.
	/// </summary>
	public void ReadRecognitionEvent(int RecognitionID)
	{
		if(WhenReadRecognitionEvent != null)
			WhenReadRecognitionEvent(RecognitionID);
	}
	
	public void ReadRecognitionLostEvent(int RecognitionID)
	{
		if(WhenReadRecognitionLostEvent != null)
			WhenReadRecognitionLostEvent(RecognitionID);
	}
	
	public void PreReadRecognitionEvent(int RecognitionID)
	{
		if(WhenPreReadRecognitionEvent != null)
			WhenPreReadRecognitionEvent(RecognitionID);
	}
	
	/// <summary>
	/// Forwards the decoded text to WhenQRDecod, the event named that way, while BarcodeDecodeEvent
	/// forwards to WhenBarcodeDecode.
	/// </summary>
	public void QRDecodeEvent(string Decoded)
	{
		if(WhenQRDecod != null)
			WhenQRDecod(Decoded);
	}
	
	public void BarcodeDecodeEvent(string Decoded)
	{
		if(WhenBarcodeDecode != null)
			WhenBarcodeDecode(Decoded);
	}
	
	/// <summary>
	/// Handlers receive the arguments in the same order: SequenceIdx, RegionIdx, Dir.
	/// </summary>
	public void VideoRegionEvent(int SequenceIdx, int RegionIdx, int Dir)
	{
		if(WhenVideoRegion != null)
			WhenVideoRegion(SequenceIdx, RegionIdx, Dir);
	}
}
