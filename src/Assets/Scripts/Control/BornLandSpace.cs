/// <summary>
/// How the screen lay when the model was born: landscape to the left, to the right, or portrait.
/// </summary>
public enum BornLandSpace
{
    CrossLeft,
    CrossRight,
    Vertical
}
