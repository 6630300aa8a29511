/// <summary>
/// The two platforms OS.platform can report.
/// </summary>
public enum PLATFORM { Mac, Android }
