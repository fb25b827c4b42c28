/*
 * Empty internal placeholder type; its constructor does nothing.
 */
#region


#endregion

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    internal class TestOrganizationCollection
    {
        public TestOrganizationCollection()
        {
        }
    }
}
