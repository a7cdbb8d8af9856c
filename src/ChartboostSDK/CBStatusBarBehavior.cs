/*
 * Three choices for status bar handling: ignore, respect buttons, or respect.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore,
        RespectButtons,
        Respect
    }
}
