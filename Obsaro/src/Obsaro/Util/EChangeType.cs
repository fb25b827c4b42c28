/*
 * Change kinds with explicit values: Add 0, Delete 1, Change 2.
 */
namespace Obsaro.Util
{
    public enum EChangeType
    {
        Add = 0,
        Delete = 1,
        Change = 2
    }
}
