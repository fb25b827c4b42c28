/*
 * A test type that adds only a copy method to SFRATestBase. The copy sets the identifier and then
 * lets BaseCopy fill in the inherited state using the same model and results flag.
 */
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.model.Tests;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class SFRACustomTest : SFRATestBase, ICopyApparatus<SFRACustomTest>
    {
        public SFRACustomTest Copy(DataModel oModel, bool bIncludeResults)
        {
            SFRACustomTest CopiedSFRACustomTest = new SFRACustomTest();
            CopiedSFRACustomTest.TestIdentifier = TestIdentifier;

            BaseCopy(CopiedSFRACustomTest, oModel, bIncludeResults);

            return CopiedSFRACustomTest;
        }
    }
}
