/*
 * Empty internal placeholder type with a parameterless constructor and no state.
 */
#region

using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;

#endregion

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    internal class TestEquipmentCollection
    {
        public TestEquipmentCollection()
        {
        }
    }
}
