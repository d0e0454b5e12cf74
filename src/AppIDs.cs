/*
 * Resolves identifiers for the ad, analytics, rating and social services the game uses, reading
 * them by key from a JSON text asset that is loaded through TextAssetManager.get_hashtable on
 * first lookup and cached in s_app_ids. Most properties choose a key from Platforms.platform, then
 * from Platforms.isAmazon on Android or Platforms.isPro on iPad and iPhone, and hand it to
 * get_app_id. A key that is absent or empty logs an error and yields an empty string. A platform a
 * property does not cover logs a message and yields an empty string, or 0 for CrossPromoID.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// App IDs class.
/// 
/// this class stores all the AppIDs for our games
/// </summary>
public class AppIDs {
    // asset that holds all the app ids for this project
    private const string s_app_ids_asset_name = "AppIDs";        

    /// <summary>
    /// Filled by the static initializer, which reads the PlayHaven content properties, so the asset
    /// is loaded while the class's static fields are set up and the seventeen tags are fixed at
    /// that moment; nothing in this class rebuilds them later. A key missing or a load failing at
    /// that time leaves an empty string in its slot. The order here is the order callers see
    /// through PlayHavenPlacementTags.
    /// </summary>
    static private string[] PLAYHAVEN_PLACEMENT_TAGS = new string[] {
        PlayHavenInterstitialContentID01,
        PlayHavenInterstitialContentID02,
        PlayHavenInterstitialContentID03,
        PlayHavenInterstitialContentID04,
        PlayHavenMoreGamesContentID01,
        PlayHavenMoreGamesContentID02,
        PlayHavenMoreGamesContentID03,
        PlayHavenGameLaunchA,
        PlayHavenGameLaunchB,
        PlayHavenZeroCoinsFiveTimes,
        PlayHavenEntersShop,
        PlayHavenExitsShopWithoutPurchase,
        PlayHavenEntersMenu,
        PlayHavenLevelUp,
        PlayHavenPrizeReceived,
        PlayHavenPlusOneRegen,
        PlayHavenFullShakeMeter
    };

    /// <summary>
    /// Key-to-value cache of the app ids asset, null until a load succeeds; a failed load leaves it
    /// null, so the next lookup tries again. It has no initializer, and that matters: static
    /// initializers run in textual order, so one here would run after the array above had already
    /// filled the cache and would reset it.
    /// </summary>
    static Hashtable s_app_ids;
    // this function returns the app ID from the hashtable
    private static string get_app_id(string name)
    {
        // The asset is fetched only when a lookup first needs it; TextAssetManager also keeps its
        // own copy keyed by asset name.
        if (s_app_ids == null)
        {
            s_app_ids = TextAssetManager.get_hashtable(s_app_ids_asset_name);

            // abort if the app ids could not be loaded
            if (s_app_ids == null)
            {
                // Returning an empty string here gives callers the same failure value as a missing
                // key, so one empty-string test covers both cases.
                Debug.LogError("s_app_ids is null");
                return string.Empty;
            }
        }

        // Indexing a Hashtable with an absent key returns null rather than throwing, so an absent
        // key reaches the error branch below; a value stored as anything other than a string would
        // make this cast throw InvalidCastException instead.
        string app_id = (string)s_app_ids[name];

        // if we received the app id properly
        if (string.IsNullOrEmpty(app_id) == false)
        {
            return app_id;
        }
        else
        {
            // An absent key and a key mapped to an empty string both land here and are reported
            // the same way.
            Debug.LogError("app id " + name + " is missing from app IDs file");
            return string.Empty;
        }
    }
    
    /// <summary>
    /// Unlike the other per-platform ids, iPad and iPhone each have a single AdMob key with no Pro
    /// or Free variant; Android still splits by store.
    /// </summary>
    public static string AdMobID
    {
        get
        {
            // Only exact matches count: Platform.iPhoneRetina, WebPlayer, Standalone and the
            // remaining values all fall to the final else.
            if (Platforms.platform == Platform.Android)
            {
                // On Android, isAmazon picks the Amazon key; any other Android build gets the
                // Google key.
                if (Platforms.isAmazon)
                {
                    return get_app_id("AD_MOB_ID_AMAZON");
                }
                else
                {
                    return get_app_id("AD_MOB_ID_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                return get_app_id("AD_MOB_ID_IPAD");
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                return get_app_id("AD_MOB_ID_IPHONE");
            }
            else
            {
                // Uses Debug.Log rather than LogError, so an unsupported platform is reported at a
                // lower level than a missing key.
                Debug.Log("Unsupported Platform Detected for AdMob");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Six keys in all: Android splits Amazon and Google, iPad and iPhone split Pro and Free; for
    /// example, an iPhone with isPro false reads CHART_BOOST_ID_IPHONE_FREE.
    /// </summary>
    public static string ChartBoostID
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("CHART_BOOST_ID_AMAZON");
                }
                else
                {
                    return get_app_id("CHART_BOOST_ID_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("CHART_BOOST_ID_IPAD_PRO");
                }
                else
                {
                    return get_app_id("CHART_BOOST_ID_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("CHART_BOOST_ID_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("CHART_BOOST_ID_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Chart Boost");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Each branch reads the key with the same platform and edition suffix as ChartBoostID, so one
    /// build's id and signature come from matching entries.
    /// </summary>
    public static string ChartBoostSignature
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_AMAZON");
                }
                else
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_IPAD_PRO");
                }
                else
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("CHART_BOOST_SIGNATURE_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Chart Boost");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Covers the same six platform and edition cases as ChartBoostID.
    /// </summary>
    public static string TapJoyAppID
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("TAPJOY_APP_ID_AMAZON");
                }
                else
                {
                    return get_app_id("TAPJOY_APP_ID_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("TAPJOY_APP_ID_IPAD_PRO");
                }
                else
                {
                    return get_app_id("TAPJOY_APP_ID_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("TAPJOY_APP_ID_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("TAPJOY_APP_ID_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Tap Joy");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Its keys follow the same suffix scheme as TapJoyAppID.
    /// </summary>
    public static string TapJoySecretKey
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("TAPJOY_SECRET_KEY_AMAZON");
                }
                else
                {
                    return get_app_id("TAPJOY_SECRET_KEY_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("TAPJOY_SECRET_KEY_IPAD_PRO");
                }
                else
                {
                    return get_app_id("TAPJOY_SECRET_KEY_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("TAPJOY_SECRET_KEY_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("TAPJOY_SECRET_KEY_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Tap Joy");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Only Android is covered: iPad and iPhone fall straight to the unsupported branch and return
    /// an empty string.
    /// </summary>
    public static string TapJoyActionID
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("TAPJOY_ACTION_ID_AMAZON");
                }
                else
                {
                    return get_app_id("TAPJOY_ACTION_ID_GOOGLE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Tap Joy Actions");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// There is no fallback between editions: an iPad Pro build reads only the iPad Pro key, never
    /// the iPad Free one, and gets an empty string if that key is missing.
    /// </summary>
    public static string FlurryApiKey
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("FLURRY_API_KEY_AMAZON");
                }
                else
                {
                    return get_app_id("FLURRY_API_KEY_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("FLURRY_API_KEY_IPAD_PRO");
                }
                else
                {
                    return get_app_id("FLURRY_API_KEY_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("FLURRY_API_KEY_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("FLURRY_API_KEY_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Flurry");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// The kind of value differs by store: Android reads the bundle id keys and iPad and iPhone
    /// read the Apple id keys, so the format of the returned string depends on the platform.
    /// </summary>
    public static string EceteraRateUsID
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("BUNDLE_ID_AMAZON");
                }
                else
                {
                    return get_app_id("BUNDLE_ID_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("APPLE_ID_IPAD_PRO");
                }
                else
                {
                    return get_app_id("APPLE_ID_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("APPLE_ID_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("APPLE_ID_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Rate Us");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Same platform and edition split as ChartBoostID; PlayHavenSecretID below mirrors it key for
    /// key.
    /// </summary>
    public static string PlayHavenAppToken
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_AMAZON");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_IPAD_PRO");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_APP_TOKEN_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Playhaven App Token");
                return string.Empty;
            }
        }
    }
    
    public static string PlayHavenSecretID
    {
        get
        {
            if (Platforms.platform == Platform.Android)
            {
                if (Platforms.isAmazon)
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_AMAZON");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_GOOGLE");
                }
            }
            else if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_IPAD_PRO");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_IPAD_FREE");
                }
            }
            else if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("PLAYHAVEN_SECRET_ID_IPHONE_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Playhaven Secret ID");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Returns the array instance built at class initialization, not a copy, so a caller that
    /// writes into it changes the tags that every later caller sees.
    /// </summary>
    public static string[] PlayHavenPlacementTags
    {
        get
        {
            return PLAYHAVEN_PLACEMENT_TAGS;
        }
    }
    
    /// <summary>
    /// The content id properties use one key and no platform check, so they return the asset's
    /// value even on platforms that the per-platform properties reject.
    /// </summary>
    public static string PlayHavenInterstitialContentID01
    {
        get
        {
            return get_app_id("PLAYHAVEN_INTERSTITIAL_CONTENT_ID_01");
        }
    }
    
    public static string PlayHavenInterstitialContentID02
    {
        get
        {
            return get_app_id("PLAYHAVEN_INTERSTITIAL_CONTENT_ID_02");
        }
    }
    
    public static string PlayHavenInterstitialContentID03
    {
        get
        {
            return get_app_id("PLAYHAVEN_INTERSTITIAL_CONTENT_ID_03");
        }
    }
    
    public static string PlayHavenInterstitialContentID04
    {
        get
        {
            return get_app_id("PLAYHAVEN_INTERSTITIAL_CONTENT_ID_04");
        }
    }
    
    public static string PlayHavenMoreGamesContentID01
    {
        get
        {
            return get_app_id("PLAYHAVEN_MORE_GAMES_CONTENT_ID_01");
        }
    }
    
    public static string PlayHavenMoreGamesContentID02
    {
        get
        {
            return get_app_id("PLAYHAVEN_MORE_GAMES_CONTENT_ID_02");
        }
    }

    public static string PlayHavenMoreGamesContentID03
    {
        get
        {
            return get_app_id("PLAYHAVEN_MORE_GAMES_CONTENT_ID_03");
        }
    }
    
    public static string PlayHavenGameLaunchA
    {
        get
        {
            return get_app_id("PLAYHAVEN_GAME_LAUNCH_A");
        }
    }
    
    public static string PlayHavenGameLaunchB
    {
        get
        {
            return get_app_id("PLAYHAVEN_GAME_LAUNCH_B");
        }
    }
    
    public static string PlayHavenZeroCoinsFiveTimes
    {
        get
        {
            return get_app_id("PLAYHAVEN_ZERO_COINS_FIVE_TIMES");
        }
    }

    public static string PlayHavenEntersShop
    {
        get
        {
            return get_app_id("PLAYHAVEN_ENTERS_SHOP");
        }
    }

    public static string PlayHavenExitsShopWithoutPurchase
    {
        get
        {
            return get_app_id("PLAYHAVEN_EXITS_SHOP_WITHOUT_PURCHASE");
        }
    }

    public static string PlayHavenEntersMenu
    {
        get
        {
            return get_app_id("PLAYHAVEN_ENTERS_MENU");
        }
    }
    
    public static string PlayHavenLevelUp
    {
        get
        {
            return get_app_id("PLAYHAVEN_LEVEL_UP");
        }
    }
    
    public static string PlayHavenPrizeReceived
    {
        get
        {
            return get_app_id("PLAYHAVEN_PRIZE_RECEIVED");
        }
    }
    
    public static string PlayHavenPlusOneRegen
    {
        get
        {
            return get_app_id("PLAYHAVEN_PLUS_ONE_REGEN");
        }
    }
    
    public static string PlayHavenFullShakeMeter
    {
        get
        {
            return get_app_id("PLAYHAVEN_FULL_SHAKE_METER");
        }
    }

    /// <summary>
    /// The Facebook app id and namespace each come from a single key shared by all platforms.
    /// </summary>
    public static string FacebookAppId
    {
        get
        {
            return get_app_id("FACEBOOK_APP_ID");
        }
    }

    public static string FacebookAppNamespace
    {
        get
        {
            return get_app_id("FACEBOOK_APP_NAMESPACE");
        }
    }

    /// <summary>
    /// Picks a suffix from the running device; for example, an iPad with isPro true reads
    /// FACEBOOK_URL_SCHEME_SUFFIX_IPAD_PRO, while Android gets an empty string.
    /// </summary>
    public static string FacebookUrlSchemeSuffix
    {
        get
        {
            if (Platforms.platform == Platform.iPhone)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPHONE_PRO");
                }
                else
                {
                    return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPHONE_FREE");
                }
            }
            // A plain if works here because the iPhone branch above returns on both paths, so only
            // non-iPhone platforms reach this test.
            if (Platforms.platform == Platform.iPad)
            {
                if (Platforms.isPro)
                {
                    return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPAD_PRO");
                }
                else
                {
                    return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPAD_FREE");
                }
            }
            else
            {
                Debug.Log("Unsupported Platform Detected for Facebook URL Scheme Suffix");
                return string.Empty;
            }
        }
    }
    
    /// <summary>
    /// Variant of FacebookUrlSchemeSuffix that takes the device and edition as a string instead of
    /// reading Platforms, so it can answer for a platform other than the running one.
    /// </summary>
    public static string GetFacebookUrlSchemeSuffix(string platform)
    {
        // Matching is exact and case-sensitive: "iPadPro" reads the iPad Pro key, while "ipadpro"
        // or null falls to the final else.
        if (platform == "iPhoneFree")
        {
            return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPHONE_FREE");
        }
        else if (platform == "iPhonePro")
        {
            return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPHONE_PRO");
        }
        else if (platform == "iPadFree")
        {
            return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPAD_FREE");
        }
        else if (platform == "iPadPro")
        {
            return get_app_id("FACEBOOK_URL_SCHEME_SUFFIX_IPAD_PRO");
        }
        else
        {
            Debug.Log("Unsupported Platform Detected for Facebook URL Scheme Suffix");
            return string.Empty;
        }
    }
    
    /// <summary>
    /// One key for all platforms.
    /// </summary>
    public static string GooglePublicKey
    {
        get
        {
            return get_app_id("GOOGLE_PUBLIC_KEY");
        }
    }

    /// <summary>
    /// Unlike the other ids, this parses the asset value into an int.
    /// </summary>
    public static int CrossPromoID
    {
        get
        {
            // The try covers every branch, so a conversion failure anywhere returns 0, the same
            // value as an unsupported platform, and the result alone does not tell the two apart.
            try
            {
                if(Platforms.platform == Platform.Android)
                {
                    if(Platforms.isAmazon)
                    {
                        // Convert.ToInt32 parses the string, so "1234" gives 1234. An empty string
                        // from a missing key throws FormatException, and a value beyond int range,
                        // such as "3000000000", throws OverflowException; both end in the catch.
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_AMAZON"));
                    }
                    else
                    {
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_GOOGLE"));
                    }
                }
                else if(Platforms.platform == Platform.iPad)
                {
                    if(Platforms.isPro)
                    {
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_IPAD_PRO"));
                    }
                    else
                    {
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_IPAD_FREE"));
                    }
                }
                else if(Platforms.platform == Platform.iPhone)
                {
                    if(Platforms.isPro)
                    {
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_IPHONE_PRO"));
                    }
                    else
                    {
                        return System.Convert.ToInt32(get_app_id("CROSSPROMO_ID_IPHONE_FREE"));
                    }
                }
            }
            catch(Exception e)
            {
                Debug.Log("error converting id to int: " + e.ToString());
                return 0;
            }
            // Reached only when the platform is none of Android, iPad or iPhone, since every
            // branch inside the try returns.
            Debug.Log("Unsupported Platform Detected for CrossPromo ID");
            return 0;
        }
    }
}
