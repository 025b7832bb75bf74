// Stand-in for the native tracking library milpc: what its camera sees, which the real library gets from the
// device camera. Only the start and the tests call it; libmilpc.so built from stubs/milpc answers it.
using System.Runtime.InteropServices;

public static class milpcStandIn {
  [DllImport("milpc", EntryPoint="MIL_StandIn_See")]
  static extern void MIL_StandIn_See(int markerIndex, double fill);

  [DllImport("milpc", EntryPoint="MIL_StandIn_SeeCodes")]
  static extern void MIL_StandIn_SeeCodes(string qr, string barcode);

  [DllImport("milpc", EntryPoint="MIL_StandIn_SeeFace")]
  static extern void MIL_StandIn_SeeFace(float x, float y, float size);

  // What See is given for a picture in view that is no marker: the camera shows it, and the tracker never finds it.
  public const int Picture = -2;

  // The camera sees the loaded marker markerIndex (0 = the first marker image loaded), a Picture, or nothing (-1); the
  // page spans this share of the picture's width (0.8 by default).
  public static void See(int markerIndex, double fill = 0.8) {
    MIL_StandIn_See(markerIndex, fill);
  }

  // The camera sees a QR code and a barcode with these texts (null: none).
  public static void SeeCodes(string qr, string barcode) {
    MIL_StandIn_SeeCodes(qr, barcode);
  }

  // A face in view: its centre (x, y) in the camera's picture (pixels, y down) and its width in pixels; size 0: none.
  public static void SeeFace(float x, float y, float size) {
    MIL_StandIn_SeeFace(x, y, size);
  }
}
