/*
 * Reads a spare bushing test record from legacy XML and converts it to a SpareBushing.
 * ConvertObject converts the admin data and test conditions, then calls ConvertOverallTest. That
 * method has the new object build its Group 1 template rows and sorts each legacy overall row by
 * its Measure text. The five standard measurements replace fixed template rows, and hot collar
 * measurements are appended to a separate list only when TestHasResults finds values in them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class OldSpareBushing : Convertible<SpareBushing>
  {
    #region Member Variables

    private OldAdminData m_oAdminData = new OldAdminData();
    private OldTestConditions m_oTestConditions = new OldTestConditions();
    private List<OldSpareBushingOverall> m_cOverallTest = new List<OldSpareBushingOverall>();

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

    [XmlElement("bh_71_test")]
    public List<OldSpareBushingOverall> OverallTest
    {
      get { return m_cOverallTest; }
      set { m_cOverallTest = value; }
    }
    #endregion Properties

    #region Construction and Destruction

    #endregion Construction and Destruction

    #region Conversion Methods

    public override SpareBushing ConvertObject()
    {
      SpareBushing oNew = new SpareBushing();

      oNew.AdminData = this.AdminData.ConvertObject();
      oNew.TestConditions = this.TestConditions.ConvertObject();

      ConvertOverallTest(oNew);

      return oNew;
    }

    public override SpareBushing ConvertObject(string sExeFolder)
    {
      return new SpareBushing();
    }

    //Put the OverallTest values into the correct place in the new Overall test list
    private void ConvertOverallTest(SpareBushing oNew)
    {
      int iLineId = 1;
      // The template rows must exist before the loop, because the standard measurements are
      // written into indices 0 to 4 of Group1OverallTest.
      oNew.BuildGroup1OverallTestList();

      foreach (OldSpareBushingOverall oOldOverall in this.OverallTest)
      {
        SpareBushingOverallTest oConverted = oOldOverall.ConvertObject();

        // Matching is exact and case-sensitive. Unknown Measure values are dropped, and a repeated
        // standard Measure overwrites the slot written earlier.
        switch (oOldOverall.Measure)
        {
          case "C1":
            // The converted row takes over the template's LineId, CircuitDescription and
            // Insulation, so only the measured values come from the legacy data.
            oConverted.LineId = oNew.Group1OverallTest[0].LineId;
            oConverted.CircuitDescription = oNew.Group1OverallTest[0].CircuitDescription;
            oConverted.Insulation = oNew.Group1OverallTest[0].Insulation;
            oNew.Group1OverallTest[0] = oConverted;
            break;
          case "C2":
            oConverted.LineId = oNew.Group1OverallTest[1].LineId;
            oConverted.CircuitDescription = oNew.Group1OverallTest[1].CircuitDescription;
            oConverted.Insulation = oNew.Group1OverallTest[1].Insulation;
            oNew.Group1OverallTest[1] = oConverted;
            break;
          case "C1+C2":
            oConverted.LineId = oNew.Group1OverallTest[2].LineId;
            oConverted.CircuitDescription = oNew.Group1OverallTest[2].CircuitDescription;
            oConverted.Insulation = oNew.Group1OverallTest[2].Insulation;
            oNew.Group1OverallTest[2] = oConverted;
            break;
          case "Inverted-UST":
            oConverted.LineId = oNew.Group1OverallTest[3].LineId;
            oConverted.CircuitDescription = oNew.Group1OverallTest[3].CircuitDescription;
            oConverted.Insulation = oNew.Group1OverallTest[3].Insulation;
            oNew.Group1OverallTest[3] = oConverted;
            break;
          case "Overall":
            oConverted.LineId = oNew.Group1OverallTest[4].LineId;
            oConverted.CircuitDescription = oNew.Group1OverallTest[4].CircuitDescription;
            oConverted.Insulation = oNew.Group1OverallTest[4].Insulation;
            oNew.Group1OverallTest[4] = oConverted;
            break;
          case "Hot Collar 1":
          case "Hot Collar 2":
          case "Hot Collar 3":
          case "Hot Collar 4":
            // Hot collar rows are numbered in the order they are kept, not by their collar number.
            // If Hot Collar 1 has no results and Hot Collar 2 and 3 do, they get LineIds 1 and 2.
            if (TestHasResults(oConverted))
            {
              oConverted.LineId = iLineId.ToString();
              iLineId++;
              oNew.HotCollarOverallTest.Add(oConverted);
            }
            break;
          default:
            break;
        }
      }
    }

    private bool TestHasResults(SpareBushingOverallTest oOverallTest)
    {
      // A row counts as empty only when both mA and Watts hold double.MinValue. One set value is
      // enough to keep it.
      if (oOverallTest.mA == double.MinValue && oOverallTest.Watts == double.MinValue)
      {
        return false;
      }
      return true;
    }

    #endregion Conversion Methods
  }
}
