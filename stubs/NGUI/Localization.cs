// Stand-in for NGUI's Localization: there is no localisation table, so every key is its own text.
public static class Localization
{
	public static string language = "English";

	public static string Get(string key)
	{
		return key;
	}

	public static string Get(string key, bool warnIfMissing)
	{
		return key;
	}
}
