/// <summary>
/// Keys of the cross promotion feed and its addresses. JSON_URL is a static string so a run can
/// point it at a feed served on this machine.
/// </summary>
public static class CPConstants
{
    public static string JSON_URL = "http://127.0.0.1:8765/feed.json";
    public static string LIKE_URL = "https://www.facebook.com/example";

    public const string KEY_CATEGORIES = "categories";
    public const string KEY_NAME = "name";
    public const string KEY_ITEMS = "items";
    public const string KEY_TITLE = "title";
    public const string KEY_DESC = "description";
    public const string KEY_ANDROID = "android";
    public const string KEY_KINDLE = "kindle";
    public const string KEY_IOS = "ios";
    public const string KEY_ICON = "icon";
}
