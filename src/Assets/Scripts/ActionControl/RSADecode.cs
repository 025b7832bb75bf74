/// <summary>
/// RSA 加密包的识别与解码（与 TaltaVel.ByteHelper 同一格式）
/// </summary>
public static class RSADecode
{
    /// <summary>
    /// 是否是rsa加密（头部 "RSAEnCode"，是则去掉头部）
    /// </summary>
    public static bool DefineIsRSA(ref byte[] bytes)
    {
        return TaltaVel.ByteHelper.DefineIsRSA(ref bytes);
    }

    /// <summary>
    /// 解码字节数组，返回解码后的字节
    /// </summary>
    public static byte[] RSADecodePares(byte[] bytes)
    {
        TaltaVel.ByteHelper.DecodeBytes(ref bytes);
        return bytes;
    }
}
