/// <summary>
/// The video-ad reward credits the player has been given this session (shown on the cheat menu). Only a rewarded
/// Supersonic video credits them, so the count stays 0 while no video has played.
/// </summary>
public static class SuperSonicAdListener
{
	private static int s_iUserCredits;

	public static int getUserCredits()
	{
		return s_iUserCredits;
	}
}
