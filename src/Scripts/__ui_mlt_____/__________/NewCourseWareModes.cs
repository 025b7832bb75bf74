/// <summary>
/// The kinds of courseware and template content the app opens.
/// </summary>
public enum NewCourseWareModes
{
	TwoStageNode,
	NewFourDModel,
	NewFourDCourseWare,
	CustomTemplete_PML,
	KeJian_PML,
	RensaVex,
	JoystickTemplete
}
