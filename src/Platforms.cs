/// <summary>
/// The platform and edition the game runs as. The game sets these at start-up; until then the zero
/// Platform matches no member.
/// </summary>
public static class Platforms
{
    public static Platform platform;
    public static bool isAmazon;
    public static bool isPro;
} // END Platforms class
