/*
 * DFR test with no fields of its own; Copy creates a new instance and fills it through BasicCopy
 * alone.
 */
using Obsaro.SFRA6DataModel.model.Tests;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class DfrTestMisc : DfrTestBase, ICopyApparatus<DfrTestMisc>
    {
        public DfrTestMisc Copy(DataModel oModel, bool bIncludeResults)
        {
            DfrTestMisc oNewDfrTestMisc = new DfrTestMisc();
            BasicCopy(oNewDfrTestMisc, oModel, bIncludeResults);

            return oNewDfrTestMisc;
        }

    }
}
