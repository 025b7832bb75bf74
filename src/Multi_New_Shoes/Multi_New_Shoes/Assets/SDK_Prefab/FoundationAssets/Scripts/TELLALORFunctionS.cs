using UnityEngine;
using System;

/// <summary>
/// Helpers of the camera background: where the video sits in its texture, the camera's field of view.
/// </summary>
public static class TELLALORFunctionS
{
    // 1 while the camera image is mirrored (front camera)
    public static int mirroring = 0;

    /// <summary>
    /// The part of the (power of two) texture the video fills: x,y = scale, z,w = offset of the texture coordinates.
    /// </summary>
    public static Vector4 GetVideoPlaneSize(Texture2D Tex, int TexWidth, int TexHeight, int Width, int Height)
    {
        if (TexWidth <= 0 || TexHeight <= 0)
            return new Vector4(1.0f, 1.0f, 0.0f, 0.0f);
        return new Vector4((float)Width / TexWidth, (float)Height / TexHeight, 0.0f, 0.0f);
    }

    /// <summary>
    /// Shows the video texture on the material, cut to the video's part of it.
    /// </summary>
    public static void SetVideoPlaneSize(Material Mat, Texture2D Tex, Vector4 Size)
    {
        if (Mat == null)
            return;
        Mat.mainTexture = Tex;
        Mat.mainTextureScale = new Vector2(Size.x, Size.y);
        Mat.mainTextureOffset = new Vector2(Size.z, Size.w);
    }

    /// <summary>
    /// The vertical field of view (degrees) of a projection matrix.
    /// </summary>
    public static float GetFOVFromMaterix(Matrix4x4 m)
    {
        return 2.0f * Mathf.Atan(1.0f / m[1, 1]) * Mathf.Rad2Deg;
    }
}
