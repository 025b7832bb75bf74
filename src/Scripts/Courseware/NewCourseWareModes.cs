/// <summary>
/// The kinds of courseware and template content the app opens.
/// </summary>
public enum NewCourseWareModes
{
	NewFourDCourseWare,
	NewFourDModel,
	KeJian_PML,
	CustomTemplete_PML,
	TwoStageNode,
	RensaVex,
	JoystickTemplete
}
