/// <summary>
/// The template a pre-processed package was edited for.
/// </summary>
public enum EditMode
{
	JoyStick,
	CustomTemplete
}
