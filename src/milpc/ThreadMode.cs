/// <summary>
/// Threading modes numbered by position: THREAD_AUTO 0, THREAD_MANUAL 1, THREAD_SINGLE 2.
/// </summary>
public enum ThreadMode {
  THREAD_AUTO,
  THREAD_MANUAL,
  THREAD_SINGLE
}
