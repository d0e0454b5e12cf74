using System;

/// <summary>
/// Platforms the game can run on.
/// </summary>
[Serializable]
public enum Platform
{
	/// <summary>
	/// Numbering starts at 1, so a zero Platform matches no member.
	/// </summary>
	iPhone = 1,
	WebPlayer = 2,
	iPad = 3,
	iPhoneRetina = 4,
	Standalone = 5,
	Android = 6,
	FlashPlayer = 7,
	NaCl = 8
}
