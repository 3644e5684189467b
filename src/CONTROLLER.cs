/*
 * Holds static ad settings and flags shared by all code; nothing here resets them, so values
 * persist between tests.
 */
using UnityEngine;
// The game's shared settings.
public static class CONTROLLER
{
    public static string InGameFullAdLinkURL = string.Empty, InGameFullAdBannerURL = string.Empty;
    public static int adInterval, superOverAdInterval, ServerAdType;
    public static bool adImageDownloaded, isShowingFullScreenAd;
    public static Vector3 SHOWPOS = new Vector3(0, 0, 0), HIDEPOS = new Vector3(0, 1000, 0);
}
