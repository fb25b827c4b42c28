/*
 * Reads a surge arrester record from legacy XML and converts it into a SurgeArrester. The admin
 * data and test conditions are converted directly, while the arrester list and the arrester test
 * list go through ConvertList. The arresters come from a wrapper element with one child per
 * arrester. The tests come from repeated elements that sit directly under the record.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
  public class OldSurgeArrester : Convertible<SurgeArrester>
  {
    #region Member Variables

    private OldAdminData m_oAdminData = new OldAdminData();
    private OldTestConditions m_oTestConditions = new OldTestConditions();
    private List<OldArrester> m_cArresterList = new List<OldArrester>();
    private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();

    #endregion Member Variables

    #region Properties

    [XmlElement("admin_data")]
    public OldAdminData AdminData
    {
      get { return m_oAdminData; }
      set { m_oAdminData = value; }
    }

    [XmlElement("test_conditions")]
    public OldTestConditions TestConditions
    {
      get { return m_oTestConditions; }
      set { m_oTestConditions = value; }
    }

    [XmlArray("arresters")]
    [XmlArrayItem("arrester")]
    public List<OldArrester> ArresterList
    {
      get { return m_cArresterList; }
      set { m_cArresterList = value; }
    }

    [XmlElement("sa_test")]
    public List<OldSurgeArresterTest> SurgeArresterTest
    {
      get { return m_cSurgeArresterTest; }
      set { m_cSurgeArresterTest = value; }
    }

    #endregion Properties

    #region Construction and Destruction

    #endregion Construction and Destruction

    #region Conversion Methods

    /// <summary>
    /// All four members are converted in one object initializer with no checks. This relies on the
    /// field initializers to keep them non-null when the XML lacks an element.
    /// </summary>
    public override SurgeArrester ConvertObject()
    {
      return new SurgeArrester
      {
        AdminData = AdminData.ConvertObject(),
        TestConditions = TestConditions.ConvertObject(),
        Arresters = this.ConvertList<OldArrester, Arrester>(m_cArresterList),
        SurgeArresterTests = this.ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest),
      };
    }

    public override SurgeArrester ConvertObject(string sExeFolder)
    {
      return new SurgeArrester();
    }

    #endregion Conversion Methods
  }
}
