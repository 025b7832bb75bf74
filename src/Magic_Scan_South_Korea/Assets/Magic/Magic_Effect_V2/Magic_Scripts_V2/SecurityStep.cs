//安全教育流程的步骤（WaitDoSomething 为等待；其后的顺序即 SecuritySystem_v1.ChangeStep 的前进顺序）
public enum SecurityStep{
	/// <summary>
	/// WaitDoSomething is zero, the default. Reordering the members changes both their numbers and
	/// the step order.
	/// </summary>
	WaitDoSomething,
	ShowWrongUI,
	RunWrongUI,
	HideWrongUI,
	PlayWrongAni,
	ShowCorrectUI,
	RunCorrectUI,
	HideCorrectUI,
	PlayCorrectAni,
	ShowFinalUI,
	RunFinalUI,
	HideFinalUI,
	ShowChooseUI,
	ShowCountdownUI,
	HideChooseUI
}
