/*
 * Operation kinds, numbered by position from Select = 0 to Revert = 5.
 */
namespace Obsaro.UI.Shared
{
    public enum EOperationType
    {
        Select,
        Add,
        Drop,
        Type,
        Apply,
        Revert
    }
}
