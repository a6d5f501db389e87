/*
 * Numeric message codes; the UI screens post EXIT_GAME through SDKManager.PostMessage.
 */
namespace com.alraria.unity.anti_addiction
{
    public enum Code
    {
        EXIT_GAME = 1000,
        CLOSE = 1001,
        OPEN = 1002,
        REPEAT_INIT = 2000,
    }
}
