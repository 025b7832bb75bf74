/// <summary>
/// Capture type values numbered by position; VIDEO, the only member, is 0.
/// </summary>
public enum CameraCaptureType {
  VIDEO
}
