/*
 * Defines three status bar handling options with explicit values zero to two.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
