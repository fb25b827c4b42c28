using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// A set of surge arresters tested as the apparatus (element "surge-arrester"): the
    /// arresters and their tests, both kept by the base class.
    /// </summary>
    public class SurgeArrester : Apparatus
    {
        public SurgeArrester()
            : base()
        {
            m_cArresterLists = new List<Arrester>();
            m_cSurgeArresterTests = new List<SurgeArresterTest>();
        }

        public SurgeArrester Copy(DataModel oModel, bool bIncludeResults)
        {
            SurgeArrester oNew = new SurgeArrester();
            CopyApparatus(oNew, oModel, bIncludeResults);
            oNew.Arresters = DataModel.CopyApparatusList<Arrester>(this.Arresters, oModel, bIncludeResults);
            oNew.SurgeArresterTests = DataModel.CopyApparatusList<SurgeArresterTest>(this.SurgeArresterTests, oModel, bIncludeResults);
            return oNew;
        }
    }
}
