/*
 * Service status of a spare bushing; Undefined is 0, the default value.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ESpareBushingStatus
    {
        Undefined,
        InService,
        Spare
      }
}
