/*
 * Yes or no answer that also allows Undefined at 0 as the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EYesNo
    {
        Undefined,
        Yes,
        No
      }
}
