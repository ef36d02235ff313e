public class AppConstants
{
	// Set once a video ad completes; CharacterSelection then asks no ad.
	public static bool isAdFree;
}
