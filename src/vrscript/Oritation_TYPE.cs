/// <summary>
/// The scan orientation the host asks for.
/// </summary>
public enum Oritation_TYPE
{
    None,
    Portrait,
    Landscape
}
