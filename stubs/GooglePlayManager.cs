// Google Play plug-in stand-in: GooglePlayManager keeps the achievement ids reported; no network.
public class GooglePlayManager
{
	public List<string> reported = new();
	public void reportAchievement(string id) => reported.Add(id);
}
