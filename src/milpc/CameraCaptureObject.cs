/// <summary>
/// Capture source values numbered by position; WEBCAM, the only member, is 0.
/// </summary>
public enum CameraCaptureObject {
  WEBCAM
}
