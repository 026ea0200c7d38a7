// The game's ad settings. The app IDs are placeholders, to be replaced by the game's own from Vungle.
public class MASHSettings
{
    public static string getVUNGLE_APP_ID_ANDROID()
    {
        return "VUNGLE_ANDROID_APP_ID";
    }

    public static string getVUNGLE_APP_ID_IOS()
    {
        return "VUNGLE_IOS_APP_ID";
    }
}
