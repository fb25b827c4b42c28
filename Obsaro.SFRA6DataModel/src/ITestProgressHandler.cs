/*
 * Callback contract that receives a DataModel and a TestProgressInfo for each progress
 * notification.
 */
namespace Obsaro.SFRA6DataModel
{
    public interface ITestProgressHandler
    {
        void NotifyTestProgress(DataModel oTest, TestProgressInfo oInfo);
    }
}
