// Google Play plug-in stand-in: Singletone.
public class Singletone<T> where T : new()
{
	public static T instance = new();
}
