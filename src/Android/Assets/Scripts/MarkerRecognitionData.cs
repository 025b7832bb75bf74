/// <summary>
/// Plain value holder; markerIndex starts at -1, the other fields at 0.
/// </summary>
public class MarkerRecognitionData
{
	public int recognitionTrackCount;
	public int markerIndex;
	public int markerFraction;
	
	public MarkerRecognitionData()
	{
		recognitionTrackCount = 0;
		markerIndex = -1;
	}
}
