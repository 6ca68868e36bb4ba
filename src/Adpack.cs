/// <summary>
/// The game's ad and store settings. The values are placeholders, to be replaced with the game's own.
/// </summary>
public static class Adpack
{
    public const string AD_MOB_ID = "YOUR_ADMOB_APP_ID";
    public const string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
    public const string PACKAGE_NAME = "YOUR_PACKAGE_NAME";
}
