/// <summary>
/// The ways a book is read.
/// </summary>
public enum DreamBookModes
{
	CustomBooksMode,
	DIY,
	DrawBooksMode,
	PuzzleMode,
	WordRecognitionMode,
	WordRecognitionModeForBtnList,
	TaoBaoCardMode,
	BaiKeBookMode,
	ClassScheduleMode,
	CourseWareMode,
	MagicMirrorMode,
	PanoramaBookMode,
	BookCoverMode,
	FourDExperienceMode
}
