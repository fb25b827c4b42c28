/*
 * Progress button states, numbered by position: Stop 0, Collect 1, Continue 2.
 */
namespace Obsaro.UI.Shared
{
    public enum EProgressButton
    {
        Stop,
        Collect,
        Continue
    }
}
