/// <summary>
/// Centralised place for preference keys.
/// </summary>
public class PlayerPrefsKeys
{
    /// <summary>
    /// Each constant is a fixed key string, and because they are const their values are compiled
    /// into every use; changing a value would leave data already stored under the old string
    /// unread.
    /// </summary>
    public const string REVIEW_APP_SAVE = "REVIEW";
    public const string SHOW_ONCE_POPUPS_SAVE = "SHOW_ONCE";

    /// <summary>
    /// Most save keys below come in pairs, a data key plus a matching key with a _CRC suffix, so
    /// both entries of a pair must be renamed together.
    /// </summary>
    public const string STORE_AND_WALLET_SAVE = "STORE";
    public const string STORE_AND_WALLET_SAVE_CRC = "STORE_CRC";

    public const string WALLET_SAVE = "WALLETE";
    public const string WALLET_SAVE_CRC = "WALLET_CRC";

    public const string ACHIEVEMENT_SAVE = "ACHIEVEMENT";
    public const string ACHIEVEMENT_SAVE_CRC = "ACHIEVEMENT_CRC";

    public const string MINI_GOAL_SAVE = "MINI_GOAL_SAVE";
    public const string MINI_GOAL_SAVE_CRC = "MINI_GOAL_SAVE_CRC";

    public const string STATISTICS_SAVE = "STATISTICS";
    public const string STATISTICS_SAVE_CRC = "STATISTICS_CRC";

    public const string LEVEL_SCORES_SAVE = "LEVEL";
    public const string LEVEL_SCORES_SAVE_CRC = "LEVEL_CRC";

    public const string LEVEL_UNLOCKED_SAVE = "UNLOCKED";
    public const string LEVEL_UNLOCKED_SAVE_CRC = "UNLOCKED_CRC";

    /// <summary>
    /// Unlike the neighbouring save keys, this one has no _CRC partner.
    /// </summary>
    public const string LEVEL_SAVE_VERSION = "SAVE_VERSION";

    public const string LEGACY_FILES_DETECTED = "LEGACY";
    public const string LEGACY_FILES_DETECTED_CRC = "LEGACY_CRC";

    public const string ANDROID_HALF_RES = "HALF_RES";
    public const string ANDROID_NATIVE_RES_WIDTH = "NATIVE_RES_WIDTH";
    public const string ANDROID_NATIVE_RES_HEIGHT = "NATIVE_RES_HEIGHT";
    public const string ANDROID_FRAME_RATE_PROMPTED = "FRAME_RATE_PROMPTED";

    public const string CUSTOM_CURSOR = "CURSOR";
    public const string ANTI_ALIASING = "ANTI_ALIASING";

    /// <summary>
    /// Used in PauseScreen.cs.
    /// </summary>
    public const string MUTE_MUSIC = "MuteMusic";
    /// <summary>
    /// These audio keys use mixed-case values, unlike the upper-case keys above; a new key must not
    /// repeat an existing string, or two settings would share one entry.
    /// </summary>
    public const string MUTE_ALL_SOUND = "MuteAllSound";
    public const string VOLUME = "Volume";
    public const string MUSIC_VOLUME = "MusicVolume";

    /// <summary>
    /// This is important to finding the correct user profile when using game center to login with.
    /// Used in LoginMenu.cs
    /// </summary>
    public const string LAST_GAME_CENTER_PLAYER_IDENTIFIER = "loggedInPlayer";
}
