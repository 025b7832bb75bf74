/// <summary>
/// Enumerates video-region modes; it has a single member, whose value is zero.
/// </summary>
public enum tellalorVideoRegionMode {
  TELLALOR_VIDREG_MOTION
}
