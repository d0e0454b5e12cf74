using System;
using UnityEngine;

public enum AdMobAndroidAd
{
    phone320x50,
    tablet300x250,
    tablet468x60,
    tablet728x90,
    smartBanner
} // END AdMobAndroidAd Enum

public enum AdMobBannerType
{
    /// <summary>
    /// These are the IPhone dimensions
    /// </summary>
    iPhone_320x50,

    // iPad dimensions
    iPad_728x90,
    iPad_468x60,
    iPad_320x250,
    SmartBannerPortrait,
    SmartBannerLandscape
} // End AdMobBannerType enum

[SerializeField]
public enum AdMobAdPlacement
{
	TopLeft = 0,
	TopCenter = 1,
	TopRight = 2,
	Centered = 3,
	BottomLeft = 4,
	BottomCenter = 5,
	BottomRight = 6
} // END AdMobAdPlacement Enum

/// <summary>
/// This is numbered the same as AdMobAdPlacement, so an int cast between the two keeps the same
/// position; change both together.
/// </summary>
public enum AdMobAdPosition
{
	TopLeft = 0,
	TopCenter = 1,
	TopRight = 2,
	Centered = 3,
	BottomLeft = 4,
	BottomCenter = 5,
	BottomRight = 6
} // END AdMobAdPosition Enum
