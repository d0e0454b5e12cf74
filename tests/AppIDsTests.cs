/*
 * Checks that AppIDs picks the ChartBoost and cross-promo IDs from the platform, Amazon and Pro
 * flags in Platforms. It also checks that the placement tags are read from the asset, and that
 * TextAssetManager loads a known asset and returns null for a missing one.
 */
using Xunit;

// Tests that set Application.platform or Platforms share static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppIDsTests
{
    /// <summary>
    /// Amazon decides only the Android rows, and Pro only the iPad and iPhone rows; Standalone
    /// matches no case, so it expects "" and 0.
    /// </summary>
    [Theory]
    [InlineData(Platform.Android, true, false, "CHART_BOOST_ID_AMAZON", 101)]
    [InlineData(Platform.Android, false, false, "CHART_BOOST_ID_GOOGLE", 102)]
    [InlineData(Platform.iPad, false, true, "CHART_BOOST_ID_IPAD_PRO", 103)]
    [InlineData(Platform.iPad, false, false, "CHART_BOOST_ID_IPAD_FREE", 104)]
    [InlineData(Platform.iPhone, false, true, "CHART_BOOST_ID_IPHONE_PRO", 105)]
    [InlineData(Platform.iPhone, false, false, "CHART_BOOST_ID_IPHONE_FREE", 106)]
    [InlineData(Platform.Standalone, false, false, "", 0)]
    public void ids_follow_platform_and_edition(Platform platform, bool isAmazon, bool isPro, string chartBoostID, int crossPromoID)
    {
        // All three flags are set on every run because the statics keep whatever values the
        // previous row left.
        Platforms.platform = platform;
        Platforms.isAmazon = isAmazon;
        Platforms.isPro = isPro;

        Assert.Equal(chartBoostID, AppIDs.ChartBoostID);
        Assert.Equal(crossPromoID, AppIDs.CrossPromoID);
    }

    [Fact]
    public void placement_tags_are_read_from_the_asset()
    {
        // Index 16 is the last tag the test checks, which shows the list holds at least 17
        // entries.
        Assert.Equal("PLAYHAVEN_INTERSTITIAL_CONTENT_ID_01", AppIDs.PlayHavenPlacementTags[0]);
        Assert.Equal("PLAYHAVEN_FULL_SHAKE_METER", AppIDs.PlayHavenPlacementTags[16]);
    }

    [Fact]
    public void text_asset_manager_loads_and_misses()
    {
        Assert.Equal("FACEBOOK_APP_ID", TextAssetManager.get_hashtable("AppIDs")["FACEBOOK_APP_ID"]);
        // An asset that does not exist yields null rather than throwing.
        Assert.Null(TextAssetManager.get_hashtable("NoSuchAsset"));
    }
}
