/// <summary>
/// Pixel formats numbered by position: YUY2 is 0 and RGB24 is 1.
/// </summary>
public enum CameraPixelFormat {
  YUY2,
  RGB24
}
